using System;
using System.IO;
using System.Windows.Forms;

namespace zenraTra
{
	/// <summary>
	/// Licence check. The user keeps the licence key in the key file of the program folder; only a
	/// key equal to one of Passwort[1..] gives the licensed version (0), every other case the trial
	/// version (1).
	/// </summary>
	[CLSCompliant(true)]
	public class LIZENZSCHUTZ
	{
		public const string Schluesseldatei = "Lizenzschluessel.txt";

		private string DirectoryPath;

		public LIZENZSCHUTZ(Form Programm, string Programmordner)
		{
			DirectoryPath = Programmordner;
		}

		public int Kontrollablauf(string[] Passwort, bool Lizenzschutz, ref int Informationsanzahl, ref int User_Lang, ref int catch_Ausnahmen)
		{
			string Dateiname = DirectoryPath + "\\" + Schluesseldatei;
			if (!File.Exists(Dateiname)) return 1;
			try
			{
				string Schluessel = File.ReadAllText(Dateiname).Trim();
				// Passwort[0] names the trial version and is no key
				for (int i = 1; i < Passwort.Length; i++)
				{
					if (Schluessel == Passwort[i]) return 0;
				}
			}
			catch
			{
				catch_Ausnahmen++;
			}
			return 1;
		}
	}
}
