using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share the program folder and its files, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Shows the programs' main forms on the test thread as Application.Run shows them, pumps their
/// messages and answers their modal dialogs.
/// </summary>
static class Ui
{
	// the program folder, DirectoryPath of the forms
	public static readonly string Ordner = Application.StartupPath;
	// title and text boxes of every modal dialog closed so far
	public static readonly List<string> Dialoge = new List<string>();
	// answers the next modal dialog instead of closing it
	public static Action<Form> Antwort;

	[ThreadStatic] static System.Windows.Forms.Timer Waechter;

	// a start without the files that earlier starts left
	public static T Starte<T>(Func<T> Neu, bool Leer = true) where T : Form
	{
		if (Leer)
			Leere();
		if (Waechter == null)
		{
			Waechter = new System.Windows.Forms.Timer { Interval = 50 };
			Waechter.Tick += delegate
			{
				foreach (Form Dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && Fertig(f)).ToList())
				{
					Dialoge.Add(Dialog.Text + "|" + string.Join("|", Alle<TextBox>(Dialog).Select(t => t.Text)));
					Action<Form> a = Antwort;
					Antwort = null;
					if (a != null) a(Dialog); else Dialog.Close();
				}
			};
			Waechter.Start();
		}
		T Form = Neu();
		Form.Show();
		Pumpe(1500);
		return Form;
	}

	public static void Leere()
	{
		foreach (string Datei in new[] { "Init_Daten.bin", "Anw1_Daten.bin", "Lizenzschluessel.txt", "Lichtsensor.txt",
			"Basisprojekt_Exceptions.txt", "Anwendung 1_Exceptions.txt" })
			File.Delete(Path.Combine(Ordner, Datei));
	}

	public static void Pumpe(int Millisekunden, Func<bool> Bis = null)
	{
		Stopwatch Uhr = Stopwatch.StartNew();
		while (Uhr.ElapsedMilliseconds < Millisekunden && (Bis == null || !Bis()))
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	public static void Schliesse(Form Form)
	{
		Form.Close();
		Pumpe(200);
	}

	public static IEnumerable<T> Alle<T>(Control Eltern) where T : Control
	{
		foreach (Control c in Eltern.Controls)
		{
			if (c is T) yield return (T)c;
			foreach (T t in Alle<T>(c)) yield return t;
		}
	}

	// Mono's file dialog fills its file list on threads of its own, the thumbnails of the pictures
	// last, and answering it before they are done locks it up: it is answered, as a user answers
	// it, once it is drawn and that list is done
	static bool Fertig(Form Dialog)
	{
		Control Liste = Alle<Control>(Dialog).FirstOrDefault(c => c.GetType().Name == "MWFFileView");
		if (Liste == null)
			return true;
		object Vorschau = Liste.Visible ? Feld(Liste, "thumbCreator") : null;
		if (Vorschau == null || ((ListView)Liste).Items.Cast<ListViewItem>().Select(i => Feld(i, "fsEntry")).Any(e => e != null
			&& (bool)e.GetType().GetMethod("IsImageFile", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(e, null)
			&& Feld(e, "<Image>k__BackingField") == null))
			return false;
		object Sperre = Feld(Vorschau, "lockobject");
		if (!Monitor.TryEnter(Sperre))
			return false;
		Monitor.Exit(Sperre);
		return true;
	}

	// types the file name into a file dialog (Mono's: the file type list, then the name) and accepts it
	public static void Datei(Form Dialog, string Name)
	{
		Alle<ComboBox>(Dialog).Last(c => c.GetType() == typeof(ComboBox)).Text = Name;
		((Button)Dialog.AcceptButton).PerformClick();
	}

	public static object Feld(object Objekt, string Name)
	{
		return Objekt.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Objekt);
	}

	// distinct colours on a 3-pixel grid of the part of the picture
	public static int Farben(Bitmap Bild, Rectangle Teil)
	{
		var Menge = new HashSet<int>();
		for (int x = Teil.Left; x < Teil.Right; x += 3)
			for (int y = Teil.Top; y < Teil.Bottom; y += 3)
				Menge.Add(Bild.GetPixel(x, y).ToArgb());
		return Menge.Count;
	}
}
