/*
 * Settings form for graphic quality, pixel offset and main menu display: the constructor copies
 * the current values from the shared BASIS_GLOBALS into the controls and sets the captions in
 * User_Language, and only the OK click writes the choices back and swaps the project's menu at
 * once. Cancel or closing the form writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace zenraTra
{
	/// <summary>
	/// Settings of the base project that no other control reaches: graphic quality, pixel offset
	/// and the main menu display. OK takes the values, Cancel leaves them as they were; the caller
	/// applies quality and offset through PanelOnResize.
	/// </summary>
	public class BASIS_DIALOG : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label Qualitaet_Label;
		private ComboBox Qualitaet_ComboBox;
		private Label PixelOffset_Label;
		private ComboBox PixelOffset_ComboBox;
		private CheckBox Hauptmenue_CheckBox;
		private Button OK_Button;
		private Button Abbrechen_Button;

		private BASIS_GLOBALS BGlobals;

		public BASIS_DIALOG(BASIS_GLOBALS BasisGlobals)
		{
			BGlobals = BasisGlobals;
			InitializeComponent();

			// User_Language counts from 1, so 1 reads DialogTexte row 0 (German) and 6 reads row 5
			// (French).
			int I = BGlobals.User_Language - 1;
			Text = BASIS_TEXTE.DialogTexte[I, 0];
			Qualitaet_Label.Text = BASIS_TEXTE.DialogTexte[I, 1];
			PixelOffset_Label.Text = BASIS_TEXTE.DialogTexte[I, 2];
			Hauptmenue_CheckBox.Text = BASIS_TEXTE.DialogTexte[I, 3];
			Abbrechen_Button.Text = BASIS_TEXTE.DialogTexte[I, 4];

			// the codes 0 to 3 are the list positions
			Qualitaet_ComboBox.SelectedIndex = BGlobals.GrafikQualitaet;
			PixelOffset_ComboBox.SelectedIndex = BGlobals.PixelOffset;
			Hauptmenue_CheckBox.Checked = BGlobals.BasisHauptMenueAnzeige;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Qualitaet_Label = new Label();
			this.Qualitaet_ComboBox = new ComboBox();
			this.PixelOffset_Label = new Label();
			this.PixelOffset_ComboBox = new ComboBox();
			this.Hauptmenue_CheckBox = new CheckBox();
			this.OK_Button = new Button();
			this.Abbrechen_Button = new Button();
			this.SuspendLayout();
			// 
			// Qualitaet_Label, Qualitaet_ComboBox: SmoothingMode
			// 
			this.Qualitaet_Label.Location = new Point(12, 15);
			this.Qualitaet_Label.Size = new Size(115, 20);
			this.Qualitaet_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Qualitaet_ComboBox.Items.AddRange(new object[] { "None", "AntiAlias", "HighQuality", "HighSpeed" });
			this.Qualitaet_ComboBox.Location = new Point(130, 12);
			this.Qualitaet_ComboBox.Size = new Size(120, 21);
			this.Qualitaet_ComboBox.TabIndex = 0;
			// 
			// PixelOffset_Label, PixelOffset_ComboBox: PixelOffsetMode
			// 
			this.PixelOffset_Label.Location = new Point(12, 45);
			this.PixelOffset_Label.Size = new Size(115, 20);
			this.PixelOffset_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.PixelOffset_ComboBox.Items.AddRange(new object[] { "None", "Half", "HighQuality", "HighSpeed" });
			this.PixelOffset_ComboBox.Location = new Point(130, 42);
			this.PixelOffset_ComboBox.Size = new Size(120, 21);
			this.PixelOffset_ComboBox.TabIndex = 1;
			// 
			// Hauptmenue_CheckBox
			// 
			this.Hauptmenue_CheckBox.Location = new Point(12, 75);
			this.Hauptmenue_CheckBox.Size = new Size(238, 20);
			this.Hauptmenue_CheckBox.TabIndex = 2;
			// 
			// OK_Button
			// 
			this.OK_Button.DialogResult = DialogResult.OK;
			this.OK_Button.Location = new Point(50, 110);
			this.OK_Button.Size = new Size(75, 23);
			this.OK_Button.TabIndex = 3;
			this.OK_Button.Text = "OK";
			this.OK_Button.Click += new EventHandler(this.OK_Button_Click);
			// 
			// Abbrechen_Button
			// 
			this.Abbrechen_Button.DialogResult = DialogResult.Cancel;
			this.Abbrechen_Button.Location = new Point(135, 110);
			this.Abbrechen_Button.Size = new Size(75, 23);
			this.Abbrechen_Button.TabIndex = 4;
			// 
			// BASIS_DIALOG
			// 
			this.AcceptButton = this.OK_Button;
			this.CancelButton = this.Abbrechen_Button;
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(262, 146);
			this.Controls.Add(this.Qualitaet_Label);
			this.Controls.Add(this.Qualitaet_ComboBox);
			this.Controls.Add(this.PixelOffset_Label);
			this.Controls.Add(this.PixelOffset_ComboBox);
			this.Controls.Add(this.Hauptmenue_CheckBox);
			this.Controls.Add(this.OK_Button);
			this.Controls.Add(this.Abbrechen_Button);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "BASIS_DIALOG";
			this.ResumeLayout(false);
		}

		// OK: the values are taken and the main menu is shown or hidden at once
		private void OK_Button_Click(object sender, EventArgs e)
		{
			// The index written back is the list position, the same code the constructor read from
			// the globals.
			BGlobals.GrafikQualitaet = Qualitaet_ComboBox.SelectedIndex;
			BGlobals.PixelOffset = PixelOffset_ComboBox.SelectedIndex;
			BGlobals.BasisHauptMenueAnzeige = Hauptmenue_CheckBox.Checked;
			// Setting Form.Menu to null removes the bar; the MainMenu stays in BasisHauptMenue, so
			// ticking the box later puts it back.
			BGlobals.BPrj.Menu = BGlobals.BasisHauptMenueAnzeige ? BGlobals.BasisHauptMenue : null;
		}
	}
}
