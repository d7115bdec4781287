/*
 * Main form of the application, built on BASISPROJEKT. The constructor hands the password table to
 * the base and then creates the shared settings object (AGlobals) and the event procedures that
 * use it. Programm_Init stores and loads three integer settings in a fixed 200-byte region of a
 * binary file whose path and read position come from the base class. The menu handlers turn the
 * clicked item's text into an index by searching the text tables for the current user language,
 * then dispatch on that index. They also open a single secondary dialog, launch localized HTML
 * help in the browser, or show an about box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Security.Cryptography;

namespace Anw1
{
	//------------------------------------------------------------------------
	//-------------------------------------------- Globale Definitionen -----
	//------------------------------------------------------------------------
	[CLSCompliant(true)]
	public partial class ANWENDUNG1 : zenraTra.BASISPROJEKT
	{
		//--------------------------------------------------------------------
		#region Globals
		private System.ComponentModel.Container components;
		/// <summary>
		/// Holds the settings Raumgrafik, Raumfaktor and HatchStyle and the floor rectangle; the
		/// same instance is passed to EVENT_PROCS and ANW1_DIALOG.
		/// </summary>
		private ANW1_GLOBALS AGlobals;
		public EVENT_PROCS EProcs;
		public ANW1_DIALOG A1Dialog;
		#endregion Globals

		//--------------------------------------------------------------------
		#region Konstructor
		static string[] Passwort = new string[] { "Testversion", "<LICENSE_KEY_1>", "<LICENSE_KEY_2>", "<LICENSE_KEY_3>", "<LICENSE_KEY_4>" };
		static int[] MehrfachLizenzen = new int[] { 1, 5, 10, 20, 50 };
		/// <summary>
		/// AGlobals is created after the base constructor because it receives this. EProcs comes
		/// after AGlobals because it needs both BGlobals and AGlobals.
		/// </summary>
		public ANWENDUNG1()
			: base(Passwort, true)
		{
			AGlobals = new ANW1_GLOBALS(this);
			EProcs = new EVENT_PROCS(BGlobals, AGlobals);
		}
		#endregion Konstructor

		//--------------------------------------------------------------------
		#region Programm_Init
		private string Init_Dateiname = @"\Anw1_Daten.bin";
		/// <summary>
		/// The base call returns the full file path. Aktion 0 opens no file and just returns that
		/// path. If the file cannot be opened, the path is returned without a message and the
		/// current values stay unchanged.
		/// </summary>
		public override string Programm_Init(int Aktion, string Filename)
		{
			// Initialisierung:
			// Aktion = 0 : Voreinstellung der Werte
			// Aktion = 1 : Laden der Werte
			// Aktion = 2 : Speichern der Werte

			bool E_OK = true;
			string DateiNamePfad = base.Programm_Init(Aktion, Init_Dateiname);

			FileStream fs = null;
			try
			{
				if(Aktion == 1)
				{
					fs = new FileStream(DateiNamePfad, FileMode.Open, FileAccess.Read);
					// Reading starts at the position the base class recorded in
					// BGlobals.FileStreamPos, so this block follows the base's own data in the
					// same file.
					fs.Position = BGlobals.FileStreamPos;
				}
				else if(Aktion == 2)
					fs = new FileStream(DateiNamePfad, FileMode.Append, FileAccess.Write);
			}
			catch
			{
				return DateiNamePfad;
			}

			BinaryReader Reader = null;
			BinaryWriter Writer = null;
			try
			{
				if(Aktion == 1)
				{
					Reader = new BinaryReader(fs);

					// Raumgrafik
					AGlobals.Raumgrafik = Reader.ReadInt32();
					// Raumfaktor
					AGlobals.Raumfaktor = Reader.ReadInt32();
					// HatchStyle
					AGlobals.HatchStyle = Reader.ReadInt32();

					// The three Int32 values take 12 bytes; the rest up to byte 200 is skipped by
					// reading one-byte booleans. The read order must match the write order below.
					while(fs.Position < 200)
						E_OK = Reader.ReadBoolean();
				}
				else if(Aktion == 2)
				{
					Writer = new BinaryWriter(fs);

					// Raumgrafik
					Writer.Write(AGlobals.Raumgrafik);
					// Raumfaktor
					Writer.Write(AGlobals.Raumfaktor);
					// HatchStyle
					Writer.Write(AGlobals.HatchStyle);

					// Append mode starts at the file end. For example, if the file held 50 bytes,
					// the three Int32 values bring the position to 62 and 138 boolean bytes
					// follow, so the block ends at byte 200.
					while(fs.Position < 200)
						Writer.Write(E_OK);
				}
			}
			catch
			{
				if(Aktion == 1)
				{
					// User_Language is 1-based, hence the -1 when indexing the text tables. Row 2
					// is the load warning and row 3 is the save warning.
					MessageBox.Show(zenraTra.BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2], zenraTra.BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0],
						MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}
				else if(Aktion == 2)
				{
					MessageBox.Show(zenraTra.BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3], zenraTra.BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0],
						MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}
			}
			finally
			{
				// Closing the BinaryReader or BinaryWriter also closes fs. With Aktion 0 neither
				// exists and no stream was opened.
				if(Aktion == 1 && Reader != null)
					Reader.Close();
				else if(Aktion == 2 && Writer != null)
					Writer.Close();
			}

			return DateiNamePfad;
		}
		#endregion Programm_Init

		//--------------------------------------------------------------------
		#region Titeltext
		protected override void Titeltext()
		{
			// Row 3 of ProjektTexte is the test-version title and row 0 the normal one.
			int Index = BGlobals.User_Language - 1;

			// Text im Titelbalken der Form
			if(BGlobals.TESTVERSION)
				this.Text = ANW1_TEXTE.ProjektTexte[Index, 3];
			else
				this.Text = ANW1_TEXTE.ProjektTexte[Index, 0];
		}
		#endregion Titeltext

		//--------------------------------------------------------------------
		#region Designer generated
		protected override void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ANWENDUNG1
			// 
			this.ClientSize = new System.Drawing.Size(346, 369);
			this.Name = "ANWENDUNG1";
			this.Text = "Anwendung 1";
			this.ResumeLayout(false);

		}
		#endregion Designer generated

		//--------------------------------------------------------------------
		#region Event-Handler
		protected override void PanelOnResize(object obj, EventArgs ea)
		{
			try
			{
				// The base resize runs first, then EProcs.Groessen(false) recomputes this
				// project's sizes.
				base.PanelOnResize(obj, ea);

				EProcs.Groessen(false);
			}
			catch(Exception e)
			{
				Ausnahmeprotokollierung(e, true);
			}
		}

		protected override void OnClosed(EventArgs ea)
		{
			base.OnClosed(ea);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		#endregion Event-Handler

		//--------------------------------------------------------------------
		#region Projektmethoden
		private delegate void ProgrammMenueOnClickDelegate(object obj, EventArgs ea);
		/// <summary>
		/// If called from a non-UI thread, the call is re-posted to the form's thread with
		/// BeginInvoke, and EndInvoke waits for it to finish.
		/// </summary>
		public override void ProgrammMenueOnClick(Object obj, EventArgs ea)
		{
			try
			{
				// Thread überspringen
				if(this.InvokeRequired == true)
				{
					ProgrammMenueOnClickDelegate d = new ProgrammMenueOnClickDelegate(ProgrammMenueOnClick);
					object[] p = new object[] { obj, ea };
					IAsyncResult iar = this.BeginInvoke(d, p);
					this.EndInvoke(iar);
				}

				else
				{
					// Daten:
					MenuItem mitem = (MenuItem)obj;
					int Index = 0;
					// Each loop increments and checks the bound before the next array access. If
					// no text matches, Index equals the table length.
					while(mitem.Text != zenraTra.BASIS_MENUE_TEXTE.ProgrammMenueTexte[BGlobals.User_Language - 1, Index, 0])
					{
						Index++;
						if(Index >= zenraTra.BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1))
							break;
					}

					int AnzahlBasisMenuePunkten = zenraTra.BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1);
					// If the item is not a base entry, the project table is searched and its index
					// is shifted past the base entries. With 4 base entries and a match at project
					// entry 1, Index becomes 5.
					if(Index >= AnzahlBasisMenuePunkten)
					{
						Index = 0;
						while(mitem.Text != ANW1_MENUE_TEXTE.Anw1MenueTexte[BGlobals.User_Language - 1, Index, 0])
						{
							Index++;
							if(Index >= ANW1_MENUE_TEXTE.Anw1MenueTexte.GetLength(1))
								break;
						}
						Index += AnzahlBasisMenuePunkten;
					}

					// Von Basisprojekt abarbeiten
					if(Index < 2)
						base.ProgrammMenueOnClick(obj, ea);

					else
					{
						// Only indexes 3 (open the dialog) and 5 (close and exit) act; every other
						// value of 2 or more does nothing.
						switch(Index)
						{
							// Anwenderfenster schalten
							case 3: if(A1Dialog == null)
								{
									// Only one dialog instance is kept; later clicks just activate
									// it. As an owned form it stays in front of this window.
									A1Dialog = new ANW1_DIALOG(this.AGlobals, this.BGlobals);
									A1Dialog.Owner = this;
									A1Dialog.Show();
								}
								else
									A1Dialog.Activate();
								break;
							// Programm beenden
							case 5: this.Close();
								Application.Exit();
								break;
						}
					}
				}
			}
			catch(Exception e)
			{
				Ausnahmeprotokollierung(e, true);
			}
		}

		/// <summary>
		/// Finds the clicked entry's index in RaumgrafikMenueTexte and makes it the current room
		/// graphic. The old check mark is cleared before Raumgrafik is overwritten, so exactly the
		/// new item is checked in both the main menu and the context menu.
		/// </summary>
		public void RaumgrafikMenueOnClick(Object obj, EventArgs ea)
		{
			// Menüdaten ändern:
			MenuItem mitem = (MenuItem)obj;
			int Index = 0;
			while(mitem.Text != ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[BGlobals.User_Language - 1, Index, 0])
			{
				Index++;
				if(Index >= ANW1_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1))
					break;
			}

			// The project's graphic submenu in the context menu sits right after the base context
			// entries, so the base entry count is its index.
			int KontextMenue = zenraTra.BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);

			((BGlobals.BasisHauptMenue.MenuItems[0]).MenuItems[2]).MenuItems[AGlobals.Raumgrafik].Checked = false;
			((BGlobals.BasisKontextMenue.MenuItems[KontextMenue])).MenuItems[AGlobals.Raumgrafik].Checked = false;
			AGlobals.Raumgrafik = Index;
			((BGlobals.BasisHauptMenue.MenuItems[0]).MenuItems[2]).MenuItems[Index].Checked = true;
			((BGlobals.BasisKontextMenue.MenuItems[KontextMenue])).MenuItems[Index].Checked = true;

			// Sizes are recomputed, and an open dialog refreshes its graphic for the new
			// selection.
			EProcs.Groessen(true);

			if(A1Dialog != null)
				A1Dialog.Grafik_Init(true, false);
		}

		protected override void KontextMenueOnClick(Object obj, EventArgs ea)
		{
			MenuItem mitem = (MenuItem)obj;

			// Only the project's context entry at row 1 opens or activates the dialog; all other
			// entries go to the base handler.
			if(mitem.Text == ANW1_MENUE_TEXTE.KontextMenueTexte[BGlobals.User_Language - 1, 1, 0])
			{
				if(A1Dialog == null)
				{
					A1Dialog = new ANW1_DIALOG(this.AGlobals, this.BGlobals);
					A1Dialog.Owner = this;
					A1Dialog.Show();
				}
				else
					A1Dialog.Activate();
			}
			else
				base.KontextMenueOnClick(obj, ea);
		}

		/// <summary>
		/// Index 2 opens the program help, 3 the options help and 5 the about box. Help_Language
		/// 1..7 selects the help folder; any other value opens nothing.
		/// </summary>
		public override void HilfeMenueOnClick(Object obj, EventArgs ea)
		{
			MenuItem mitem = (MenuItem)obj;
			int Index = 0;
			while(mitem.Text != zenraTra.BASIS_MENUE_TEXTE.HilfeMenueTexte[BGlobals.User_Language - 1, Index, 0])
			{
				Index++;
				if(Index >= zenraTra.BASIS_MENUE_TEXTE.HilfeMenueTexte.GetLength(1))
					break;
			}

			// Hilfedatei oder Webseite
			// The address is quoted, so it reaches the browser as one argument with its backslashes.
			switch(Index)
			{
				// Programmfunktionen
				case 2: switch(BGlobals.Help_Language)
					{
						// deutsch
						case 1: System.Diagnostics.Process.Start("IExplore.exe", "\"File://" + this.DirectoryPath + @"\HTMLHelp\Deutsch\Programm.htm""");
							break;
						// englisch
						case 2: System.Diagnostics.Process.Start("IExplore.exe", "\"File://" + this.DirectoryPath + @"\HTMLHelp\English\Programm.htm""");
							break;
						// spanisch
						case 3: System.Diagnostics.Process.Start("IExplore.exe", "\"File://" + this.DirectoryPath + @"\HTMLHelp\Spanish\Programm.htm""");
							break;
						// portugiesisch
						case 4: System.Diagnostics.Process.Start("IExplore.exe", "\"File://" + this.DirectoryPath + @"\HTMLHelp\Portuguese\Programm.htm""");
							break;
						// italienisch
						case 5: System.Diagnostics.Process.Start("IExplore.exe", "\"File://" + this.DirectoryPath + @"\HTMLHelp\Italian\Programm.htm""");
							break;
						// französisch
						case 6: System.Diagnostics.Process.Start("IExplore.exe", "\"File://" + this.DirectoryPath + @"\HTMLHelp\French\Programm.htm""");
							break;
						// andere
						case 7: System.Diagnostics.Process.Start("IExplore.exe", "\"File://" + this.DirectoryPath + @"\HTMLHelp\other\Programm.htm""");
							break;
					}
					break;

				// Hilfe Optionen
				case 3: switch(BGlobals.Help_Language)
					{
						// deutsch
						case 1: System.Diagnostics.Process.Start("IExplore.exe", "\"File://" + this.DirectoryPath + @"\HTMLHelp\Deutsch\Menue.htm""");
							break;
						// englisch
						case 2: System.Diagnostics.Process.Start("IExplore.exe", "\"File://" + this.DirectoryPath + @"\HTMLHelp\English\Menue.htm""");
							break;
						// spanisch
						case 3: System.Diagnostics.Process.Start("IExplore.exe", "\"File://" + this.DirectoryPath + @"\HTMLHelp\Spanish\Menue.htm""");
							break;
						// portugiesisch
						case 4: System.Diagnostics.Process.Start("IExplore.exe", "\"File://" + this.DirectoryPath + @"\HTMLHelp\Portuguese\Menue.htm""");
							break;
						// italienisch
						case 5: System.Diagnostics.Process.Start("IExplore.exe", "\"File://" + this.DirectoryPath + @"\HTMLHelp\Italian\Menue.htm""");
							break;
						// französisch
						case 6: System.Diagnostics.Process.Start("IExplore.exe", "\"File://" + this.DirectoryPath + @"\HTMLHelp\French\Menue.htm""");
							break;
						// andere
						case 7: System.Diagnostics.Process.Start("IExplore.exe", "\"File://" + this.DirectoryPath + @"\HTMLHelp\other\Menue.htm""");
							break;
					}
					break;

				// Ueber
				case 5: zenraTra.UEBERDIALOG Ueberdialog = new zenraTra.UEBERDIALOG(BGlobals.User_Language);
					Ueberdialog.Owner = this;
					Ueberdialog.Text = this.Text;

					// IntPtr.Size is 4 or 8 bytes, giving 32 or 64 for the bit label.
					int Bitsize = IntPtr.Size * 8;
					Assembly ExecAssembly = Assembly.GetExecutingAssembly();
					AssemblyName AName = ExecAssembly.GetName();
					Ueberdialog.Ueber_TextBox.Text =
						ANW1_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 1] + Environment.NewLine + Environment.NewLine +
						AName.ToString() + Environment.NewLine + Environment.NewLine +
						"CLR " + Environment.Version.ToString() + Environment.NewLine + Environment.OSVersion.ToString() + Environment.NewLine +
						".Net-Platform: " + Bitsize.ToString() + " Bit" + Environment.NewLine;
					// ShowDialog blocks until the box closes and does not dispose a modal form, so
					// Dispose is called explicitly.
					Ueberdialog.ShowDialog();

					Ueberdialog.Dispose();
					break;
			}
		}
		#endregion Projektmethoden
	}
}
