using System;
using System.Drawing;
using System.Windows.Forms;

namespace Anw1
{
	/// <summary>
	/// Dialog of Anwendung 1, opened without blocking from the Anwendung 1 menu and the context
	/// menu. It shows and changes the room graphic and the ambient light value.
	/// </summary>
	public class ANW1_DIALOG : Form
	{
		// Designer Deklarationen:
		private System.ComponentModel.IContainer components = null;
		private GroupBox Raumgrafik_GroupBox;
		private RadioButton[] Raumgrafik_RadioButton;
		private Label Licht_Label;
		private NumericUpDown Licht_NumericUpDown;

		private ANW1_GLOBALS AGlobals;
		private zenraTra.BASIS_GLOBALS BGlobals;

		// Beschriftung des Umgebungslichtwerts je Sprache
		private static string[] LichtTexte = { "Umgebungslicht (100 = normal, weniger ist dunkler)",
			"Ambient light (100 = normal, less is darker)", "Luz ambiental (100 = normal, menos es más oscuro)",
			"Luz ambiente (100 = normal, menos é mais escuro)", "Luce ambientale (100 = normale, meno è più scuro)",
			"Lumière ambiante (100 = normale, moins est plus sombre)" };

		public ANW1_DIALOG(ANW1_GLOBALS Anw1Globals, zenraTra.BASIS_GLOBALS BasisGlobals)
		{
			AGlobals = Anw1Globals;
			BGlobals = BasisGlobals;
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		// Designer generated Formmethode
		private void InitializeComponent()
		{
			this.Raumgrafik_GroupBox = new GroupBox();
			this.Raumgrafik_RadioButton = new RadioButton[ANW1_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];
			this.Licht_Label = new Label();
			this.Licht_NumericUpDown = new NumericUpDown();
			this.SuspendLayout();
			// 
			// Raumgrafik_GroupBox: one choice per entry of the Raumgrafik menu
			// 
			this.Raumgrafik_GroupBox.Location = new Point(12, 12);
			this.Raumgrafik_GroupBox.Size = new Size(260, 30 + 24 * Raumgrafik_RadioButton.Length);
			for(int i = 0; i < Raumgrafik_RadioButton.Length; i++)
			{
				this.Raumgrafik_RadioButton[i] = new RadioButton();
				this.Raumgrafik_RadioButton[i].Location = new Point(12, 20 + 24 * i);
				this.Raumgrafik_RadioButton[i].Size = new Size(240, 22);
				this.Raumgrafik_RadioButton[i].CheckedChanged += new EventHandler(this.Raumgrafik_CheckedChanged);
				this.Raumgrafik_GroupBox.Controls.Add(this.Raumgrafik_RadioButton[i]);
			}
			// 
			// Licht_Label, Licht_NumericUpDown: AGlobals.Umgebungslichtwert
			// 
			this.Licht_Label.Location = new Point(12, Raumgrafik_GroupBox.Bottom + 10);
			this.Licht_Label.Size = new Size(260, 30);
			this.Licht_NumericUpDown.Location = new Point(12, Licht_Label.Bottom + 4);
			this.Licht_NumericUpDown.Size = new Size(80, 20);
			this.Licht_NumericUpDown.Maximum = 1000;
			this.Licht_NumericUpDown.ValueChanged += new EventHandler(this.Licht_ValueChanged);
			// 
			// ANW1_DIALOG
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(284, Licht_NumericUpDown.Bottom + 16);
			this.Controls.Add(this.Raumgrafik_GroupBox);
			this.Controls.Add(this.Licht_Label);
			this.Controls.Add(this.Licht_NumericUpDown);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.ShowInTaskbar = false;
			this.Name = "ANW1_DIALOG";
			this.Load += new EventHandler(this.LoadHandler);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Load handler, also called after a language change: title and captions in
		/// BGlobals.User_Language, then the controls from AGlobals.
		/// </summary>
		public void LoadHandler(object sender, EventArgs ea)
		{
			int Index = BGlobals.User_Language - 1;
			Text = ANW1_TEXTE.ProjektTexte[Index, 0];
			Raumgrafik_GroupBox.Text = ANW1_MENUE_TEXTE.Anw1MenueTexte[Index, 0, 0];
			for(int i = 0; i < Raumgrafik_RadioButton.Length; i++)
				Raumgrafik_RadioButton[i].Text = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[Index, i, 0];
			Licht_Label.Text = LichtTexte[Index];

			Grafik_Init(true, false);
		}

		/// <summary>
		/// Steuerelemente: set the controls from AGlobals. Ereignisse: let their change handlers
		/// act on it; without, AGlobals.Anw1Dialog_Init holds them off.
		/// </summary>
		public void Grafik_Init(bool Steuerelemente, bool Ereignisse)
		{
			if(!Steuerelemente)
				return;
			AGlobals.Anw1Dialog_Init = !Ereignisse;
			Raumgrafik_RadioButton[AGlobals.Raumgrafik].Checked = true;
			Licht_NumericUpDown.Value = Math.Max(Licht_NumericUpDown.Minimum, Math.Min(Licht_NumericUpDown.Maximum, AGlobals.Umgebungslichtwert));
			AGlobals.Anw1Dialog_Init = false;
		}

		// Event-Handler
		// A room graphic chosen here goes the way of the Raumgrafik menu, with its menu item.
		private void Raumgrafik_CheckedChanged(object sender, EventArgs ea)
		{
			RadioButton Auswahl = (RadioButton)sender;
			if(AGlobals.Anw1Dialog_Init || !Auswahl.Checked)
				return;
			int Index = Array.IndexOf(Raumgrafik_RadioButton, Auswahl);
			AGlobals.Anw1.RaumgrafikMenueOnClick(BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[2].MenuItems[Index], EventArgs.Empty);
		}

		private void Licht_ValueChanged(object sender, EventArgs ea)
		{
			if(AGlobals.Anw1Dialog_Init)
				return;
			AGlobals.Umgebungslichtwert = (int)Licht_NumericUpDown.Value;
			AGlobals.Anw1.EProcs.Groessen(false);
		}

		// a closed dialog is disposed, so the menu opens a new one
		protected override void OnFormClosed(FormClosedEventArgs ea)
		{
			AGlobals.Anw1.A1Dialog = null;
			base.OnFormClosed(ea);
		}
	}
}
