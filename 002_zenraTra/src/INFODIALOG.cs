using System;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace zenraTra
{
public class INFODIALOG : System.Windows.Forms.Form
{
	public System.Windows.Forms.TextBox	Info_TextBox;
  private int Language;

	private System.Windows.Forms.Button OK_Button;
	private System.ComponentModel.IContainer components = null;

	public INFODIALOG()
	{
    Language = 1;
		InitializeComponent();
	}
  public INFODIALOG(int User_Language)
  {
    Language = User_Language;
    InitializeComponent();
  }

	/// <summary>
	/// Die verwendeten Ressourcen bereinigen.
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

#region Vom Windows Form Designer generierter Code
	/// <summary>
	/// Erforderliche Methode für die Designerunterstützung.
	/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
	/// </summary>
	private void InitializeComponent()
	{
			this.Info_TextBox = new System.Windows.Forms.TextBox();
			this.OK_Button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Info_TextBox
			// 
			Info_TextBox.BackColor = System.Drawing.SystemColors.Info;
			Info_TextBox.Dock = System.Windows.Forms.DockStyle.Top;
			Info_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular);
      Info_TextBox.Location = new System.Drawing.Point(0, 0);
      Info_TextBox.Multiline = true;
			Info_TextBox.Name = "Info_TextBox";
			Info_TextBox.ReadOnly = true;
			Info_TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			Info_TextBox.Size = new System.Drawing.Size(258, 111);
			Info_TextBox.TabIndex = 0;
			Info_TextBox.TabStop = false;
			Info_TextBox.Text = "Informationstext";
			Info_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// OK_Button
			// 
			OK_Button.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
			OK_Button.Location = new System.Drawing.Point(104, 140);
			OK_Button.Name = "OK_Button";
			OK_Button.Size = new System.Drawing.Size(54, 23);
			OK_Button.TabIndex = 2;
			OK_Button.Text = "OK";
			// 
			// AutoScaleMode
			// 
			this.AutoScaleMode = AutoScaleMode.None;

			// 
			// INFODIALOG
			// 
			ClientSize = new System.Drawing.Size(258, 176);
			this.Controls.Add(this.OK_Button);
			this.Controls.Add(this.Info_TextBox);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
            Name = "INFODIALOG";
			Text = "Information";
			this.ResumeLayout(false);

	}
#endregion
}

  public class UEBERDIALOG : System.Windows.Forms.Form
  {
    private int Language;
    public System.Windows.Forms.TextBox Ueber_TextBox;
    private System.Windows.Forms.Button WWW_Button;
    private System.Windows.Forms.Button OK_Button;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Die verwendeten Ressourcen bereinigen.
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

    #region Vom Windows Form Designer generierter Code
    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
    this.Ueber_TextBox = new System.Windows.Forms.TextBox();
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
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(254, 226);
    this.Controls.Add(this.OK_Button);
    this.Controls.Add(this.WWW_Button);
    this.Controls.Add(this.Ueber_TextBox);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "UEBERDIALOG";
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = "Ueber";
    this.PerformLayout();
    this.ResumeLayout(false);

    }
    #endregion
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

    private void WWW_Button_Click(object sender, System.EventArgs e)
    {
    #if (!WindowsCE)
      try {
        switch (Language)
      {
				case 1: Process.Start("IExplore.exe","www.devsite.example/Entwicklung.htm"); break;
				case 2: Process.Start("IExplore.exe","www.devsite.example/English/Development.htm"); break;
				case 3: Process.Start("IExplore.exe","www.devsite.example/Spanish/Development.htm"); break;
				case 4: Process.Start("IExplore.exe","www.devsite.example/Portuguese/Development.htm"); break;
				case 5: Process.Start("IExplore.exe","www.devsite.example/Italian/Development.htm"); break;
				case 6: Process.Start("IExplore.exe","www.devsite.example/French/Development.htm"); break;
        }
      }
      catch
      {
      }
    #endif
    }
	}
}
