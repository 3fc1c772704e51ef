namespace DorneRo.Forms
{
    partial class DocumentsForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentsForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.requiredFieldsErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.pendingAmountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.documentTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.giftCardRB = new CustomLibrary.Controls.Custom.cRadioButton();
            this.loyaltyCardBonusesRB = new CustomLibrary.Controls.Custom.cRadioButton();
            this.creditNotesRB = new CustomLibrary.Controls.Custom.cRadioButton();
            this.paymentAdvancesRB = new CustomLibrary.Controls.Custom.cRadioButton();
            this.returnBonusesRB = new CustomLibrary.Controls.Custom.cRadioButton();
            this.label1 = new CustomLibrary.Controls.Custom.cLabel();
            this.label2 = new CustomLibrary.Controls.Custom.cLabel();
            this.label3 = new CustomLibrary.Controls.Custom.cLabel();
            this.label4 = new CustomLibrary.Controls.Custom.cLabel();
            this.label6 = new CustomLibrary.Controls.Custom.cLabel();
            this.documentCodeRadioButton = new CustomLibrary.Controls.Custom.cRadioButton();
            this.documentIdRadioButton = new CustomLibrary.Controls.Custom.cRadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.totalAmountToApplyTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.amountToApplyTxt = new CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard();
            this.customerNameTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.documentAmountTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.documentBalanceTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.documentDateTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.documentNumberTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.searchDocumentBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.dgData = new CustomLibrary.Controls.Custom.cDataGridView();
            this.addPaymentDocumentBtn = new CustomLibrary.Controls.Custom.cButton();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel2 = new CustomLibrary.Controls.Custom.cLabel();
            this.customComboCostCenter = new CustomLibrary.Controls.User.ucCustomCombo();
            this.code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delete = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.requiredFieldsErrorProvider)).BeginInit();
            this.documentTypeGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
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
            // requiredFieldsErrorProvider
            // 
            this.requiredFieldsErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.requiredFieldsErrorProvider, "requiredFieldsErrorProvider");
            // 
            // pendingAmountLbl
            // 
            resources.ApplyResources(this.pendingAmountLbl, "pendingAmountLbl");
            this.pendingAmountLbl.ForeColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.pendingAmountLbl.Name = "pendingAmountLbl";
            // 
            // documentTypeGroupBox
            // 
            this.documentTypeGroupBox.Controls.Add(this.giftCardRB);
            this.documentTypeGroupBox.Controls.Add(this.loyaltyCardBonusesRB);
            this.documentTypeGroupBox.Controls.Add(this.creditNotesRB);
            this.documentTypeGroupBox.Controls.Add(this.paymentAdvancesRB);
            this.documentTypeGroupBox.Controls.Add(this.returnBonusesRB);
            resources.ApplyResources(this.documentTypeGroupBox, "documentTypeGroupBox");
            this.documentTypeGroupBox.Name = "documentTypeGroupBox";
            this.documentTypeGroupBox.TabStop = false;
            // 
            // giftCardRB
            // 
            resources.ApplyResources(this.giftCardRB, "giftCardRB");
            this.giftCardRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            this.giftCardRB.FlatAppearance.BorderSize = 0;
            this.giftCardRB.ForeColor = System.Drawing.Color.GhostWhite;
            this.giftCardRB.Name = "giftCardRB";
            this.giftCardRB.TabStop = true;
            this.giftCardRB.UseVisualStyleBackColor = true;
            this.giftCardRB.CheckedChanged += new System.EventHandler(this.Func_CheckedChanged);
            // 
            // loyaltyCardBonusesRB
            // 
            resources.ApplyResources(this.loyaltyCardBonusesRB, "loyaltyCardBonusesRB");
            this.loyaltyCardBonusesRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            this.loyaltyCardBonusesRB.FlatAppearance.BorderSize = 0;
            this.loyaltyCardBonusesRB.ForeColor = System.Drawing.Color.GhostWhite;
            this.loyaltyCardBonusesRB.Name = "loyaltyCardBonusesRB";
            this.loyaltyCardBonusesRB.TabStop = true;
            this.loyaltyCardBonusesRB.UseVisualStyleBackColor = true;
            this.loyaltyCardBonusesRB.CheckedChanged += new System.EventHandler(this.Func_CheckedChanged);
            // 
            // creditNotesRB
            // 
            resources.ApplyResources(this.creditNotesRB, "creditNotesRB");
            this.creditNotesRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            this.creditNotesRB.FlatAppearance.BorderSize = 0;
            this.creditNotesRB.ForeColor = System.Drawing.Color.GhostWhite;
            this.creditNotesRB.Name = "creditNotesRB";
            this.creditNotesRB.TabStop = true;
            this.creditNotesRB.UseVisualStyleBackColor = true;
            this.creditNotesRB.CheckedChanged += new System.EventHandler(this.Func_CheckedChanged);
            // 
            // paymentAdvancesRB
            // 
            resources.ApplyResources(this.paymentAdvancesRB, "paymentAdvancesRB");
            this.paymentAdvancesRB.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            this.paymentAdvancesRB.FlatAppearance.BorderSize = 0;
            this.paymentAdvancesRB.ForeColor = System.Drawing.Color.GhostWhite;
            this.paymentAdvancesRB.Name = "paymentAdvancesRB";
            this.paymentAdvancesRB.TabStop = true;
            this.paymentAdvancesRB.UseVisualStyleBackColor = true;
            this.paymentAdvancesRB.CheckedChanged += new System.EventHandler(this.Func_CheckedChanged);
            // 
            // returnBonusesRB
            // 
            resources.ApplyResources(this.returnBonusesRB, "returnBonusesRB");
            this.returnBonusesRB.BackColor = System.Drawing.Color.FromArgb(0, 77, 64);
            this.returnBonusesRB.Checked = true;
            this.returnBonusesRB.ForeColor = System.Drawing.Color.GhostWhite;
            this.returnBonusesRB.Name = "returnBonusesRB";
            this.returnBonusesRB.TabStop = true;
            this.returnBonusesRB.UseVisualStyleBackColor = true;
            this.returnBonusesRB.CheckedChanged += new System.EventHandler(this.Func_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label4.Name = "label4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label6.Name = "label6";
            // 
            // documentCodeRadioButton
            // 
            resources.ApplyResources(this.documentCodeRadioButton, "documentCodeRadioButton");
            this.documentCodeRadioButton.BackColor = System.Drawing.Color.FromArgb(0, 77, 64);
            this.documentCodeRadioButton.Checked = true;
            this.documentCodeRadioButton.ForeColor = System.Drawing.Color.GhostWhite;
            this.documentCodeRadioButton.Name = "documentCodeRadioButton";
            this.documentCodeRadioButton.TabStop = true;
            this.documentCodeRadioButton.UseVisualStyleBackColor = false;
            // 
            // documentIdRadioButton
            // 
            resources.ApplyResources(this.documentIdRadioButton, "documentIdRadioButton");
            this.documentIdRadioButton.BackColor = System.Drawing.Color.FromArgb(128, 203, 196);
            this.documentIdRadioButton.ForeColor = System.Drawing.Color.GhostWhite;
            this.documentIdRadioButton.Name = "documentIdRadioButton";
            this.documentIdRadioButton.TabStop = true;
            this.documentIdRadioButton.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.documentCodeRadioButton);
            this.groupBox1.Controls.Add(this.documentIdRadioButton);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // totalAmountToApplyTxt
            // 
            this.totalAmountToApplyTxt.BackColor = System.Drawing.Color.White;
            this.totalAmountToApplyTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalAmountToApplyTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.totalAmountToApplyTxt, "totalAmountToApplyTxt");
            this.totalAmountToApplyTxt.Name = "totalAmountToApplyTxt";
            this.totalAmountToApplyTxt.PlaceHolderText = null;
            this.totalAmountToApplyTxt.TabOnEnter = false;
            this.totalAmountToApplyTxt.Validated = false;
            // 
            // amountToApplyTxt
            // 
            this.amountToApplyTxt.BackColor = System.Drawing.Color.White;
            this.amountToApplyTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.amountToApplyTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.amountToApplyTxt, "amountToApplyTxt");
            this.amountToApplyTxt.Name = "amountToApplyTxt";
            this.amountToApplyTxt.PlaceHolderText = null;
            this.amountToApplyTxt.TabOnEnter = false;
            this.amountToApplyTxt.Validated = false;
            this.amountToApplyTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // customerNameTxt
            // 
            this.customerNameTxt.BackColor = System.Drawing.Color.White;
            this.customerNameTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customerNameTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.customerNameTxt, "customerNameTxt");
            this.customerNameTxt.Name = "customerNameTxt";
            this.customerNameTxt.PlaceHolderText = null;
            this.customerNameTxt.TabOnEnter = false;
            this.customerNameTxt.Validated = false;
            // 
            // documentAmountTxt
            // 
            this.documentAmountTxt.BackColor = System.Drawing.Color.White;
            this.documentAmountTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.documentAmountTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.documentAmountTxt, "documentAmountTxt");
            this.documentAmountTxt.Name = "documentAmountTxt";
            this.documentAmountTxt.PlaceHolderText = null;
            this.documentAmountTxt.TabOnEnter = false;
            this.documentAmountTxt.Validated = false;
            // 
            // documentBalanceTxt
            // 
            this.documentBalanceTxt.BackColor = System.Drawing.Color.White;
            this.documentBalanceTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.documentBalanceTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.documentBalanceTxt, "documentBalanceTxt");
            this.documentBalanceTxt.Name = "documentBalanceTxt";
            this.documentBalanceTxt.PlaceHolderText = null;
            this.documentBalanceTxt.TabOnEnter = false;
            this.documentBalanceTxt.Validated = false;
            // 
            // documentDateTxt
            // 
            this.documentDateTxt.BackColor = System.Drawing.Color.White;
            this.documentDateTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.documentDateTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.documentDateTxt, "documentDateTxt");
            this.documentDateTxt.Name = "documentDateTxt";
            this.documentDateTxt.PlaceHolderText = null;
            this.documentDateTxt.TabOnEnter = false;
            this.documentDateTxt.Validated = false;
            // 
            // documentNumberTxt
            // 
            this.documentNumberTxt.BackColor = System.Drawing.Color.White;
            this.documentNumberTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.documentNumberTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.documentNumberTxt, "documentNumberTxt");
            this.documentNumberTxt.Name = "documentNumberTxt";
            this.documentNumberTxt.TabOnEnter = false;
            this.documentNumberTxt.Validated = false;
            this.documentNumberTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // searchDocumentBtn
            // 
            this.searchDocumentBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.searchDocumentBtn, "searchDocumentBtn");
            this.searchDocumentBtn.focusable = false;
            this.searchDocumentBtn.ForeColor = System.Drawing.Color.FromArgb(126, 87, 194);
            this.searchDocumentBtn.Name = "searchDocumentBtn";
            this.searchDocumentBtn.UseVisualStyleBackColor = false;
            this.searchDocumentBtn.Click += new System.EventHandler(this.Func_Click);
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
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.focusable = false;
            this.cancelBtn.ForeColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.BackgroundColor = System.Drawing.Color.GhostWhite;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(25, 118, 210);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(25, 118, 210);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgData, "dgData");
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.code,
            this.date,
            this.amount,
            this.delete});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(207, 216, 220);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.GrayText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.EnableHeadersVisualStyles = false;
            this.dgData.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgData.RowHeadersVisible = false;
            this.dgData.RowTemplate.Height = 30;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgData_CellClick);
            // 
            // addPaymentDocumentBtn
            // 
            this.addPaymentDocumentBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            resources.ApplyResources(this.addPaymentDocumentBtn, "addPaymentDocumentBtn");
            this.addPaymentDocumentBtn.ForeColor = System.Drawing.Color.White;
            this.addPaymentDocumentBtn.Name = "addPaymentDocumentBtn";
            this.addPaymentDocumentBtn.UseVisualStyleBackColor = false;
            this.addPaymentDocumentBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel1.Name = "cLabel1";
            // 
            // cLabel2
            // 
            resources.ApplyResources(this.cLabel2, "cLabel2");
            this.cLabel2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel2.Name = "cLabel2";
            // 
            // customComboCostCenter
            // 
            this.customComboCostCenter.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            resources.ApplyResources(this.customComboCostCenter, "customComboCostCenter");
            this.customComboCostCenter.Name = "customComboCostCenter";
            // 
            // code
            // 
            this.code.DataPropertyName = "documentCode";
            resources.ApplyResources(this.code, "code");
            this.code.Name = "code";
            this.code.ReadOnly = true;
            // 
            // date
            // 
            this.date.DataPropertyName = "documentDate";
            resources.ApplyResources(this.date, "date");
            this.date.Name = "date";
            this.date.ReadOnly = true;
            // 
            // amount
            // 
            this.amount.DataPropertyName = "amounttoapply";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.amount.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.amount, "amount");
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            // 
            // delete
            // 
            resources.ApplyResources(this.delete, "delete");
            this.delete.Image = ((System.Drawing.Image)(resources.GetObject("delete.Image")));
            this.delete.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.delete.Name = "delete";
            this.delete.ReadOnly = true;
            this.delete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // DocumentsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.customComboCostCenter);
            this.Controls.Add(this.cLabel2);
            this.Controls.Add(this.cLabel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.addPaymentDocumentBtn);
            this.Controls.Add(this.totalAmountToApplyTxt);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.amountToApplyTxt);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.customerNameTxt);
            this.Controls.Add(this.documentAmountTxt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.documentBalanceTxt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.documentDateTxt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.documentNumberTxt);
            this.Controls.Add(this.searchDocumentBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.documentTypeGroupBox);
            this.Controls.Add(this.pendingAmountLbl);
            this.Name = "DocumentsForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DocumentsForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.Controls.SetChildIndex(this.pendingAmountLbl, 0);
            this.Controls.SetChildIndex(this.documentTypeGroupBox, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.searchDocumentBtn, 0);
            this.Controls.SetChildIndex(this.documentNumberTxt, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.documentDateTxt, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.documentBalanceTxt, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.documentAmountTxt, 0);
            this.Controls.SetChildIndex(this.customerNameTxt, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.amountToApplyTxt, 0);
            this.Controls.SetChildIndex(this.acceptBtn, 0);
            this.Controls.SetChildIndex(this.cancelBtn, 0);
            this.Controls.SetChildIndex(this.dgData, 0);
            this.Controls.SetChildIndex(this.totalAmountToApplyTxt, 0);
            this.Controls.SetChildIndex(this.addPaymentDocumentBtn, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.cLabel1, 0);
            this.Controls.SetChildIndex(this.cLabel2, 0);
            this.Controls.SetChildIndex(this.customComboCostCenter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.requiredFieldsErrorProvider)).EndInit();
            this.documentTypeGroupBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ErrorProvider requiredFieldsErrorProvider;
        private CustomLibrary.Controls.Custom.cLabel pendingAmountLbl;
        private System.Windows.Forms.GroupBox documentTypeGroupBox;
        private CustomLibrary.Controls.Custom.cLabel label1;
        private CustomLibrary.Controls.Custom.cSecundaryButton searchDocumentBtn;
        private CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard amountToApplyTxt;
        private CustomLibrary.Controls.Custom.cLabel label6;
        private CustomLibrary.Controls.Custom.cTextBox customerNameTxt;
        private CustomLibrary.Controls.Custom.cTextBox documentAmountTxt;
        private CustomLibrary.Controls.Custom.cLabel label4;
        private CustomLibrary.Controls.Custom.cTextBox documentBalanceTxt;
        private CustomLibrary.Controls.Custom.cLabel label3;
        private CustomLibrary.Controls.Custom.cTextBox documentDateTxt;
        private CustomLibrary.Controls.Custom.cLabel label2;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard documentNumberTxt;
        private CustomLibrary.Controls.Custom.cTextBox totalAmountToApplyTxt;
        private System.Windows.Forms.GroupBox groupBox1;
        private CustomLibrary.Controls.Custom.cRadioButton documentCodeRadioButton;
        private CustomLibrary.Controls.Custom.cRadioButton documentIdRadioButton;
        private CustomLibrary.Controls.Custom.cButton addPaymentDocumentBtn;
        public CustomLibrary.Controls.Custom.cDataGridView dgData;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        private CustomLibrary.Controls.Custom.cRadioButton giftCardRB;
        private CustomLibrary.Controls.Custom.cRadioButton loyaltyCardBonusesRB;
        private CustomLibrary.Controls.Custom.cRadioButton creditNotesRB;
        private CustomLibrary.Controls.Custom.cRadioButton paymentAdvancesRB;
        private CustomLibrary.Controls.Custom.cRadioButton returnBonusesRB;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
        private CustomLibrary.Controls.Custom.cLabel cLabel2;
        private CustomLibrary.Controls.User.ucCustomCombo customComboCostCenter;
        private System.Windows.Forms.DataGridViewTextBoxColumn code;
        private System.Windows.Forms.DataGridViewTextBoxColumn date;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewImageColumn delete;
    }
}
