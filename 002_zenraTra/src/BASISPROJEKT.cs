/*
 * A WinForms base form that keeps a drawing routine running on a worker thread. The routine paints
 * each shape twice, once onto the panel's screen Graphics and once onto an off-screen bitmap, and
 * the panel is repainted from that bitmap. UI handlers that replace these GDI+ objects bracket
 * their work with ThreadSynchroStart and ThreadSynchroEnde. Those calls set ThreadSynchro and wait
 * until the worker reports through SynchroStatus that it is not drawing. OnLoad reads settings
 * from a 100-byte binary init file, and OnClosed writes them back before stopping the worker and
 * disposing the shared objects. The bitmap can also be saved, replaced by a loaded picture
 * (animated pictures included) or printed as tiles over several pages.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Resources;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace zenraTra
{
    /// <summary>
    /// Base form for derived programs: Programm, Titeltext, InitializeComponent, the panel handlers
    /// and the menu handlers are virtual, so a subclass can draw its own content and extend the
    /// menus. All state shared with the worker thread and with dialogs lives in BGlobals.
    /// </summary>
    [CLSCompliant(true)]
    public class BASISPROJEKT : Form
    {
        private delegate void TiteltextDelegate(string Titel, bool Symbol);
        /// <summary>
        /// Same signature as ErzeugeFormMenues, so the method can queue itself on the UI thread
        /// with BeginInvoke when it is called from another thread.
        /// </summary>
        private delegate void ErzeugeFormMenuesDelegate(ref MainMenu BasisHauptMenue, ref ContextMenu BasisKontextMenue, int User_Language);
        /// <summary>
        /// Same signature as Pause_Methode, used to marshal that call to the UI thread.
        /// </summary>
        private delegate void Pause_MethodeDelegate(bool Pause);

        /// <summary>
        /// Shared settings and drawing objects. The constructors pass this form to it, and
        /// BASIS_DIALOG receives it as well. The worker thread and the UI thread both read it.
        /// </summary>
        public BASIS_GLOBALS BGlobals;
        /// <summary>
        /// Exists only while a settings dialog is open. It is set to null again after Dispose.
        /// </summary>
        private BASIS_DIALOG BDialog;

        /// <summary>
        /// Kontroll_Ablauf is true only after the password constructor, and without it
        /// Kontrollmethode skips the check. Lizenz_Ablauf decides what a failed check leads to: the
        /// info dialog, or closing the program.
        /// </summary>
        private bool Kontroll_Ablauf, Lizenz_Ablauf;
        /// <summary>
        /// Handed unchanged to LIZENZSCHUTZ.Kontrollablauf at each check.
        /// </summary>
        private string[] Kontroll_Pw;

        /// <summary>
        /// Created in OnLoad to own the light sensor, so Dispose(bool) releases the sensor together
        /// with the form.
        /// </summary>
        private Container components;

        /// <summary>
        /// Start of the current one-second window in Aufrufkontrolle. Sekunden counts the windows
        /// completed since the last reset of InitZeit.
        /// </summary>
        public DateTime Systemzeit;
        public int Sekunden;
        /// <summary>
        /// Number of Basis calls in the current one-second window. It is set to zero each time a
        /// window closes.
        /// </summary>
        private int AufrufAnz;

        /// <summary>
        /// Set to Application.StartupPath in OnLoad. The init file, the exception log and the
        /// sensor file are all built from it.
        /// </summary>
        public string DirectoryPath;
        /// <summary>
        /// Init_Dateiname starts with a backslash because Programm_Init simply appends it to
        /// DirectoryPath. DialogFileName holds the last saved or loaded picture for the file
        /// dialogs; it is null until the first one.
        /// </summary>
        private string Init_Dateiname = "\\Init_Daten.bin", DialogFileName;
        /// <summary>
        /// OnClosed clears ProgLoop to end the worker loop. InitZeit makes the next Aufrufkontrolle
        /// restart time and call counting; Basis sets it on every paused call, so counting starts
        /// fresh after a pause.
        /// </summary>
        private bool ProgLoop = true, InitZeit = true;

        /// <summary>
        /// Document of the current print job; each call to BasisBitmapDrucken creates a new one.
        /// </summary>
        private PrintDocument PrtDoc;
        /// <summary>
        /// Tile layout of a print job, kept across OnPrintPage calls. -1 in the page counts means
        /// the layout still has to be computed from the bitmap and the printable area.
        /// </summary>
        private int SeitenAnzHoriz, SeitenAnzVert, DruckerSeitenAnz, SeitenNrHoriz, SeitenNrVert;
        /// <summary>
        /// Created once and reused, so printer choice and settings stay the same between print
        /// jobs.
        /// </summary>
        private PrintDialog PrtDialog;

        /// <summary>
        /// Frame-change callback for animated pictures. It is created on the first animated load,
        /// and the same instance is needed again to stop the animation.
        /// </summary>
        private EventHandler ehAnimBitmap = null;

        /// <summary>
        /// Worker thread running MT_Programmschleife. It is started in OnLoad and joined in
        /// OnClosed.
        /// </summary>
        private Thread Arbeitsthread ;
        /// <summary>
        /// ThreadSynchro is set by the UI thread to keep the worker from drawing. SynchroStatus is
        /// the worker's answer: true while it is idle or sleeping, false while a drawing pass may
        /// run.
        /// </summary>
        private bool ThreadSynchro = false, SynchroStatus = true;
        /// <summary>
        /// Nesting depth of ThreadSynchroStart calls. When a held section calls PanelOnResize,
        /// which holds again, the worker is released only at the outermost ThreadSynchroEnde.
        /// </summary>
        private int  SynchroStarts = 0;

        // letzter Messwert des Umgebungslichtsensors, 100 ist das Licht, für das der Raum gezeichnet wird
        public double Lichtstaerke;

        /// <summary>
        /// Without passwords Kontroll_Ablauf stays false, so no licence check runs and TESTVERSION
        /// keeps the value read from the init file.
        /// </summary>
        public BASISPROJEKT()
        {
            BGlobals = new BASIS_GLOBALS(this);
        }

        /// <summary>
        /// Enables the licence check. Lizenzschutz chooses between running as a test version and
        /// exiting when the check fails.
        /// </summary>
        public BASISPROJEKT(string[] Passwort, bool Lizenzschutz)
        {
            Kontroll_Ablauf = true;
            Lizenz_Ablauf = Lizenzschutz;
            Kontroll_Pw = Passwort;

            BGlobals = new BASIS_GLOBALS(this);
        }

        // Eventhandler für Timer
        private void Programmschleife(object obj, EventArgs ea)
        {
            // The timer is stopped, unhooked and disposed on its first tick, so the check and the
            // menu rebuild below run once per start. They run on the UI thread after OnLoad has
            // returned.
            try
            {
                System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)obj;
                timer.Enabled = false;                       // Timer für Schleife stoppen
                timer.Tick -= new EventHandler(Programmschleife);
                timer.Dispose();
            }
            catch (Exception exc)
            {
                // A failure here only produces a message; the check and the menu rebuild still
                // follow.
                Ausnahmeprotokollierung(exc,true);
            }

            //Kontrollmethode für Programmversion (Test- oder Lizenzversion)
            Kontrollmethode();

            //zuerst ein Hauptmenü und ein Kontextmenü für das Formular erzeugen
            ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
        }

        // Methode zur Kontrolle für Lizenz- bzw. Testversion
        private int Kontrollmethode()
        {
            // Returns 1 when no check is configured. Otherwise it returns what Kontrollablauf
            // returns, where 0 makes the program a licence version and any other value a test
            // version.
            LIZENZSCHUTZ Schutz = new LIZENZSCHUTZ(this, DirectoryPath);
            int Ergebnis=1;

            if (Kontroll_Ablauf)
            {
                // The language goes through a local variable because the checker receives it by
                // ref and may change it. The result is then copied into both the user and the help
                // language.
                int Informationsanzahl=0, User_Lang=BGlobals.User_Language;
                // The exception counter is also passed by ref, so the checker can add to the count
                // shown at closing.
                Ergebnis = Schutz.Kontrollablauf(Kontroll_Pw, Lizenz_Ablauf, ref Informationsanzahl, ref User_Lang, ref BGlobals.catch_Ausnahmen);
                BGlobals.User_Language = BGlobals.Help_Language = User_Lang;
                if (Ergebnis != 0)
                {
                    // Testversion
                    BGlobals.TESTVERSION = true;
                    // With licence protection the program keeps running as a test version. Every
                    // result other than 0 and 2 shows the info dialog first, while 2 continues
                    // without a dialog.
                    if (Lizenz_Ablauf) // Lizenzversion
                    {
                        if (Ergebnis != 2)
                        {
                            using (INFODIALOG infodialogbox = new INFODIALOG(BGlobals.User_Language))
                            {
                                infodialogbox.Owner = this;
                                infodialogbox.Text = Text;
                                // Text tables are indexed by language minus one, because languages
                                // are numbered from 1. For example, User_Language 2 reads row 1.
                                infodialogbox.Info_TextBox.Text = BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language-1, 4];
                                infodialogbox.ShowDialog();
                                infodialogbox.Dispose();
                            }
                        }
                    }
                    else
                    {
                        // Without licence protection, a failed check closes the form, which saves
                        // settings and stops the worker in OnClosed, and then ends the message
                        // loop.
                        Close();
                        Application.Exit();
                    }
                }
                else
                {
                    BGlobals.TESTVERSION = false; // Lizenzversion
                }
            }
            return Ergebnis;
        }

        /// <summary>
        /// Column 0 of BasisTexte is the window title. OnLoad also derives the exception log name
        /// from this title, after removing " (Testversion)".
        /// </summary>
        protected virtual void Titeltext()
        {
            Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language-1, 0];
        }

        /// <summary>
        /// Called from OnLoad, not from the constructor. The Text set here is replaced right after
        /// by Titeltext.
        /// </summary>
        protected virtual void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.Inherit;
            BackColor = System.Drawing.Color.Bisque;
            KeyPreview = true;
            Name = "BASISPROJEKT";
            Text = "Basisprojekt";
            ResumeLayout(false);
        }

        /// <summary>
        /// Body of the worker thread. It polls every 10 ms until PanelOnResize has created both
        /// GDI+ objects, and returns at once if the form closes first.
        /// </summary>
        public void MT_Programmschleife()
        {
            //warten singnalisiert, dass GDI+ und Bitmap initialisiert sind
            while (BGlobals.GDIPlus == null || BGlobals.BitmapGrafik == null)
            {
                if (!ProgLoop) return;
                // Sleeping through Arbeitsthread_pausieren reports the worker as idle, so a
                // ThreadSynchroStart during this wait does not time out.
                Arbeitsthread_pausieren(10);
            }

            do
            {
                // SynchroStatus false means a drawing pass may be in progress; ThreadSynchroStart
                // waits for it to turn true. It is cleared before ThreadSynchro is read, so a UI
                // thread that still sees it true from an idle pass has set ThreadSynchro in time.
                SynchroStatus = false;
                // A full fence, so the store of SynchroStatus cannot move after the load of
                // ThreadSynchro.
                Thread.MemoryBarrier();
                if (!ThreadSynchro)
                {
                    // One step of the program: rate counting plus, unless paused, one Programm
                    // call.
                    Basis();
                    // When paused without Pause_Aussetzen, Basis does no drawing, and a 1 ms sleep
                    // keeps the loop from spinning at full load.
                    if (BGlobals.Pause && !BGlobals.Pause_Aussetzen) 
                    {
                        // etwas Rechenzeit freigeben
                        Arbeitsthread_pausieren(1);
                    }
                }
                else
                {
                    // Held by the UI thread: the worker reports idle and polls again every 1 ms
                    // until ThreadSynchroEnde clears the flag.
                    SynchroStatus = true;
                    Thread.Sleep(1);
                }
            } while (ProgLoop);

            // abschließender Programmlauf nach Abbruchbedingung
            Basis();
        }

        /// <summary>
        /// Holds the worker off from drawing. It returns as soon as the worker reports idle, and
        /// the caller goes on even if the wait fails.
        /// </summary>
        public void ThreadSynchroStart()
        {
            ThreadSynchro = true;
            Thread.MemoryBarrier();
            // Counted before the early return too, so a ThreadSynchroEnde that follows always has
            // a matching start.
            SynchroStarts++;
            // No worker exists yet during the first PanelOnResize, which OnLoad triggers before
            // creating the thread, so there is nothing to wait for.
            if (Arbeitsthread == null) return;
            try
            {
                if (SynchroStatus == false)
                {
                    // A first 10 ms grace period. Then up to 100 polls of 20 ms, about two
                    // seconds, for the worker to report idle.
                    Thread.Sleep(10);
                    while (SynchroStatus == false)
                    {
                        // The outer loop runs one pass: the inner wait either sees SynchroStatus
                        // turn true, which ends both loops, or falls through to the throw below.
                        int zaehler = 0;
                        do
                        {
                            Thread.Sleep(20); zaehler++;
                            if (SynchroStatus == true) break;
                        }
                        while (zaehler < 100);
                        if (SynchroStatus == false)
                        {
                            // On timeout the program beeps, switches to pause so the worker stops
                            // drawing, and throws an exception that is caught just below.
                            System.Media.SystemSounds.Beep.Play();
                            BGlobals.Pause=true;
                            throw new Exception("keine Synchronisation in ThreadSynchroStart");
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Logged without a message box; ThreadSynchro stays set until the caller's
                // ThreadSynchroEnde.
                Ausnahmeprotokollierung(exc,false);
            }
        }

        /// <summary>
        /// Releases one level. Only when the depth reaches zero is the worker free again; a depth
        /// below zero is reset to zero. For example, starts at depth 1 and 2 need two ends, the
        /// first leaving 1 and the second releasing.
        /// </summary>
        public void ThreadSynchroEnde()
        {
            if (--SynchroStarts <= 0)
            {
                ThreadSynchro = false;
                SynchroStarts = 0;
            }
        }

        /// <summary>
        /// Sleeps while reporting idle and then reports busy again. Because it writes the worker's
        /// status flag, calls from the worker's own drawing code let waiting UI threads proceed
        /// during the sleep.
        /// </summary>
        public void Arbeitsthread_pausieren(int Pausezeit)
        {
            SynchroStatus = true;
            Thread.Sleep(Pausezeit);
            SynchroStatus = false;
        }

        /// <summary>
        /// Rate counting runs on every call, paused or not. Paused, Programm still runs only when
        /// Pause_Aussetzen is set and no picture is shown. For example, Pause and Pause_Aussetzen
        /// true with Image_Anzeige false draws, while Image_Anzeige true skips and sets InitZeit.
        /// </summary>
        public void Basis()
        {
            Aufrufkontrolle();

            // Pausemodus
            if (BGlobals.Pause && !(BGlobals.Pause_Aussetzen && !BGlobals.Image_Anzeige))
                InitZeit = true;
            // eigentliche Programmmethode ausführen
            else
                Programm();
        }

        /// <summary>
        /// Counts Basis calls per second and lets AufrufFilterAnz follow that rate with a tolerance
        /// band, so small variations do not change it.
        /// </summary>
        private void Aufrufkontrolle()
        {
            // Zeitbestimmung wird initialisiert
            if (InitZeit)
            {
                // Restarts the window and all counters; this happens after start-up and after
                // every paused Basis call.
                Systemzeit = DateTime.Now;
                AufrufAnz = 0;
                Sekunden = 0;
                InitZeit = false;
            }

            // Zeit für aktuellen Aufruf wird ermittelt
            DateTime akt_zeit = DateTime.Now;

            // Aufrufanzahl je Sekunde wird bestimmt
            AufrufAnz += 1;
            // Compares whole milliseconds. The window closes on the first call at least 1000 ms
            // after it opened.
            if (Systemzeit.Ticks / TimeSpan.TicksPerMillisecond + 1000 <= akt_zeit.Ticks / TimeSpan.TicksPerMillisecond)
            {
                // The new window starts at this call, so any time beyond 1000 ms is dropped and
                // not carried over.
                Systemzeit = akt_zeit;
                Sekunden += 1;

                // The filter is not updated while paused, since a paused program skips Programm
                // and would report a false rate.
                if (!BGlobals.Pause)
                {
                    // The tolerance is 2 % of the filter, truncated. For a filter of 500 it is 10:
                    // a count of 508 changes nothing, 520 moves the filter by 10 to 510, and 600
                    // differs by more than 30 and sets the filter straight to 600.
                    int diff = AufrufAnz - BGlobals.AufrufFilterAnz;
                    int fehler = BGlobals.AufrufFilterAnz / 50;

                    //in diesem Fall wird der Aufruf-Filter auf den neuen Wert gesetzt
                    if (Math.Abs(diff) > fehler)
                    {

                        // Below a filter of 50 the tolerance is 0, so any difference makes the
                        // filter jump to the new count.
                        if (Math.Abs(diff) > 3 * fehler)
                            BGlobals.AufrufFilterAnz = AufrufAnz;
                        // es wird eine allmähliche Anpassung an den aktuellen Wert versucht
                        else if (diff > 0)
                            BGlobals.AufrufFilterAnz += fehler;
                        else
                            BGlobals.AufrufFilterAnz -= fehler;

                        // Keeps the filter from going negative after a downward step.
                        if (BGlobals.AufrufFilterAnz < 0) BGlobals.AufrufFilterAnz = 0;
                    }
                }
                // The next window counts from zero.
                AufrufAnz = 0;
            }
        }

        /// <summary>
        /// Default program: one random shape per call, painted with the same pen or brush onto the
        /// screen and onto the bitmap, so a later repaint from the bitmap shows what was drawn
        /// live.
        /// </summary>
        protected virtual void Programm()
        {
            try
            {
                Point punkt1 = new Point(), punkt2 = new Point();
                Rectangle rechteck = new Rectangle();

                // The origin and the size are each drawn from half the panel, so a shape ends
                // inside the panel. For a 300×200 panel, x and width are each 0 to 149, so the
                // right edge is at most 298.
                punkt1.X = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Width / 2);
                punkt1.Y = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Height / 2);
                punkt2.X = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Width / 2);
                punkt2.Y = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Height / 2);

                rechteck.X = punkt1.X;
                rechteck.Y = punkt1.Y;
                rechteck.Width = punkt2.X;
                rechteck.Height = punkt2.Y;

                // Random opaque colour; with three arguments FromArgb uses alpha 255.
                Color fill = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));

                // Pen width 1 to 6. The brush of the same colour is for the filled shapes.
                Pen stift1 = new Pen(fill, BGlobals.rand.Next(6) + 1);
                Brush stift2 = new SolidBrush(fill);

                // Picks one of five shapes: line, rectangle, ellipse, filled rectangle or filled
                // ellipse.
                switch (BGlobals.rand.Next(5))
                {
                    case 0:
                        BGlobals.GDIPlus.DrawLine(stift1, punkt1.X, punkt1.Y, punkt2.X, punkt2.Y);
                        BGlobals.BitmapGrafik.DrawLine(stift1, punkt1.X, punkt1.Y, punkt2.X, punkt2.Y);
                        break;
                    case 1:
                        BGlobals.GDIPlus.DrawRectangle(stift1, rechteck);
                        BGlobals.BitmapGrafik.DrawRectangle(stift1, rechteck);
                        break;
                    case 2:
                        BGlobals.GDIPlus.DrawEllipse(stift1, rechteck);
                        BGlobals.BitmapGrafik.DrawEllipse(stift1, rechteck);
                        break;
                    case 3:
                        BGlobals.GDIPlus.FillRectangle(stift2, rechteck);
                        BGlobals.BitmapGrafik.FillRectangle(stift2, rechteck);
                        break;
                    case 4:
                        BGlobals.GDIPlus.FillEllipse(stift2, rechteck);
                        BGlobals.BitmapGrafik.FillEllipse(stift2, rechteck);
                        break;
                }
                stift1.Dispose();
                stift2.Dispose();

            }
            catch (Exception exc)
            {
                // Logged without a message box; the worker continues with its next call.
                Ausnahmeprotokollierung(exc,false);
            }
        }

        // Methode zur Programm-Pause 
        public void Pause_Methode(bool Pause)
        {
            // From another thread the call is queued on the UI thread and returns at once. The
            // method does not itself change BGlobals.Pause; it only brings the menus and the
            // picture mode in line with the given value.
            if(InvokeRequired)
            {
                object []args = new object[1];
                args[0] = Pause;
                BeginInvoke(new Pause_MethodeDelegate(Pause_Methode),args);
                return;
            }
            // Menuepunkte Pause
            if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
            {
                // Program menu item 0 and context menu item 0 are both the Pause entry, the same
                // indices the click handlers toggle.
                BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].Checked = Pause;
                BGlobals.BasisKontextMenue.MenuItems[0].Checked = Pause;
            }

            // Fortsetzen mit nachfolgenden Anweisungen, Beendigung des Bildanzeigemodus
            if (BGlobals.Image_Anzeige && Pause == false)
            {
                // Resuming ends picture mode: any animation is stopped, scrolling is switched off,
                // and PanelOnResize replaces the loaded picture with a blank bitmap of panel size
                // for the drawing routine.
                BGlobals.Image_Anzeige = false;
                if (BGlobals.BasisBitmap != null && ImageAnimator.CanAnimate(BGlobals.BasisBitmap))
                {
                    if (ehAnimBitmap != null) ImageAnimator.StopAnimate(BGlobals.BasisBitmap, ehAnimBitmap);
                }
                if (BGlobals.FormPanel != null)
                {
                    BGlobals.FormPanel.AutoScroll = false;
                    PanelOnResize(BGlobals.FormPanel,EventArgs.Empty);
                }
            }
        }

        //Methode protokolliert Ausnahmen und Meldungen
        public void Ausnahmeprotokollierung(Exception exc,bool Messagebox)
        {
            // Counts every exception. Only the first 25 go to the log file, which limits its
            // growth, and the total is reported when the program closes.
            if (exc == null) return;
            BGlobals.catch_Ausnahmen ++;
            if (BGlobals.SWriter != null && BGlobals.catch_Ausnahmen <= 25)
            {
                // Each entry is a timestamp, the message, then source and stack trace.
                BGlobals.SWriter.WriteLine(DateTime.Now.ToString());
                BGlobals.SWriter.WriteLine(exc.Message);
                BGlobals.SWriter.WriteLine(exc.Source+exc.StackTrace);
            }
            if (Messagebox) MessageBox.Show(exc.Message, Text);
        }

        // Methode zum Lesen und Sichern der Programmdaten, gibt Zeiger auf Init-Daten-File zurück (für Test!)
        public virtual string Programm_Init(int Aktion, string Filename)
        {
            // Its value true is written as padding, and it receives the values read back from the
            // padding.
            bool dummy=true;
            FileStream filestream = null;
            // The file name is appended to DirectoryPath as given, so it has to start with a path
            // separator.
            string Init_DateinameMitPfad = DirectoryPath + Filename;

            // Zugriff über FileStream zur Init-Datei
            try
            {
                // Aktion 1 reads and Aktion 2 creates or truncates the file. Any other value opens
                // no stream and only returns the path.
                if (Aktion == 1) filestream = new FileStream(Init_DateinameMitPfad, FileMode.Open, FileAccess.Read);
                else if (Aktion == 2) filestream = new FileStream(Init_DateinameMitPfad, FileMode.Create, FileAccess.Write);
            }
            catch
            {
                 // Only a failed read, such as on the first start without a file, picks a language
                 // from the keyboard input language.
                 if (Aktion == 1)
                {
                    //bei Erstaufruf des Programmes und nicht vorhandener InitDatei wird versucht zur aktuellen Spracheinstellung zu wechseln
                    //allerdings können nur die standardmäßig implementierten Sprachen dargestellt werden
                    InputLanguage il = Application.CurrentInputLanguage;
                    // English culture name of the input language. Only its first three letters are
                    // compared, without regard to case: "English (United States)" matches "Eng"
                    // and gives language 2. Unmatched names keep the current language.
                    string Inputliste= il.Culture.EnglishName;

                    if (string.Compare(Inputliste, 0, "German", 0,  3, true) == 0) 
                        BGlobals.User_Language = BGlobals.Help_Language = 1;
                    else if (string.Compare(Inputliste, 0, "English", 0,  3, true) == 0) 
                        BGlobals.User_Language = BGlobals.Help_Language = 2;
                    else if (string.Compare(Inputliste, 0, "Spanish", 0,  3, true) == 0) 
                        BGlobals.User_Language = BGlobals.Help_Language = 3;
                    else if (string.Compare(Inputliste, 0, "Portug", 0,  3, true) == 0) 
                        BGlobals.User_Language = BGlobals.Help_Language = 4;
                    else if (string.Compare(Inputliste, 0, "Italian", 0,  3, true) == 0) 
                        BGlobals.User_Language = BGlobals.Help_Language = 5;
                    else if (string.Compare(Inputliste, 0, "French", 0,  3, true) == 0) 
                        BGlobals.User_Language = BGlobals.Help_Language = 6;
                }

                // Shown for read and write failures alike, in the language just chosen. The
                // current BGlobals values stay as defaults.
                MessageBox.Show (BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 1],
                                Text,MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
                return Init_DateinameMitPfad;
            }

            // Zugriff über BinaryReader und Writer
            BinaryReader binread=null;
            BinaryWriter binwrite=null;
            try
            {
                if (Aktion == 1)
                {
                    // Fields are read in the order written below. Five Int32 of 4 bytes and four
                    // Boolean of 1 byte make 24 bytes; the rest is padding read up to byte 100.
                    // The position after it is stored as FileStreamPos. A file shorter than 100
                    // bytes throws at the end of the stream and leads to the read warning.
                    binread = new BinaryReader(filestream);
                    BGlobals.GrafikQualitaet = binread.ReadInt32();
                    BGlobals.PixelOffset = binread.ReadInt32();
                    BGlobals.EreignisAbfrageMax = binread.ReadInt32();
                    BGlobals.User_Language = binread.ReadInt32();
                    BGlobals.Help_Language = binread.ReadInt32();
                    BGlobals.BasisHauptMenueAnzeige = binread.ReadBoolean();
                    BGlobals.StBarAnzeige = binread.ReadBoolean();
                    BGlobals.Pause = binread.ReadBoolean();
                    // The stored test-version flag. When a check is configured, Kontrollmethode
                    // overwrites it later.
                    BGlobals.TESTVERSION = binread.ReadBoolean();

                    while (filestream.Position < 100) dummy=binread.ReadBoolean();

                    // Position nach den Init-Daten abspeichern
                    BGlobals.FileStreamPos = filestream.Position;
                }
                else if (Aktion == 2)
                {
                    // Writes the same field order and pads with true bytes up to byte 100, the
                    // fixed record size the reader expects.
                    binwrite = new BinaryWriter(filestream);

                    binwrite.Write(BGlobals.GrafikQualitaet);
                    binwrite.Write(BGlobals.PixelOffset);
                    binwrite.Write(BGlobals.EreignisAbfrageMax);
                    binwrite.Write(BGlobals.User_Language);
                    binwrite.Write(BGlobals.Help_Language);
                    binwrite.Write(BGlobals.BasisHauptMenueAnzeige);
                    binwrite.Write(BGlobals.StBarAnzeige);
                    binwrite.Write(BGlobals.Pause);
                    binwrite.Write(BGlobals.TESTVERSION);

                    while (filestream.Position < 100) binwrite.Write(dummy);
                }
            }
            catch
            {
                // Row 2 is the read warning and row 3 the write warning. Fields read before a
                // failure keep their new values.
                if (Aktion == 1) 
                    MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2],
                                    Text,MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
                else if (Aktion == 2) 
                    MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3],
                                    Text,MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Closing the reader or writer also closes its underlying file stream.
                if (Aktion == 1)
                {
                    if (binread != null) binread.Close();
                }
                else if (Aktion == 2)
                {
                    if (binwrite != null) binwrite.Close();
                }
            }
            return Init_DateinameMitPfad;
        }

        // Methode zum Erzeugen der StatusBar
        protected void ErzeugeStatusBar(out StatusBar StBar)
        {
            // Created hidden when StBarAnzeige is off, with one sunken panel that springs to the
            // full width. The menu handlers later write their help texts into that first panel.
            StBar = new StatusBar ();
            if (!BGlobals.StBarAnzeige) StBar.Hide();
            StBar.Parent = this;
            StBar.ShowPanels = true;
            StBar.Cursor = Cursors.Help;

            StatusBarPanel Panel = new StatusBarPanel ();
            Panel.BorderStyle = StatusBarPanelBorderStyle.Sunken;
            Panel.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language-1, 2];
            Panel.AutoSize = StatusBarPanelAutoSize.Spring;
            Panel.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 3];
            StBar.Panels.Add (Panel); 
        }

        // Methode zum Erzeugen des Panels im Formular
        protected void ErzeugeFormPanel(out Panel FormPanel)
        {
            // The panel fills the form. PanelOnResize, PanelOnPaint and the mouse and scroll
            // handlers are hooked here.
            FormPanel = new Panel ();
            FormPanel.Dock = DockStyle.Fill;
            FormPanel.AutoScroll = false;
            FormPanel.Scroll += new ScrollEventHandler(PanelOnScroll);
            // The form's Move event is hooked here, once per panel created.
            Move += new EventHandler(FormOnMove);
            FormPanel.Resize += new EventHandler(PanelOnResize);
            FormPanel.Paint += new PaintEventHandler(PanelOnPaint);
            FormPanel.MouseDown += new MouseEventHandler (PanelOnMouseDown);
            FormPanel.MouseMove += new MouseEventHandler (PanelOnMouseMove);
            // the panel joins the form only now, so its first size already reaches PanelOnResize
            FormPanel.Parent = this;
        }

        // Methode zum Erzeugen der Menuepunkte und des Kontextmenues  
        public virtual void ErzeugeFormMenues(ref MainMenu BasisHauptMenue, ref ContextMenu BasisKontextMenue, int User_Language)
        {
            try
            {
                // Queues itself on the UI thread and returns, since menus and the form belong to
                // the UI thread.
                if(InvokeRequired)
                {
                    object []args = new object[3];
                    args[0] = BasisHauptMenue;
                    args[1] = BasisKontextMenue;
                    args[2] = User_Language;
                    BeginInvoke(new ErzeugeFormMenuesDelegate(ErzeugeFormMenues),args);
                    return;
                }
                // A new menu tree is built on every call, so a language change replaces all
                // captions at once.
                MainMenu HauptMenu = new MainMenu ();
                // Row of the current language. In each text table, index 0 of the last dimension
                // is the caption and index 1 the status bar help text.
                int I = User_Language-1;

                EventHandler ehdlHauptMenueOnSelect = new EventHandler (HauptMenueOnSelect);
                MenuItem[] mnuHauptItem = new MenuItem [BASIS_MENUE_TEXTE.HauptMenueTexte.GetLength(1)];
                for (int i = 0; i < BASIS_MENUE_TEXTE.HauptMenueTexte.GetLength(1); i++)
                {
                    mnuHauptItem[i] = new MenuItem();
                    mnuHauptItem[i].Text = BASIS_MENUE_TEXTE.HauptMenueTexte[I, i, 0];
                    mnuHauptItem[i].Select += ehdlHauptMenueOnSelect;
                    HauptMenu.MenuItems.Add(mnuHauptItem[i]);
                }
                // Only the first top-level menu, the program menu, gets a Popup handler.
                mnuHauptItem[0].Popup += new EventHandler (ProgrammMenueOnPopup);

                EventHandler ehdlProgrammMenueOnClick = new EventHandler(ProgrammMenueOnClick);
                EventHandler ehdlProgrammMenueOnSelect = new EventHandler(ProgrammMenueOnSelect);
                // Program submenu under top-level item 0. Its item 0 is Pause, with F3 and a check
                // mark matching the current pause state.
                MenuItem[] mnuProgrammItem = new MenuItem [BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1)];
                for (int i = 0; i < BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1); i++)
                {
                    mnuProgrammItem[i] = new MenuItem();
                    mnuProgrammItem[i].Text = BASIS_MENUE_TEXTE.ProgrammMenueTexte[I, i, 0];
                    mnuProgrammItem[i].Click += ehdlProgrammMenueOnClick;
                    mnuProgrammItem[i].Select += ehdlProgrammMenueOnSelect;
                    HauptMenu.MenuItems[0].MenuItems.Add(mnuProgrammItem[i]);
                }

                mnuProgrammItem[0].Shortcut = Shortcut.F3;
                if (BGlobals.Pause) mnuProgrammItem[0].Checked = true;

                EventHandler ehdlBasisMenueOnClick = new EventHandler(BasisMenueOnClick);
                EventHandler ehdlBasisMenueOnSelect = new EventHandler(BasisMenueOnSelect);
                // Basis submenu under top-level item 1. The indices match BasisMenueOnClick: 0
                // settings, 1 print, 2 save, 3 load, 5 status bar.
                MenuItem[] mnuBasisItem = new MenuItem [BASIS_MENUE_TEXTE.BasisMenueTexte.GetLength(1)];
                for (int i = 0; i < BASIS_MENUE_TEXTE.BasisMenueTexte.GetLength(1); i++)
                {
                    mnuBasisItem[i] = new MenuItem();
                    mnuBasisItem[i].Text = BASIS_MENUE_TEXTE.BasisMenueTexte[I, i, 0];
                    mnuBasisItem[i].Click += ehdlBasisMenueOnClick;
                    mnuBasisItem[i].Select += ehdlBasisMenueOnSelect;
                    HauptMenu.MenuItems[1].MenuItems.Add(mnuBasisItem[i]);
                }

                mnuBasisItem[0].Shortcut = Shortcut.CtrlB; // Doppelbelegung in BasisMenueTexte vermeiden
                mnuBasisItem[1].Shortcut = Shortcut.CtrlP; // Doppelbelegung in BasisMenueTexte vermeiden
                mnuBasisItem[2].Shortcut = Shortcut.CtrlS; // Doppelbelegung in BasisMenueTexte vermeiden
                mnuBasisItem[3].Shortcut = Shortcut.CtrlL; // Doppelbelegung in BasisMenueTexte vermeiden
                // The status bar item shows a check mark while the bar is visible.
                mnuBasisItem[5].Checked = BGlobals.StBarAnzeige;

                EventHandler ehdlHilfeMenueOnClick = new EventHandler(HilfeMenueOnClick);
                EventHandler ehdlHilfeMenueOnSelect = new EventHandler(HilfeMenueOnSelect);
                // Help submenu under top-level item 2. Index 2 opens the help contents with F1, as
                // in HilfeMenueOnClick.
                MenuItem[] mnuHilfeItem = new MenuItem [BASIS_MENUE_TEXTE.HilfeMenueTexte.GetLength(1)];
                for (int i = 0; i < BASIS_MENUE_TEXTE.HilfeMenueTexte.GetLength(1); i++)
                {
                    mnuHilfeItem[i] = new MenuItem();
                    mnuHilfeItem[i].Text = BASIS_MENUE_TEXTE.HilfeMenueTexte[I, i, 0];
                    mnuHilfeItem[i].Click += ehdlHilfeMenueOnClick;
                    mnuHilfeItem[i].Select += ehdlHilfeMenueOnSelect;
                    HauptMenu.MenuItems[2].MenuItems.Add(mnuHilfeItem[i]);
                }

                mnuHilfeItem[2].Shortcut = Shortcut.F1;

                EventHandler ehdlSpracheMenueOnClick = new EventHandler(SpracheMenueOnClick);
                EventHandler ehdlSpracheMenueOnSelect = new EventHandler(SpracheMenueOnSelect);
                // The language items hang under help item 0 as radio items. The current language
                // is checked by its row I, so User_Language has to be within the number of items.
                MenuItem[] mnuSpracheItem = new MenuItem [BASIS_MENUE_TEXTE.SpracheMenueTexte.GetLength(1)];
                for (int i = 0; i < BASIS_MENUE_TEXTE.SpracheMenueTexte.GetLength(1); i++)
                {
                    mnuSpracheItem[i] = new MenuItem();
                    mnuSpracheItem[i].Text = BASIS_MENUE_TEXTE.SpracheMenueTexte[I, i, 0];
                    mnuSpracheItem[i].Click += ehdlSpracheMenueOnClick;
                    mnuSpracheItem[i].Select += ehdlSpracheMenueOnSelect;
                    mnuSpracheItem[i].RadioCheck = true;
                    HauptMenu.MenuItems[2].MenuItems[0].MenuItems.Add(mnuSpracheItem[i]);
                }

                mnuSpracheItem[I].Checked = true;

                EventHandler ehdlHilfeTextSpracheMenueOnClick = new EventHandler(HilfeTextSpracheMenueOnClick);
                EventHandler ehdlHilfeTextSpracheMenueOnSelect = new EventHandler(HilfeTextSpracheMenueOnSelect);
                // The help-text languages form a submenu under language item 6, so the language
                // menu needs at least seven items.
                MenuItem[] mnuHtSpracheItem = new MenuItem [BASIS_MENUE_TEXTE.HtSpracheMenueTexte.GetLength(1)];
                for (int i = 0; i < BASIS_MENUE_TEXTE.HtSpracheMenueTexte.GetLength(1); i++)
                {
                    mnuHtSpracheItem[i] = new MenuItem();
                    mnuHtSpracheItem[i].Text = BASIS_MENUE_TEXTE.HtSpracheMenueTexte[I, i, 0];
                    mnuHtSpracheItem[i].Click += ehdlHilfeTextSpracheMenueOnClick;
                    mnuHtSpracheItem[i].Select += ehdlHilfeTextSpracheMenueOnSelect;
                    mnuHtSpracheItem[i].RadioCheck = true;
                    HauptMenu.MenuItems[2].MenuItems[0].MenuItems[6].MenuItems.Add(mnuHtSpracheItem[i]);
                }

                // Help_Language is numbered from 1 like User_Language, so item Help_Language - 1
                // gets the check.
                mnuHtSpracheItem[BGlobals.Help_Language - 1].Checked = true;

                //gewünschte Menüanzeige realisieren
                if (BGlobals.BasisHauptMenueAnzeige) Menu = HauptMenu;

                // old form menu verlässlich disposen (Menuestruktur scheint .net fehlerbehaftet zu sein)
                if (BasisHauptMenue != null) BasisHauptMenue.Dispose();
                // Called directly, the ref parameter is the BGlobals field, so the stored menu is
                // replaced here after the old one has been disposed.
                BasisHauptMenue = HauptMenu;

                //Titeltext immer nach OnLoad, also nach OnCreate aktualisieren
                Titeltext();

                // Resets the status text to the default of the new language. The status bar has to
                // exist already, which OnLoad ensures by creating it before the menus.
                StatusBarPanel Panel = BGlobals.StBar.Panels[0];
                Panel.Text = BASIS_TEXTE.BasisTexte[User_Language-1, 2];
                Panel.ToolTipText = BASIS_TEXTE.BasisTexte[User_Language-1, 3];

                // The context menu is rebuilt in the same language.
                ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);
            }
            catch(Exception exc)
            {
                // Errors from a missing table row, for example an out-of-range language, are shown
                // and logged; the previous menus may then already be replaced.
                Ausnahmeprotokollierung(exc,true);
            }
        }

        // Methode zum Erzeugen des Kontextmenues
        public virtual void ErzeugeKontextMenue(ref ContextMenu BasisKontextMenue,int User_Language)
        {
            // old context menu verlässlich disposen (Menuestruktur scheint .net fehlerbehaftet zu sein)
            if (BasisKontextMenue != null) BasisKontextMenue.Dispose();
            // The indices match KontextMenueOnClick: 0 pause, 2 settings, 3 save, 4 print.
            BasisKontextMenue = new ContextMenu ();

            int I = User_Language - 1;

            EventHandler ehdlKontextMenueOnClick = new EventHandler(KontextMenueOnClick);
            EventHandler ehdlKontextMenueOnSelect = new EventHandler(KontextMenueOnSelect);
            MenuItem[] mnuKontextItem = new MenuItem[BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1)];
            for (int i = 0; i < BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1); i++)
            {
                mnuKontextItem[i] = new MenuItem();
                mnuKontextItem[i].Text = BASIS_MENUE_TEXTE.KontextMenueTexte[I, i, 0];
                mnuKontextItem[i].Click += ehdlKontextMenueOnClick;
                mnuKontextItem[i].Select += ehdlKontextMenueOnSelect;
                mnuKontextItem[i].RadioCheck = false;
                BasisKontextMenue.MenuItems.Add(mnuKontextItem[i]);
            }

            if (BGlobals.Pause) mnuKontextItem[0].Checked = true;
            // The new menu becomes the form's context menu, and its Popup is hooked anew because
            // the menu object is new.
            ContextMenu = BasisKontextMenue;
            ContextMenu.Popup += new EventHandler(KontextMenueOnPopup);
        }

        /// <summary>
        /// Start-up in two independent blocks, so that a failure with the log, the init file or the
        /// icon does not prevent the panel, menus, worker and timer from being set up.
        /// </summary>
        protected override void OnLoad(EventArgs ea) // Eventhandler beim Laden
        {
            try
            {
                // die Methode InitializeComponent behebt den "MetaData/IL/unmanaged
                // resource compatibility test"-Fehler (bzw. warning) bei C#
                InitializeComponent();

                // begrenze minimale Fenstergröße
                ClientSize = new System.Drawing.Size(304, 302);
                // ClientSize fixes the start size; MinimumSize keeps the form from being shrunk
                // below 100×150.
                AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                MinimumSize = new Size (100, 150);
                StartPosition = FormStartPosition.CenterScreen; // Formular bei Programmstart immer zentrieren

                // allgemeine eigene Methoden
                DirectoryPath = Application.StartupPath; // AppDir 
                // The title has to be set before the log file name is built from it.
                Titeltext();

                // Fehlerausgabe je Sitzung in Datei
                string fileName = Text.Replace(" (Testversion)", "");
                string Dateiname = DirectoryPath + "\\" + fileName + "_Exceptions.txt";
                // A log larger than 1,000,000 bytes is overwritten; otherwise new entries are
                // appended.
                FileInfo fi = new FileInfo(Dateiname);
                //Dateigröße begrenzen
                if (fi.Exists && fi.Length > 1000000)
                    BGlobals.SWriter = new StreamWriter(Dateiname, false);
                else
                    BGlobals.SWriter = new StreamWriter(Dateiname, true);
                // Each log line reaches the file immediately, without waiting for a close.
                BGlobals.SWriter.AutoFlush = true;

                // Reads the settings, including the language the menus below are built in.
                Programm_Init(1, Init_Dateiname);  

                // Symbol aus der Ressource laden
                ComponentResourceManager rm=new ComponentResourceManager(typeof(BASISPROJEKT));
                // Loads the icon from the form's resources. The as cast yields null if the
                // resource is not an Icon.
                Icon = rm.GetObject("Basis1") as Icon;
            }
            catch(Exception exc)
            {
                Ausnahmeprotokollierung(exc,true);
            }
            // hier speziell eigene Methoden, welche unabhaengig von den beiden aeusseren try-Bloecken stattfinden muessen
            try 
            {
                // Because out refers to the field itself, BGlobals.FormPanel already holds the
                // panel when its docking triggers PanelOnResize. That first call creates both GDI+
                // objects before the worker exists.
                ErzeugeFormPanel(out BGlobals.FormPanel);  // Formular-Panel erzeugen
                ErzeugeStatusBar(out BGlobals.StBar); // StatusBar erzeugen
                // The menus come after the status bar because ErzeugeFormMenues writes into its
                // first panel.
                ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language); // Menues erzeugen

                // Einstellungen und Initialisierungen der Programmschleife
                Arbeitsthread = new Thread(MT_Programmschleife);
                // The thread is named after the window title.
                Arbeitsthread.Name = Text;
                // The worker starts after the GDI+ objects exist, but its initial wait covers the
                // case where creating them failed.
                Arbeitsthread.Start();

                // Umgebungslichtsensor: jeder neue Messwert geht an Lichtsensor_Handler, der Sensor endet mit dem Formular
                LICHTSENSOR Lichtsensor = new LICHTSENSOR(DirectoryPath + "\\Lichtsensor.txt");
                // Each new reading is copied into Lichtstaerke by Lichtsensor_Handler.
                Lichtsensor.Messwert_geaendert += new EventHandler(Lichtsensor_Handler);
                components = new Container();
                components.Add(Lichtsensor);

                // Timer zum einmaligen Aufruf der Programmschleife
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                // A 1 ms interval gives a single tick once the message loop runs, which is where
                // the licence check and the second menu build happen.
                timer.Interval = 1;             // Zeitspanne in Millsekunden bis zum Aufruf der Methode "Programmschleife"
                timer.Tick += new EventHandler(Programmschleife);
                timer.Enabled = true;
            }
            catch(Exception exc)
            {
                Ausnahmeprotokollierung(exc,true);
            }
        }

        /// <summary>
        /// The base handler, and with it the form's Resize event, is skipped when the form is
        /// minimized and on the first resize after that; it runs on all other resizes.
        /// </summary>
        protected override void OnResize(EventArgs ea) // Eventhandler bei Aenderung der Fenstergröße
        {
            if (WindowState == FormWindowState.Minimized)
            {
                BGlobals.SymbolSize = true;
            }
            else if (BGlobals.SymbolSize)
            {
                BGlobals.SymbolSize = false;
            }
            else // Ermöglicht auch in VB.NET das Nachbehandeln von Nachrichten von Windows
            {
                base.OnResize(ea);
            }
        }

        // Eventhandler für Größenänderung des Formularpanels
        protected virtual void PanelOnResize(object obj, EventArgs ea)  
        {
            // The worker is held off while the screen Graphics and the bitmap it draws on are
            // replaced.
            ThreadSynchroStart();

            // GDIPlus des FormularPanels neu erzeugen
            if (BGlobals.GDIPlus != null)
            {
                // The old Graphics belongs to the previous panel size and is disposed before a new
                // one is created.
                BGlobals.GDIPlus.Dispose();
                BGlobals.GDIPlus = null;
            }
            BGlobals.GDIPlus = BGlobals.FormPanel.CreateGraphics();

            // Programm takes its random coordinate ranges from this size.
            BGlobals.GDIPlusClientSize = BGlobals.FormPanel.ClientSize; // alle Änderen der Panelgröße merken

            // Grafikqualität und Pixeloffsetmodus vom Grafikobjekt des Formularpanels setzen
            if (BGlobals.GrafikQualitaet == 0) BGlobals.GDIPlus.SmoothingMode = SmoothingMode.None;
            else if (BGlobals.GrafikQualitaet == 1) BGlobals.GDIPlus.SmoothingMode = SmoothingMode.AntiAlias;
            else if (BGlobals.GrafikQualitaet == 2) BGlobals.GDIPlus.SmoothingMode = SmoothingMode.HighQuality;
            else if (BGlobals.GrafikQualitaet == 3) BGlobals.GDIPlus.SmoothingMode = SmoothingMode.HighSpeed;
            // Values 0 to 3 select the smoothing and pixel offset modes; any other value leaves
            // the defaults of the new Graphics.
            if (BGlobals.PixelOffset == 0) BGlobals.GDIPlus.PixelOffsetMode = PixelOffsetMode.None;
            else if (BGlobals.PixelOffset == 1) BGlobals.GDIPlus.PixelOffsetMode = PixelOffsetMode.Half;
            else if (BGlobals.PixelOffset == 2) BGlobals.GDIPlus.PixelOffsetMode = PixelOffsetMode.HighQuality;
            else if (BGlobals.PixelOffset == 3) BGlobals.GDIPlus.PixelOffsetMode = PixelOffsetMode.HighSpeed;

            //im Bildanzeige-Modus bleibt die bestehende Bitmap erhalten
            if (BGlobals.Grafik_Anzeige || BGlobals.Image_Anzeige)
            {
                // In picture mode the loaded picture is kept. The hold is released before this
                // early return so the nesting depth stays balanced.
                ThreadSynchroEnde();
                return;
            }

            // alles rund um die basisrelevante Bitmap im Programm, Bitmap zur Nachbildung der Ausgabe:
            // erzeugen einer Bitmap für das BitmapGrafik-Objekt auf das auch fortlaufend gezeichnet wird
            if (BGlobals.BasisBitmap != null)
            {
                // The old bitmap and its drawings are discarded, so every resize starts the
                // drawing routine on a blank bitmap.
                BGlobals.BasisBitmap.Dispose();
                BGlobals.BasisBitmap = null;
            }
            if (BGlobals.BitmapGrafik != null) 
            {
                BGlobals.BitmapGrafik.Dispose();
                BGlobals.BitmapGrafik = null;
            }

            // The bitmap takes the panel size and the resolution of the screen Graphics. A
            // zero-sized panel, for example, makes the Bitmap constructor throw, which leads to
            // the warning below with both objects set to null.
            try 
            {
                // Bitmapgröße an Clientfläche des Formularpanels
                BGlobals.BasisBitmap = new Bitmap(BGlobals.GDIPlusClientSize.Width, BGlobals.GDIPlusClientSize.Height,BGlobals.GDIPlus); 
                // Bitmapgrafik = clientfläche des Formularpanels wird später eingezeichnet (--> siehe Painteventhandler)
                BGlobals.BitmapGrafik = Graphics.FromImage(BGlobals.BasisBitmap); 

                // Grafikqualität und Pixeloffsetmodus von BitmapGrafik setzen
                if (BGlobals.GrafikQualitaet == 0) BGlobals.BitmapGrafik.SmoothingMode = SmoothingMode.None;
                else if (BGlobals.GrafikQualitaet == 1) BGlobals.BitmapGrafik.SmoothingMode = SmoothingMode.AntiAlias;
                else if (BGlobals.GrafikQualitaet == 2) BGlobals.BitmapGrafik.SmoothingMode = SmoothingMode.HighQuality;
                else if (BGlobals.GrafikQualitaet == 3) BGlobals.BitmapGrafik.SmoothingMode = SmoothingMode.HighSpeed;
                // The bitmap gets the same quality settings as the screen, so repaints from it
                // look like the live drawing.
                if (BGlobals.PixelOffset == 0) BGlobals.BitmapGrafik.PixelOffsetMode = PixelOffsetMode.None;
                else if (BGlobals.PixelOffset == 1) BGlobals.BitmapGrafik.PixelOffsetMode = PixelOffsetMode.Half;
                else if (BGlobals.PixelOffset == 2) BGlobals.BitmapGrafik.PixelOffsetMode = PixelOffsetMode.HighQuality;
                else if (BGlobals.PixelOffset == 3) BGlobals.BitmapGrafik.PixelOffsetMode = PixelOffsetMode.HighSpeed;
            }
            catch
            {
                MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 0],
                                Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (BGlobals.BasisBitmap != null)
                {
                    BGlobals.BasisBitmap.Dispose();
                    BGlobals.BasisBitmap = null;
                }
                if (BGlobals.BitmapGrafik != null)
                {
                    BGlobals.BitmapGrafik.Dispose();
                    BGlobals.BitmapGrafik = null;
                }
            }
            finally
            {
                // Runs on success and on failure, so the worker is always released.
                ThreadSynchroEnde();
            }
        }

        // Eventhandler für Grafiken im Bereich des Formularpanels
        protected virtual void PanelOnPaint(object obj, PaintEventArgs pea) 
        {
            try 
            {
                // The worker is held off so the bitmap is not drawn on while it is copied to the
                // screen.
                ThreadSynchroStart();

                // paint-Methode soll ignoriert werden, falls die Bitmap noch nicht bereit ist 
                if (BGlobals.BasisBitmap != null)
                {
                    // Bildausgabe mit Scrollen, falls Größer oder Kleiner als Panel
                    if (BGlobals.Grafik_Anzeige || BGlobals.Image_Anzeige)
                    {
                        // In picture mode the panel scrolls over the bitmap. AutoScrollPosition is
                        // negative when scrolled, so with the panel scrolled 50 pixels right the
                        // picture is drawn at x = -50.
                        BGlobals.FormPanel.AutoScroll = true;
                        Point point = BGlobals.FormPanel.AutoScrollPosition;
                        Rectangle rectangle = new Rectangle(point.X, point.Y, BGlobals.BasisBitmap.Size.Width, BGlobals.BasisBitmap.Size.Height);
                        BGlobals.FormPanel.AutoScrollMinSize = BGlobals.BasisBitmap.Size;
                        BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, rectangle);
                    }
                    // sonst normale Ausgabe
                    else
                    {
                        // In drawing mode the bitmap has panel size and is copied to the origin
                        // without scrolling.
                        BGlobals.FormPanel.AutoScroll = false;
                        BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
                    }
                }
            }
            catch (Exception exc)
            {
                // Logged without a message box, because a box would open on every repaint.
                Ausnahmeprotokollierung(exc,false);
            }
            finally
            {
                ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// A right click pauses the drawing.
        /// </summary>
        protected virtual void PanelOnMouseDown(object obj, MouseEventArgs mea) // Eventhandler für Mauseingabe
        {
            if (mea.Button == MouseButtons.Right)
            {
                BGlobals.Pause = true;
            }
        }

        /// <summary>
        /// Empty hooks for subclasses. They are wired to the panel and form events in
        /// ErzeugeFormPanel.
        /// </summary>
        protected virtual void PanelOnMouseMove(object obj, MouseEventArgs mea) // Eventhandler für Mauseingabe beim Bewegen
        {

        }

        protected virtual void FormOnMove(object obj, EventArgs ea) // Eventhandler beim Bewegen des Fensters
        {

        }

        protected virtual void PanelOnScroll(object obj, ScrollEventArgs sea) // Eventhandler beim Scrollaktionen auf dem Panel
        {

        }

        protected override void OnKeyDown(KeyEventArgs kea) // Eventhandler für Tastatureingaben - eventuelle Zuordnung von Tasten für Scrollen auf Bitmap
        {
            // Scollen an die Mausposition koppeln, um auch Formularscrollbars über Tastatur zu steuern
            Point point = Cursor.Position;
            // Arrow keys move by 20 pixels, or by 5 with Ctrl held.
            int inc=kea.Control ? 5 : 20; // ist die Ctrl-Taste gedrückt, nur kleine Scrollincremente

            switch (kea.KeyCode)
            {
                // The Pause key only pauses; resuming goes through the menu.
                case Keys.Pause: BGlobals.Pause = true; break;
                case Keys.Home: // Anfang horizontal und vertikal
                {
                    // Home and End move both visible scroll bars to their start or to their end.
                    if (BGlobals.FormPanel.HorizontalScroll.Visible) BGlobals.FormPanel.HorizontalScroll.Value = BGlobals.FormPanel.HorizontalScroll.Minimum;
                    if (BGlobals.FormPanel.VerticalScroll.Visible) BGlobals.FormPanel.VerticalScroll.Value = BGlobals.FormPanel.VerticalScroll.Minimum;
                    break;
                }
                case Keys.End: // Ende horizontal und vertikal
                {
                    if (BGlobals.FormPanel.HorizontalScroll.Visible) BGlobals.FormPanel.HorizontalScroll.Value = BGlobals.FormPanel.HorizontalScroll.Maximum;
                    if (BGlobals.FormPanel.VerticalScroll.Visible) BGlobals.FormPanel.VerticalScroll.Value = BGlobals.FormPanel.VerticalScroll.Maximum;
                    break;
                }
                case Keys.Next: // 1 Bildschirmseite gleich Panelgroesse in vertikaler Richtung vorwaerts
                {
                    // Page down and page up move by the scroll bar's LargeChange, within its
                    // limits. For example, Value 100, LargeChange 80 and Maximum 150 give 150.
                    if (BGlobals.FormPanel.VerticalScroll.Visible) BGlobals.FormPanel.VerticalScroll.Value = Math.Min(BGlobals.FormPanel.VerticalScroll.Maximum , BGlobals.FormPanel.VerticalScroll.Value + BGlobals.FormPanel.VerticalScroll.LargeChange);
                    break;
                }
                case Keys.Prior: // 1 Bildschirmseite gleich Panelgroesse in vertikaler Richtung ruekwaerts
                {
                    if (BGlobals.FormPanel.VerticalScroll.Visible) BGlobals.FormPanel.VerticalScroll.Value = Math.Max(BGlobals.FormPanel.VerticalScroll.Minimum , BGlobals.FormPanel.VerticalScroll.Value - BGlobals.FormPanel.VerticalScroll.LargeChange);
                    break;
                }
                case Keys.Right: case Keys.NumPad6: // horizontal aufwaerts
                {
                    // With a visible scroll bar the arrow keys scroll it; without one they move
                    // the mouse cursor by the same step.
                    if (BGlobals.FormPanel.HorizontalScroll.Visible) BGlobals.FormPanel.HorizontalScroll.Value = Math.Min(BGlobals.FormPanel.HorizontalScroll.Maximum , BGlobals.FormPanel.HorizontalScroll.Value+inc);
                    else point.X += inc;
                    break;
                }
                case Keys.Left: case Keys.NumPad4: // horizontal abwaerts
                {
                    if (BGlobals.FormPanel.HorizontalScroll.Visible) BGlobals.FormPanel.HorizontalScroll.Value = Math.Max(BGlobals.FormPanel.HorizontalScroll.Minimum , BGlobals.FormPanel.HorizontalScroll.Value - inc);
                    else point.X -= inc;
                    break;
                }
                case Keys.Down: case Keys.NumPad2: // vertikal vorwaerts
                {
                    if (BGlobals.FormPanel.VerticalScroll.Visible) BGlobals.FormPanel.VerticalScroll.Value = Math.Min(BGlobals.FormPanel.VerticalScroll.Maximum , BGlobals.FormPanel.VerticalScroll.Value + inc);
                    else point.Y += inc;
                    break;
                }
                case Keys.Up: case Keys.NumPad8: // vertikal rueckwaerts
                {
                    if (BGlobals.FormPanel.VerticalScroll.Visible) BGlobals.FormPanel.VerticalScroll.Value = Math.Max(BGlobals.FormPanel.VerticalScroll.Minimum , BGlobals.FormPanel.VerticalScroll.Value - inc);
                    else point.Y -= inc;
                    break;
                }
                // These numpad keys are caught but do nothing.
                case Keys.NumPad3:
                {
                    break;
                }
                case Keys.NumPad5:
                {
                    break;
                }
                case Keys.NumPad7:
                {
                    break;
                }
            }
            // The cursor is set back after every key. For keys that did not change it, it stays
            // where it was.
            Cursor.Position = point;
        }

        /// <summary>
        /// Saves the settings first, then ends the worker, and disposes the shared GDI+ objects
        /// only if the worker has really stopped.
        /// </summary>
        protected override void OnClosed(EventArgs ea) // Routinen beim Beenden des Forms
        {
            // Daten in Ini-Datei sichern
            Programm_Init(2,Init_Dateiname);  

            // Noch laufenden Thread sauber beenden
            ProgLoop = false;
            // Any exception while closing is swallowed by the empty catch below, and the remaining
            // disposals are skipped.
            try
            {
                // Waits up to 3 seconds for the worker. It runs one last Basis call after ProgLoop
                // turns false.
                bool result = Arbeitsthread.Join(3000);
                // Reports the number of exceptions of this session: the count followed by the text
                // of row 5.
                if (BGlobals.catch_Ausnahmen > 0)
                    MessageBox.Show(BGlobals.catch_Ausnahmen.ToString()+BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language-1, 5],
                                    Text,MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);

                if (result)  //dispose nur aufrufen, wenn der Thread auch sauber beendet wurde, ansonsten ist das Programm in gefährdetem Zustand
                {
                    BGlobals.GDIPlus.Dispose();
                    BGlobals.GDIPlus = null;
                    // A running animation is stopped before the picture it uses is disposed.
                    if (ImageAnimator.CanAnimate(BGlobals.BasisBitmap))
                    {
                        if (ehAnimBitmap != null) ImageAnimator.StopAnimate (BGlobals.BasisBitmap, ehAnimBitmap);
                    }
                    BGlobals.BasisBitmap.Dispose();
                    BGlobals.BasisBitmap = null;
                    BGlobals.BitmapGrafik.Dispose();
                    BGlobals.BitmapGrafik = null;

                    BGlobals.FormPanel.Dispose();
                    BGlobals.FormPanel = null;
                    BGlobals.StBar.Dispose();
                    BGlobals.StBar = null;

                    BGlobals.BasisHauptMenue.Dispose();
                    BGlobals.BasisHauptMenue = null;
                    BGlobals.BasisKontextMenue.Dispose();
                    BGlobals.BasisKontextMenue = null;

                    // The log writer is closed last, after all other disposals.
                    if (BGlobals.SWriter != null)
                    {
                        BGlobals.SWriter.Close();
                        BGlobals.SWriter.Dispose();
                        BGlobals.SWriter = null;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Releases the container, and with it the light sensor, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// When a menu closes, the status bar shows its default text again instead of the last
        /// hover help.
        /// </summary>
        protected override void OnMenuComplete(EventArgs ea) // Eventhandler beim Schliessen der Menues
        {
            // StatusBarPanel für Basis anzeigen
            StatusBarPanel Panel = BGlobals.StBar.Panels[0];
            Panel.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language-1, 2];
        }

        // Eventhandler für neue Messwerte des Umgebungslichtsensors
        public virtual void Lichtsensor_Handler(object sender, EventArgs ea)
        {
            // The sender has to be the LICHTSENSOR; the cast throws otherwise.
            Lichtstaerke = ((LICHTSENSOR)sender).Lichtstaerke;
        }

        // Eventhandler für Menuepunkte im Hauptmenue
        protected virtual void HauptMenueOnSelect(object obj, EventArgs ea)
        {
            // Index is the item's position in its parent menu and selects the row of help texts;
            // column 1 is the status text.
            MenuItem Item = (MenuItem)obj;
            StatusBarPanel Panel = BGlobals.StBar.Panels[0];
            Panel.Text = BASIS_MENUE_TEXTE.HauptMenueTexte[BGlobals.User_Language - 1, Item.Index, 1];
        }

        // Eventhandler für Menuepunkte im Programmmenue
        public virtual void ProgrammMenueOnClick(object obj, EventArgs ea)
        {
            // Only item 0, Pause, does anything here.
            MenuItem Item = (MenuItem)obj;
            int AktIndex = Item.Index;

            switch(AktIndex)
            {
                // Pause
                case 0: 
                {
                    // Before each toggle of a licence version the check runs again, which may turn
                    // the program into a test version or end it.
                    if (!BGlobals.TESTVERSION) Kontrollmethode();
                    BGlobals.Pause = !BGlobals.Pause;
                    break;
                }
            }
        }

        // Eventhandler für Menuepunkte im Programmmenue
        protected virtual void ProgrammMenueOnPopup(object obj, EventArgs ea)
        {

        }

        // Eventhandler für Menuepunkte im Programmmenue
        protected virtual void ProgrammMenueOnSelect(object obj, EventArgs ea)
        {
            MenuItem Item = (MenuItem)obj;
            StatusBarPanel Panel = BGlobals.StBar.Panels[0];
            Panel.Text = BASIS_MENUE_TEXTE.ProgrammMenueTexte[BGlobals.User_Language - 1, Item.Index, 1];
        }

        // Eventhandler für Menuepunkte im Kontextmenue
        protected virtual void KontextMenueOnClick(object obj, EventArgs ea) 
        {
            // Item 1 has no case and does nothing when clicked.
            MenuItem Item = (MenuItem)obj;
            int AktIndex = Item.Index;

            switch(AktIndex)
            {
                // Pause
                case 0: 
                {
                    if(!BGlobals.TESTVERSION) Kontrollmethode();
                    BGlobals.Pause = !BGlobals.Pause;
                    break;
                }

                // Basiseinstellungen
                case 2: 
                {
                    // A new dialog each time, working on the shared BGlobals.
                    BDialog = new BASIS_DIALOG(BGlobals);
                    BDialog.Owner = this;
                    // after OK the taken quality and offset reach screen and picture
                    if (BDialog.ShowDialog() == DialogResult.OK) PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
                    // Disposed and cleared after closing, whatever the result.
                    BDialog.Dispose();
                    BDialog = null;
                    break;
                }

                // Bild speichern
                case 3: 
                {
                    BasisBitmapSpeichern();
                    break;
                }

                // Bild drucken
                case 4: 
                {
                    BasisBitmapDrucken();
                    break;
                }
            }
        }

        // Eventhandler für Menuepunkte im Kontextmenue
        protected virtual void KontextMenueOnPopup(object obj, EventArgs ea)
        {

        }

        // Eventhandler für Menuepunkte im Kontextmenue
        protected virtual void KontextMenueOnSelect(object obj, EventArgs ea)
        {
            // Shows the hovered item's help text from column 1 of the context menu table.
            MenuItem Item = (MenuItem)obj;
            StatusBarPanel Panel = BGlobals.StBar.Panels[0];
            Panel.Text = BASIS_MENUE_TEXTE.KontextMenueTexte[BGlobals.User_Language - 1, Item.Index, 1];
        }

        // Eventhandler für Menuepunkte
        protected virtual void BasisMenueOnClick(object obj, EventArgs ea)
        {
            // The indices are the positions set up in ErzeugeFormMenues; item 4 has no case.
            MenuItem Item = (MenuItem)obj;
            int AktIndex = Item.Index;
            switch(AktIndex)
            {
                // Basiseinstellungen
                case 0: 
                {
                    BDialog = new BASIS_DIALOG(BGlobals);
                    BDialog.Owner = this;
                    // after OK the taken quality and offset reach screen and picture
                    if (BDialog.ShowDialog() == DialogResult.OK) PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
                    BDialog.Dispose();
                    BDialog = null;
                    break;
                }

                // Bild drucken
                case 1: 
                {
                    BasisBitmapDrucken();
                    break;
                }

                // Bild speichern
                case 2: 
                {
                    BasisBitmapSpeichern();
                    break;
                }

                // Bild laden
                case 3: 
                {
                    BasisBitmapLaden();
                    break;
                }

                // Statusbar an-/abschalten
                case 5: 
                {
                    // Toggles only the bar's visibility; the menu check mark is set from
                    // StBarAnzeige the next time the menus are built.
                    BGlobals.StBar.Visible = !BGlobals.StBar.Visible;
                    // im Programm selbst kann die Anzeige der Statusbar nachvollzogen werden
                    BGlobals.StBarAnzeige = BGlobals.StBar.Visible;
                    break;
                }
            }
        }

        // Eventhandler für Menuepunkte
        protected virtual void BasisMenueOnSelect(object obj, EventArgs ea)
        {
            // Shows the hovered item's help text in the status bar.
            MenuItem Item = (MenuItem)obj;
            StatusBarPanel Panel = BGlobals.StBar.Panels[0];
            Panel.Text = BASIS_MENUE_TEXTE.BasisMenueTexte[BGlobals.User_Language - 1, Item.Index, 1];
        }

        // Eventhandler für Menuepunkte
        public virtual void HilfeMenueOnClick(object obj, EventArgs ea)
        {
            // Item 2 opens the contents of the help file, item 3 a page inside it, item 5 the
            // about dialog.
            MenuItem Item = (MenuItem)obj;
            int AktIndex = Item.Index;

            switch(AktIndex)
            {
                // Hilfethemen
                case 2: 
                {
                    // Help languages 1 to 7 each have their own help file. Any other value opens
                    // nothing.
                    switch(BGlobals.Help_Language)
                    {
                        case 1: // Deutsch
                        {
                            Help.ShowHelp(this, "Basis3_0_Deutsch.chm", HelpNavigator.TableOfContents);
                            break;
                        }
                        case 2: // Englisch
                        {
                            Help.ShowHelp(this, "Basis3_0_English.chm", HelpNavigator.TableOfContents);
                            break;
                        }
                        case 3: // Spanisch
                        {
                            Help.ShowHelp(this, "Basis3_0_Spanish.chm", HelpNavigator.TableOfContents);
                            break;
                        }
                        case 4: // Portugiesisch
                        {
                            Help.ShowHelp(this, "Basis3_0_Portuguese.chm", HelpNavigator.TableOfContents);
                            break;
                        }
                        case 5: // Italienisch
                        {
                            Help.ShowHelp(this, "Basis3_0_Italian.chm", HelpNavigator.TableOfContents);
                            break;
                        }
                        case 6: // Französisch
                        {
                            Help.ShowHelp(this, "Basis3_0_French.chm", HelpNavigator.TableOfContents);
                            break;
                        }
                        case 7: // andere Sprache
                        {
                            Help.ShowHelp(this, "Basis3_0_other.chm", HelpNavigator.TableOfContents);
                            break;
                        }
                    }
                    break;
                }

                // Erklärungen (Kontexthilfe)
                case 3: 
                {
                    // Same choice of file, but it opens the page html/Menue.htm inside it.
                    switch(BGlobals.Help_Language)
                    {
                        case 1: // Deutsch
                        {
                            Help.ShowHelp(this, "Basis3_0_Deutsch.chm", "html/Menue.htm");
                            break;
                        }
                        case 2: // Englisch
                        {
                            Help.ShowHelp(this, "Basis3_0_English.chm", "html/Menue.htm");
                            break;
                        }
                        case 3: // Spanisch
                        {
                            Help.ShowHelp(this, "Basis3_0_Spanish.chm", "html/Menue.htm");
                            break;
                        }
                        case 4: // Portugiesisch
                        {
                            Help.ShowHelp(this, "Basis3_0_Portuguese.chm", "html/Menue.htm");
                            break;
                        }
                        case 5: // Italienisch
                        {
                            Help.ShowHelp(this, "Basis3_0_Italian.chm", "html/Menue.htm");
                            break;
                        }
                        case 6: // Französisch
                        {
                            Help.ShowHelp(this, "Basis3_0_French.chm", "html/Menue.htm");
                            break;
                        }
                        case 7: // andere Sprache
                        {
                            Help.ShowHelp(this, "Basis3_0_other.chm", "html/Menue.htm");
                            break;
                        }
                    }
                    break;
                }

                // Ueber diese Software
                case 5: 
                {
                    // The about box shows the title text, the assembly's full name, the runtime
                    // and OS versions and the process bitness.
                    UEBERDIALOG UeberDialogFenster=new UEBERDIALOG(BGlobals.User_Language);
                    UeberDialogFenster.Owner = this;
                    UeberDialogFenster.Text = Text;
                    Assembly myAssembly = Assembly.GetExecutingAssembly();
                    // A pointer has 4 bytes in a 32-bit process and 8 in a 64-bit one, giving 32
                    // or 64.
                    int OSBitZahl = IntPtr.Size * 8;
                    UeberDialogFenster.Ueber_TextBox.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language-1, 1]+Environment.NewLine+Environment.NewLine+
                                                            myAssembly.GetName().ToString()+Environment.NewLine+Environment.NewLine+
                                                            "CLR "+Environment.Version.ToString()+Environment.NewLine+
                                                            Environment.OSVersion.ToString()+Environment.NewLine+
                                                            ".Net-Platform: "+OSBitZahl.ToString()+" Bit"+Environment.NewLine;
                    // Modal; disposed as soon as it closes.
                    UeberDialogFenster.ShowDialog();
                    UeberDialogFenster.Dispose();
                    break;
                }
            }
        }

        // Eventhandler für Menuepunkte
        protected virtual void HilfeMenueOnSelect(object obj, EventArgs ea)
        {
            // Shows the hovered help item's text in the status bar.
            MenuItem Item = (MenuItem)obj;
            StatusBarPanel Panel = BGlobals.StBar.Panels[0];
            Panel.Text = BASIS_MENUE_TEXTE.HilfeMenueTexte[BGlobals.User_Language - 1, Item.Index, 1];
        }

        // Eventhandler für Sprach-Menuepunkte
        protected virtual void SpracheMenueOnClick(object obj, EventArgs ea)
        {
            // neue Sprache einstellen
            MenuItem Item = (MenuItem)obj;
            // The item position plus one becomes both languages; the third item, index 2, gives
            // language 3.
            BGlobals.User_Language = BGlobals.Help_Language = Item.Index + 1;
            // Rebuilding the menus moves the radio check and translates all captions and the
            // status text.
            ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
        }

        // Eventhandler für Sprach-Menuepunkte
        protected virtual void SpracheMenueOnSelect(object obj, EventArgs ea)
        {
            // Status text for the hovered language item, in the current language.
            MenuItem Item = (MenuItem)obj;
            StatusBarPanel Panel = BGlobals.StBar.Panels[0];
            Panel.Text = BASIS_MENUE_TEXTE.SpracheMenueTexte[BGlobals.User_Language - 1, Item.Index, 1];
        }

        // Eventhandler für Sprache der Hilfetexte-Menuepunkte
        protected virtual void HilfeTextSpracheMenueOnClick(object obj, EventArgs ea)
        {
            // neue Sprache für Hilfe einstellen
            MenuItem Item = (MenuItem)obj;
            // Only the help language changes; the rebuild moves its radio check.
            BGlobals.Help_Language = Item.Index + 1;
            ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
        }

        // Eventhandler für Sprache der Hilfetexte-Menuepunkte
        protected virtual void HilfeTextSpracheMenueOnSelect(object obj, EventArgs ea)
        {
            // Status text for the hovered help-language item.
            MenuItem Item = (MenuItem)obj;
            StatusBarPanel Panel = BGlobals.StBar.Panels[0];
            Panel.Text = BASIS_MENUE_TEXTE.HtSpracheMenueTexte[BGlobals.User_Language - 1, Item.Index, 1];
        }

        // Bitmap speichern
        protected virtual void BasisBitmapSpeichern()
        {
            // Pausing first keeps Programm from drawing into the bitmap while it is saved, unless
            // Pause_Aussetzen is set and no picture is shown.
            BGlobals.Pause = true;
            SaveFileDialog SaveDialog = new SaveFileDialog();
            // Before the first save or load DialogFileName is null, so the dialog opens with its
            // default folder and an empty name.
            SaveDialog.InitialDirectory = Path.GetDirectoryName(DialogFileName);
            SaveDialog.FileName = Path.GetFileNameWithoutExtension(DialogFileName);
            SaveDialog.AddExtension = true;
            SaveDialog.Filter  = "Windows Bitmap (*.bmp)|*.bmp|" +
                                 "Portable Network Graphics (*.png)|*.png|"+
                                 "Graphics Interchange Format (*.gif)|*.gif|" +
                                 "JPEG File Interchange Format (*.jpg)|*.jpg;*.jpeg;*.jfif|" +
                                 "Tagged Imaged File Format (*.tif)|*.tif;*.tiff";

            // With AddExtension, a name typed without extension gets the extension of the chosen
            // filter, such as ".png".
            if (SaveDialog.ShowDialog() == DialogResult.OK)
            {
                // The format follows the final extension. Extensions outside the list, or none at
                // all, are saved as PNG.
                string Extension=Path.GetExtension(SaveDialog.FileName);
                try 
                {
                    switch(Extension.ToLower()) // Bitmap im Format passend zur gewählten Dateiendung speichern
                    {
                        case ".bmp": BGlobals.BasisBitmap.Save (SaveDialog.FileName, ImageFormat.Bmp); break;
                        case ".png": BGlobals.BasisBitmap.Save (SaveDialog.FileName, ImageFormat.Png); break;
                        case ".gif": BGlobals.BasisBitmap.Save (SaveDialog.FileName, ImageFormat.Gif); break;
                        case ".jpg": BGlobals.BasisBitmap.Save (SaveDialog.FileName, ImageFormat.Jpeg); break;
                        case ".jpeg": BGlobals.BasisBitmap.Save (SaveDialog.FileName, ImageFormat.Jpeg); break;
                        case ".jfif": BGlobals.BasisBitmap.Save (SaveDialog.FileName, ImageFormat.Jpeg); break;
                        case ".tif": BGlobals.BasisBitmap.Save (SaveDialog.FileName, ImageFormat.Tiff); break;
                        case ".tiff": BGlobals.BasisBitmap.Save (SaveDialog.FileName, ImageFormat.Tiff); break;
                        case ".exif": BGlobals.BasisBitmap.Save (SaveDialog.FileName, ImageFormat.Exif); break;
                        case ".wmf": BGlobals.BasisBitmap.Save (SaveDialog.FileName, ImageFormat.Wmf); break;
                        case ".emf": BGlobals.BasisBitmap.Save (SaveDialog.FileName, ImageFormat.Emf); break;
                        case ".mbmp": BGlobals.BasisBitmap.Save (SaveDialog.FileName, ImageFormat.MemoryBmp); break;
                        case ".ico": BGlobals.BasisBitmap.Save (SaveDialog.FileName, ImageFormat.Icon); break;
                        default: BGlobals.BasisBitmap.Save(SaveDialog.FileName, ImageFormat.Png); break;
                    }
                }
                catch(Exception exc)
                {
                    // On failure the message is shown, and DialogFileName keeps the previous file.
                    MessageBox.Show(exc.Message, Text);
                    return;
                }
                // Remembered as the default for the next save or load dialog.
                DialogFileName = SaveDialog.FileName;
            }
        }

        // Bitmap laden
        protected virtual void BasisBitmapLaden()
        {
            // Pausing stops the drawing routine before its bitmap is replaced by the picture.
            BGlobals.Pause = true;
            OpenFileDialog OpenDialog = new OpenFileDialog();
            OpenDialog.FileName = Path.GetFileNameWithoutExtension(DialogFileName);
            OpenDialog.InitialDirectory = Path.GetDirectoryName(DialogFileName);
             OpenDialog.Filter = "All Image Files|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.jfif;*.png;*.tif;*.tiff;*.wmf;*.emf"+
                                 "|Windows Bitmap (*.bmp)|*.bmp"+
                                 "|Windows Icon (*.ico)|*.ico"+
                                 "|Graphics Interchange Format (*.gif)|*.gif"+
                                 "|JPEG File Interchange Format (*.jpg)|*.jpg;*.jpeg;*.jfif"+
                                 "|Portable Network Graphics (*.png)|*.png"+
                                 "|Tag Image File Format (*.tif)|*.tif;*.tiff"+
                                 "|Windows Metafile (*.wmf)|*.wmf"+
                                 "|Enhanced Metafile (*.emf)|*.emf"+
                                 "|All Files (*.*)|*.*";

            if (OpenDialog.ShowDialog() == DialogResult.OK)
            {
                // Stored before loading, so the next dialog starts here even if the load fails.
                DialogFileName = OpenDialog.FileName;

                // The worker is held off while the bitmap and its Graphics are replaced.
                ThreadSynchroStart();
                // vorhandene Bitmap und Bitmapgrafik disposen
                if (BGlobals.BasisBitmap != null)
                {
                    // An animation of the previous picture is stopped before that picture is
                    // disposed.
                    if (ImageAnimator.CanAnimate(BGlobals.BasisBitmap))
                    {
                        if (ehAnimBitmap != null) ImageAnimator.StopAnimate(BGlobals.BasisBitmap, ehAnimBitmap);
                    }
                    BGlobals.BasisBitmap.Dispose();
                    BGlobals.BasisBitmap = null;
                }
                if (BGlobals.BitmapGrafik != null)
                {
                    BGlobals.BitmapGrafik.Dispose();
                    BGlobals.BitmapGrafik = null;
                }

                // The file is first loaded to test for animation. An animated picture stays
                // file-backed and is advanced by ImageAnimator, and BitmapGrafik stays null. Any
                // other picture is loaded again and copied into a new bitmap; the file image is
                // then disposed, so the file is not kept open.
                try 
                {
                    // Bitmap laden und notfalls animieren
                    BGlobals.BasisBitmap = new Bitmap(OpenDialog.FileName);
                    if (ImageAnimator.CanAnimate(BGlobals.BasisBitmap)) 
                    {
                        // The callback is created once and reused for every animated picture.
                        if (ehAnimBitmap == null) ehAnimBitmap = new EventHandler (Animated_Bitmap);
                        ImageAnimator.Animate(BGlobals.BasisBitmap, ehAnimBitmap);
                    }
                    // nicht animierte Bilder werden als Kopie übernommen,
                    // danach wird das aus der Datei geladene Bild wieder freigegeben
                    else
                    {
                        if (BGlobals.BasisBitmap != null)
                        {
                            BGlobals.BasisBitmap.Dispose();
                            BGlobals.BasisBitmap = null;
                        }
                        Image Image = Image.FromFile(OpenDialog.FileName);
                        BGlobals.BasisBitmap = new Bitmap(Image);
                        Image.Dispose();

                        // Bitmapgrafik an die geladene Bitmap hängen
                        // (only here: an animated image is indexed, and Graphics.FromImage refuses it)
                        BGlobals.BitmapGrafik = Graphics.FromImage(BGlobals.BasisBitmap);
                    }

                    // Picture mode makes repaints scroll over the picture and makes PanelOnResize
                    // keep it.
                    BGlobals.Image_Anzeige = true;
                    Refresh(); // im Image-Anzeige-Modus steht die Bitmap sofort zur Anzeige bereit
                }
                catch (Exception exc)
                {
                    // Logged with the exception text and followed by the general warning of row 0.
                    Ausnahmeprotokollierung(exc,true);
                    MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 0],
                                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    if (BGlobals.BasisBitmap != null)
                    {
                        if (ImageAnimator.CanAnimate(BGlobals.BasisBitmap) && ehAnimBitmap != null)
                        {
                            ImageAnimator.StopAnimate(BGlobals.BasisBitmap, ehAnimBitmap);
                        }
                        BGlobals.BasisBitmap.Dispose();
                        BGlobals.BasisBitmap = null;
                    }
                    if (BGlobals.BitmapGrafik != null)
                    {
                        BGlobals.BitmapGrafik.Dispose();
                        BGlobals.BitmapGrafik = null;
                    }
                    BGlobals.Image_Anzeige = false;
                    // Back in drawing mode, this nested call creates a blank bitmap of panel size;
                    // its own Start and End pair nests inside this method's hold.
                    PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
                }
                // Releases the hold taken before the old bitmap was disposed.
                ThreadSynchroEnde();
            }
        }

        // Eventhandler für GIF-Frame-Änderungen
        protected virtual void Animated_Bitmap (object obj, EventArgs ea)
        {
            // ImageAnimator reports frame changes from its own thread, so the call is queued on
            // the UI thread first.
            if(InvokeRequired)
            {
                object []args = new object[2];
                args[0] = obj;
                args[1] = ea;
                BeginInvoke(new EventHandler(Animated_Bitmap),args);
                return;
            }
            // alle Bitmap-Frames der animierten Bitmaps aktualisieren
            ImageAnimator.UpdateFrames(BGlobals.BasisBitmap); 
            // in GDIPlus zeichnen
            BGlobals.GDIPlus.Clear(BackColor);
            // The current frame is drawn at the origin of the panel, after clearing it with the
            // form's background colour.
            BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap,0,0);
        }

        // Bitmap drucken
        protected virtual void BasisBitmapDrucken()
        {
            // Pausing keeps the bitmap unchanged while printing. Setting the counters to -1 makes
            // the first OnPrintPage compute the tile layout.
            BGlobals.Pause = true;
            SeitenAnzHoriz = SeitenAnzVert = DruckerSeitenAnz = -1;
            try 
            {
                PrtDoc = new PrintDocument();
                PrtDoc.DocumentName = Text;
                // StandardPrintController prints without showing a progress dialog.
                PrtDoc.PrintController = new StandardPrintController();
                PrtDoc.PrintPage += new PrintPageEventHandler(OnPrintPage); // Eventhandler für Freigabe der Seite
                if (PrtDialog == null) PrtDialog = new PrintDialog ();
                PrtDialog.Document = PrtDoc;
                // The page range defaults to 1 to 1, and AllowSomePages lets the user enter
                // another range.
                PrtDialog.PrinterSettings.FromPage = 1; 
                PrtDialog.PrinterSettings.ToPage = 1;
                PrtDialog.AllowSomePages = PrtDialog.AllowPrintToFile = true;
                PrtDialog.UseEXDialog = true;

                DialogResult OkPrinting = PrtDialog.ShowDialog();
                // Print calls OnPrintPage once per page until HasMorePages is false.
                if (OkPrinting == DialogResult.OK) PrtDoc.Print();
                else // alternativ kann auch das zweite Dialogfenster für PageLayout aufgerufen und danach die Vorschau angezeigt werden
                {
                    PageSetupDialog PgDialog = new PageSetupDialog();
                    PgDialog.Document = PrtDoc;
                    PgDialog.AllowMargins=false;
                    DialogResult OkPageSetup = PgDialog.ShowDialog();
                    if (OkPageSetup == DialogResult.OK)
                    {
                        PrintPreviewDialog PrvDialog = new PrintPreviewDialog();
                        PrvDialog.Owner = this;
                        PrvDialog.Document = PrtDoc;
                        PrvDialog.ShowDialog();
                        PrvDialog.Dispose();
                    }
                    PgDialog.Dispose();
                    // The document is disposed only in this branch; the next job creates a new
                    // one.
                    PrtDoc.Dispose();
                }
            }
            catch (Exception exc)
            {
                Ausnahmeprotokollierung(exc,true);
            }
        }

        // Eventhandler für Druckseitenausgabe
        protected virtual void OnPrintPage(object obj, PrintPageEventArgs ppea)
        {
            // Mono leaves the visible clip of a printer's Graphics empty; the margin bounds stand in for it there.
            RectangleF Druckflaeche = ppea.Graphics.VisibleClipBounds;
            if (Druckflaeche.IsEmpty) Druckflaeche = ppea.MarginBounds;

            // zu druckende Bitmapparamter ermitteln
            if (SeitenAnzHoriz == -1)
            {
                // The page count in each direction is the bitmap size divided by the printable
                // size, plus one. A 1000×600 bitmap on a 400×500 area gives 3 columns and 2 rows,
                // 6 pages.
                SeitenAnzHoriz = BGlobals.BasisBitmap.Width / (int)Druckflaeche.Width + 1;
                SeitenAnzVert  = BGlobals.BasisBitmap.Height / (int)Druckflaeche.Height + 1;
                DruckerSeitenAnz = SeitenAnzHoriz * SeitenAnzVert;
                SeitenNrHoriz = SeitenNrVert = 0;
                // For a range, FromPage is counted row by row across the tiles. With 3 columns,
                // FromPage 5 is tile 4: column 1, row 1. The counts shrink to the remaining tiles,
                // and the pages to print become ToPage - FromPage + 1.
                if (PrtDialog.PrinterSettings.PrintRange == PrintRange.SomePages)
                {
                    SeitenNrHoriz = (PrtDialog.PrinterSettings.FromPage-1) % SeitenAnzHoriz;
                    SeitenNrVert  = (PrtDialog.PrinterSettings.FromPage-1) / SeitenAnzHoriz;
                    SeitenAnzHoriz -= SeitenNrHoriz;
                    SeitenAnzVert  -= SeitenNrVert;
                    DruckerSeitenAnz = PrtDialog.PrinterSettings.ToPage-PrtDialog.PrinterSettings.FromPage+1;
                }
            }

            // Seitenposition der Bitmap ermitteln, falls Bitmapgröße im Verhältnis zur Seitengröße
            PointF SeitenPosition = new PointF(Druckflaeche.Width / 2 - BGlobals.BasisBitmap.Width / 2, 
                                               Druckflaeche.Height / 2 - BGlobals.BasisBitmap.Height / 2);
            // A bitmap smaller than the page is centred: 300×200 on 400×500 starts at (50,150).
            // The size used is the remainder of the bitmap size modulo the page, which is 300×200
            // here.
            SizeF Seitengroesse = new SizeF(BGlobals.BasisBitmap.Width % Druckflaeche.Width, 
                                            BGlobals.BasisBitmap.Height % Druckflaeche.Height);
            // Bildausgabe mit Clippen und gesondert Seitenpositionierung, falls Größer oder Kleiner als Bedruckungsfläche

            if (SeitenPosition.X < 0)
            {
                // A bitmap wider than the page gives a negative x; the tile then starts at the
                // left edge and uses the full page width.
                SeitenPosition.X = 0;
                Seitengroesse.Width = Druckflaeche.Width;
            }
            if (SeitenPosition.Y < 0)
            {
                SeitenPosition.Y = 0;
                Seitengroesse.Height = Druckflaeche.Height;
            }
            // The target area on the page.
            RectangleF SeitenRechteck = new RectangleF(SeitenPosition, Seitengroesse); // Zielverhältnisse
            // The source area starts at the tile's column and row times the page size: column 1 on
            // a 400-wide page starts at x = 400.
            RectangleF BitmapRechteck = new RectangleF(SeitenNrHoriz*Druckflaeche.Width, 
                                                       SeitenNrVert*Druckflaeche.Height, 
                                                       Seitengroesse.Width, Seitengroesse.Height);

            try
            {
                // Copies that part of the bitmap, measured in pixels, onto the page.
                ppea.Graphics.DrawImage(BGlobals.BasisBitmap, SeitenRechteck, BitmapRechteck, GraphicsUnit.Pixel); // Ausschnitt der Bitmap in Zielverhältnisse
            }
            catch (Exception exc)
            {
                // A failed page only shows the message; paging continues.
                MessageBox.Show(exc.Message, Text);
            }

            // Paging für Druckausgaben
            if (SeitenAnzHoriz > 1)
            {
                // Moves to the next column while the row has more. At the end of a row the column
                // resets to 0 with the full column count, and the row advances.
                SeitenAnzHoriz--;
                SeitenNrHoriz++;
            }
            else if (SeitenAnzVert > 1)
            {
                SeitenNrHoriz=0;
                SeitenAnzHoriz = BGlobals.BasisBitmap.Width / (int)Druckflaeche.Width + 1;
                SeitenAnzVert--;
                SeitenNrVert++;
            }
            // Abfrage, ob die gesamte Bitmap gedruckt wurde
            if (--DruckerSeitenAnz>0) 
            {
                // More pages follow while the page count has not reached zero.
                ppea.HasMorePages = true;
            }
            else
            {
                ppea.HasMorePages = false;
                // After the last page the counters go back to -1, so a later print or preview
                // computes the layout again.
                SeitenAnzHoriz=SeitenAnzVert=DruckerSeitenAnz = -1;
            }
        }
    }
}
