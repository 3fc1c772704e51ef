namespace DorneRo.Forms
{
    partial class EditInvoiceForm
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditInvoiceForm));
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.editBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.lastInvoiceBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.searchForGb = new System.Windows.Forms.GroupBox();
            this.documentCodeRb = new CustomLibrary.Controls.Custom.cRadioButton();
            this.documentIdRb = new CustomLibrary.Controls.Custom.cRadioButton();
            this.invoiceCardGB = new System.Windows.Forms.GroupBox();
            this.basePanel = new CustomLibrary.Controls.Custom.cPanel();
            this.invoiceCodeLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.invoiceDateLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.invoiceCustomerLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.invoiceAmountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.invoiceSocialReasonLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.invoiceNcfLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.documentCodeTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.searchBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.documentLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.searchPb = new MetroFramework.Controls.MetroProgressSpinner();
            this.searchForGb.SuspendLayout();
            this.invoiceCardGB.SuspendLayout();
            this.basePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.exitButton.Click += new System.EventHandler(this.Fun_Click);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.focusable = false;
            this.cancelBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // editBtn
            // 
            this.editBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.editBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.editBtn, "editBtn");
            this.editBtn.ForeColor = System.Drawing.Color.White;
            this.editBtn.Name = "editBtn";
            this.editBtn.UseVisualStyleBackColor = false;
            this.editBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // lastInvoiceBtn
            // 
            this.lastInvoiceBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lastInvoiceBtn, "lastInvoiceBtn");
            this.lastInvoiceBtn.focusable = false;
            this.lastInvoiceBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.lastInvoiceBtn.Name = "lastInvoiceBtn";
            this.lastInvoiceBtn.UseVisualStyleBackColor = false;
            this.lastInvoiceBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // searchForGb
            // 
            this.searchForGb.Controls.Add(this.documentCodeRb);
            this.searchForGb.Controls.Add(this.documentIdRb);
            resources.ApplyResources(this.searchForGb, "searchForGb");
            this.searchForGb.Name = "searchForGb";
            this.searchForGb.TabStop = false;
            // 
            // documentCodeRb
            // 
            resources.ApplyResources(this.documentCodeRb, "documentCodeRb");
            this.documentCodeRb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(64)))));
            this.documentCodeRb.Checked = true;
            this.documentCodeRb.ForeColor = System.Drawing.Color.GhostWhite;
            this.documentCodeRb.Name = "documentCodeRb";
            this.documentCodeRb.TabStop = true;
            this.documentCodeRb.UseVisualStyleBackColor = false;
            // 
            // documentIdRb
            // 
            resources.ApplyResources(this.documentIdRb, "documentIdRb");
            this.documentIdRb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(203)))), ((int)(((byte)(196)))));
            this.documentIdRb.ForeColor = System.Drawing.Color.GhostWhite;
            this.documentIdRb.Name = "documentIdRb";
            this.documentIdRb.TabStop = true;
            this.documentIdRb.UseVisualStyleBackColor = false;
            // 
            // invoiceCardGB
            // 
            this.invoiceCardGB.Controls.Add(this.basePanel);
            resources.ApplyResources(this.invoiceCardGB, "invoiceCardGB");
            this.invoiceCardGB.Name = "invoiceCardGB";
            this.invoiceCardGB.TabStop = false;
            // 
            // basePanel
            // 
            this.basePanel.Controls.Add(this.invoiceCodeLbl);
            this.basePanel.Controls.Add(this.pictureBox1);
            this.basePanel.Controls.Add(this.invoiceDateLbl);
            this.basePanel.Controls.Add(this.invoiceCustomerLbl);
            this.basePanel.Controls.Add(this.invoiceAmountLbl);
            this.basePanel.Controls.Add(this.invoiceSocialReasonLbl);
            this.basePanel.Controls.Add(this.invoiceNcfLbl);
            resources.ApplyResources(this.basePanel, "basePanel");
            this.basePanel.Name = "basePanel";
            this.basePanel.Validar = false;
            // 
            // invoiceCodeLbl
            // 
            this.invoiceCodeLbl.AutoEllipsis = true;
            resources.ApplyResources(this.invoiceCodeLbl, "invoiceCodeLbl");
            this.invoiceCodeLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.invoiceCodeLbl.Name = "invoiceCodeLbl";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // invoiceDateLbl
            // 
            resources.ApplyResources(this.invoiceDateLbl, "invoiceDateLbl");
            this.invoiceDateLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.invoiceDateLbl.Name = "invoiceDateLbl";
            // 
            // invoiceCustomerLbl
            // 
            this.invoiceCustomerLbl.AutoEllipsis = true;
            resources.ApplyResources(this.invoiceCustomerLbl, "invoiceCustomerLbl");
            this.invoiceCustomerLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.invoiceCustomerLbl.Name = "invoiceCustomerLbl";
            // 
            // invoiceAmountLbl
            // 
            this.invoiceAmountLbl.AutoEllipsis = true;
            resources.ApplyResources(this.invoiceAmountLbl, "invoiceAmountLbl");
            this.invoiceAmountLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(160)))), ((int)(((byte)(71)))));
            this.invoiceAmountLbl.Name = "invoiceAmountLbl";
            // 
            // invoiceSocialReasonLbl
            // 
            this.invoiceSocialReasonLbl.AutoEllipsis = true;
            resources.ApplyResources(this.invoiceSocialReasonLbl, "invoiceSocialReasonLbl");
            this.invoiceSocialReasonLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.invoiceSocialReasonLbl.Name = "invoiceSocialReasonLbl";
            // 
            // invoiceNcfLbl
            // 
            resources.ApplyResources(this.invoiceNcfLbl, "invoiceNcfLbl");
            this.invoiceNcfLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.invoiceNcfLbl.Name = "invoiceNcfLbl";
            // 
            // documentCodeTxt
            // 
            this.documentCodeTxt.BackColor = System.Drawing.Color.White;
            this.documentCodeTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.documentCodeTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.documentCodeTxt, "documentCodeTxt");
            this.documentCodeTxt.Name = "documentCodeTxt";
            this.documentCodeTxt.TabOnEnter = false;
            this.documentCodeTxt.Validated = false;
            this.documentCodeTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // searchBtn
            // 
            this.searchBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.searchBtn, "searchBtn");
            this.searchBtn.focusable = false;
            this.searchBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(87)))), ((int)(((byte)(194)))));
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.UseVisualStyleBackColor = false;
            this.searchBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // documentLbl
            // 
            resources.ApplyResources(this.documentLbl, "documentLbl");
            this.documentLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.documentLbl.Name = "documentLbl";
            // 
            // searchPb
            // 
            resources.ApplyResources(this.searchPb, "searchPb");
            this.searchPb.Maximum = 100;
            this.searchPb.Name = "searchPb";
            this.searchPb.UseCustomBackColor = true;
            this.searchPb.UseSelectable = true;
            this.searchPb.Value = 50;
            // 
            // EditInvoiceForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.searchPb);
            this.Controls.Add(this.searchForGb);
            this.Controls.Add(this.invoiceCardGB);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.documentCodeTxt);
            this.Controls.Add(this.searchBtn);
            this.Controls.Add(this.editBtn);
            this.Controls.Add(this.documentLbl);
            this.Controls.Add(this.lastInvoiceBtn);
            this.Name = "EditInvoiceForm";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.Controls.SetChildIndex(this.lastInvoiceBtn, 0);
            this.Controls.SetChildIndex(this.documentLbl, 0);
            this.Controls.SetChildIndex(this.editBtn, 0);
            this.Controls.SetChildIndex(this.searchBtn, 0);
            this.Controls.SetChildIndex(this.documentCodeTxt, 0);
            this.Controls.SetChildIndex(this.cancelBtn, 0);
            this.Controls.SetChildIndex(this.invoiceCardGB, 0);
            this.Controls.SetChildIndex(this.searchForGb, 0);
            this.Controls.SetChildIndex(this.searchPb, 0);
            this.searchForGb.ResumeLayout(false);
            this.invoiceCardGB.ResumeLayout(false);
            this.basePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton editBtn;
        private CustomLibrary.Controls.Custom.cSecundaryButton lastInvoiceBtn;
        private System.Windows.Forms.GroupBox searchForGb;
        private CustomLibrary.Controls.Custom.cRadioButton documentCodeRb;
        private CustomLibrary.Controls.Custom.cRadioButton documentIdRb;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard documentCodeTxt;
        private CustomLibrary.Controls.Custom.cSecundaryButton searchBtn;
        private CustomLibrary.Controls.Custom.cLabel documentLbl;
        private CustomLibrary.Controls.Custom.cPanel basePanel;
        private CustomLibrary.Controls.Custom.cLabel invoiceCodeLbl;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CustomLibrary.Controls.Custom.cLabel invoiceDateLbl;
        private CustomLibrary.Controls.Custom.cLabel invoiceCustomerLbl;
        private CustomLibrary.Controls.Custom.cLabel invoiceAmountLbl;
        private CustomLibrary.Controls.Custom.cLabel invoiceSocialReasonLbl;
        private CustomLibrary.Controls.Custom.cLabel invoiceNcfLbl;
        private System.Windows.Forms.GroupBox invoiceCardGB;
        private MetroFramework.Controls.MetroProgressSpinner searchPb;
    }
}
