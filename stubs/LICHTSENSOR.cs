// Stand-in for the ambient light sensor, a device this machine lacks. It takes its readings from a
// text file that holds one number, checks the file about once a second on the UI thread and
// raises Messwert_geaendert when the number changes. Without the file there are no readings.
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace zenraTra
{
	public class LICHTSENSOR : Component
	{
		public event EventHandler Messwert_geaendert;
		// last reading; 100 is the light the room is drawn for
		public double Lichtstaerke = double.NaN;

		private string Dateiname;
		private Timer Abfrage = new Timer();

		public LICHTSENSOR(string Messwertdatei)
		{
			Dateiname = Messwertdatei;
			Abfrage.Interval = 1000;
			Abfrage.Tick += new EventHandler(Abfrage_Tick);
			Abfrage.Enabled = true;
		}

		private void Abfrage_Tick(object sender, EventArgs ea)
		{
			double Wert;
			if (!File.Exists(Dateiname) || !double.TryParse(File.ReadAllText(Dateiname).Trim(), NumberStyles.Float,
				CultureInfo.InvariantCulture, out Wert) || Wert == Lichtstaerke) return;
			Lichtstaerke = Wert;
			if (Messwert_geaendert != null) Messwert_geaendert(this, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Abfrage.Dispose();
			base.Dispose(disposing);
		}
	}
}
