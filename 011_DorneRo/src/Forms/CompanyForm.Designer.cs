namespace DorneRo.Forms
{
    partial class CompanyForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompanyForm));
            this.companyCb = new System.Windows.Forms.ComboBox();
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.exitBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.companyLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.companyImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.companyImage)).BeginInit();
            this.SuspendLayout();
            // 
            // companyCb
            // 
            this.companyCb.BackColor = System.Drawing.Color.GhostWhite;
            this.companyCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.companyCb, "companyCb");
            this.companyCb.FormattingEnabled = true;
            this.companyCb.Name = "companyCb";
            this.companyCb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.acceptBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.acceptBtn, "acceptBtn");
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.Func_Click);
            this.acceptBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // exitBtn
            // 
            this.exitBtn.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.exitBtn, "exitBtn");
            this.exitBtn.focusable = false;
            this.exitBtn.ForeColor = System.Drawing.Color.White;
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.UseVisualStyleBackColor = false;
            this.exitBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // companyLbl
            // 
            resources.ApplyResources(this.companyLbl, "companyLbl");
            this.companyLbl.BackColor = System.Drawing.Color.Transparent;
            this.companyLbl.ForeColor = System.Drawing.Color.White;
            this.companyLbl.Name = "companyLbl";
            // 
            // companyImage
            // 
            resources.ApplyResources(this.companyImage, "companyImage");
            this.companyImage.Name = "companyImage";
            this.companyImage.TabStop = false;
            // 
            // CompanyForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(25, 118, 210);
            this.Controls.Add(this.companyImage);
            this.Controls.Add(this.companyLbl);
            this.Controls.Add(this.exitBtn);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.companyCb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "CompanyForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CompanyForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.companyImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox companyCb;
        private CustomLibrary.Controls.Custom.cSecundaryButton exitBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        private CustomLibrary.Controls.Custom.cLabel companyLbl;
        private System.Windows.Forms.PictureBox companyImage;
    }
}
