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
	[CLSCompliant(true)]
	public class ANWENDUNG1 : zenraTra.BASISPROJEKT
	{
        private delegate void ErzeugeFormMenuesDelegate(ref MainMenu BasisHauptMenue,
                                                            ref ContextMenu BasisKontextMenue, int User_Language);
        private delegate void ProgrammMenueOnClickDelegate(object obj, System.EventArgs ea);

        private static string[] Passwort = { "Testversion", "LICENSE_KEY_1", "LICENSE_KEY_2", "LICENSE_KEY_3",
                                               "LICENSE_KEY_4" };
        private static int[] MehrfachLizenzen = { 1, 5, 10, 20, 50 };

		private System.ComponentModel.Container components = null;
        private ANW1_GLOBALS AGlobals;
		public EVENT_PROCS EProcs;
        public ANW1_DIALOG A1Dialog;

        private string Init_Dateiname = "\\Anw1_Daten.bin";


        public ANWENDUNG1():
            base(Passwort, true)
		{
            AGlobals = new ANW1_GLOBALS(this);
            EProcs  = new EVENT_PROCS(BGlobals, AGlobals);
        }


		protected override void Programm()
		{
			try
			{
				Point Point1 = new Point();
				Point Point2 = new Point();
				Rectangle Rectangle1 = new Rectangle();

				Point1.X = AGlobals.RaumbodenRect.X + 1 + BGlobals.rand.Next(AGlobals.RaumbodenRect.Width / 2);
				Point1.Y = AGlobals.RaumbodenRect.Y + 1 + BGlobals.rand.Next(AGlobals.RaumbodenRect.Height / 2);

				Point2.X = Point1.X + BGlobals.rand.Next(AGlobals.RaumbodenRect.Width / 2);
				Point2.Y = Point1.Y + BGlobals.rand.Next(AGlobals.RaumbodenRect.Height / 2);

				Rectangle1.X = Point1.X;
				Rectangle1.Y = Point1.Y;
				Rectangle1.Width = Point2.X - Point1.X;
				Rectangle1.Height = Point2.Y - Point1.Y;

				int Art;
				Color FarbeCol = Color.FromArgb(BGlobals.rand.Next(256),
                                                    BGlobals.rand.Next(256), BGlobals.rand.Next(256));
				Pen FormPen = new Pen(FarbeCol, 1.0F);
				Brush FormBrush = new SolidBrush(FarbeCol);
                Art = BGlobals.rand.Next(5);
				switch(Art)
				{
					case 0 :
						BGlobals.GDIPlus.DrawLine(FormPen,
						                              Point1.X, Point1.Y, Point2.X, Point2.Y);
						BGlobals.BitmapGrafik.DrawLine(FormPen,
						                              Point1.X, Point1.Y, Point2.X, Point2.Y);
						break;

					case 1 :
						BGlobals.GDIPlus.DrawRectangle(FormPen, Rectangle1);
						BGlobals.BitmapGrafik.DrawRectangle(FormPen, Rectangle1);
						break;

					case 2 :
						BGlobals.GDIPlus.DrawEllipse(FormPen, Rectangle1);
						BGlobals.BitmapGrafik.DrawEllipse(FormPen, Rectangle1);
						break;

					case 3 :
						BGlobals.GDIPlus.FillRectangle(FormBrush, Rectangle1);
						BGlobals.BitmapGrafik.FillRectangle(FormBrush, Rectangle1);
						break;

					case 4 :
						BGlobals.GDIPlus.FillEllipse(FormBrush, Rectangle1);
						BGlobals.BitmapGrafik.FillEllipse(FormBrush, Rectangle1);
						break;
				}
				FormPen.Dispose();
				FormBrush.Dispose();
			}
			catch(Exception Ausnahme)
			{
				Ausnahmeprotokollierung(Ausnahme, true);
			}
		}


        public override string Programm_Init(int Aktion, string Filename)
        {
			// Lesen / Schreiben von Programmparametern
            bool bVal = true;
            string Raumdatei = base.Programm_Init(Aktion, Init_Dateiname);

			FileStream ProgDatei = null;
			try
			{
				if (Aktion == 1)
				{
					ProgDatei = new FileStream(Raumdatei,
                                                   FileMode.Open, FileAccess.Read);
					ProgDatei.Position = BGlobals.FileStreamPos;
				}
				else if (Aktion == 2)
				{
					ProgDatei = new FileStream(Raumdatei,
                                                   FileMode.Append, FileAccess.Write);
				}
			}
			catch
			{
				return Raumdatei;
			}

			BinaryReader r_Stream = null;
			BinaryWriter w_Stream = null;
			try
			{
				if (Aktion == 1)
				{
					r_Stream = new BinaryReader(ProgDatei);

					AGlobals.Raumgrafik = r_Stream.ReadInt32();
					AGlobals.Raumfaktor = r_Stream.ReadInt32();
					AGlobals.HatchStyle = r_Stream.ReadInt32();

					while (ProgDatei.Position < 200)
					{
						bVal = r_Stream.ReadBoolean();
					}
				}
				// for write, don't use using
				else if (Aktion == 2)
				{
					w_Stream = new BinaryWriter(ProgDatei);

					w_Stream.Write(AGlobals.Raumgrafik);
					w_Stream.Write(AGlobals.Raumfaktor);
					w_Stream.Write(AGlobals.HatchStyle);
					
					while (ProgDatei.Position < 200)
					{
						w_Stream.Write(bVal);		// reserviert
					}
				}
			}
			catch
			{
				if (Aktion == 1)
				{
					MessageBox.Show(zenraTra.BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2], 
                            zenraTra.BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0],
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
				else if (Aktion == 2)
				{
					MessageBox.Show(zenraTra.BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3],
                            zenraTra.BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0],
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
			finally
			{
				if (Aktion == 1)
				{
					if(r_Stream != null)
					{
						r_Stream.Close();
					}
				}
				else if (Aktion == 2)
				{
					if(w_Stream != null)
					{
						w_Stream.Close();
					}
				}
			}
		
            return Raumdatei;
        }


		protected override void Titeltext()
		{
			if (BGlobals.TESTVERSION)
			{
				Text = ANW1_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 3];
			}
			else
			{
				Text = ANW1_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0];
			}
		}


		protected override void InitializeComponent()
        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
		{
            SuspendLayout();

            // 
            // Komponenten
            // 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13); 

			this.MinimumSize = new Size(100, 150);
			this.StartPosition = FormStartPosition.CenterScreen;

            // 
            // ANWENDUNG1
            // 
			this.ClientSize = new System.Drawing.Size(346, 369);
			this.Name = "ANWENDUNG1";
			this.Text = "Anwendung 1";
            ResumeLayout(false);
		}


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


		protected override void PanelOnResize(object obj, System.EventArgs ea)
		{
			try
			{
				base.PanelOnResize(obj, ea);

				EProcs.Groessen(false);
			}
			catch(Exception Ausnahme)
			{
				Ausnahmeprotokollierung(Ausnahme, true);
			}
		}


		protected override void OnClosed(System.EventArgs ea)
		{
			base.OnClosed(ea);
		}


		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		protected override void OnMenuComplete(EventArgs ea)
		{
			StatusBarPanel Platz1 = BGlobals.StBar.Panels[0];
			Platz1.Text = ANW1_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 2];
        }


        public override void ProgrammMenueOnClick(object obj, System.EventArgs ea)
		{
            try
			{
				if(InvokeRequired)
				{
                    ProgrammMenueOnClickDelegate del =
                              new ProgrammMenueOnClickDelegate(this.ProgrammMenueOnClick);
                    IAsyncResult result = BeginInvoke(del, new object[] { obj, ea });
                    EndInvoke(result);
					return;
				}

				MenuItem Menueobj = (MenuItem)obj;
				int MenuePos = 0;
				MenuePos = Menueobj.Index;

				switch (MenuePos)
				{
					// Basismenü
					case 0 :
					case 1 :
						base.ProgrammMenueOnClick(obj, ea);
						break;

					// Raumgrafikmenü
					case 2 :
						break;

					// Raumgrafik
					case 3 :
                        if (A1Dialog == null)
                        {
                            A1Dialog = new ANW1_DIALOG(AGlobals, BGlobals);
							A1Dialog.Owner = this;
                            A1Dialog.Show();
                        }
                        else
                        {
                            A1Dialog.Activate();
                        }
						break;

					// Programm beenden
					case 5 :
						Close();
						Application.Exit();
						break;
				}
			}
			catch(Exception Ausnahme)
			{
				Ausnahmeprotokollierung(Ausnahme, true);
			}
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


		public void RaumgrafikMenueOnClick(object obj, EventArgs ea)
		{
			MenuItem Menueobj = (MenuItem)obj;
			int MenuePos = 0;
			MenuePos = Menueobj.Index;

            int i1 = zenraTra.BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
            BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[2].MenuItems[AGlobals.Raumgrafik].Checked = false;
            BGlobals.BasisKontextMenue.MenuItems[i1].MenuItems[AGlobals.Raumgrafik].Checked = false;
			AGlobals.Raumgrafik = MenuePos;
            BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[2].MenuItems[MenuePos].Checked = true;
            BGlobals.BasisKontextMenue.MenuItems[i1].MenuItems[MenuePos].Checked = true;

            EProcs.Groessen(true);

            if(A1Dialog != null)
            {
                A1Dialog.Grafik_Init(true, false);
            }
        }


        private void RaumgrafikMenueOnSelect(object obj, System.EventArgs ea)
		{
			MenuItem Menueobj = (MenuItem)obj;
			BGlobals.StBar.Panels[0].Text = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[BGlobals.User_Language - 1,
                                                 Menueobj.Index, 1];
		}


		protected override void KontextMenueOnClick(object obj, System.EventArgs ea)
		{
			MenuItem Menueobj = (MenuItem)obj;
			if(Menueobj.Text == ANW1_MENUE_TEXTE.KontextMenueTexte[BGlobals.User_Language - 1, 1, 0])
			{
				if (A1Dialog == null)
				{
                    A1Dialog = new ANW1_DIALOG(AGlobals, BGlobals);
					A1Dialog.Owner = this;
                    A1Dialog.Show();
				}
				else
				{
					A1Dialog.Activate();
				}
			}
			else
			{
				base.KontextMenueOnClick(obj, ea);
			}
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


		public override void HilfeMenueOnClick(object obj, System.EventArgs ea)
		{
            MenuItem Menueobj = (MenuItem)obj;
            int MenuePos = 0;
            MenuePos = Menueobj.Index;

            switch (MenuePos)
            {
                // Menüs
                case 0:
                    break;

                // Hilfe-Verzeichnis
                case 1:
                    break;

                // Hilfe laden
                case 2:
                    switch (BGlobals.Help_Language)
                    {
                        case 1:
                            Help.ShowHelp(this,
                                          "Anw1_3_0_Deutsch.chm",
                                          HelpNavigator.TableOfContents);
                            break;
                        case 2:
                            Help.ShowHelp(this,
                                          "Anw1_3_0_English.chm",
                                          HelpNavigator.TableOfContents);
                            break;
                        case 3:
                            Help.ShowHelp(this,
                                          "Anw1_3_0_Spanish.chm",
                                          HelpNavigator.TableOfContents);
                            break;
                        case 4:
                            Help.ShowHelp(this,
                                          "Anw1_3_0_Portuguese.chm",
                                          HelpNavigator.TableOfContents);
                            break;
                        case 5:
                            Help.ShowHelp(this,
                                          "Anw1_3_0_Italian.chm",
                                          HelpNavigator.TableOfContents);
                            break;
                        case 6:
                            Help.ShowHelp(this,
                                          "Anw1_3_0_French.chm",
                                          HelpNavigator.TableOfContents);
                            break;
                        case 7:
                            Help.ShowHelp(this,
                                          "Anw1_3_0_other.chm",
                                          HelpNavigator.TableOfContents);
                            break;
                    }


                    break;

                // Hilfe Menü
                case 3:
                    switch (BGlobals.Help_Language)
                    {
                        case 1:
                            Help.ShowHelp(this,
                                          "Anw1_3_0_Deutsch.chm",
                                          "html/Menue.htm");
                            break;
                        case 2:
                            Help.ShowHelp(this,
                                          "Anw1_3_0_English.chm", 
                                          "html/Menue.htm");
                            break;
                        case 3:
                            Help.ShowHelp(this,
                                          "Anw1_3_0_Spanish.chm", 
                                          "html/Menue.htm");
                            break;
                        case 4:
                            Help.ShowHelp(this,
                                          "Anw1_3_0_Portuguese.chm", 
                                          "html/Menue.htm");
                            break;
                        case 5:
                            Help.ShowHelp(this,
                                          "Anw1_3_0_Italian.chm", 
                                          "html/Menue.htm");
                            break;
                        case 6:
                            Help.ShowHelp(this,
                                          "Anw1_3_0_French.chm", 
                                          "html/Menue.htm");
                            break;
                        case 7:
                            Help.ShowHelp(this,
                                          "Anw1_3_0_other.chm", 
                                          "html/Menue.htm");
                            break;
                    }
                    break;

                // Über das Programm
                case 5:
                    zenraTra.ABOUTBOX ABoxDialog = new zenraTra.ABOUTBOX();
                    ABoxDialog.Text = ABoxDialog.labelProductName.Text = Text;

                    ComponentResourceManager resources =
                              new ComponentResourceManager(typeof(ANWENDUNG1));
                    ABoxDialog.logoPictureBox.Image =
                                    resources.GetObject("Palette-Logo") as Image;

                    LinkLabel linkLabel1 =
                              new LinkLabel();
                    linkLabel1.Parent = ABoxDialog.textBoxDescription;
                    linkLabel1.Dock = DockStyle.Fill;
                    linkLabel1.LinkClicked +=
                              new LinkLabelLinkClickedEventHandler(this.WebLinkLabel_LinkClicked);
                    linkLabel1.Text = ANW1_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 1];
                    linkLabel1.TextAlign = ContentAlignment.MiddleCenter;
                    string Link1 = "http://www.vendor.example";
                    linkLabel1.Links.Add(linkLabel1.Text.IndexOf(Link1), Link1.Length,
                                                     Link1);
                    ABoxDialog.textBoxDescription.Text = "";
                    switch (BGlobals.User_Language)
                    {
                        case 1:
                            Link1 = "Entwickler";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(Link1),
                                                 Link1.Length,
                                                 "http://www.vendor.example/Entwicklung.htm");
                            break;
                        case 2:
                            Link1 = "developers";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(Link1),
                                                 Link1.Length,
                                                 "http://www.vendor.example/English/Development.htm");
                            break;
                        case 3:
                            Link1 = "diseñadores";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(Link1),
                                                 Link1.Length,
                                                 "http://www.vendor.example/Spanish/Development.htm");
                            break;
                        case 4:
                            Link1 = "fomentador";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(Link1),
                                                 Link1.Length,
                                                 "http://www.vendor.example/Portuguese/Development.htm");
                            break;
                        case 5:
                            Link1 = "sviluppatore";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(Link1),
                                                 Link1.Length,
                                                 "http://www.vendor.example/Italian/Development.htm");
                            break;
                        case 6:
                            Link1 = "développeurs";
                            linkLabel1.Links.Add(linkLabel1.Text.IndexOf(Link1),
                                                 Link1.Length,
                                                 "http://www.vendor.example/French/Development.htm");
                            break;
                    }

                    Font Schriftart = new Font("Arial", 12.0F, FontStyle.Bold,
                                                   GraphicsUnit.Pixel);
                    try
                    {
                        linkLabel1.Font = Schriftart;
                        ABoxDialog.textBoxDescription.Font = Schriftart;

                        ABoxDialog.Owner = this;
                        ABoxDialog.ShowDialog();
                        ABoxDialog.Dispose();
                    }
                    finally
                    {
                        if (Schriftart != null)
                        {
                            ((IDisposable)Schriftart).Dispose();
                        }
                    }

                    break;

                // Feedback-Formular
                case 6:
                    break;
            }
        }


        void WebLinkLabel_LinkClicked(object sender,
                                             System.Windows.Forms.LinkLabelLinkClickedEventArgs ea)
        {
            LinkLabel.Link link0 = ea.Link;
            string targetURL = link0.LinkData as string;
            System.Diagnostics.Process.Start(targetURL);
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
				Appl1.Ausnahmeprotokollierung(Ausnahme, true);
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
