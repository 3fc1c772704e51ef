namespace DorneRo.Forms
{
    partial class OpenCashboxForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenCashboxForm));
            this.companyLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.btnExit = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.btnAccept = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.dateLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.btnSearchCashbox = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.cashierLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.btnSearchCashier = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.fundsLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.txtNameCashbox = new CustomLibrary.Controls.Custom.cTextBox();
            this.txtIdCashbox = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.txtNameCashier = new CustomLibrary.Controls.Custom.cTextBox();
            this.txtIdCashier = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.txtCashboxBalancing = new CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard();
            this.ucCalendar1 = new CustomLibrary.Controls.User.ucCalendar();
            this.singleCashboxModeLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(120, 144, 156);
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // companyLabel
            // 
            resources.ApplyResources(this.companyLabel, "companyLabel");
            this.companyLabel.BackColor = System.Drawing.Color.Transparent;
            this.companyLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.companyLabel.Name = "companyLabel";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.focusable = false;
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.btnAccept.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.ForeColor = System.Drawing.Color.White;
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.Func_Click);
            // 
            // dateLabel
            // 
            resources.ApplyResources(this.dateLabel, "dateLabel");
            this.dateLabel.BackColor = System.Drawing.Color.Transparent;
            this.dateLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dateLabel.Name = "dateLabel";
            // 
            // btnSearchCashbox
            // 
            this.btnSearchCashbox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnSearchCashbox, "btnSearchCashbox");
            this.btnSearchCashbox.focusable = false;
            this.btnSearchCashbox.ForeColor = System.Drawing.Color.FromArgb(126, 87, 194);
            this.btnSearchCashbox.Name = "btnSearchCashbox";
            this.btnSearchCashbox.UseVisualStyleBackColor = false;
            this.btnSearchCashbox.Click += new System.EventHandler(this.Func_Click);
            // 
            // cashierLabel
            // 
            resources.ApplyResources(this.cashierLabel, "cashierLabel");
            this.cashierLabel.BackColor = System.Drawing.Color.Transparent;
            this.cashierLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cashierLabel.Name = "cashierLabel";
            // 
            // btnSearchCashier
            // 
            this.btnSearchCashier.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnSearchCashier, "btnSearchCashier");
            this.btnSearchCashier.focusable = false;
            this.btnSearchCashier.ForeColor = System.Drawing.Color.FromArgb(126, 87, 194);
            this.btnSearchCashier.Name = "btnSearchCashier";
            this.btnSearchCashier.UseVisualStyleBackColor = false;
            this.btnSearchCashier.Click += new System.EventHandler(this.Func_Click);
            // 
            // fundsLabel
            // 
            resources.ApplyResources(this.fundsLabel, "fundsLabel");
            this.fundsLabel.BackColor = System.Drawing.Color.Transparent;
            this.fundsLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.fundsLabel.Name = "fundsLabel";
            // 
            // txtNameCashbox
            // 
            this.txtNameCashbox.BackColor = System.Drawing.Color.White;
            this.txtNameCashbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNameCashbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtNameCashbox, "txtNameCashbox");
            this.txtNameCashbox.Name = "txtNameCashbox";
            this.txtNameCashbox.PlaceHolderText = null;
            this.txtNameCashbox.TabOnEnter = false;
            this.txtNameCashbox.Validated = false;
            // 
            // txtIdCashbox
            // 
            this.txtIdCashbox.BackColor = System.Drawing.Color.White;
            this.txtIdCashbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIdCashbox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtIdCashbox, "txtIdCashbox");
            this.txtIdCashbox.Name = "txtIdCashbox";
            this.txtIdCashbox.TabOnEnter = true;
            this.txtIdCashbox.Validated = false;
            this.txtIdCashbox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtIdCashbox_KeyDown);
            this.txtIdCashbox.Leave += new System.EventHandler(this.GetCashbox);
            // 
            // txtNameCashier
            // 
            this.txtNameCashier.BackColor = System.Drawing.Color.White;
            this.txtNameCashier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNameCashier.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtNameCashier, "txtNameCashier");
            this.txtNameCashier.Name = "txtNameCashier";
            this.txtNameCashier.PlaceHolderText = null;
            this.txtNameCashier.TabOnEnter = false;
            this.txtNameCashier.Validated = false;
            // 
            // txtIdCashier
            // 
            this.txtIdCashier.BackColor = System.Drawing.Color.White;
            this.txtIdCashier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIdCashier.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtIdCashier, "txtIdCashier");
            this.txtIdCashier.Name = "txtIdCashier";
            this.txtIdCashier.TabOnEnter = true;
            this.txtIdCashier.TabStop = false;
            this.txtIdCashier.Validated = false;
            this.txtIdCashier.Leave += new System.EventHandler(this.GetCashier);
            // 
            // txtCashboxBalancing
            // 
            this.txtCashboxBalancing.BackColor = System.Drawing.Color.White;
            this.txtCashboxBalancing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashboxBalancing.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtCashboxBalancing, "txtCashboxBalancing");
            this.txtCashboxBalancing.Name = "txtCashboxBalancing";
            this.txtCashboxBalancing.PlaceHolderText = null;
            this.txtCashboxBalancing.TabOnEnter = true;
            this.txtCashboxBalancing.Validated = false;
            // 
            // ucCalendar1
            // 
            this.ucCalendar1.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.ucCalendar1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucCalendar1.Date = new System.DateTime(2020, 5, 13, 0, 0, 0, 0);
            resources.ApplyResources(this.ucCalendar1, "ucCalendar1");
            this.ucCalendar1.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            this.ucCalendar1.Name = "ucCalendar1";
            // 
            // singleCashboxModeLabel
            // 
            resources.ApplyResources(this.singleCashboxModeLabel, "singleCashboxModeLabel");
            this.singleCashboxModeLabel.BackColor = System.Drawing.Color.Transparent;
            this.singleCashboxModeLabel.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.singleCashboxModeLabel.Name = "singleCashboxModeLabel";
            // 
            // OpenCashboxForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.singleCashboxModeLabel);
            this.Controls.Add(this.ucCalendar1);
            this.Controls.Add(this.companyLabel);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.btnSearchCashbox);
            this.Controls.Add(this.cashierLabel);
            this.Controls.Add(this.btnSearchCashier);
            this.Controls.Add(this.fundsLabel);
            this.Controls.Add(this.txtNameCashbox);
            this.Controls.Add(this.txtIdCashbox);
            this.Controls.Add(this.txtNameCashier);
            this.Controls.Add(this.txtIdCashier);
            this.Controls.Add(this.txtCashboxBalancing);
            this.Name = "OpenCashboxForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OpenCashboxForm_Load);
            this.Controls.SetChildIndex(this.txtCashboxBalancing, 0);
            this.Controls.SetChildIndex(this.txtIdCashier, 0);
            this.Controls.SetChildIndex(this.txtNameCashier, 0);
            this.Controls.SetChildIndex(this.txtIdCashbox, 0);
            this.Controls.SetChildIndex(this.txtNameCashbox, 0);
            this.Controls.SetChildIndex(this.fundsLabel, 0);
            this.Controls.SetChildIndex(this.btnSearchCashier, 0);
            this.Controls.SetChildIndex(this.cashierLabel, 0);
            this.Controls.SetChildIndex(this.btnSearchCashbox, 0);
            this.Controls.SetChildIndex(this.dateLabel, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.companyLabel, 0);
            this.Controls.SetChildIndex(this.ucCalendar1, 0);
            this.Controls.SetChildIndex(this.singleCashboxModeLabel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomLibrary.Controls.Custom.cLabel companyLabel;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnExit;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnAccept;
        private CustomLibrary.Controls.Custom.cLabel dateLabel;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnSearchCashbox;
        private CustomLibrary.Controls.Custom.cLabel cashierLabel;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnSearchCashier;
        private CustomLibrary.Controls.Custom.cLabel fundsLabel;
        private CustomLibrary.Controls.Custom.cTextBox txtNameCashbox;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard txtIdCashbox;
        private CustomLibrary.Controls.Custom.cTextBox txtNameCashier;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard txtIdCashier;
        private CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard txtCashboxBalancing;
        private CustomLibrary.Controls.User.ucCalendar ucCalendar1;
        private CustomLibrary.Controls.Custom.cLabel singleCashboxModeLabel;
    }
}
