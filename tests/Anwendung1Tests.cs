/*
 * Tests the ANWENDUNG1 form on the test thread through Ui: they start it, click its menus, open
 * its dialog and write its input files, then check the values, menu checks and pictures that
 * result. Every test but the restart ones starts on a program folder cleared of earlier data
 * files, and each one closes the form in finally so the next test finds no form open. Private
 * state is read by reflection through AGlobals, and the Programmmenue entry indices follow the
 * order given in its comment.
 */
extern alias Anw;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Anw::Anw1;

public class Anwendung1Tests
{
	/// <summary>
	/// Reads the private instance field named AGlobals through Ui.Feld.
	/// </summary>
	static ANW1_GLOBALS AGlobals(ANWENDUNG1 Anw) { return (ANW1_GLOBALS)Ui.Feld(Anw, "AGlobals"); }

	/// <summary>
	/// Ui.Alle walks the dialog's controls depth first in Controls order, so the tests' indices 0
	/// to 3 rely on that order of the four radio buttons.
	/// </summary>
	static RadioButton[] Raumgrafiken(ANWENDUNG1 Anw) { return Ui.Alle<RadioButton>(Anw.A1Dialog).ToArray(); }

	// Anwendung 1: Pause, -, Raumgrafik, Dialog..., -, Beenden
	static MenuItem Programmmenue(ANWENDUNG1 Anw, int Eintrag) { return Anw.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[Eintrag]; }

	[Fact]
	public void Startet_und_der_Arbeitsthread_zeichnet_auf_den_Raumboden()
	{
		// Starte deletes the data and exception files, shows the form and pumps messages for 1500
		// ms before the first assertion.
		ANWENDUNG1 Anw = Ui.Starte(() => new ANWENDUNG1());
		try
		{
			Assert.Equal("Anwendung 1 bereit...", Anw.BGlobals.StBar.Panels[0].Text);
			Anw.ThreadSynchroStart();
			Bitmap Bild = Anw.BGlobals.BasisBitmap;
			// Samples the middle fifth of the bitmap on a 3-pixel grid; for 500 x 400 that is x
			// 200 to 299 and y 160 to 239, 34 by 27 points, and more than 5 distinct colours there
			// means something was drawn.
			Assert.True(Ui.Farben(Bild, new Rectangle(Bild.Width * 2 / 5, Bild.Height * 2 / 5, Bild.Width / 5, Bild.Height / 5)) > 5);
			Anw.ThreadSynchroEnde();
		}
		finally { Ui.Schliesse(Anw); }
		// Starte deleted this file, so it must have been written during this run and left empty;
		// File.ReadAllText throws if it is missing.
		Assert.Empty(File.ReadAllText(Path.Combine(Ui.Ordner, "Anwendung 1_Exceptions.txt")));
	}

	[Fact]
	public void Schliessen_sichert_Basis_und_Anwendungsblock_fuer_den_naechsten_Start()
	{
		ANWENDUNG1 Anw = Ui.Starte(() => new ANWENDUNG1());
		// Before closing, these four clicks change settings that the second start, made without
		// clearing the files, must show again in the assertions below.
		Anw.BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[0].MenuItems[1].PerformClick();
		Anw.BGlobals.BasisHauptMenue.MenuItems[1].MenuItems[5].PerformClick();
		Programmmenue(Anw, 0).PerformClick();
		Programmmenue(Anw, 2).MenuItems[0].PerformClick();
		Ui.Schliesse(Anw);

		// Passing false keeps the files the first close wrote.
		Anw = Ui.Starte(() => new ANWENDUNG1(), false);
		try
		{
			Assert.Equal(2, Anw.BGlobals.User_Language);
			Assert.Equal("&Application 1", Anw.BGlobals.BasisHauptMenue.MenuItems[0].Text);
			Assert.False(Anw.BGlobals.StBar.Visible);
			Assert.NotNull(Anw.BGlobals.BasisBitmap);
			Assert.True(Anw.BGlobals.Pause);
			Assert.True(Programmmenue(Anw, 0).Checked);
			Assert.Equal(0, AGlobals(Anw).Raumgrafik);
			Assert.True(Programmmenue(Anw, 2).MenuItems[0].Checked);
		}
		finally { Ui.Schliesse(Anw); }
	}

	[Theory]
	[InlineData(null)]
	[InlineData("Testversion")]
	public void Ohne_gueltigen_Schluessel_startet_die_Testversion_mit_Hinweis(string Schluessel)
	{
		// Clears the files by hand, because the start below must keep the key file this test
		// writes.
		Ui.Leere();
		if (Schluessel != null)
			File.WriteAllText(Path.Combine(Ui.Ordner, "Lizenzschluessel.txt"), Schluessel);
		// Only dialogs of this start count, since Dialoge collects across tests.
		Ui.Dialoge.Clear();
		ANWENDUNG1 Anw = Ui.Starte(() => new ANWENDUNG1(), false);
		try
		{
			Assert.True(Anw.BGlobals.TESTVERSION);
			Assert.Equal("Anwendung 1 (Testversion)", Anw.Text);
			// Each entry is the title followed by the texts of the text boxes, so EndsWith matches
			// the last text box.
			Assert.Contains(Ui.Dialoge, d => d.EndsWith("|Dies ist eine Testversion."));
		}
		finally { Ui.Schliesse(Anw); }
	}

