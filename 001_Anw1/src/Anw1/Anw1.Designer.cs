using System;
using System.IO;
using System.Resources;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;


namespace Anw1
{
	public partial class ANWENDUNG1 : zenraTra.BASISPROJEKT
	{
        private delegate void ErzeugeFormMenuesDelegate(ref MainMenu BasisHauptMenue,
                                                            ref ContextMenu BasisKontextMenue, int User_Language);
		public override void ErzeugeFormMenues(ref MainMenu BasisHauptMenue,
                                           ref ContextMenu BasisKontextMenue, int User_Language)
		{
			try
			{
				if(InvokeRequired)
				{
                    ErzeugeFormMenuesDelegate del = new
                            ErzeugeFormMenuesDelegate(ErzeugeFormMenues);
                    BeginInvoke(del, new object[] { BasisHauptMenue,
                                                        BasisKontextMenue, User_Language });
					return;
				}


				// Menüs und Untermenüs erzeugen 
                base.ErzeugeFormMenues(ref BasisHauptMenue, ref BasisKontextMenue,
                                        User_Language);
				int iSprache = User_Language - 1;

				StatusBarPanel Platz1 = BGlobals.StBar.Panels[0];
				Platz1.Text = ANW1_TEXTE.ProjektTexte[iSprache, 2];
            
				BasisHauptMenue.MenuItems[0].Text = "&" +
						ANW1_TEXTE.ProjektTexte[iSprache, 0];

				EventHandler EvOnClick = new EventHandler(this.ProgrammMenueOnClick);
				EventHandler EvOnSelect = new EventHandler(this.ProgrammMenueOnSelect);
				MenuItem[] ProgMenuItem =
                        new MenuItem[ANW1_MENUE_TEXTE.Anw1MenueTexte.GetLength(1)];
                for(int i = 0; i < ANW1_MENUE_TEXTE.Anw1MenueTexte.GetLength(1); i++)
				{
					ProgMenuItem[i] = new MenuItem();
					ProgMenuItem[i].Text = ANW1_MENUE_TEXTE.Anw1MenueTexte[iSprache, i, 0];
					ProgMenuItem[i].Click += EvOnClick;
					ProgMenuItem[i].Select += EvOnSelect;
					BasisHauptMenue.MenuItems[0].MenuItems.Add(ProgMenuItem[i]);
				}
				ProgMenuItem[1].Shortcut = Shortcut.CtrlD;


				EventHandler EvOnReleiefClick = new EventHandler(this.RaumgrafikMenueOnClick);
				EventHandler EvOnReleiefSelect = new
                        EventHandler(this.RaumgrafikMenueOnSelect);
				MenuItem[] RaumgrafikMenuItem =
                   new MenuItem[ANW1_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];
				for(int i = 0; i < ANW1_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); i++)
				{
					RaumgrafikMenuItem[i] = new MenuItem();
					RaumgrafikMenuItem[i].Text =
						ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[iSprache, i, 0];
					RaumgrafikMenuItem[i].Click += EvOnReleiefClick;
					RaumgrafikMenuItem[i].Select += EvOnReleiefSelect;
					RaumgrafikMenuItem[i].RadioCheck = true;
					BasisHauptMenue.MenuItems[0].MenuItems[2].MenuItems.Add(
                                                            RaumgrafikMenuItem[i]);
				}
				RaumgrafikMenuItem[AGlobals.Raumgrafik].Checked = true;

                if(A1Dialog != null)
                {
                    A1Dialog.LoadHandler(null, EventArgs.Empty);
                }
			}
			catch(Exception Ausnahme)
			{
				Ausnahmeprotokollierung(Ausnahme, true);
			}
		}


		public override void ErzeugeKontextMenue(ref ContextMenu BasisKontextMenue, int User_Language)
		{
			try
			{
                base.ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);

                int iSprache = User_Language - 1;
                EventHandler EvOnClick = new EventHandler(this.KontextMenueOnClick);
                EventHandler EvOnSelect = new EventHandler(this.KontextMenueOnSelect);
                MenuItem[] ProgMenuItem =
                      new MenuItem[ANW1_MENUE_TEXTE.KontextMenueTexte.GetLength(1)];
                for (int i = 0; i < ANW1_MENUE_TEXTE.KontextMenueTexte.GetLength(1); i++)
                {
                    ProgMenuItem[i] = new MenuItem();
                    ProgMenuItem[i].Text = ANW1_MENUE_TEXTE.KontextMenueTexte[iSprache,
                                                                                   i, 0];
                    ProgMenuItem[i].Click += EvOnClick;
                    ProgMenuItem[i].Select += EvOnSelect;
                    BasisKontextMenue.MenuItems.Add(ProgMenuItem[i]);
                }


                EventHandler EvOnRaumgrafikClick = new EventHandler(this.RaumgrafikMenueOnClick);
                EventHandler EvOnRaumgrafikSelect = new EventHandler(this.RaumgrafikMenueOnSelect);
                MenuItem[] RaumgrafikMenueItem =
                        new MenuItem[ANW1_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];

                int i1 = zenraTra.BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);

