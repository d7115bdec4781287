namespace zenraTra
{
    //================================================================================
    // "INFODIALOG" zeigt Textinformationen

    public class INFODIALOG : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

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


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Info_TextBox = new System.Windows.Forms.TextBox();
            this.OK_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // Info_TextBox
            //
            this.Info_TextBox.BackColor = System.Drawing.SystemColors.Info;
            this.Info_TextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.Info_TextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular);
            this.Info_TextBox.Location = new System.Drawing.Point(0, 0);
            this.Info_TextBox.Multiline = true;
            this.Info_TextBox.Name = "Info_TextBox";
            this.Info_TextBox.ReadOnly = true;
            this.Info_TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Info_TextBox.Size = new System.Drawing.Size(258, 111);
            this.Info_TextBox.TabIndex = 0;
            this.Info_TextBox.TabStop = false;
            this.Info_TextBox.Text = "Informationstext";
            this.Info_TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // OK_Button
            //
            this.OK_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Button.Location = new System.Drawing.Point(104, 140);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(54, 23);
            this.OK_Button.TabIndex = 2;
            this.OK_Button.Text = "OK";
            //
            // INFODIALOG
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(258, 176);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.Info_TextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INFODIALOG";
            this.Text = "Information";
            this.ResumeLayout(false);
        }
        public System.Windows.Forms.TextBox Info_TextBox;
        private System.Windows.Forms.Button OK_Button;

        private int Language;
    }
}
