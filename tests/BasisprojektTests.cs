/*
 * Tests the BASISPROJEKT form through Ui: the drawing thread's picture, the rebuilt menus and
 * titles after a language choice, the pause check shared by both menus, the settings dialog, and
 * saving and loading pictures. Modal dialogs are answered through Ui.Antwort, which holds an
 * answer for one dialog only and is cleared when used, and Ui.Dialoge counts the dialogs shown.
 * File dialogs need Letzte_Datei first, and settings are checked again after a restart that keeps
 * the files.
 */
extern alias Basis;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using BASISPROJEKT = Basis::zenraTra.BASISPROJEKT;

public class BasisprojektTests
{
	[Fact]
	public void Startet_und_der_Arbeitsthread_zeichnet_ins_Bild()
	{
		BASISPROJEKT Prj = Ui.Starte(() => new BASISPROJEKT());
		try
		{
			Assert.Equal("Basisprojekt", Prj.Text);
			Assert.Equal("Basisprojekt bereit...", Prj.BGlobals.StBar.Panels[0].Text);
			Prj.ThreadSynchroStart();
			Bitmap Bild = Prj.BGlobals.BasisBitmap;
			// Counts distinct colours on a 3-pixel grid over the whole picture; more than 5 means
			// the thread drew into it.
			Assert.True(Ui.Farben(Bild, new Rectangle(Point.Empty, Bild.Size)) > 5);
			Prj.ThreadSynchroEnde();
		}
		finally { Ui.Schliesse(Prj); }
		Assert.Empty(File.ReadAllText(Path.Combine(Ui.Ordner, "Basisprojekt_Exceptions.txt")));
	}

	[Fact]
	public void Sprachwahl_baut_Menues_Titel_und_Statusleistenhilfe_neu()
	{
		BASISPROJEKT Prj = Ui.Starte(() => new BASISPROJEKT());
		try
		{
			Prj.BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[0].MenuItems[5].PerformClick();

			MainMenu Menue = Prj.BGlobals.BasisHauptMenue;
			// The rebuilt main menu must still be the one the form shows.
			Assert.Same(Menue, Prj.Menu);
			Assert.Equal("Projet de base", Prj.Text);
			Assert.Equal(new[] { "&Programme", "&Base", "&Aide" }, Menue.MenuItems.Cast<MenuItem>().Select(m => m.Text));
			Assert.True(Menue.MenuItems[2].MenuItems[0].MenuItems[5].Checked);
			Assert.Equal("&Réglages...", Prj.BGlobals.BasisKontextMenue.MenuItems[2].Text);
			Assert.Equal(6, Prj.BGlobals.Help_Language);

			// PerformSelect raises the item's Select event, which puts that item's help line into
			// the status bar.
			Menue.MenuItems[1].MenuItems[3].PerformSelect();
			Assert.Equal("charge une image depuis un fichier et l'affiche", Prj.BGlobals.StBar.Panels[0].Text);
		}
		finally { Ui.Schliesse(Prj); }
	}

