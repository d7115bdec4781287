/*
 * Draws one randomly chosen shape in a random colour on each call to Programm, placing it inside
 * the room-floor rectangle from AGlobals. The same shape is drawn once on BGlobals.GDIPlus and
 * once on BGlobals.BitmapGrafik. Any exception goes to Ausnahmeprotokollierung.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Anw1
{
	public partial class ANWENDUNG1 : zenraTra.BASISPROJEKT
	{
		//--------------------------------------------------------------------
		#region Programmteil
		protected override void Programm()
		{
			try
			{
				Point P1 = new Point();
				Point P2 = new Point();
				Rectangle R = new Rectangle();

				// The start point lies in the upper-left quarter of RaumbodenRect, offset by 1.
				// For a width of 200, Next(100) yields 0..99, so P1.X runs from X+1 to X+100.
				P1.X = AGlobals.RaumbodenRect.X + 1 + BGlobals.rand.Next(AGlobals.RaumbodenRect.Width/2);
				P1.Y = AGlobals.RaumbodenRect.Y + 1 + BGlobals.rand.Next(AGlobals.RaumbodenRect.Height/2);
				// P2 adds up to another half width and height, so P2 is never left of or above P1.
				// Width and Height below are therefore 0 or more, at most half the floor size
				// minus one.
				P2.X = P1.X + BGlobals.rand.Next(AGlobals.RaumbodenRect.Width/2);
				P2.Y = P1.Y + BGlobals.rand.Next(AGlobals.RaumbodenRect.Height/2);
				R.X = P1.X;
				R.Y = P1.Y;
				R.Width = P2.X - P1.X;
				R.Height = P2.Y - P1.Y;

				// Next(0,256) returns 0..255 for each channel, which is the full range FromArgb
				// accepts.
				Color color = Color.FromArgb(BGlobals.rand.Next(0,256), BGlobals.rand.Next(0,256), BGlobals.rand.Next(0,256));
				Pen CPen = new Pen(color, 1.0f);
				SolidBrush CBrush = new SolidBrush(color);
				int r;
				// Next(0,5) yields 0..4, one case each: line, outline rectangle, outline ellipse,
				// filled rectangle, filled ellipse.
				r = BGlobals.rand.Next(0,5);
				switch (r)
				{
					case 0:
					// Every case issues the same call on both graphics targets, so their contents
					// stay alike.
					BGlobals.GDIPlus.DrawLine(CPen, P1.X, P1.Y, P2.X, P2.Y);
					BGlobals.BitmapGrafik.DrawLine(CPen, P1.X, P1.Y, P2.X, P2.Y);
					break;
				case 1:
					BGlobals.GDIPlus.DrawRectangle(CPen, R); 
					BGlobals.BitmapGrafik.DrawRectangle(CPen, R);
					break;
				case 2:
					BGlobals.GDIPlus.DrawEllipse(CPen, R);
					BGlobals.BitmapGrafik.DrawEllipse(CPen, R);
					break;
				case 3:
					BGlobals.GDIPlus.FillRectangle(CBrush, R);
					BGlobals.BitmapGrafik.FillRectangle(CBrush, R);
					break;
				case 4:
					BGlobals.GDIPlus.FillEllipse(CBrush, R);
					BGlobals.BitmapGrafik.FillEllipse(CBrush, R);
					break;
				}

				CPen.Dispose();
				CBrush.Dispose();
			}
			catch(Exception e)
			{
				Ausnahmeprotokollierung(e, true);
			}
		}
		#endregion Programmteil
	}
}
