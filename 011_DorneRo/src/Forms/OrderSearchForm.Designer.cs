namespace DorneRo.Forms
{
    partial class OrderSearchForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderSearchForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.btnAccept = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.dgData = new CustomLibrary.Controls.Custom.cDataGridView();
            this.InvoiceTypeText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblQuantity = new CustomLibrary.Controls.Custom.cLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.thumbnailsPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.thumbnailScrollPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.btnScrollDown = new CustomLibrary.Controls.Custom.cButton();
            this.btnScrollUp = new CustomLibrary.Controls.Custom.cButton();
            this.thumbnailsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.documentListPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.panelTop = new CustomLibrary.Controls.Custom.cPanel();
            this.pbSearch = new MetroFramework.Controls.MetroProgressSpinner();
            this.lblType = new CustomLibrary.Controls.Custom.cLabel();
            this.cbOrderType = new CustomLibrary.Controls.Custom.cComboBox();
            this.lblCostCenter = new CustomLibrary.Controls.Custom.cLabel();
            this.cbCostCenter = new CustomLibrary.Controls.Custom.cComboBox();
            this.lblStatus = new CustomLibrary.Controls.Custom.cLabel();
            this.cbStatus = new CustomLibrary.Controls.Custom.cComboBox();
            this.lblCustomerName = new CustomLibrary.Controls.Custom.cLabel();
            this.txtCustomerName = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.btnSearchCustomer = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.txtCustomerCode = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.lblCustomerCode = new CustomLibrary.Controls.Custom.cLabel();
            this.btnChangeView = new CustomLibrary.Controls.Custom.cButton();
            this.btnSearch = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.lblDocumentNumber = new CustomLibrary.Controls.Custom.cLabel();
            this.txtDocumentNumber = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.lblToAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.lblFromAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.txtToAmount = new CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard();
            this.txtFromAmount = new CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard();
            this.ucCToDate = new CustomLibrary.Controls.User.ucCalendar();
            this.ucCFromDate = new CustomLibrary.Controls.User.ucCalendar();
            this.lblToDate = new CustomLibrary.Controls.Custom.cLabel();
            this.lblFromDate = new CustomLibrary.Controls.Custom.cLabel();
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
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.focusable = false;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.FlatAppearance.BorderSize = 0;
            this.btnAccept.ForeColor = System.Drawing.Color.White;
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.Func_Click);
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
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgData, "dgData");
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InvoiceTypeText,
            this.orderCode,
            this.date,
            this.CustomerCode,
            this.customer,
            this.amount});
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
            // InvoiceTypeText
            // 
            this.InvoiceTypeText.DataPropertyName = "InvoiceTypeText";
            this.InvoiceTypeText.FillWeight = 50F;
            resources.ApplyResources(this.InvoiceTypeText, "InvoiceTypeText");
            this.InvoiceTypeText.Name = "InvoiceTypeText";
            this.InvoiceTypeText.ReadOnly = true;
            // 
            // orderCode
            // 
            this.orderCode.DataPropertyName = "OrderCode";
            this.orderCode.FillWeight = 120F;
            resources.ApplyResources(this.orderCode, "orderCode");
            this.orderCode.Name = "orderCode";
            this.orderCode.ReadOnly = true;
            // 
            // date
            // 
            this.date.DataPropertyName = "Date";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.NullValue = null;
            this.date.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.date, "date");
            this.date.Name = "date";
            this.date.ReadOnly = true;
            // 
            // CustomerCode
            // 
            this.CustomerCode.DataPropertyName = "CustomerCode";
            resources.ApplyResources(this.CustomerCode, "CustomerCode");
            this.CustomerCode.Name = "CustomerCode";
            this.CustomerCode.ReadOnly = true;
            // 
            // customer
            // 
            this.customer.DataPropertyName = "CustomerName";
            this.customer.FillWeight = 270F;
            resources.ApplyResources(this.customer, "customer");
            this.customer.Name = "customer";
            this.customer.ReadOnly = true;
            // 
            // amount
            // 
            this.amount.DataPropertyName = "Amount";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.amount.DefaultCellStyle = dataGridViewCellStyle6;
            this.amount.FillWeight = 180F;
            resources.ApplyResources(this.amount, "amount");
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            // 
            // lblQuantity
            // 
            resources.ApplyResources(this.lblQuantity, "lblQuantity");
            this.lblQuantity.Name = "lblQuantity";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblQuantity, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnAccept, 1, 0);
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
            this.thumbnailScrollPanel.Controls.Add(this.btnScrollDown);
            this.thumbnailScrollPanel.Controls.Add(this.btnScrollUp);
            this.thumbnailScrollPanel.Name = "thumbnailScrollPanel";
            this.thumbnailScrollPanel.Validar = false;
            // 
            // btnScrollDown
            // 
            this.btnScrollDown.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnScrollDown, "btnScrollDown");
            this.btnScrollDown.FlatAppearance.BorderSize = 0;
            this.btnScrollDown.Name = "btnScrollDown";
            this.btnScrollDown.UseVisualStyleBackColor = false;
            this.btnScrollDown.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnScrollUp
            // 
            this.btnScrollUp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnScrollUp, "btnScrollUp");
            this.btnScrollUp.FlatAppearance.BorderSize = 0;
            this.btnScrollUp.Name = "btnScrollUp";
            this.btnScrollUp.UseVisualStyleBackColor = false;
            this.btnScrollUp.Click += new System.EventHandler(this.Func_Click);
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
            this.panelTop.Controls.Add(this.pbSearch);
            this.panelTop.Controls.Add(this.lblType);
            this.panelTop.Controls.Add(this.cbOrderType);
            this.panelTop.Controls.Add(this.lblCostCenter);
            this.panelTop.Controls.Add(this.cbCostCenter);
            this.panelTop.Controls.Add(this.lblStatus);
            this.panelTop.Controls.Add(this.cbStatus);
            this.panelTop.Controls.Add(this.lblCustomerName);
            this.panelTop.Controls.Add(this.txtCustomerName);
            this.panelTop.Controls.Add(this.btnSearchCustomer);
            this.panelTop.Controls.Add(this.txtCustomerCode);
            this.panelTop.Controls.Add(this.lblCustomerCode);
            this.panelTop.Controls.Add(this.btnChangeView);
            this.panelTop.Controls.Add(this.btnSearch);
            this.panelTop.Controls.Add(this.lblDocumentNumber);
            this.panelTop.Controls.Add(this.txtDocumentNumber);
            this.panelTop.Controls.Add(this.lblToAmount);
            this.panelTop.Controls.Add(this.lblFromAmount);
            this.panelTop.Controls.Add(this.txtToAmount);
            this.panelTop.Controls.Add(this.txtFromAmount);
            this.panelTop.Controls.Add(this.ucCToDate);
            this.panelTop.Controls.Add(this.ucCFromDate);
            this.panelTop.Controls.Add(this.lblToDate);
            this.panelTop.Controls.Add(this.lblFromDate);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            this.panelTop.Validar = false;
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
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblType.Name = "lblType";
            // 
            // cbOrderType
            // 
            this.cbOrderType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbOrderType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbOrderType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOrderType, "cbOrderType");
            this.cbOrderType.FormattingEnabled = true;
            this.cbOrderType.Name = "cbOrderType";
            this.cbOrderType.TabOnEnter = false;
            this.cbOrderType.Validated = false;
            // 
            // lblCostCenter
            // 
            resources.ApplyResources(this.lblCostCenter, "lblCostCenter");
            this.lblCostCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCostCenter.Name = "lblCostCenter";
            // 
            // cbCostCenter
            // 
            this.cbCostCenter.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbCostCenter.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCostCenter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbCostCenter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbCostCenter, "cbCostCenter");
            this.cbCostCenter.FormattingEnabled = true;
            this.cbCostCenter.Name = "cbCostCenter";
            this.cbCostCenter.TabOnEnter = false;
            this.cbCostCenter.Validated = false;
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblStatus.Name = "lblStatus";
            // 
            // cbStatus
            // 
            this.cbStatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbStatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbStatus, "cbStatus");
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.TabOnEnter = false;
            this.cbStatus.Validated = false;
            // 
            // lblCustomerName
            // 
            resources.ApplyResources(this.lblCustomerName, "lblCustomerName");
            this.lblCustomerName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCustomerName.Name = "lblCustomerName";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtCustomerName, "txtCustomerName");
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.TabOnEnter = false;
            this.txtCustomerName.Validated = false;
            // 
            // btnSearchCustomer
            // 
            this.btnSearchCustomer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnSearchCustomer, "btnSearchCustomer");
            this.btnSearchCustomer.focusable = false;
            this.btnSearchCustomer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(87)))), ((int)(((byte)(194)))));
            this.btnSearchCustomer.Name = "btnSearchCustomer";
            this.btnSearchCustomer.UseVisualStyleBackColor = false;
            this.btnSearchCustomer.Click += new System.EventHandler(this.Func_Click);
            // 
            // txtCustomerCode
            // 
            this.txtCustomerCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtCustomerCode, "txtCustomerCode");
            this.txtCustomerCode.Name = "txtCustomerCode";
            this.txtCustomerCode.TabOnEnter = false;
            this.txtCustomerCode.Validated = false;
            this.txtCustomerCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // lblCustomerCode
            // 
            resources.ApplyResources(this.lblCustomerCode, "lblCustomerCode");
            this.lblCustomerCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCustomerCode.Name = "lblCustomerCode";
            // 
            // btnChangeView
            // 
            resources.ApplyResources(this.btnChangeView, "btnChangeView");
            this.btnChangeView.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeView.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnChangeView.FlatAppearance.BorderSize = 0;
            this.btnChangeView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChangeView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnChangeView.Name = "btnChangeView";
            this.btnChangeView.UseVisualStyleBackColor = false;
            this.btnChangeView.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.Func_Click);
            // 
            // lblDocumentNumber
            // 
            resources.ApplyResources(this.lblDocumentNumber, "lblDocumentNumber");
            this.lblDocumentNumber.Name = "lblDocumentNumber";
            // 
            // txtDocumentNumber
            // 
            this.txtDocumentNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDocumentNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtDocumentNumber, "txtDocumentNumber");
            this.txtDocumentNumber.Name = "txtDocumentNumber";
            this.txtDocumentNumber.TabOnEnter = false;
            this.txtDocumentNumber.Validated = false;
            // 
            // lblToAmount
            // 
            resources.ApplyResources(this.lblToAmount, "lblToAmount");
            this.lblToAmount.Name = "lblToAmount";
            // 
            // lblFromAmount
            // 
            resources.ApplyResources(this.lblFromAmount, "lblFromAmount");
            this.lblFromAmount.Name = "lblFromAmount";
            // 
            // txtToAmount
            // 
            this.txtToAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtToAmount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtToAmount, "txtToAmount");
            this.txtToAmount.Name = "txtToAmount";
            this.txtToAmount.PlaceHolderText = null;
            this.txtToAmount.TabOnEnter = false;
            this.txtToAmount.Validated = false;
            // 
            // txtFromAmount
            // 
            this.txtFromAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFromAmount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtFromAmount, "txtFromAmount");
            this.txtFromAmount.Name = "txtFromAmount";
            this.txtFromAmount.PlaceHolderText = null;
            this.txtFromAmount.TabOnEnter = false;
            this.txtFromAmount.Validated = false;
            // 
            // ucCToDate
            // 
            this.ucCToDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.ucCToDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucCToDate.Date = new System.DateTime(2020, 5, 13, 0, 0, 0, 0);
            resources.ApplyResources(this.ucCToDate, "ucCToDate");
            this.ucCToDate.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            this.ucCToDate.Name = "ucCToDate";
            // 
            // ucCFromDate
            // 
            this.ucCFromDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.ucCFromDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucCFromDate.Date = new System.DateTime(2020, 5, 13, 0, 0, 0, 0);
            resources.ApplyResources(this.ucCFromDate, "ucCFromDate");
            this.ucCFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Long;
            this.ucCFromDate.Name = "ucCFromDate";
            // 
            // lblToDate
            // 
            resources.ApplyResources(this.lblToDate, "lblToDate");
            this.lblToDate.Name = "lblToDate";
            // 
            // lblFromDate
            // 
            resources.ApplyResources(this.lblFromDate, "lblFromDate");
            this.lblFromDate.Name = "lblFromDate";
            // 
            // OrderSearchForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.documentListPanel);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "OrderSearchForm";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.InvoiceSearchForm_Load);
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

        private CustomLibrary.Controls.Custom.cSecundaryButton btnCancel;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnAccept;
        public CustomLibrary.Controls.Custom.cDataGridView dgData;
        private CustomLibrary.Controls.Custom.cLabel lblQuantity;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private CustomLibrary.Controls.Custom.cPanel thumbnailsPanel;
        private CustomLibrary.Controls.Custom.cPanel thumbnailScrollPanel;
        private CustomLibrary.Controls.Custom.cButton btnScrollDown;
        private CustomLibrary.Controls.Custom.cButton btnScrollUp;
        private System.Windows.Forms.FlowLayoutPanel thumbnailsFlowLayoutPanel;
        private CustomLibrary.Controls.Custom.cPanel documentListPanel;
        private CustomLibrary.Controls.Custom.cPanel panelTop;
        private CustomLibrary.Controls.Custom.cButton btnChangeView;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnSearch;
        private CustomLibrary.Controls.Custom.cLabel lblDocumentNumber;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard txtDocumentNumber;
        private CustomLibrary.Controls.Custom.cLabel lblToAmount;
        private CustomLibrary.Controls.Custom.cLabel lblFromAmount;
        private CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard txtToAmount;
        private CustomLibrary.Controls.Custom.cTextBoxNumericWithKeyboard txtFromAmount;
        private CustomLibrary.Controls.User.ucCalendar ucCToDate;
        private CustomLibrary.Controls.User.ucCalendar ucCFromDate;
        private CustomLibrary.Controls.Custom.cLabel lblToDate;
        private CustomLibrary.Controls.Custom.cLabel lblFromDate;
        private CustomLibrary.Controls.Custom.cLabel lblCustomerName;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard txtCustomerName;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnSearchCustomer;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard txtCustomerCode;
        private CustomLibrary.Controls.Custom.cLabel lblCustomerCode;
        private CustomLibrary.Controls.Custom.cLabel lblStatus;
        private CustomLibrary.Controls.Custom.cComboBox cbStatus;
        private CustomLibrary.Controls.Custom.cLabel lblCostCenter;
        private CustomLibrary.Controls.Custom.cComboBox cbCostCenter;
        private CustomLibrary.Controls.Custom.cLabel lblType;
        private CustomLibrary.Controls.Custom.cComboBox cbOrderType;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceTypeText;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn date;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn customer;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private MetroFramework.Controls.MetroProgressSpinner pbSearch;
    }
}
