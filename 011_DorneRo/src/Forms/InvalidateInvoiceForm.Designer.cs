namespace DorneRo.Forms
{
    partial class InvalidateInvoiceForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvalidateInvoiceForm));
            this.btnCancel = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.btnInvalidate = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.btnLastInvoice = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.invoiceCardGB = new System.Windows.Forms.GroupBox();
            this.basePanel = new CustomLibrary.Controls.Custom.cPanel();
            this.lblInvoiceCode = new CustomLibrary.Controls.Custom.cLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblInvoiceDate = new CustomLibrary.Controls.Custom.cLabel();
            this.lblInvoiceCustomer = new CustomLibrary.Controls.Custom.cLabel();
            this.lblInvoiceAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.lblInvoiceSocialReason = new CustomLibrary.Controls.Custom.cLabel();
            this.lblInvoiceNcf = new CustomLibrary.Controls.Custom.cLabel();
            this.gbSearchFor = new System.Windows.Forms.GroupBox();
            this.rbDocumentCode = new CustomLibrary.Controls.Custom.cRadioButton();
            this.rbDocumentId = new CustomLibrary.Controls.Custom.cRadioButton();
            this.txtDocumentCode = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.btnSearch = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.lblDocument = new CustomLibrary.Controls.Custom.cLabel();
            this.pbSearch = new MetroFramework.Controls.MetroProgressSpinner();
            this.invoiceCardGB.SuspendLayout();
            this.basePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbSearchFor.SuspendLayout();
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
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.focusable = false;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.Fun_Click);
            // 
            // btnInvalidate
            // 
            this.btnInvalidate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.btnInvalidate.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnInvalidate, "btnInvalidate");
            this.btnInvalidate.ForeColor = System.Drawing.Color.White;
            this.btnInvalidate.Name = "btnInvalidate";
            this.btnInvalidate.UseVisualStyleBackColor = false;
            this.btnInvalidate.Click += new System.EventHandler(this.Fun_Click);
            // 
            // btnLastInvoice
            // 
            this.btnLastInvoice.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnLastInvoice, "btnLastInvoice");
            this.btnLastInvoice.focusable = false;
            this.btnLastInvoice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.btnLastInvoice.Name = "btnLastInvoice";
            this.btnLastInvoice.UseVisualStyleBackColor = false;
            this.btnLastInvoice.Click += new System.EventHandler(this.Fun_Click);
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
            this.basePanel.Controls.Add(this.lblInvoiceCode);
            this.basePanel.Controls.Add(this.pictureBox1);
            this.basePanel.Controls.Add(this.lblInvoiceDate);
            this.basePanel.Controls.Add(this.lblInvoiceCustomer);
            this.basePanel.Controls.Add(this.lblInvoiceAmount);
            this.basePanel.Controls.Add(this.lblInvoiceSocialReason);
            this.basePanel.Controls.Add(this.lblInvoiceNcf);
            resources.ApplyResources(this.basePanel, "basePanel");
            this.basePanel.Name = "basePanel";
            this.basePanel.Validar = false;
            // 
            // lblInvoiceCode
            // 
            this.lblInvoiceCode.AutoEllipsis = true;
            resources.ApplyResources(this.lblInvoiceCode, "lblInvoiceCode");
            this.lblInvoiceCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblInvoiceCode.Name = "lblInvoiceCode";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblInvoiceDate
            // 
            resources.ApplyResources(this.lblInvoiceDate, "lblInvoiceDate");
            this.lblInvoiceDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            // 
            // lblInvoiceCustomer
            // 
            this.lblInvoiceCustomer.AutoEllipsis = true;
            resources.ApplyResources(this.lblInvoiceCustomer, "lblInvoiceCustomer");
            this.lblInvoiceCustomer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblInvoiceCustomer.Name = "lblInvoiceCustomer";
            // 
            // lblInvoiceAmount
            // 
            this.lblInvoiceAmount.AutoEllipsis = true;
            resources.ApplyResources(this.lblInvoiceAmount, "lblInvoiceAmount");
            this.lblInvoiceAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(160)))), ((int)(((byte)(71)))));
            this.lblInvoiceAmount.Name = "lblInvoiceAmount";
            // 
            // lblInvoiceSocialReason
            // 
            this.lblInvoiceSocialReason.AutoEllipsis = true;
            resources.ApplyResources(this.lblInvoiceSocialReason, "lblInvoiceSocialReason");
            this.lblInvoiceSocialReason.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblInvoiceSocialReason.Name = "lblInvoiceSocialReason";
            // 
            // lblInvoiceNcf
            // 
            resources.ApplyResources(this.lblInvoiceNcf, "lblInvoiceNcf");
            this.lblInvoiceNcf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblInvoiceNcf.Name = "lblInvoiceNcf";
            // 
            // gbSearchFor
            // 
            this.gbSearchFor.Controls.Add(this.rbDocumentCode);
            this.gbSearchFor.Controls.Add(this.rbDocumentId);
            resources.ApplyResources(this.gbSearchFor, "gbSearchFor");
            this.gbSearchFor.Name = "gbSearchFor";
            this.gbSearchFor.TabStop = false;
            // 
            // rbDocumentCode
            // 
            resources.ApplyResources(this.rbDocumentCode, "rbDocumentCode");
            this.rbDocumentCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(64)))));
            this.rbDocumentCode.Checked = true;
            this.rbDocumentCode.ForeColor = System.Drawing.Color.GhostWhite;
            this.rbDocumentCode.Name = "rbDocumentCode";
            this.rbDocumentCode.TabStop = true;
            this.rbDocumentCode.UseVisualStyleBackColor = false;
            // 
            // rbDocumentId
            // 
            resources.ApplyResources(this.rbDocumentId, "rbDocumentId");
            this.rbDocumentId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(203)))), ((int)(((byte)(196)))));
            this.rbDocumentId.ForeColor = System.Drawing.Color.GhostWhite;
            this.rbDocumentId.Name = "rbDocumentId";
            this.rbDocumentId.TabStop = true;
            this.rbDocumentId.UseVisualStyleBackColor = false;
            // 
            // txtDocumentCode
            // 
            this.txtDocumentCode.BackColor = System.Drawing.Color.White;
            this.txtDocumentCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDocumentCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtDocumentCode, "txtDocumentCode");
            this.txtDocumentCode.Name = "txtDocumentCode";
            this.txtDocumentCode.TabOnEnter = false;
            this.txtDocumentCode.Validated = false;
            this.txtDocumentCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.focusable = false;
            this.btnSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(87)))), ((int)(((byte)(194)))));
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.Fun_Click);
            // 
            // lblDocument
            // 
            resources.ApplyResources(this.lblDocument, "lblDocument");
            this.lblDocument.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblDocument.Name = "lblDocument";
            // 
            // pbSearch
            // 
            resources.ApplyResources(this.pbSearch, "pbSearch");
            this.pbSearch.Maximum = 100;
            this.pbSearch.Name = "pbSearch";
            this.pbSearch.UseCustomBackColor = true;
            this.pbSearch.UseSelectable = true;
            this.pbSearch.Value = 50;
            // 
            // InvalidateInvoiceForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.pbSearch);
            this.Controls.Add(this.invoiceCardGB);
            this.Controls.Add(this.gbSearchFor);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtDocumentCode);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnInvalidate);
            this.Controls.Add(this.lblDocument);
            this.Controls.Add(this.btnLastInvoice);
            this.Name = "InvalidateInvoiceForm";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.Controls.SetChildIndex(this.btnLastInvoice, 0);
            this.Controls.SetChildIndex(this.lblDocument, 0);
            this.Controls.SetChildIndex(this.btnInvalidate, 0);
            this.Controls.SetChildIndex(this.btnSearch, 0);
            this.Controls.SetChildIndex(this.txtDocumentCode, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.gbSearchFor, 0);
            this.Controls.SetChildIndex(this.invoiceCardGB, 0);
            this.Controls.SetChildIndex(this.pbSearch, 0);
            this.invoiceCardGB.ResumeLayout(false);
            this.basePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbSearchFor.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomLibrary.Controls.Custom.cSecundaryButton btnCancel;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnInvalidate;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnLastInvoice;
        private System.Windows.Forms.GroupBox gbSearchFor;
        private CustomLibrary.Controls.Custom.cRadioButton rbDocumentCode;
        private CustomLibrary.Controls.Custom.cRadioButton rbDocumentId;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard txtDocumentCode;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnSearch;
        private CustomLibrary.Controls.Custom.cLabel lblDocument;
        private CustomLibrary.Controls.Custom.cPanel basePanel;
        private CustomLibrary.Controls.Custom.cLabel lblInvoiceCode;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CustomLibrary.Controls.Custom.cLabel lblInvoiceDate;
        private CustomLibrary.Controls.Custom.cLabel lblInvoiceCustomer;
        private CustomLibrary.Controls.Custom.cLabel lblInvoiceAmount;
        private CustomLibrary.Controls.Custom.cLabel lblInvoiceSocialReason;
        private CustomLibrary.Controls.Custom.cLabel lblInvoiceNcf;
        private System.Windows.Forms.GroupBox invoiceCardGB;
        private MetroFramework.Controls.MetroProgressSpinner pbSearch;
    }
}