	[Fact]
	public void Raumgrafik_im_Dialog_setzt_den_Wert_und_die_Haken_beider_Menues()
	{
		ANWENDUNG1 Anw = Ui.Starte(() => new ANWENDUNG1());
		try
		{
			Programmmenue(Anw, 3).PerformClick();
			// Gives the non-modal dialog time to appear before its radio buttons are clicked.
			Ui.Pumpe(200);
			Raumgrafiken(Anw)[1].PerformClick();

			Assert.Equal(1, AGlobals(Anw).Raumgrafik);
			// Both menus carry the same four entries and exactly the chosen one must be checked.
			Assert.Equal(new[] { false, true, false, false }, Programmmenue(Anw, 2).MenuItems.Cast<MenuItem>().Select(m => m.Checked));
			Assert.Equal(new[] { false, true, false, false }, Anw.BGlobals.BasisKontextMenue.MenuItems[6].MenuItems.Cast<MenuItem>().Select(m => m.Checked));
		}
		finally { Ui.Schliesse(Anw); }
	}

	[Fact]
	public void Dialog_folgt_der_Sprache_und_oeffnet_nach_dem_Schliessen_neu()
	{
		ANWENDUNG1 Anw = Ui.Starte(() => new ANWENDUNG1());
		try
		{
			// Opens the dialog from the context menu so the language change below reaches an
			// already open dialog.
			Anw.BGlobals.BasisKontextMenue.MenuItems[7].PerformClick();
			Ui.Pumpe(200);
			Anw.BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[0].MenuItems[2].PerformClick();
			Assert.Equal("Aplicación 1", Anw.A1Dialog.Text);
			Assert.Equal("&ninguno", Raumgrafiken(Anw)[3].Text);

			Anw.A1Dialog.Close();
			Ui.Pumpe(200);
			// Closing must clear A1Dialog, so the menu click below has to build a fresh dialog.
			Assert.Null(Anw.A1Dialog);
			Programmmenue(Anw, 3).PerformClick();
			Ui.Pumpe(200);
			Assert.True(Anw.A1Dialog.Visible);
			Raumgrafiken(Anw)[3].PerformClick();
			Assert.Equal(3, AGlobals(Anw).Raumgrafik);
		}
		finally { Ui.Schliesse(Anw); }
	}

	[Fact]
	public void Messwert_des_Lichtsensors_dunkelt_den_Raum_und_erreicht_den_Dialog()
	{
		ANWENDUNG1 Anw = Ui.Starte(() => new ANWENDUNG1());
		try
		{
			// paused, so no shapes cover the floor that each reading repaints
			Programmmenue(Anw, 0).PerformClick();
			Programmmenue(Anw, 3).PerformClick();
			// 30 is read first, so the second reading of 100 is a real change of value and
			// repaints the floor again.
			Color Dunkel = Messe(Anw, 30), Hell = Messe(Anw, 100);

			Assert.True(Dunkel.G < Hell.G, Dunkel + " " + Hell);
			Assert.True(AGlobals(Anw).neuer_Umgebungslichtwert);
			// The last reading, 100, must also show in the open dialog's single NumericUpDown.
			Assert.Equal(100, Ui.Alle<NumericUpDown>(Anw.A1Dialog).Single().Value);
		}
		finally { Ui.Schliesse(Anw); }
	}

	// writes the reading into the sensor's file and gives the floor's colour once it is drawn with it
	static Color Messe(ANWENDUNG1 Anw, int Wert)
	{
		File.WriteAllText(Path.Combine(Ui.Ordner, "Lichtsensor.txt"), Wert.ToString());
		// Returns as soon as Umgebungslichtwert equals the written value, otherwise after 3 s; the
		// assert below then fails.
		Ui.Pumpe(3000, () => AGlobals(Anw).Umgebungslichtwert == Wert);
		Assert.Equal(Wert, AGlobals(Anw).Umgebungslichtwert);
		return Anw.BGlobals.BasisBitmap.GetPixel(Anw.BGlobals.BasisBitmap.Width / 2, Anw.BGlobals.BasisBitmap.Height / 2);
	}

	[Fact]
	public void Hilfethemen_oeffnen_die_Seite_der_Hilfesprache_mit_IExplore()
	{
		// IExplore.exe on PATH that writes down the address it gets
		string Ordner = Path.Combine(Path.GetTempPath(), "IExplore_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Ordner);
		string Adresse = Path.Combine(Ordner, "Adresse.txt");
		// A shell script that writes its arguments, with no newline, to Adresse.txt.
		File.WriteAllText(Path.Combine(Ordner, "IExplore.exe"), "#!/bin/sh\nprintf '%s' \"$*\" > \"" + Adresse + "\"\n");
		Process.Start("chmod", "+x " + Path.Combine(Ordner, "IExplore.exe")).WaitForExit();
		string Pfad = Environment.GetEnvironmentVariable("PATH");
		// Putting the folder first makes this script the IExplore found on PATH.
		Environment.SetEnvironmentVariable("PATH", Ordner + Path.PathSeparator + Pfad);

		ANWENDUNG1 Anw = Ui.Starte(() => new ANWENDUNG1());
		try
		{
			// Chooses the help language first; the asserted page is the Portuguese one.
			Anw.BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[0].MenuItems[6].MenuItems[3].PerformClick();
			Anw.BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[2].PerformClick();
			// The page opens in a separate process, so this waits up to 5 s for its file.
			Ui.Pumpe(5000, () => File.Exists(Adresse));

			string Seite = File.ReadAllText(Adresse);
			Assert.Equal("File://" + Anw.DirectoryPath + @"\HTMLHelp\Portuguese\Programm.htm", Seite);
			// the page ships in the output folder of the build
			string Datei = Seite.Substring(("File://" + Anw.DirectoryPath + @"\").Length).Replace('\\', Path.DirectorySeparatorChar);
			Assert.Contains("Aplicação 1", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Datei)));
		}
		finally
		{
			Ui.Schliesse(Anw);
			// Restores PATH and removes the script even when an assertion failed.
			Environment.SetEnvironmentVariable("PATH", Pfad);
			Directory.Delete(Ordner, true);
		}
	}
}
