namespace DorneRo.Forms
{
    partial class DocumentSearchForm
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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentSearchForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.exitBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.dgData = new CustomLibrary.Controls.Custom.cDataGridView();
            this.documentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.documentCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.giftCard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.costCenter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docsQtyLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.thumbnailsPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.thumbnailScrollPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.scrollDownBtn = new CustomLibrary.Controls.Custom.cButton();
            this.scrollUpBtn = new CustomLibrary.Controls.Custom.cButton();
            this.thumbnailsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.documentListPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.panelTop = new CustomLibrary.Controls.Custom.cPanel();
            this.cLabel6 = new CustomLibrary.Controls.Custom.cLabel();
            this.customerNameTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.customerSearchBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.customerCodeTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.label1 = new CustomLibrary.Controls.Custom.cLabel();
            this.changeViewBtn = new CustomLibrary.Controls.Custom.cButton();
            this.searchBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.cLabel5 = new CustomLibrary.Controls.Custom.cLabel();
            this.documentNumberTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.cLabel4 = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel3 = new CustomLibrary.Controls.Custom.cLabel();
            this.toAmountTxt = new CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard();
            this.fromAmountTxt = new CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard();
            this.toDateUcc = new CustomLibrary.Controls.User.ucCalendar();
            this.fromDateUcc = new CustomLibrary.Controls.User.ucCalendar();
            this.cLabel2 = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.thumbnailsPanel.SuspendLayout();
            this.thumbnailScrollPanel.SuspendLayout();
            this.documentListPanel.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.exitButton.Click += new System.EventHandler(this.Func_Click);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // exitBtn
            // 
            this.exitBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.exitBtn, "exitBtn");
            this.exitBtn.focusable = false;
            this.exitBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.UseVisualStyleBackColor = false;
            this.exitBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            resources.ApplyResources(this.acceptBtn, "acceptBtn");
            this.acceptBtn.FlatAppearance.BorderSize = 0;
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgData.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgData, "dgData");
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.documentType,
            this.documentCode,
            this.giftCard,
            this.date,
            this.customer,
            this.amount,
            this.balance,
            this.costCenter});
            this.dgData.EnableHeadersVisualStyles = false;
            this.dgData.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgData.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgData.RowTemplate.Height = 30;
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgData_CellDoubleClick);
            this.dgData.DoubleClick += new System.EventHandler(this.DgData_DoubleClick);
            // 
            // documentType
            // 
            this.documentType.DataPropertyName = "documentTypeCode";
            resources.ApplyResources(this.documentType, "documentType");
            this.documentType.Name = "documentType";
            this.documentType.ReadOnly = true;
            // 
            // documentCode
            // 
            this.documentCode.DataPropertyName = "DocumentCode";
            resources.ApplyResources(this.documentCode, "documentCode");
            this.documentCode.Name = "documentCode";
            this.documentCode.ReadOnly = true;
            // 
            // giftCard
            // 
            this.giftCard.DataPropertyName = "GiftCardNumber";
            resources.ApplyResources(this.giftCard, "giftCard");
            this.giftCard.Name = "giftCard";
            this.giftCard.ReadOnly = true;
            // 
            // date
            // 
            this.date.DataPropertyName = "DocumentDate";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.NullValue = null;
            this.date.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.date, "date");
            this.date.Name = "date";
            this.date.ReadOnly = true;
            // 
            // customer
            // 
            this.customer.DataPropertyName = "CustomerName";
            resources.ApplyResources(this.customer, "customer");
            this.customer.Name = "customer";
            this.customer.ReadOnly = true;
            // 
            // amount
            // 
            this.amount.DataPropertyName = "Amount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.amount.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.amount, "amount");
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            // 
            // balance
            // 
            this.balance.DataPropertyName = "Balance";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.balance.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.balance, "balance");
            this.balance.Name = "balance";
            this.balance.ReadOnly = true;
            // 
            // costCenter
            // 
            this.costCenter.DataPropertyName = "DocumentCostCenterCode";
            resources.ApplyResources(this.costCenter, "costCenter");
            this.costCenter.Name = "costCenter";
            this.costCenter.ReadOnly = true;
            // 
            // docsQtyLabel
            // 
            resources.ApplyResources(this.docsQtyLabel, "docsQtyLabel");
            this.docsQtyLabel.Name = "docsQtyLabel";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.exitBtn, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.docsQtyLabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.acceptBtn, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // thumbnailsPanel
            // 
            this.thumbnailsPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.thumbnailsPanel.Controls.Add(this.thumbnailScrollPanel);
            this.thumbnailsPanel.Controls.Add(this.thumbnailsFlowLayoutPanel);
            resources.ApplyResources(this.thumbnailsPanel, "thumbnailsPanel");
            this.thumbnailsPanel.Name = "thumbnailsPanel";
            this.thumbnailsPanel.Validar = false;
            // 
            // thumbnailScrollPanel
            // 
            this.thumbnailScrollPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.thumbnailScrollPanel, "thumbnailScrollPanel");
            this.thumbnailScrollPanel.Controls.Add(this.scrollDownBtn);
            this.thumbnailScrollPanel.Controls.Add(this.scrollUpBtn);
            this.thumbnailScrollPanel.Name = "thumbnailScrollPanel";
            this.thumbnailScrollPanel.Validar = false;
            // 
            // scrollDownBtn
            // 
            this.scrollDownBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            resources.ApplyResources(this.scrollDownBtn, "scrollDownBtn");
            this.scrollDownBtn.FlatAppearance.BorderSize = 0;
            this.scrollDownBtn.Name = "scrollDownBtn";
            this.scrollDownBtn.UseVisualStyleBackColor = false;
            this.scrollDownBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // scrollUpBtn
            // 
            this.scrollUpBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            resources.ApplyResources(this.scrollUpBtn, "scrollUpBtn");
            this.scrollUpBtn.FlatAppearance.BorderSize = 0;
            this.scrollUpBtn.Name = "scrollUpBtn";
            this.scrollUpBtn.UseVisualStyleBackColor = false;
            this.scrollUpBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // thumbnailsFlowLayoutPanel
            // 
            resources.ApplyResources(this.thumbnailsFlowLayoutPanel, "thumbnailsFlowLayoutPanel");
            this.thumbnailsFlowLayoutPanel.BackColor = System.Drawing.Color.White;
            this.thumbnailsFlowLayoutPanel.Name = "thumbnailsFlowLayoutPanel";
            // 
            // documentListPanel
            // 
            resources.ApplyResources(this.documentListPanel, "documentListPanel");
            this.documentListPanel.Controls.Add(this.thumbnailsPanel);
            this.documentListPanel.Controls.Add(this.dgData);
            this.documentListPanel.Name = "documentListPanel";
            this.documentListPanel.Validar = false;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.cLabel6);
            this.panelTop.Controls.Add(this.customerNameTxt);
            this.panelTop.Controls.Add(this.customerSearchBtn);
            this.panelTop.Controls.Add(this.customerCodeTxt);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.changeViewBtn);
            this.panelTop.Controls.Add(this.searchBtn);
            this.panelTop.Controls.Add(this.cLabel5);
            this.panelTop.Controls.Add(this.documentNumberTxt);
            this.panelTop.Controls.Add(this.cLabel4);
            this.panelTop.Controls.Add(this.cLabel3);
            this.panelTop.Controls.Add(this.toAmountTxt);
            this.panelTop.Controls.Add(this.fromAmountTxt);
            this.panelTop.Controls.Add(this.toDateUcc);
            this.panelTop.Controls.Add(this.fromDateUcc);
            this.panelTop.Controls.Add(this.cLabel2);
            this.panelTop.Controls.Add(this.cLabel1);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            this.panelTop.Validar = false;
            // 
            // cLabel6
            // 
            resources.ApplyResources(this.cLabel6, "cLabel6");
            this.cLabel6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel6.Name = "cLabel6";
            // 
            // customerNameTxt
            // 
            this.customerNameTxt.BackColor = System.Drawing.Color.White;
            this.customerNameTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customerNameTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.customerNameTxt, "customerNameTxt");
            this.customerNameTxt.Name = "customerNameTxt";
            this.customerNameTxt.TabOnEnter = false;
            this.customerNameTxt.Validated = false;
            // 
            // customerSearchBtn
            // 
            this.customerSearchBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.customerSearchBtn, "customerSearchBtn");
            this.customerSearchBtn.focusable = false;
            this.customerSearchBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(87)))), ((int)(((byte)(194)))));
            this.customerSearchBtn.Name = "customerSearchBtn";
            this.customerSearchBtn.UseVisualStyleBackColor = false;
            this.customerSearchBtn.Click += new System.EventHandler(this.SearchCustomerBtn_Click);
            // 
            // customerCodeTxt
            // 
            this.customerCodeTxt.BackColor = System.Drawing.Color.White;
            this.customerCodeTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customerCodeTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.customerCodeTxt, "customerCodeTxt");
            this.customerCodeTxt.Name = "customerCodeTxt";
            this.customerCodeTxt.TabOnEnter = false;
            this.customerCodeTxt.Validated = false;
            this.customerCodeTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Name = "label1";
            // 
            // changeViewBtn
            // 
            resources.ApplyResources(this.changeViewBtn, "changeViewBtn");
            this.changeViewBtn.BackColor = System.Drawing.Color.Transparent;
            this.changeViewBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.changeViewBtn.FlatAppearance.BorderSize = 0;
            this.changeViewBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.changeViewBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.changeViewBtn.Name = "changeViewBtn";
            this.changeViewBtn.UseVisualStyleBackColor = false;
            this.changeViewBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // searchBtn
            // 
            this.searchBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            resources.ApplyResources(this.searchBtn, "searchBtn");
            this.searchBtn.ForeColor = System.Drawing.Color.White;
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.UseVisualStyleBackColor = false;
            this.searchBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // cLabel5
            // 
            resources.ApplyResources(this.cLabel5, "cLabel5");
            this.cLabel5.Name = "cLabel5";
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
            // 
            // cLabel4
            // 
            resources.ApplyResources(this.cLabel4, "cLabel4");
            this.cLabel4.Name = "cLabel4";
            // 
            // cLabel3
            // 
            resources.ApplyResources(this.cLabel3, "cLabel3");
            this.cLabel3.Name = "cLabel3";
            // 
            // toAmountTxt
            // 
            this.toAmountTxt.BackColor = System.Drawing.Color.White;
            this.toAmountTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toAmountTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.toAmountTxt, "toAmountTxt");
            this.toAmountTxt.Name = "toAmountTxt";
            this.toAmountTxt.PlaceHolderText = null;
            this.toAmountTxt.TabOnEnter = false;
            this.toAmountTxt.Validated = false;
            this.toAmountTxt.TextChanged += new System.EventHandler(this.TxtToAmount_TextChanged);
            // 
            // fromAmountTxt
            // 
            this.fromAmountTxt.BackColor = System.Drawing.Color.White;
            this.fromAmountTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fromAmountTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.fromAmountTxt, "fromAmountTxt");
            this.fromAmountTxt.Name = "fromAmountTxt";
            this.fromAmountTxt.PlaceHolderText = null;
            this.fromAmountTxt.TabOnEnter = false;
            this.fromAmountTxt.Validated = false;
            this.fromAmountTxt.TextChanged += new System.EventHandler(this.TxtFromAmount_TextChanged);
            // 
            // toDateUcc
            // 
            this.toDateUcc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.toDateUcc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.toDateUcc.Date = new System.DateTime(2020, 5, 13, 0, 0, 0, 0);
            resources.ApplyResources(this.toDateUcc, "toDateUcc");
            this.toDateUcc.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            this.toDateUcc.Name = "toDateUcc";
            // 
            // fromDateUcc
            // 
            this.fromDateUcc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.fromDateUcc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.fromDateUcc.Date = new System.DateTime(2020, 5, 13, 0, 0, 0, 0);
            resources.ApplyResources(this.fromDateUcc, "fromDateUcc");
            this.fromDateUcc.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            this.fromDateUcc.Name = "fromDateUcc";
            // 
            // cLabel2
            // 
            resources.ApplyResources(this.cLabel2, "cLabel2");
            this.cLabel2.Name = "cLabel2";
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.Name = "cLabel1";
            // 
            // DocumentSearchForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.documentListPanel);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "DocumentSearchForm";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DocumentSearchForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.Controls.SetChildIndex(this.tableLayoutPanel3, 0);
            this.Controls.SetChildIndex(this.documentListPanel, 0);
            this.Controls.SetChildIndex(this.panelTop, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.thumbnailsPanel.ResumeLayout(false);
            this.thumbnailScrollPanel.ResumeLayout(false);
            this.documentListPanel.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomLibrary.Controls.Custom.cSecundaryButton exitBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        public CustomLibrary.Controls.Custom.cDataGridView dgData;
        private CustomLibrary.Controls.Custom.cLabel docsQtyLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private CustomLibrary.Controls.Custom.cPanel thumbnailsPanel;
        private CustomLibrary.Controls.Custom.cPanel thumbnailScrollPanel;
        private CustomLibrary.Controls.Custom.cButton scrollDownBtn;
        private CustomLibrary.Controls.Custom.cButton scrollUpBtn;
        private System.Windows.Forms.FlowLayoutPanel thumbnailsFlowLayoutPanel;
        private CustomLibrary.Controls.Custom.cPanel documentListPanel;
        private CustomLibrary.Controls.Custom.cPanel panelTop;
        private CustomLibrary.Controls.Custom.cButton changeViewBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton searchBtn;
        private CustomLibrary.Controls.Custom.cLabel cLabel5;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard documentNumberTxt;
        private CustomLibrary.Controls.Custom.cLabel cLabel4;
        private CustomLibrary.Controls.Custom.cLabel cLabel3;
        private CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard toAmountTxt;
        private CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard fromAmountTxt;
        private CustomLibrary.Controls.User.ucCalendar toDateUcc;
        private CustomLibrary.Controls.User.ucCalendar fromDateUcc;
        private CustomLibrary.Controls.Custom.cLabel cLabel2;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
        private CustomLibrary.Controls.Custom.cLabel cLabel6;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard customerNameTxt;
        private CustomLibrary.Controls.Custom.cSecundaryButton customerSearchBtn;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard customerCodeTxt;
        private CustomLibrary.Controls.Custom.cLabel label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn documentType;
        private System.Windows.Forms.DataGridViewTextBoxColumn documentCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn giftCard;
        private System.Windows.Forms.DataGridViewTextBoxColumn date;
        private System.Windows.Forms.DataGridViewTextBoxColumn customer;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn costCenter;
    }
}
