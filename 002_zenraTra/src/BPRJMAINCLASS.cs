/*
 * Starts the Windows Forms application with one BASISPROJEKT form as its main window and sends
 * exceptions to that form's Ausnahmeprotokollierung. Handlers for domain-wide and UI-thread
 * exceptions are attached before the message loop starts.
 */
using System;
using System.Windows.Forms;

namespace zenraTra {
    [CLSCompliant(true)]
    public class BPRJMAINCLASS {
        /// <summary>
        /// Static so both handlers can reach the running form.
        /// </summary>
        static BASISPROJEKT BPrj;

        [STAThread]
        static void Main() {
            try {
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                BPrj = new BASISPROJEKT();
                Application.Run(BPrj);
            } catch (Exception ex) {
                // If the constructor threw, BPrj is still null and the error is only shown.
                if (BPrj != null) BPrj.Ausnahmeprotokollierung(ex, true);
                else MessageBox.Show(ex.ToString());
            }
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs uexcea) {
            // ExceptionObject may be a non-Exception object, which makes this cast yield null.
            Exception ex = uexcea.ExceptionObject as Exception;
            BPrj.Ausnahmeprotokollierung(ex, true);
        }

        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs thexcea) {
            // Raised for exceptions thrown in UI-thread event handlers while Application.Run is
            // active.
            Exception ex = thexcea.Exception;
            BPrj.Ausnahmeprotokollierung(ex, true);
        }
    }
}
