using System;
using System.Windows.Forms;

namespace zenraTra
{
    [CLSCompliant(true)]
    public class BPRJMAINCLASS
    {
        static BASISPROJEKT BPrj;
        #region TryCatchAfangCodeApp

        [MTAThread] /* damit wird der im Smart-Device Net vom Hauptthread einzehaltende ThreadStatus gewährleistet */
        private static void Main()
        {
            try
            {
                // Subscribed before the main window is built, so that failures during construction
                // and in the message loop also reach the error log.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                BPrj = new BASISPROJEKT();

                // Blocks until the main window closes.
                Application.Run(BPrj);
            }
            #region TryCatchApp
            catch (Exception ex)
            {
                BPrj.Ausnahmeprotokollierung(ex, true);
            }
            #endregion TryCatchApp
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs uexcea)
        {
            // The "as" cast yields null when the thrown object is not an Exception, and that null
            // is passed on.
            Exception ex = uexcea.ExceptionObject as Exception;
            BPrj.Ausnahmeprotokollierung(ex, true);
        }
        #endregion TryCatchEndeCodeApp
    }
}
