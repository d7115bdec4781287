/*
 * Draws a perspective "room" into a shared GDI+ bitmap: a centred floor rectangle with four
 * trapezoidal walls, the diagonal corner edges between them and optional fans of lines on the
 * walls. Groessen sizes the floor from the client area and Raumfaktor, stores the result in
 * ANW1_GLOBALS and then calls Hintergrund unless Image_Anzeige is set. Hintergrund picks a mode by
 * Raumgrafik and calls Raumfarben and HgrLinien. Wall colours kept in fields let a later call
 * without Farbwechsel redraw the same colours, and every fill goes through Diffuse_Reflexion,
 * which darkens by Raumfaktor and ambient light.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using zenraTra;

namespace Anw1
{
	[CLSCompliant(true)]
	public class EVENT_PROCS
	{
		#region Deklarationen
		/// <summary>
		/// Same signature as Hintergrund, so Hintergrund can marshal itself onto the thread that
		/// owns BPrj.
		/// </summary>
		delegate void HintergrundDelegate(Rectangle RaumbodenRect, float Raumfaktor, int Raumgrafik, bool Farbwechsel, 
			Point Raumtiefe,ref int HatchStyle);
		#endregion

		#region Konstanten und Felder
		/// <summary>
		/// Perspective shrink used in every divisor here: a size is divided by Raumfaktor * 0.6 +
		/// 1, so Raumfaktor 1 gives 1.6.
		/// </summary>
		private const float GRAFIKFAKTOR = 0.6f;

		private zenraTra.BASISPROJEKT BPrj;
		private zenraTra.BASIS_GLOBALS BGlobals;
		private ANW1_GLOBALS AGlobals;

		// privates Feld
		private int FormGrMin;

		public System.Drawing.Color Hintergrundfarbe=Color.Beige;
		/// <summary>
		/// Left, top and bottom wall colours persist between calls: Raumfarben overwrites them only
		/// when it is asked to change colours, otherwise it reuses them.
		/// </summary>
		private System.Drawing.Color Farbe_Links=Color.Red;
		private System.Drawing.Color Farbe_Oben=Color.Beige;
		private System.Drawing.Color Farbe_Unten=Color.Beige;
		private System.Drawing.Color[] SurroundColor={Color.LimeGreen,Color.CadetBlue,
			Color.Blue,Color.OrangeRed};
		private System.Drawing.Color Zentralfarbe=Color.White;
		private System.Drawing.Point[] Plg_Points=new System.Drawing.Point[4];
		#endregion

		#region Konstruktor
		public EVENT_PROCS(zenraTra.BASIS_GLOBALS BasisGlobals,ANW1_GLOBALS Anw1Globals)
		{
			// BPrj is read from BasisGlobals here, so BasisGlobals must already carry its project
			// object when this class is built.
			BGlobals = BasisGlobals; BPrj = BGlobals.BPrj; AGlobals = Anw1Globals;
		}
		#endregion
		#region Methoden
		/// <summary>
		/// Das Windowfenster geometrisch vorbehandeln
		/// </summary>
		/// <param name="Farbwechsel">wechselt er Farben</param>
		public void Groessen(bool Farbwechsel)
		{
			// The whole resize runs between ThreadSynchroStart and ThreadSynchroEnde, so the
			// shared globals and bitmap are updated as one step.
			BPrj.ThreadSynchroStart();

			// FormGrMin takes the smaller client side, so the room depth follows the shorter edge
			// of the window.
			if (BGlobals.GDIPlusClientSize.Width > BGlobals.GDIPlusClientSize.Height)
				FormGrMin = BGlobals.GDIPlusClientSize.Height;
			else
				FormGrMin = BGlobals.GDIPlusClientSize.Width;

			AGlobals.Raumtiefe.X = 0;
			AGlobals.Raumtiefe.Y = FormGrMin * AGlobals.Raumfaktor;


			// Floor rectangle is the client size shrunk by the perspective divisor and centred;
			// e.g. an 800x600 client with Raumfaktor 1 gives 500x375 at (150, 113).
			AGlobals.RaumbodenRect.Height = (int)(BGlobals.GDIPlusClientSize.Height / (float)(AGlobals.Raumfaktor * GRAFIKFAKTOR + 1f));
			AGlobals.RaumbodenRect.Y = BGlobals.GDIPlusClientSize.Height / 2 - AGlobals.RaumbodenRect.Height / 2;
			AGlobals.RaumbodenRect.Width = (int)(BGlobals.GDIPlusClientSize.Width / (float)(AGlobals.Raumfaktor * GRAFIKFAKTOR + 1f));
			AGlobals.RaumbodenRect.X = BGlobals.GDIPlusClientSize.Width / 2 - AGlobals.RaumbodenRect.Width / 2;

			// When an image is on display, only the geometry is refreshed and the bitmap is left
			// as it is.
			if (!BGlobals.Image_Anzeige)
			{
				Hintergrund(AGlobals.RaumbodenRect, AGlobals.Raumfaktor, AGlobals.Raumgrafik, Farbwechsel, 
					AGlobals.Raumtiefe, ref AGlobals.HatchStyle);
				BGlobals.FormPanel.Invalidate();
			}

			// Set after each resize, whether or not the background was redrawn.
			AGlobals.Gr_Init = 0xFFFF;

			BPrj.ThreadSynchroEnde();
		}

		/// <summary>
		/// Das Fenster im hintergrund zeichnen
		/// </summary>
		/// <param name="RaumbodenRect"></param>
		/// <param name="Raumfaktor"></param>
		/// <param name="Raumgrafik"></param>
		/// <param name="Farbwechsel"></param>
		/// <param name="Raumtiefe"></param>
		public void Hintergrund(Rectangle RaumbodenRect, float Raumfaktor, int Raumgrafik, bool Farbwechsel,Point Raumtiefe,
			ref int HatchStyle)
		{
			// Mode 3 with a colour change must run on BPrj's thread; the call re-enters
			// Hintergrund there through the delegate and EndInvoke blocks until it has finished.
			if ((Raumgrafik == 3))
			{
				if (Farbwechsel && BPrj.InvokeRequired)
				{
					object[] parametre = { RaumbodenRect, Raumfaktor, Raumgrafik, Farbwechsel, Raumtiefe, HatchStyle };
					IAsyncResult ar = BPrj.BeginInvoke(new HintergrundDelegate(Hintergrund), parametre);
					// warten
					BPrj.EndInvoke(ar);
					return;
				}
			}
			// With no bitmap, any mode falls back to the plain mode 3 path; only the local
			// parameter is changed to 3, not AGlobals.Raumgrafik.
			if (BGlobals.BitmapGrafik == null || Raumgrafik == 3)
			{
				Raumgrafik = 3;
				if (Farbwechsel)
				{
					// New random opaque background colour; without Farbwechsel the previous
					// Hintergrundfarbe is reused.
					this.Hintergrundfarbe = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), 
						BGlobals.rand.Next(256));
				}
				if (BGlobals.BitmapGrafik != null)
					BGlobals.BitmapGrafik.Clear(Hintergrundfarbe);

				return;
			}
			// Mode 0 is new random walls with line fans, mode 1 is the stored wall colours with
			// line fans, mode 2 is new random walls without lines; any other value draws only the
			// outline below.
			if (Raumgrafik == 0)
			{
				Raumfarben(RaumbodenRect, Raumfaktor, true);
				HgrLinien(RaumbodenRect, Raumfaktor);
			}
			else if (Raumgrafik == 1)
			{
				Raumfarben(RaumbodenRect, Raumfaktor, false);
				HgrLinien(RaumbodenRect, Raumfaktor);
			}
			else if (Raumgrafik == 2)
			{
				Raumfarben(RaumbodenRect, Raumfaktor, true);
			}
			// Outline drawn last, over the fills: the floor border plus one line from each client
			// corner to the matching floor corner, forming the room's edges.
			using (System.Drawing.Pen Pen = new System.Drawing.Pen(Color.Black, (float)1))
			{
				BGlobals.BitmapGrafik.DrawRectangle(Pen, RaumbodenRect);
				BGlobals.BitmapGrafik.DrawLine(Pen, 0, 0, RaumbodenRect.Left, RaumbodenRect.Top);
				BGlobals.BitmapGrafik.DrawLine(Pen, BGlobals.GDIPlusClientSize.Width, 0, 
					RaumbodenRect.Right, RaumbodenRect.Top);
				BGlobals.BitmapGrafik.DrawLine(Pen, 0, BGlobals.GDIPlusClientSize.Height, 
					RaumbodenRect.Left, RaumbodenRect.Bottom);
				BGlobals.BitmapGrafik.DrawLine(Pen, BGlobals.GDIPlusClientSize.Width - 1, 
					BGlobals.GDIPlusClientSize.Height, RaumbodenRect.Right, RaumbodenRect.Bottom);
			}

		}
		/// <summary>
		///  Farben des Rndes  berechnen
		/// </summary>
		/// <param name="RaumbodenRect"></param>
		/// <param name="Raumfaktor"></param>
		/// <param name="Farbwechsel"></param>
		private void Raumfarben(Rectangle RaumbodenRect, float Raumfaktor, bool Farbwechsel)
		{
			Point[] Polygon = new Point[4];
			Point Ziel;
			System.Drawing.SolidBrush Brush = new System.Drawing.SolidBrush(Color.Blue);
			Color Farbwert;

			// Left wall: client bottom-left, floor bottom-left, floor top-left, client top-left.
			Polygon[0].X = 0;
			Polygon[0].Y = BGlobals.GDIPlusClientSize.Height;
			Polygon[1].X = RaumbodenRect.Left;
			Polygon[1].Y = RaumbodenRect.Bottom;
			Polygon[2].X = RaumbodenRect.Left;
			Polygon[2].Y = RaumbodenRect.Top;
			Polygon[3].X = 0;
			Polygon[3].Y = 0;
			Ziel = new System.Drawing.Point(0, BGlobals.GDIPlusClientSize.Height / 2);
			new System.Drawing.Point(RaumbodenRect.Left, Ziel.Y);

			if (Farbwechsel)
				Farbe_Links = Farbwert = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
			else
				Farbwert = Farbe_Links;

			Diffuse_Reflexion(ref Farbwert, Raumfaktor);
			Brush.Color = Farbwert;
			BGlobals.BitmapGrafik.FillPolygon(Brush, Polygon);

			// Top wall changes only vertices 0 and 1 and keeps floor top-left and client origin
			// from the left wall, so the order of these blocks matters.
			Polygon[0].X = BGlobals.GDIPlusClientSize.Width; Polygon[0].Y = 0;
			Polygon[1].X = RaumbodenRect.Right; Polygon[1].Y = RaumbodenRect.Top;
			Ziel = new System.Drawing.Point(BGlobals.GDIPlusClientSize.Width / 2,0);
			new System.Drawing.Point(Ziel.X, RaumbodenRect.Top);

			if (Farbwechsel)
				Farbe_Oben = Farbwert = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
			else
				Farbwert = Farbe_Oben;

			Diffuse_Reflexion(ref Farbwert, Raumfaktor);
			Brush.Color = Farbwert;
			BGlobals.BitmapGrafik.FillPolygon(Brush, Polygon);

			// Right wall keeps vertices 0 and 1 from the top wall and replaces 2 and 3.
			Polygon[2].X = RaumbodenRect.Right;
			Polygon[2].Y = RaumbodenRect.Bottom;
			Polygon[3].X = BGlobals.GDIPlusClientSize.Width;
			Polygon[3].Y = BGlobals.GDIPlusClientSize.Height;
			Ziel = new System.Drawing.Point(BGlobals.GDIPlusClientSize.Width, BGlobals.GDIPlusClientSize.Height / 2);
			new System.Drawing.Point(RaumbodenRect.Right, Ziel.Y);

			// The right wall takes Farbe_Links in both branches, so it repeats the left wall's
			// colour.
			if (Farbwechsel)
				Farbwert = Farbe_Links;
			else
				Farbwert = Farbe_Links;

			Diffuse_Reflexion(ref Farbwert, Raumfaktor);
			Brush.Color = Farbwert;
			BGlobals.BitmapGrafik.FillPolygon(Brush, Polygon);

			// Bottom wall keeps floor bottom-right and client bottom-right from the right wall.
			Polygon[0].X = 0;
			Polygon[0].Y = BGlobals.GDIPlusClientSize.Height;
			Polygon[1].X = RaumbodenRect.Left;
			Polygon[1].Y = RaumbodenRect.Bottom;
			Ziel = new System.Drawing.Point(BGlobals.GDIPlusClientSize.Width / 2,BGlobals.GDIPlusClientSize.Height);
			new System.Drawing.Point(Ziel.X, RaumbodenRect.Bottom);

			if (Farbwechsel)
				Farbe_Unten = Farbwert = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), 
					BGlobals.rand.Next(256));
			else
				Farbwert = Farbe_Unten;

			Diffuse_Reflexion(ref Farbwert, Raumfaktor);
			Brush.Color = Farbwert;
			BGlobals.BitmapGrafik.FillPolygon(Brush, Polygon);

			// Floor is always lime, darkened like the walls, and filled last so it covers any wall
			// overlap.
			Farbwert = Color.Lime;
			Diffuse_Reflexion(ref Farbwert, Raumfaktor);
			Brush.Color = Farbwert;
			BGlobals.BitmapGrafik.FillRectangle(Brush, RaumbodenRect);
			Brush.Dispose();
		}

		/// <summary>
		/// Horizontale und Vertikale Linien
		/// </summary>
		/// <param name="RaumBodenRect">Rand muss im Raaum sein</param>
		/// <param name="Raumfaktor">+-</param> 
		private void HgrLinien(Rectangle RaumBodenRect, float Raumfaktor)
		{
			// Each of the four fans uses its own spacing: 3 px on the side walls, 2 px on the top
			// and 4 px on the bottom wall.
			int Abstand, Erhoehung;
			Point Linie_Start = Point.Empty;
			Point Linie_Ziel = Point.Empty;
			Point Einstreich = Point.Empty;


			Abstand = 3;
			// First target is offset along the floor edge by the scaled spacing; with Raumfaktor
			// 1, 3 / 1.6 truncates to 1.
			Erhoehung = (int)(Abstand / (Raumfaktor * GRAFIKFAKTOR + 1.0f));
			Linie_Start.X = 0;
			Linie_Start.Y = Abstand;
			Linie_Ziel.X = 0;
			Linie_Ziel.Y = BGlobals.GDIPlusClientSize.Height - Abstand;
			Einstreich.X = RaumBodenRect.Left;
			Einstreich.Y = RaumBodenRect.Top + Erhoehung;
			// Left wall: lines from the client's left edge, every 3 px from y 3 to Height-3, run
			// to points walking down the floor's left edge.
			Linienschar(Linie_Start, Linie_Ziel, Einstreich, Raumfaktor, Abstand, false);
			Abstand = 3;
			Erhoehung = (int)(Abstand / (Raumfaktor * GRAFIKFAKTOR + 1.0f));
			Linie_Start.X = BGlobals.GDIPlusClientSize.Width;
			Linie_Start.Y = Abstand;
			Linie_Ziel.X = BGlobals.GDIPlusClientSize.Width;
			Linie_Ziel.Y = BGlobals.GDIPlusClientSize.Height - Abstand;
			Einstreich.X = RaumBodenRect.Right;
			Einstreich.Y = RaumBodenRect.Top + Erhoehung;
			Linienschar(Linie_Start, Linie_Ziel, Einstreich, Raumfaktor, Abstand, false);

			Abstand = 2;
			Erhoehung = (int)(Abstand / (Raumfaktor * GRAFIKFAKTOR + 1.0f));
			Linie_Start.X = Abstand;
			Linie_Start.Y = 0;
			Linie_Ziel.X = BGlobals.GDIPlusClientSize.Width - Abstand;
			Linie_Ziel.Y = 0;
			Einstreich.X = RaumBodenRect.Left + Erhoehung;
			Einstreich.Y = RaumBodenRect.Top;
			// Top wall fan: lines from the client's top edge run to points walking right along the
			// floor's top edge.
			Linienschar(Linie_Start, Linie_Ziel, Einstreich, Raumfaktor, Abstand, false);
			Abstand = 4;
			Erhoehung = (int)(Abstand / (Raumfaktor * GRAFIKFAKTOR + 1.0f));
			Linie_Start.X = Abstand;
			Linie_Start.Y = BGlobals.GDIPlusClientSize.Height;
			Linie_Ziel.X = BGlobals.GDIPlusClientSize.Width - Abstand;
			Linie_Ziel.Y = BGlobals.GDIPlusClientSize.Height;
			Einstreich.X = RaumBodenRect.Left + Erhoehung;
			Einstreich.Y = RaumBodenRect.Bottom;
			Linienschar(Linie_Start, Linie_Ziel, Einstreich, Raumfaktor, Abstand, false);

		}
		/// <summary>
		/// lConstruction Of Linie - Point  
		/// </summary>
		/// <param name="LStart_Anf">horizontal or vertike</param>
		/// <param name="LStart_End"> horizontal or vertike</param>
		/// <param name="LZiel_Anf">Next Linie</param>
		/// <param name="Raumfaktor"></param>
		/// <param name="LAbstand_Start">Abstand z</param>
		private void Linienschar(Point LStart_Anf, Point LStart_End, Point LZiel_Anf, float Raumfaktor,
			int LAbstand_Start, bool LAbstZiel_Abnahme)
		{
			float Sum = 0.0f;
			int Z, sAnfang, sEnd;

			int za;
			Point pa;

			// The axis is taken from the endpoints: equal X means a vertical run stepped in Y,
			// otherwise a horizontal run stepped in X.
			if (LStart_Anf.X == LStart_End.X)
			{
				sAnfang = LStart_Anf.Y;
				sEnd = LStart_End.Y;
			}
			else
			{
				sAnfang = LStart_Anf.X;
				sEnd = LStart_End.X;
			}
			// Endpoints are swapped if needed, so the loop always steps forward from the smaller
			// coordinate.
			if (sAnfang > sEnd)
			{
				za = sAnfang;
				sAnfang = sEnd;
				sEnd = za;
				pa = LStart_Anf;
				LStart_Anf = LStart_End;
				LStart_End = pa;
			}
			System.Drawing.Pen Pen = new System.Drawing.Pen(Color.Black, 1.0f);
			
			// Draws floor((sEnd - sAnfang) / LAbstand_Start) + 1 lines; LAbstand_Start must be
			// positive or the loop never ends.
			while (sAnfang <= sEnd)
			{
				BGlobals.BitmapGrafik.DrawLine(Pen, LStart_Anf.X, LStart_Anf.Y, LZiel_Anf.X, LZiel_Anf.Y);
				// Target spacing is the start spacing divided by the perspective divisor, keeping
				// the fraction in Sum so rounding does not drift; spacing 3 and Raumfaktor 1 give
				// 1.875 per step, so the target moves 1, 2, 1, 2, ...
				Sum = Sum + LAbstand_Start / (Raumfaktor * GRAFIKFAKTOR + 1.0f);
				Z = (int)Sum;
				Sum = Sum - Z;
				sAnfang = sAnfang + LAbstand_Start;
				if (LStart_Anf.X == LStart_End.X)
				{
					LStart_Anf.Y = LStart_Anf.Y + LAbstand_Start;
					// LAbstZiel_Abnahme moves the targets backwards; the callers in this class all
					// pass false.
					if (LAbstZiel_Abnahme)
						LZiel_Anf.Y = LZiel_Anf.Y - Z;
					else
						LZiel_Anf.Y = LZiel_Anf.Y + Z;
				}
				else
				{
					LStart_Anf.X = LStart_Anf.X + LAbstand_Start;
					if (LAbstZiel_Abnahme)
						LZiel_Anf.X = LZiel_Anf.X - Z;
					else
						LZiel_Anf.X = LZiel_Anf.X + Z;
				}
			}
			Pen.Dispose();
		}
		/// <summary>
		/// Die Farbe wird abhängig von der Entfernung und dem Umgebungslicht abgedunkelt:
		/// Dämpfung = 1 + a*d + b*d^2 (mindestens 1)
		/// </summary>
		/// <param name="Farbwert"></param>
		/// <param name="Raumfaktor"></param>
		public void Diffuse_Reflexion(ref Color Farbwert, float Raumfaktor)
		{
			int RotFarbe,GelbFarbe,BlauFarbe;
			float Zaehler,AmbientLicht,aLichtwert,bLichtwert,cLichtwert;
			RotFarbe=Farbwert.R;GelbFarbe=Farbwert.G;BlauFarbe=Farbwert.B;

			// Distance is scaled by 100 / Umgebungslichtwert, so 100 leaves Raumfaktor unchanged
			// and a lower ambient value acts like a greater distance; zero ambient light gives a
			// huge distance that darkens the colour to nearly black.
			if (AGlobals.Umgebungslichtwert != 0)
				Raumfaktor = Raumfaktor * (100f / AGlobals.Umgebungslichtwert);
			else
				Raumfaktor = 1000000.0f;

			Zaehler = 1.0f;
			aLichtwert = 0.1f; bLichtwert = 0.03f;
			// Attenuation 1 + 0.1 r + 0.03 r^2; e.g. r = 1 gives 1.13, turning a channel of 200
			// into 176.
			cLichtwert = Zaehler + aLichtwert * Raumfaktor + bLichtwert * Raumfaktor * Raumfaktor;
			// Negative distances can bring the quadratic below 1 (r = -1 gives 0.93); clamping
			// keeps the colour from getting brighter and the channels within 0..255.
			if (cLichtwert < 1f)
				cLichtwert = 1f;
			AmbientLicht = cLichtwert;
			RotFarbe = (int)(RotFarbe / AmbientLicht);
			GelbFarbe = (int)(GelbFarbe / AmbientLicht);
			BlauFarbe = (int)(BlauFarbe / AmbientLicht);
			// The three-channel FromArgb makes the result fully opaque and drops any alpha of the
			// input.
			Farbwert=Color.FromArgb(RotFarbe,GelbFarbe,BlauFarbe);

		}
		#endregion

	}
}