                for (int i = 0; i < ANW1_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); i++)
                {
                    RaumgrafikMenueItem[i] = new MenuItem();
                    RaumgrafikMenueItem[i].Text = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[iSprache, i, 0];
                    RaumgrafikMenueItem[i].Click += EvOnRaumgrafikClick;
                    RaumgrafikMenueItem[i].Select += EvOnRaumgrafikSelect;
                    RaumgrafikMenueItem[i].RadioCheck = true;
                    BasisKontextMenue.MenuItems[i1].MenuItems.Add(
                                                                RaumgrafikMenueItem[i]);
                }
                RaumgrafikMenueItem[AGlobals.Raumgrafik].Checked = true;
            }
			catch(Exception Ausnahme)
			{
				Ausnahmeprotokollierung(Ausnahme, true);
			}
		}


        protected override void OnLoad(System.EventArgs ea)
		{
			base.OnLoad(ea);

			BGlobals.StBar.Panels[0].Text = ANW1_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 2];

			if (!BGlobals.StBar.Visible && !BGlobals.BasisHauptMenueAnzeige)
			{
				PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
			}
            try
            {
                ComponentResourceManager resources =
                          new ComponentResourceManager(typeof(ANWENDUNG1));
                Icon = resources.GetObject("Anw1") as Icon;
            }
            catch(Exception Ausnahme)
			{
				Ausnahmeprotokollierung(Ausnahme, true);
			}
        }


		protected override void OnMenuComplete(EventArgs ea)
		{
			StatusBarPanel Platz1 = BGlobals.StBar.Panels[0];
			Platz1.Text = ANW1_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 2];
        }


		protected override void ProgrammMenueOnSelect(Object obj, System.EventArgs ea)
		{
			MenuItem Menueobj = (MenuItem)obj;
			if (Menueobj.Index < 2)
			{
				base.ProgrammMenueOnSelect(obj, ea);
			}
			else
			{
				BGlobals.StBar.Panels[0].Text = ANW1_MENUE_TEXTE.Anw1MenueTexte[BGlobals.User_Language - 1,
					Menueobj.Index - 2, 1];
			}
		}


        private void RaumgrafikMenueOnSelect(object obj, System.EventArgs ea)
		{
			MenuItem Menueobj = (MenuItem)obj;
			BGlobals.StBar.Panels[0].Text = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[BGlobals.User_Language - 1,
                                                 Menueobj.Index, 1];
		}


		protected override void KontextMenueOnSelect(object obj, System.EventArgs ea)
		{
			MenuItem Menueobj = (MenuItem)obj;
			if (Menueobj.Index < 6)
			{
				base.KontextMenueOnSelect(obj, ea);
			}
			else
			{
				BGlobals.StBar.Panels[0].Text =
					ANW1_MENUE_TEXTE.KontextMenueTexte[BGlobals.User_Language - 1, Menueobj.Index - 6, 1];
			}
		}


        public override void Lichtsensor_Handler(object sender, System.EventArgs ea)
        {
            try
            {
                if (InvokeRequired)
                {
                    EventHandler del = new EventHandler(Lichtsensor_Handler);
                    BeginInvoke(del, new object[] { sender, ea });
                    return;
                }

                base.Lichtsensor_Handler(sender, ea);

                AGlobals.Umgebungslichtwert = (int)Lichtstaerke;
                AGlobals.neuer_Umgebungslichtwert = true;

                EProcs.Groessen(false);

                if (A1Dialog != null)
                {
                    A1Dialog.Grafik_Init(true, false);
                }
            }
            catch (Exception Ausnahme)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
            }
        }
    }

    //================================================================================
    //
	[CLSCompliant(true)]
	public class ANW1MAINCLASS
	{
        private static ANWENDUNG1 Appl1;

		[STAThread]
		static void Main()
		{
			try
			{
				AppDomain.CurrentDomain.UnhandledException +=
                      new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
				Application.ThreadException +=
                      new ThreadExceptionEventHandler(Application_ThreadException);

                Appl1 = new ANWENDUNG1();

				// einziges Formular im Formularmüll, wenn es geschlossen wird, enden
				Application.Run(Appl1);
			}
			catch(Exception Ausnahme)
			{
				if (Appl1 != null) Appl1.Ausnahmeprotokollierung(Ausnahme, true);
				else MessageBox.Show(Ausnahme.ToString());
			}
		}


		private static void CurrentDomain_UnhandledException(object sender,
                                                                  UnhandledExceptionEventArgs uexcea)
		{
			Exception Ausnahme = uexcea.ExceptionObject as Exception;
			Appl1.Ausnahmeprotokollierung(Ausnahme, true);
		}

		private static void Application_ThreadException(object sender,
                                                              ThreadExceptionEventArgs thexcea)
		{
			Exception Ausnahme = (Exception)thexcea.Exception;
			Appl1.Ausnahmeprotokollierung(Ausnahme, true);
		}
	}
}
