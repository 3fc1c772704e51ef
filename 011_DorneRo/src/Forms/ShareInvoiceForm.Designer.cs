namespace DorneRo.Forms
{
    partial class ShareInvoiceForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShareInvoiceForm));
            this.shareTabControl = new MetroFramework.Controls.MetroTabControl();
            this.shareByEmailTabPage = new MetroFramework.Controls.MetroTabPage();
            this.cLabel20 = new CustomLibrary.Controls.Custom.cLabel();
            this.btnCancel = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.shareByEmailBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.shareByEmailUserTxt = new MetroFramework.Controls.MetroTextBox();
            this.cLabel19 = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel2 = new CustomLibrary.Controls.Custom.cLabel();
            this.shareTabControl.SuspendLayout();
            this.shareByEmailTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // shareTabControl
            // 
            this.shareTabControl.Controls.Add(this.shareByEmailTabPage);
            this.shareTabControl.Location = new System.Drawing.Point(51, 81);
            this.shareTabControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.shareTabControl.Name = "shareTabControl";
            this.shareTabControl.SelectedIndex = 0;
            this.shareTabControl.Size = new System.Drawing.Size(501, 425);
            this.shareTabControl.TabIndex = 147;
            this.shareTabControl.UseSelectable = true;
            // 
            // shareByEmailTabPage
            // 
            this.shareByEmailTabPage.Controls.Add(this.cLabel20);
            this.shareByEmailTabPage.Controls.Add(this.btnCancel);
            this.shareByEmailTabPage.Controls.Add(this.shareByEmailBtn);
            this.shareByEmailTabPage.Controls.Add(this.cLabel1);
            this.shareByEmailTabPage.Controls.Add(this.shareByEmailUserTxt);
            this.shareByEmailTabPage.Controls.Add(this.cLabel19);
            this.shareByEmailTabPage.HorizontalScrollbarBarColor = true;
            this.shareByEmailTabPage.HorizontalScrollbarHighlightOnWheel = false;
            this.shareByEmailTabPage.HorizontalScrollbarSize = 12;
            this.shareByEmailTabPage.Location = new System.Drawing.Point(4, 38);
            this.shareByEmailTabPage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.shareByEmailTabPage.Name = "shareByEmailTabPage";
            this.shareByEmailTabPage.Size = new System.Drawing.Size(493, 383);
            this.shareByEmailTabPage.TabIndex = 0;
            this.shareByEmailTabPage.Text = "Email";
            this.shareByEmailTabPage.VerticalScrollbarBarColor = true;
            this.shareByEmailTabPage.VerticalScrollbarHighlightOnWheel = false;
            this.shareByEmailTabPage.VerticalScrollbarSize = 13;
            // 
            // cLabel20
            // 
            this.cLabel20.AutoSize = true;
            this.cLabel20.BackColor = System.Drawing.Color.Transparent;
            this.cLabel20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cLabel20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel20.Location = new System.Drawing.Point(4, 217);
            this.cLabel20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cLabel20.Name = "cLabel20";
            this.cLabel20.Size = new System.Drawing.Size(138, 20);
            this.cLabel20.TabIndex = 285;
            this.cLabel20.Text = "Correo electrónico";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.focusable = false;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(251, 308);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(236, 49);
            this.btnCancel.TabIndex = 284;
            this.btnCancel.Text = "Salir";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // shareByEmailBtn
            // 
            this.shareByEmailBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.shareByEmailBtn.FlatAppearance.BorderSize = 0;
            this.shareByEmailBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shareByEmailBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.shareByEmailBtn.ForeColor = System.Drawing.Color.White;
            this.shareByEmailBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.shareByEmailBtn.Location = new System.Drawing.Point(9, 308);
            this.shareByEmailBtn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.shareByEmailBtn.Name = "shareByEmailBtn";
            this.shareByEmailBtn.Size = new System.Drawing.Size(233, 49);
            this.shareByEmailBtn.TabIndex = 283;
            this.shareByEmailBtn.Text = "Enviar";
            this.shareByEmailBtn.UseVisualStyleBackColor = false;
            this.shareByEmailBtn.Click += new System.EventHandler(this.ShareByEmailBtn_Click);
            // 
            // cLabel1
            // 
            this.cLabel1.BackColor = System.Drawing.Color.Transparent;
            this.cLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel1.Location = new System.Drawing.Point(4, 0);
            this.cLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cLabel1.Name = "cLabel1";
            this.cLabel1.Size = new System.Drawing.Size(483, 217);
            this.cLabel1.TabIndex = 282;
            this.cLabel1.Text = resources.GetString("cLabel1.Text");
            this.cLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // shareByEmailUserTxt
            // 
            this.shareByEmailUserTxt.BackColor = System.Drawing.Color.White;
            // 
            // 
            // 
            this.shareByEmailUserTxt.CustomButton.Image = null;
            this.shareByEmailUserTxt.CustomButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.shareByEmailUserTxt.CustomButton.Location = new System.Drawing.Point(580, 1);
            this.shareByEmailUserTxt.CustomButton.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.shareByEmailUserTxt.CustomButton.Name = "";
            this.shareByEmailUserTxt.CustomButton.Size = new System.Drawing.Size(55, 50);
            this.shareByEmailUserTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.shareByEmailUserTxt.CustomButton.TabIndex = 1;
            this.shareByEmailUserTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.shareByEmailUserTxt.CustomButton.UseSelectable = true;
            this.shareByEmailUserTxt.CustomButton.Visible = false;
            this.shareByEmailUserTxt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.shareByEmailUserTxt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.shareByEmailUserTxt.Lines = new string[0];
            this.shareByEmailUserTxt.Location = new System.Drawing.Point(9, 245);
            this.shareByEmailUserTxt.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.shareByEmailUserTxt.MaxLength = 32767;
            this.shareByEmailUserTxt.Name = "shareByEmailUserTxt";
            this.shareByEmailUserTxt.PasswordChar = '\0';
            this.shareByEmailUserTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.shareByEmailUserTxt.SelectedText = "";
            this.shareByEmailUserTxt.SelectionLength = 0;
            this.shareByEmailUserTxt.SelectionStart = 0;
            this.shareByEmailUserTxt.ShortcutsEnabled = true;
            this.shareByEmailUserTxt.Size = new System.Drawing.Size(477, 43);
            this.shareByEmailUserTxt.TabIndex = 280;
            this.shareByEmailUserTxt.UseSelectable = true;
            this.shareByEmailUserTxt.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.shareByEmailUserTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cLabel19
            // 
            this.cLabel19.AutoSize = true;
            this.cLabel19.BackColor = System.Drawing.Color.Transparent;
            this.cLabel19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cLabel19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel19.Location = new System.Drawing.Point(4, 95);
            this.cLabel19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cLabel19.Name = "cLabel19";
            this.cLabel19.Size = new System.Drawing.Size(66, 20);
            this.cLabel19.TabIndex = 279;
            this.cLabel19.Text = "Enviar a";
            // 
            // cLabel2
            // 
            this.cLabel2.BackColor = System.Drawing.Color.Transparent;
            this.cLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel2.Location = new System.Drawing.Point(16, 11);
            this.cLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cLabel2.Name = "cLabel2";
            this.cLabel2.Size = new System.Drawing.Size(568, 38);
            this.cLabel2.TabIndex = 286;
            this.cLabel2.Text = "Compartir factura";
            this.cLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ShareInvoiceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(600, 554);
            this.Controls.Add(this.cLabel2);
            this.Controls.Add(this.shareTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "ShareInvoiceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Compartir factura";
            this.Load += new System.EventHandler(this.ShareInvoiceForm_Load);
            this.shareTabControl.ResumeLayout(false);
            this.shareByEmailTabPage.ResumeLayout(false);
            this.shareByEmailTabPage.PerformLayout();
            this.ResumeLayout(false);

        }

        private MetroFramework.Controls.MetroTabControl shareTabControl;
        private MetroFramework.Controls.MetroTabPage shareByEmailTabPage;
        private MetroFramework.Controls.MetroTextBox shareByEmailUserTxt;
        private CustomLibrary.Controls.Custom.cLabel cLabel19;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnCancel;
        private CustomLibrary.Controls.Custom.cPrimaryButton shareByEmailBtn;
        private CustomLibrary.Controls.Custom.cLabel cLabel20;
        private CustomLibrary.Controls.Custom.cLabel cLabel2;
    }
}
