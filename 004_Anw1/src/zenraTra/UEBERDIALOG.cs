/*
 * About box holding a read-only description text box, a WWW button and an OK button. The OK
 * button's DialogResult.OK closes the box when it is shown modally. The language given at
 * construction selects which localized web page the WWW button opens in the browser.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace zenraTra
{
	public class UEBERDIALOG : Form
	{
		// Designer Deklarationen:
		private System.ComponentModel.IContainer components;
		private Button OK_Button;
		private Button WWW_Button;
		public TextBox Ueber_TextBox;

		// Sprache:
		private int Language;

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		// Designer generated Formmethode
		private void InitializeComponent()
		{
			this.Ueber_TextBox = new TextBox();
			this.WWW_Button = new System.Windows.Forms.Button();
			this.OK_Button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Ueber_TextBox
			// 
			this.Ueber_TextBox.BackColor = System.Drawing.SystemColors.Info;
			this.Ueber_TextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Ueber_TextBox.Location = new System.Drawing.Point(12, 12);
			this.Ueber_TextBox.Multiline = true;
			this.Ueber_TextBox.Name = "Ueber_TextBox";
			this.Ueber_TextBox.ReadOnly = true;
			this.Ueber_TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Ueber_TextBox.Size = new System.Drawing.Size(230, 166);
			this.Ueber_TextBox.TabIndex = 0;
			this.Ueber_TextBox.TabStop = false;
			this.Ueber_TextBox.Text = "Beschreibung";
			this.Ueber_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// WWW_Button
			// 
			this.WWW_Button.Location = new System.Drawing.Point(37, 191);
			this.WWW_Button.Name = "WWW_Button";
			this.WWW_Button.Size = new System.Drawing.Size(54, 23);
			this.WWW_Button.TabIndex = 1;
			this.WWW_Button.Text = "WWW";
			this.WWW_Button.Click += new System.EventHandler(this.WWW_Button_Click);
			// 
			// OK_Button
			// 
			this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK_Button.Location = new System.Drawing.Point(157, 191);
			this.OK_Button.Name = "OK_Button";
			this.OK_Button.Size = new System.Drawing.Size(54, 23);
			this.OK_Button.TabIndex = 2;
			this.OK_Button.Text = "OK";
			// 
			// UEBERDIALOG
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(254, 226);
			this.Controls.Add(this.OK_Button);
			this.Controls.Add(this.WWW_Button);
			this.Controls.Add(this.Ueber_TextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Text = "Ueber";
			this.Name = "UEBERDIALOG";
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Without an argument the language defaults to 1. Language is set before
		/// InitializeComponent, though only the click handler reads it.
		/// </summary>
		public UEBERDIALOG()
		{
			Language = 1;
			InitializeComponent();
		}

		public UEBERDIALOG(int User_Language)
		{
			Language = User_Language;
			InitializeComponent();
		}

		// Event-Handler
		private void WWW_Button_Click(object sender, EventArgs e)
		{
			try
			{
				// Languages 1..6 each open a page; any other value opens nothing. Exceptions from
				// Process.Start are caught and ignored, so a failed launch leaves the dialog open
				// without a message.
				switch(Language)
				{
					case 1: System.Diagnostics.Process.Start("IExplore.exe", "www.devhome.example/Entwicklung.htm");
						break;
					case 2: System.Diagnostics.Process.Start("IExplore.exe", "www.devhome.example/English/Development.htm");
						break;
					case 3: System.Diagnostics.Process.Start("IExplore.exe", "www.devhome.example/Spanish/Development.htm");
						break;
					case 4: System.Diagnostics.Process.Start("IExplore.exe", "www.devhome.example/Portuguese/Development.htm");
						break;
					case 5: System.Diagnostics.Process.Start("IExplore.exe", "www.devhome.example/Italian/Development.htm");
						break;
					case 6: System.Diagnostics.Process.Start("IExplore.exe", "www.devhome.example/French/Development.htm");
						break;
				}
			}
			catch { }
		}
	}
}
