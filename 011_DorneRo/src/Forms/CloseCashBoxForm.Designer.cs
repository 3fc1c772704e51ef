namespace DorneRo.Forms
{
    partial class CloseCashBoxForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloseCashBoxForm));
            this.companyLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.btnExit = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.btnAccept = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.dateLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.btnSearchCashbox = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.cashierLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.btnSearchCashier = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.txtNameCashbox = new CustomLibrary.Controls.Custom.cTextBox();
            this.txtIdCashbox = new CustomLibrary.Controls.Custom.cTextBox();
            this.txtNameCashier = new CustomLibrary.Controls.Custom.cTextBox();
            this.txtIdCashier = new CustomLibrary.Controls.Custom.cTextBox();
            this.txtCashBoxID = new CustomLibrary.Controls.Custom.cTextBox();
            this.ucCDate = new CustomLibrary.Controls.User.ucCalendar();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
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
            this.companyLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.companyLabel.Name = "companyLabel";
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.focusable = false;
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.btnAccept.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.ForeColor = System.Drawing.Color.White;
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.BtnAccept_Click);
            // 
            // dateLabel
            // 
            resources.ApplyResources(this.dateLabel, "dateLabel");
            this.dateLabel.BackColor = System.Drawing.Color.Transparent;
            this.dateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dateLabel.Name = "dateLabel";
            // 
            // btnSearchCashbox
            // 
            this.btnSearchCashbox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnSearchCashbox, "btnSearchCashbox");
            this.btnSearchCashbox.focusable = false;
            this.btnSearchCashbox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(87)))), ((int)(((byte)(194)))));
            this.btnSearchCashbox.Name = "btnSearchCashbox";
            this.btnSearchCashbox.UseVisualStyleBackColor = false;
            this.btnSearchCashbox.Click += new System.EventHandler(this.BtnSearchCashbox_Click);
            // 
            // cashierLabel
            // 
            resources.ApplyResources(this.cashierLabel, "cashierLabel");
            this.cashierLabel.BackColor = System.Drawing.Color.Transparent;
            this.cashierLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cashierLabel.Name = "cashierLabel";
            // 
            // btnSearchCashier
            // 
            this.btnSearchCashier.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnSearchCashier, "btnSearchCashier");
            this.btnSearchCashier.focusable = false;
            this.btnSearchCashier.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(87)))), ((int)(((byte)(194)))));
            this.btnSearchCashier.Name = "btnSearchCashier";
            this.btnSearchCashier.UseVisualStyleBackColor = false;
            this.btnSearchCashier.Click += new System.EventHandler(this.BtnSearchCashier_Click);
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
            this.txtIdCashbox.PlaceHolderText = null;
            this.txtIdCashbox.TabOnEnter = true;
            this.txtIdCashbox.Validated = false;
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
            this.txtIdCashier.PlaceHolderText = null;
            this.txtIdCashier.TabOnEnter = true;
            this.txtIdCashier.Validated = false;
            this.txtIdCashier.Leave += new System.EventHandler(this.GetCashier);
            // 
            // txtCashBoxID
            // 
            this.txtCashBoxID.BackColor = System.Drawing.Color.White;
            this.txtCashBoxID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCashBoxID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtCashBoxID, "txtCashBoxID");
            this.txtCashBoxID.Name = "txtCashBoxID";
            this.txtCashBoxID.PlaceHolderText = null;
            this.txtCashBoxID.ReadOnly = true;
            this.txtCashBoxID.TabOnEnter = false;
            this.txtCashBoxID.Validated = false;
            // 
            // ucCDate
            // 
            this.ucCDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.ucCDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucCDate.Date = new System.DateTime(2020, 5, 13, 0, 0, 0, 0);
            resources.ApplyResources(this.ucCDate, "ucCDate");
            this.ucCDate.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            this.ucCDate.Name = "ucCDate";
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.BackColor = System.Drawing.Color.Transparent;
            this.cLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel1.Name = "cLabel1";
            // 
            // CloseCashBoxForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.cLabel1);
            this.Controls.Add(this.ucCDate);
            this.Controls.Add(this.txtCashBoxID);
            this.Controls.Add(this.companyLabel);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.dateLabel);
            this.Controls.Add(this.btnSearchCashbox);
            this.Controls.Add(this.cashierLabel);
            this.Controls.Add(this.btnSearchCashier);
            this.Controls.Add(this.txtNameCashbox);
            this.Controls.Add(this.txtIdCashbox);
            this.Controls.Add(this.txtNameCashier);
            this.Controls.Add(this.txtIdCashier);
            this.Name = "CloseCashBoxForm";
            this.ShowInTaskbar = false;
            this.Controls.SetChildIndex(this.txtIdCashier, 0);
            this.Controls.SetChildIndex(this.txtNameCashier, 0);
            this.Controls.SetChildIndex(this.txtIdCashbox, 0);
            this.Controls.SetChildIndex(this.txtNameCashbox, 0);
            this.Controls.SetChildIndex(this.btnSearchCashier, 0);
            this.Controls.SetChildIndex(this.cashierLabel, 0);
            this.Controls.SetChildIndex(this.btnSearchCashbox, 0);
            this.Controls.SetChildIndex(this.dateLabel, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.companyLabel, 0);
            this.Controls.SetChildIndex(this.txtCashBoxID, 0);
            this.Controls.SetChildIndex(this.ucCDate, 0);
            this.Controls.SetChildIndex(this.cLabel1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private CustomLibrary.Controls.Custom.cLabel companyLabel;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnExit;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnAccept;
        private CustomLibrary.Controls.Custom.cLabel dateLabel;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnSearchCashbox;
        private CustomLibrary.Controls.Custom.cLabel cashierLabel;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnSearchCashier;
        private CustomLibrary.Controls.Custom.cTextBox txtNameCashbox;
        private CustomLibrary.Controls.Custom.cTextBox txtIdCashbox;
        private CustomLibrary.Controls.Custom.cTextBox txtNameCashier;
        private CustomLibrary.Controls.Custom.cTextBox txtIdCashier;
        private CustomLibrary.Controls.Custom.cTextBox txtCashBoxID;
        private CustomLibrary.Controls.User.ucCalendar ucCDate;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
    }
}
