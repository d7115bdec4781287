using System;
using System.Windows.Forms;

namespace Anw1
{
	[CLSCompliant(true)]
	public class ANW1MAINCLASS
	{
		private static ANWENDUNG1 Appl1;

		[MTAThread]
		static void Main()
		{
			try
			{
				// Registered before the form is created, so exceptions from the constructor are
				// logged too.
				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

				Appl1 = new ANWENDUNG1();
				Application.Run(Appl1);
			}
			catch(Exception e)
			{
				Appl1.Ausnahmeprotokollierung(e, true);
			}
		}

		static void CurrentDomain_UnhandledException(Object sender, UnhandledExceptionEventArgs uexcea)
		{
			// With as, a thrown object that is not an Exception becomes null.
			Exception e = uexcea.ExceptionObject as System.Exception;
			Appl1.Ausnahmeprotokollierung(e, true);
		}
	}
}