	[Fact]
	public void Pause_aus_beiden_Menues_setzt_beide_Haken_und_beendet_die_Bildanzeige()
	{
		BASISPROJEKT Prj = Ui.Starte(() => new BASISPROJEKT());
		try
		{
			Prj.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
			Assert.True(Prj.BGlobals.Pause);
			Assert.True(Prj.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].Checked);
			Assert.True(Prj.BGlobals.BasisKontextMenue.MenuItems[0].Checked);

			// a shown picture ends when drawing resumes
			Prj.BGlobals.Image_Anzeige = true;
			Prj.BGlobals.BasisKontextMenue.MenuItems[0].PerformClick();
			Assert.False(Prj.BGlobals.Pause);
			Assert.False(Prj.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].Checked);
			Assert.False(Prj.BGlobals.BasisKontextMenue.MenuItems[0].Checked);
			Assert.False(Prj.BGlobals.Image_Anzeige);
		}
		finally { Ui.Schliesse(Prj); }
	}

	[Fact]
	public void Einstellungsdialog_OK_uebernimmt_und_bleibt_Abbrechen_aendert_nichts()
	{
		BASISPROJEKT Prj = Ui.Starte(() => new BASISPROJEKT());
		try
		{
			// Waehle picks quality index 1 and offset index 2, unchecks the main-menu box and
			// presses OK, all while the dialog runs modally.
			Ui.Antwort = Dialog => Waehle(Dialog, 1, 2, false, DialogResult.OK);
			// PerformClick returns only after the modal dialog closes; the 50 ms watcher timer in
			// Ui answers it inside the dialog's message loop.
			Prj.BGlobals.BasisHauptMenue.MenuItems[1].MenuItems[0].PerformClick();
			Assert.Equal(1, Prj.BGlobals.GrafikQualitaet);
			Assert.Equal(2, Prj.BGlobals.PixelOffset);
			Assert.False(Prj.BGlobals.BasisHauptMenueAnzeige);
			// With the main-menu box unchecked the form shows no menu.
			Assert.Null(Prj.Menu);
			Assert.Equal(SmoothingMode.AntiAlias, Prj.BGlobals.GDIPlus.SmoothingMode);
			Assert.Equal(PixelOffsetMode.HighQuality, Prj.BGlobals.BitmapGrafik.PixelOffsetMode);

			// Different values with Cancel must leave every value the OK above set.
			Ui.Antwort = Dialog => Waehle(Dialog, 3, 0, true, DialogResult.Cancel);
			Prj.BGlobals.BasisKontextMenue.MenuItems[2].PerformClick();
			Assert.Equal(1, Prj.BGlobals.GrafikQualitaet);
			Assert.Equal(2, Prj.BGlobals.PixelOffset);
			Assert.Null(Prj.Menu);
		}
		finally { Ui.Schliesse(Prj); }

		// Restarting without clearing the files shows that the OK settings were stored.
		Prj = Ui.Starte(() => new BASISPROJEKT(), false);
		try
		{
			Assert.Equal(1, Prj.BGlobals.GrafikQualitaet);
			Assert.Null(Prj.Menu);
			Assert.Equal(PixelOffsetMode.HighQuality, Prj.BGlobals.GDIPlus.PixelOffsetMode);
		}
		finally { Ui.Schliesse(Prj); }
	}

	[Fact]
	public void Bild_speichern_und_wieder_laden()
	{
		BASISPROJEKT Prj = Ui.Starte(() => new BASISPROJEKT());
		// A folder of its own per run, deleted in finally.
		string Ordner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Bild_" + Guid.NewGuid().ToString("N"))).FullName;
		string Datei = Path.Combine(Ordner, "Bild.png");
		try
		{
			Letzte_Datei(Prj, Datei);
			Ui.Antwort = Dialog => Ui.Datei(Dialog, Datei);
			Prj.BGlobals.BasisHauptMenue.MenuItems[1].MenuItems[2].PerformClick();
			Assert.True(Prj.BGlobals.Pause);
			Color Gespeichert;
			// The using block releases the saved file before it is loaded again.
			using (Bitmap Bild = new Bitmap(Datei))
			{
				Assert.Equal(Prj.BGlobals.BasisBitmap.Size, Bild.Size);
				Gespeichert = Bild.GetPixel(Bild.Width / 4, Bild.Height / 4);
			}

			// Marks the sampled pixel so that only a real load can bring back the saved colour.
			Prj.BGlobals.BasisBitmap.SetPixel(Prj.BGlobals.BasisBitmap.Width / 4, Prj.BGlobals.BasisBitmap.Height / 4, Color.FromArgb(255, 1, 2, 3));
			Ui.Antwort = Dialog => Ui.Datei(Dialog, Datei);
			Prj.BGlobals.BasisHauptMenue.MenuItems[1].MenuItems[3].PerformClick();
			Assert.True(Prj.BGlobals.Image_Anzeige);
			Assert.Equal(Gespeichert, Prj.BGlobals.BasisBitmap.GetPixel(Prj.BGlobals.BasisBitmap.Width / 4, Prj.BGlobals.BasisBitmap.Height / 4));
		}
		finally
		{
			Ui.Schliesse(Prj);
			Directory.Delete(Ordner, true);
		}
	}

	[Fact]
	public void Animiertes_GIF_laden_zeigt_es_ohne_Warnung()
	{
		BASISPROJEKT Prj = Ui.Starte(() => new BASISPROJEKT());
		string Ordner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Bild_" + Guid.NewGuid().ToString("N"))).FullName;
		string Datei = Path.Combine(Ordner, "Bild.gif");
		// a looping GIF of 1 x 1 pixel with three frames, red, green and blue, of 0.1 s each: each
		// frame's pixel is coded in 3 bits each as clear code 4, its colour, end code 5
		var Bytes = new List<byte>(Encoding.ASCII.GetBytes("GIF89a"));
		Bytes.AddRange(new byte[] { 1, 0, 1, 0, 0x81, 0, 0, 255, 0, 0, 0, 255, 0, 0, 0, 255, 0, 0, 0, 0x21, 0xFF, 11 });
		Bytes.AddRange(Encoding.ASCII.GetBytes("NETSCAPE2.0"));
		Bytes.AddRange(new byte[] { 3, 1, 0, 0, 0 });
		for (int Farbe = 0; Farbe < 3; Farbe++)
			Bytes.AddRange(new byte[] { 0x21, 0xF9, 4, 0, 10, 0, 0, 0, 0x2C, 0, 0, 0, 0, 1, 0, 1, 0, 0, 2, 2, (byte)(0x44 + 8 * Farbe), 1, 0 });
		Bytes.Add(0x3B);
		File.WriteAllBytes(Datei, Bytes.ToArray());
		try
		{
			Letzte_Datei(Prj, Datei);
			// Only the file dialog may be added, so a warning dialog would raise this count by
			// two.
			int Gezeigt = Ui.Dialoge.Count;
			Ui.Antwort = Dialog => Ui.Datei(Dialog, Datei);
			Prj.BGlobals.BasisHauptMenue.MenuItems[1].MenuItems[3].PerformClick();
			Assert.True(Prj.BGlobals.Image_Anzeige);
			Assert.True(ImageAnimator.CanAnimate(Prj.BGlobals.BasisBitmap));
			Assert.Equal(Gezeigt + 1, Ui.Dialoge.Count); // the file dialog, no warning

			// drawing resumes on a fresh bitmap
			Prj.BGlobals.BasisKontextMenue.MenuItems[0].PerformClick();
			// Gives the form time to leave the picture display and draw again.
			Ui.Pumpe(300);
			Assert.False(Prj.BGlobals.Image_Anzeige);
			Assert.NotNull(Prj.BGlobals.BitmapGrafik);
			// The form must have caught no exceptions while leaving the animated picture.
			Assert.Equal(0, Prj.BGlobals.catch_Ausnahmen);
		}
		finally
		{
			Ui.Schliesse(Prj);
			Directory.Delete(Ordner, true);
		}
	}

	// the file dialogs open in the folder of the last file saved or loaded; this start has none, so
	// Mono would open its own last folder or, where that is gone, a desktop folder that may be
	// missing too, and then refuse every name
	static void Letzte_Datei(BASISPROJEKT Prj, string Datei)
	{
		// Sets the private field DialogFileName by reflection.
		typeof(BASISPROJEKT).GetField("DialogFileName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Prj, Datei);
	}

	/// <summary>
	/// Finds the first two combo boxes in Ui.Alle's depth-first order as quality and offset, the
	/// single check box as main-menu display, and presses the one button whose DialogResult matches
	/// Knopf.
	/// </summary>
	static void Waehle(Form Dialog, int Qualitaet, int Offset, bool Hauptmenue, DialogResult Knopf)
	{
		ComboBox[] Listen = Ui.Alle<ComboBox>(Dialog).ToArray();
		Listen[0].SelectedIndex = Qualitaet;
		Listen[1].SelectedIndex = Offset;
		Ui.Alle<CheckBox>(Dialog).Single().Checked = Hauptmenue;
		Ui.Alle<Button>(Dialog).Single(b => b.DialogResult == Knopf).PerformClick();
	}
}
