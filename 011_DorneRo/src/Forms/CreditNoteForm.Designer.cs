namespace DorneRo.Forms
{
    partial class CreditNoteForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.saveBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.nextBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.printBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.newBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.dgData = new CustomLibrary.Controls.Custom.cDataGridView();
            this.InvoiceCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PromissoryNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpirationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountApplied = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BalanceAfterPayment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCostCenter = new CustomLibrary.Controls.Custom.cLabel();
            this.searchCustomerBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.lblCustomerCode = new CustomLibrary.Controls.Custom.cLabel();
            this.creditNoteCollectorLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.creditNoteTypeLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel2 = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel3 = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel4 = new CustomLibrary.Controls.Custom.cLabel();
            this.appliedAmountLbl = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.balanceAfterPaymentLbl = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.costCenterCb = new CustomLibrary.Controls.Custom.cComboBox();
            this.collectorCb = new CustomLibrary.Controls.Custom.cComboBox();
            this.currencyCb = new CustomLibrary.Controls.Custom.cComboBox();
            this.creditNoteTypeCb = new CustomLibrary.Controls.Custom.cComboBox();
            this.customerCodeTxt = new MetroFramework.Controls.MetroTextBox();
            this.customerNameTxt = new MetroFramework.Controls.MetroTextBox();
            this.currencyRateTxt = new MetroFramework.Controls.MetroTextBox();
            this.amountTxt = new MetroFramework.Controls.MetroTextBox();
            this.invoicesBalanceLbl = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.invoiceQuantityLbl = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.exitButton.Click += new System.EventHandler(this.Fun_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(135, 21);
            this.lblTitle.Text = "Nota de crédito";
            // 
            // saveBtn
            // 
            this.saveBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.saveBtn.FlatAppearance.BorderSize = 0;
            this.saveBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.saveBtn.ForeColor = System.Drawing.Color.White;
            this.saveBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.saveBtn.Location = new System.Drawing.Point(480, 438);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(152, 50);
            this.saveBtn.TabIndex = 227;
            this.saveBtn.Text = "Guardar";
            this.saveBtn.UseVisualStyleBackColor = false;
            this.saveBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelBtn.focusable = false;
            this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cancelBtn.ForeColor = System.Drawing.Color.IndianRed;
            this.cancelBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cancelBtn.Location = new System.Drawing.Point(638, 438);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(150, 50);
            this.cancelBtn.TabIndex = 228;
            this.cancelBtn.Text = "Cancelar";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // nextBtn
            // 
            this.nextBtn.BackColor = System.Drawing.Color.White;
            this.nextBtn.Enabled = false;
            this.nextBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nextBtn.focusable = false;
            this.nextBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nextBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.nextBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.nextBtn.Location = new System.Drawing.Point(324, 438);
            this.nextBtn.Name = "nextBtn";
            this.nextBtn.Size = new System.Drawing.Size(150, 50);
            this.nextBtn.TabIndex = 229;
            this.nextBtn.Text = "Siguiente";
            this.nextBtn.UseVisualStyleBackColor = false;
            this.nextBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // printBtn
            // 
            this.printBtn.BackColor = System.Drawing.Color.White;
            this.printBtn.Enabled = false;
            this.printBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.printBtn.focusable = false;
            this.printBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.printBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.printBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.printBtn.Location = new System.Drawing.Point(168, 438);
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(150, 50);
            this.printBtn.TabIndex = 230;
            this.printBtn.Text = "Imprimir";
            this.printBtn.UseVisualStyleBackColor = false;
            this.printBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // newBtn
            // 
            this.newBtn.BackColor = System.Drawing.Color.White;
            this.newBtn.Enabled = false;
            this.newBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.newBtn.focusable = false;
            this.newBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.newBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.newBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.newBtn.Location = new System.Drawing.Point(12, 438);
            this.newBtn.Name = "newBtn";
            this.newBtn.Size = new System.Drawing.Size(150, 50);
            this.newBtn.TabIndex = 231;
            this.newBtn.Text = "Nuevo";
            this.newBtn.UseVisualStyleBackColor = false;
            this.newBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dgData.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgData.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgData.ColumnHeadersHeight = 30;
            this.dgData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InvoiceCode,
            this.PromissoryNote,
            this.Date,
            this.ExpirationDate,
            this.InvoiceBalance,
            this.AmountApplied,
            this.BalanceAfterPayment,
            this.Note});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(216)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.GrayText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgData.EnableHeadersVisualStyles = false;
            this.dgData.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgData.Location = new System.Drawing.Point(12, 179);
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
            this.dgData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgData.Size = new System.Drawing.Size(776, 232);
            this.dgData.TabIndex = 232;
            // 
            // InvoiceCode
            // 
            this.InvoiceCode.DataPropertyName = "InvoiceCode";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.InvoiceCode.DefaultCellStyle = dataGridViewCellStyle5;
            this.InvoiceCode.HeaderText = "Factura No.";
            this.InvoiceCode.Name = "InvoiceCode";
            this.InvoiceCode.ReadOnly = true;
            // 
            // PromissoryNote
            // 
            this.PromissoryNote.DataPropertyName = "PromissoryNote";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.PromissoryNote.DefaultCellStyle = dataGridViewCellStyle6;
            this.PromissoryNote.HeaderText = "Pag#";
            this.PromissoryNote.Name = "PromissoryNote";
            this.PromissoryNote.ReadOnly = true;
            this.PromissoryNote.Width = 50;
            // 
            // Date
            // 
            this.Date.DataPropertyName = "Date";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.Format = "dd-MM-yyyy";
            dataGridViewCellStyle7.NullValue = null;
            this.Date.DefaultCellStyle = dataGridViewCellStyle7;
            this.Date.HeaderText = "Fecha";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.Date.Width = 80;
            // 
            // ExpirationDate
            // 
            this.ExpirationDate.DataPropertyName = "ExpirationDate";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.Format = "dd-MM-yyyy";
            this.ExpirationDate.DefaultCellStyle = dataGridViewCellStyle8;
            this.ExpirationDate.HeaderText = "Vence";
            this.ExpirationDate.Name = "ExpirationDate";
            this.ExpirationDate.ReadOnly = true;
            this.ExpirationDate.Width = 80;
            // 
            // InvoiceBalance
            // 
            this.InvoiceBalance.DataPropertyName = "InvoiceBalance";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.InvoiceBalance.DefaultCellStyle = dataGridViewCellStyle9;
            this.InvoiceBalance.HeaderText = "Balance";
            this.InvoiceBalance.Name = "InvoiceBalance";
            this.InvoiceBalance.ReadOnly = true;
            this.InvoiceBalance.Width = 120;
            // 
            // AmountApplied
            // 
            this.AmountApplied.DataPropertyName = "AppliedAmount";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.AmountApplied.DefaultCellStyle = dataGridViewCellStyle10;
            this.AmountApplied.HeaderText = "Monto Aplicado";
            this.AmountApplied.Name = "AmountApplied";
            this.AmountApplied.ReadOnly = true;
            this.AmountApplied.Width = 120;
            // 
            // BalanceAfterPayment
            // 
            this.BalanceAfterPayment.DataPropertyName = "BalanceAfterPayment";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.BalanceAfterPayment.DefaultCellStyle = dataGridViewCellStyle11;
            this.BalanceAfterPayment.HeaderText = "Bal. Desp. Pago";
            this.BalanceAfterPayment.Name = "BalanceAfterPayment";
            this.BalanceAfterPayment.ReadOnly = true;
            this.BalanceAfterPayment.Width = 120;
            // 
            // Note
            // 
            this.Note.DataPropertyName = "Note";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Note.DefaultCellStyle = dataGridViewCellStyle12;
            this.Note.HeaderText = "Nota";
            this.Note.Name = "Note";
            this.Note.ReadOnly = true;
            this.Note.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // lblCostCenter
            // 
            this.lblCostCenter.AutoSize = true;
            this.lblCostCenter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCostCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCostCenter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCostCenter.Location = new System.Drawing.Point(315, 40);
            this.lblCostCenter.Name = "lblCostCenter";
            this.lblCostCenter.Size = new System.Drawing.Size(103, 16);
            this.lblCostCenter.TabIndex = 234;
            this.lblCostCenter.Text = "Centro de Costo";
            this.lblCostCenter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // searchCustomerBtn
            // 
            this.searchCustomerBtn.BackColor = System.Drawing.Color.White;
            this.searchCustomerBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.searchCustomerBtn.focusable = false;
            this.searchCustomerBtn.Font = new System.Drawing.Font("Century Gothic", 12F);
            this.searchCustomerBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(87)))), ((int)(((byte)(194)))));
            this.searchCustomerBtn.Image = global::DorneRo.Properties.Resources.ic_binoculars_18;
            this.searchCustomerBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.searchCustomerBtn.Location = new System.Drawing.Point(68, 59);
            this.searchCustomerBtn.Name = "searchCustomerBtn";
            this.searchCustomerBtn.Size = new System.Drawing.Size(25, 22);
            this.searchCustomerBtn.TabIndex = 237;
            this.searchCustomerBtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.searchCustomerBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.searchCustomerBtn.UseVisualStyleBackColor = false;
            this.searchCustomerBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // lblCustomerCode
            // 
            this.lblCustomerCode.AutoSize = true;
            this.lblCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCustomerCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCustomerCode.Location = new System.Drawing.Point(9, 40);
            this.lblCustomerCode.Name = "lblCustomerCode";
            this.lblCustomerCode.Size = new System.Drawing.Size(48, 16);
            this.lblCustomerCode.TabIndex = 239;
            this.lblCustomerCode.Text = "Cliente";
            this.lblCustomerCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // creditNoteCollectorLbl
            // 
            this.creditNoteCollectorLbl.AutoSize = true;
            this.creditNoteCollectorLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.creditNoteCollectorLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.creditNoteCollectorLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.creditNoteCollectorLbl.Location = new System.Drawing.Point(315, 84);
            this.creditNoteCollectorLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.creditNoteCollectorLbl.Name = "creditNoteCollectorLbl";
            this.creditNoteCollectorLbl.Size = new System.Drawing.Size(64, 16);
            this.creditNoteCollectorLbl.TabIndex = 242;
            this.creditNoteCollectorLbl.Text = "Cobrador";
            this.creditNoteCollectorLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // creditNoteTypeLbl
            // 
            this.creditNoteTypeLbl.AutoSize = true;
            this.creditNoteTypeLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.creditNoteTypeLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.creditNoteTypeLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.creditNoteTypeLbl.Location = new System.Drawing.Point(9, 84);
            this.creditNoteTypeLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.creditNoteTypeLbl.Name = "creditNoteTypeLbl";
            this.creditNoteTypeLbl.Size = new System.Drawing.Size(132, 16);
            this.creditNoteTypeLbl.TabIndex = 240;
            this.creditNoteTypeLbl.Text = "Tipo Nota de Crédito";
            this.creditNoteTypeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cLabel2
            // 
            this.cLabel2.AutoSize = true;
            this.cLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel2.Location = new System.Drawing.Point(315, 132);
            this.cLabel2.Name = "cLabel2";
            this.cLabel2.Size = new System.Drawing.Size(44, 16);
            this.cLabel2.TabIndex = 248;
            this.cLabel2.Text = "Monto";
            this.cLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cLabel3
            // 
            this.cLabel3.AutoSize = true;
            this.cLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel3.Location = new System.Drawing.Point(9, 130);
            this.cLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.cLabel3.Name = "cLabel3";
            this.cLabel3.Size = new System.Drawing.Size(57, 16);
            this.cLabel3.TabIndex = 249;
            this.cLabel3.Text = "Moneda";
            this.cLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cLabel4
            // 
            this.cLabel4.AutoSize = true;
            this.cLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLabel4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cLabel4.Location = new System.Drawing.Point(247, 132);
            this.cLabel4.Name = "cLabel4";
            this.cLabel4.Size = new System.Drawing.Size(39, 16);
            this.cLabel4.TabIndex = 252;
            this.cLabel4.Text = "Tasa";
            this.cLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // appliedAmountLbl
            // 
            this.appliedAmountLbl.BackColor = System.Drawing.Color.White;
            this.appliedAmountLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.appliedAmountLbl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.appliedAmountLbl.Enabled = false;
            this.appliedAmountLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.appliedAmountLbl.Location = new System.Drawing.Point(442, 410);
            this.appliedAmountLbl.MaxLength = 6;
            this.appliedAmountLbl.Name = "appliedAmountLbl";
            this.appliedAmountLbl.Size = new System.Drawing.Size(121, 20);
            this.appliedAmountLbl.TabIndex = 254;
            this.appliedAmountLbl.TabOnEnter = false;
            this.appliedAmountLbl.Text = "0.00";
            this.appliedAmountLbl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.appliedAmountLbl.Validated = false;
            // 
            // balanceAfterPaymentLbl
            // 
            this.balanceAfterPaymentLbl.BackColor = System.Drawing.Color.White;
            this.balanceAfterPaymentLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.balanceAfterPaymentLbl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.balanceAfterPaymentLbl.Enabled = false;
            this.balanceAfterPaymentLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.balanceAfterPaymentLbl.Location = new System.Drawing.Point(562, 410);
            this.balanceAfterPaymentLbl.MaxLength = 6;
            this.balanceAfterPaymentLbl.Name = "balanceAfterPaymentLbl";
            this.balanceAfterPaymentLbl.Size = new System.Drawing.Size(120, 20);
            this.balanceAfterPaymentLbl.TabIndex = 255;
            this.balanceAfterPaymentLbl.TabOnEnter = false;
            this.balanceAfterPaymentLbl.Text = "0.00";
            this.balanceAfterPaymentLbl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.balanceAfterPaymentLbl.Validated = false;
            // 
            // costCenterCb
            // 
            this.costCenterCb.BackColor = System.Drawing.Color.White;
            this.costCenterCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.costCenterCb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.costCenterCb.FormattingEnabled = true;
            this.costCenterCb.Location = new System.Drawing.Point(318, 59);
            this.costCenterCb.Name = "costCenterCb";
            this.costCenterCb.Size = new System.Drawing.Size(300, 24);
            this.costCenterCb.TabIndex = 258;
            this.costCenterCb.TabOnEnter = false;
            this.costCenterCb.Validated = false;
            // 
            // collectorCb
            // 
            this.collectorCb.BackColor = System.Drawing.Color.White;
            this.collectorCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.collectorCb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.collectorCb.FormattingEnabled = true;
            this.collectorCb.Location = new System.Drawing.Point(318, 103);
            this.collectorCb.Name = "collectorCb";
            this.collectorCb.Size = new System.Drawing.Size(300, 24);
            this.collectorCb.TabIndex = 259;
            this.collectorCb.TabOnEnter = false;
            this.collectorCb.Validated = false;
            // 
            // currencyCb
            // 
            this.currencyCb.BackColor = System.Drawing.Color.White;
            this.currencyCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.currencyCb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currencyCb.FormattingEnabled = true;
            this.currencyCb.Location = new System.Drawing.Point(12, 149);
            this.currencyCb.Name = "currencyCb";
            this.currencyCb.Size = new System.Drawing.Size(232, 24);
            this.currencyCb.TabIndex = 260;
            this.currencyCb.TabOnEnter = false;
            this.currencyCb.Validated = false;
            // 
            // creditNoteTypeCb
            // 
            this.creditNoteTypeCb.BackColor = System.Drawing.Color.White;
            this.creditNoteTypeCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.creditNoteTypeCb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.creditNoteTypeCb.FormattingEnabled = true;
            this.creditNoteTypeCb.Location = new System.Drawing.Point(12, 103);
            this.creditNoteTypeCb.Name = "creditNoteTypeCb";
            this.creditNoteTypeCb.Size = new System.Drawing.Size(300, 24);
            this.creditNoteTypeCb.TabIndex = 261;
            this.creditNoteTypeCb.TabOnEnter = false;
            this.creditNoteTypeCb.Validated = false;
            // 
            // customerCodeTxt
            // 
            this.customerCodeTxt.CustomButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.customerCodeTxt.CustomButton.Image = null;
            this.customerCodeTxt.CustomButton.Location = new System.Drawing.Point(30, 2);
            this.customerCodeTxt.CustomButton.Name = "";
            this.customerCodeTxt.CustomButton.Size = new System.Drawing.Size(17, 17);
            this.customerCodeTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.customerCodeTxt.CustomButton.TabIndex = 1;
            this.customerCodeTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.customerCodeTxt.CustomButton.UseSelectable = true;
            this.customerCodeTxt.CustomButton.Visible = false;
            this.customerCodeTxt.Lines = new string[0];
            this.customerCodeTxt.Location = new System.Drawing.Point(12, 59);
            this.customerCodeTxt.MaxLength = 6;
            this.customerCodeTxt.Name = "customerCodeTxt";
            this.customerCodeTxt.PasswordChar = '\0';
            this.customerCodeTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.customerCodeTxt.SelectedText = "";
            this.customerCodeTxt.SelectionLength = 0;
            this.customerCodeTxt.SelectionStart = 0;
            this.customerCodeTxt.ShortcutsEnabled = true;
            this.customerCodeTxt.Size = new System.Drawing.Size(50, 22);
            this.customerCodeTxt.TabIndex = 262;
            this.customerCodeTxt.UseSelectable = true;
            this.customerCodeTxt.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.customerCodeTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // customerNameTxt
            // 
            this.customerNameTxt.CustomButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.customerNameTxt.CustomButton.Image = null;
            this.customerNameTxt.CustomButton.Location = new System.Drawing.Point(193, 2);
            this.customerNameTxt.CustomButton.Name = "";
            this.customerNameTxt.CustomButton.Size = new System.Drawing.Size(17, 17);
            this.customerNameTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.customerNameTxt.CustomButton.TabIndex = 1;
            this.customerNameTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.customerNameTxt.CustomButton.UseSelectable = true;
            this.customerNameTxt.CustomButton.Visible = false;
            this.customerNameTxt.Enabled = false;
            this.customerNameTxt.Lines = new string[0];
            this.customerNameTxt.Location = new System.Drawing.Point(99, 59);
            this.customerNameTxt.MaxLength = 100;
            this.customerNameTxt.Name = "customerNameTxt";
            this.customerNameTxt.PasswordChar = '\0';
            this.customerNameTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.customerNameTxt.SelectedText = "";
            this.customerNameTxt.SelectionLength = 0;
            this.customerNameTxt.SelectionStart = 0;
            this.customerNameTxt.ShortcutsEnabled = true;
            this.customerNameTxt.Size = new System.Drawing.Size(213, 22);
            this.customerNameTxt.TabIndex = 263;
            this.customerNameTxt.UseSelectable = true;
            this.customerNameTxt.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.customerNameTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // currencyRateTxt
            // 
            this.currencyRateTxt.CustomButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.currencyRateTxt.CustomButton.Image = null;
            this.currencyRateTxt.CustomButton.Location = new System.Drawing.Point(42, 2);
            this.currencyRateTxt.CustomButton.Name = "";
            this.currencyRateTxt.CustomButton.Size = new System.Drawing.Size(17, 17);
            this.currencyRateTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.currencyRateTxt.CustomButton.TabIndex = 1;
            this.currencyRateTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.currencyRateTxt.CustomButton.UseSelectable = true;
            this.currencyRateTxt.CustomButton.Visible = false;
            this.currencyRateTxt.Lines = new string[] {
        "0.00"};
            this.currencyRateTxt.Location = new System.Drawing.Point(250, 151);
            this.currencyRateTxt.MaxLength = 6;
            this.currencyRateTxt.Name = "currencyRateTxt";
            this.currencyRateTxt.PasswordChar = '\0';
            this.currencyRateTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.currencyRateTxt.SelectedText = "";
            this.currencyRateTxt.SelectionLength = 0;
            this.currencyRateTxt.SelectionStart = 0;
            this.currencyRateTxt.ShortcutsEnabled = true;
            this.currencyRateTxt.Size = new System.Drawing.Size(62, 22);
            this.currencyRateTxt.TabIndex = 264;
            this.currencyRateTxt.Text = "0.00";
            this.currencyRateTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.currencyRateTxt.UseSelectable = true;
            this.currencyRateTxt.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.currencyRateTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // amountTxt
            // 
            this.amountTxt.CustomButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.amountTxt.CustomButton.Image = null;
            this.amountTxt.CustomButton.Location = new System.Drawing.Point(130, 2);
            this.amountTxt.CustomButton.Name = "";
            this.amountTxt.CustomButton.Size = new System.Drawing.Size(17, 17);
            this.amountTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.amountTxt.CustomButton.TabIndex = 1;
            this.amountTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.amountTxt.CustomButton.UseSelectable = true;
            this.amountTxt.CustomButton.Visible = false;
            this.amountTxt.Lines = new string[] {
        "0.00"};
            this.amountTxt.Location = new System.Drawing.Point(318, 151);
            this.amountTxt.MaxLength = 6;
            this.amountTxt.Name = "amountTxt";
            this.amountTxt.PasswordChar = '\0';
            this.amountTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.amountTxt.SelectedText = "";
            this.amountTxt.SelectionLength = 0;
            this.amountTxt.SelectionStart = 0;
            this.amountTxt.ShortcutsEnabled = true;
            this.amountTxt.Size = new System.Drawing.Size(150, 22);
            this.amountTxt.TabIndex = 265;
            this.amountTxt.Text = "0.00";
            this.amountTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amountTxt.UseSelectable = true;
            this.amountTxt.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.amountTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // invoicesBalanceLbl
            // 
            this.invoicesBalanceLbl.BackColor = System.Drawing.Color.White;
            this.invoicesBalanceLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.invoicesBalanceLbl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.invoicesBalanceLbl.Enabled = false;
            this.invoicesBalanceLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.invoicesBalanceLbl.Location = new System.Drawing.Point(323, 410);
            this.invoicesBalanceLbl.MaxLength = 6;
            this.invoicesBalanceLbl.Name = "invoicesBalanceLbl";
            this.invoicesBalanceLbl.Size = new System.Drawing.Size(120, 20);
            this.invoicesBalanceLbl.TabIndex = 253;
            this.invoicesBalanceLbl.TabOnEnter = false;
            this.invoicesBalanceLbl.Text = "0.00";
            this.invoicesBalanceLbl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.invoicesBalanceLbl.Validated = false;
            // 
            // invoiceQuantityLbl
            // 
            this.invoiceQuantityLbl.BackColor = System.Drawing.Color.White;
            this.invoiceQuantityLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.invoiceQuantityLbl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.invoiceQuantityLbl.Enabled = false;
            this.invoiceQuantityLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.invoiceQuantityLbl.Location = new System.Drawing.Point(12, 410);
            this.invoiceQuantityLbl.MaxLength = 6;
            this.invoiceQuantityLbl.Name = "invoiceQuantityLbl";
            this.invoiceQuantityLbl.Size = new System.Drawing.Size(103, 20);
            this.invoiceQuantityLbl.TabIndex = 256;
            this.invoiceQuantityLbl.TabOnEnter = false;
            this.invoiceQuantityLbl.Text = "0";
            this.invoiceQuantityLbl.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.invoiceQuantityLbl.Validated = false;
            // 
            // CreditNoteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.amountTxt);
            this.Controls.Add(this.currencyRateTxt);
            this.Controls.Add(this.customerNameTxt);
            this.Controls.Add(this.customerCodeTxt);
            this.Controls.Add(this.creditNoteTypeCb);
            this.Controls.Add(this.currencyCb);
            this.Controls.Add(this.collectorCb);
            this.Controls.Add(this.costCenterCb);
            this.Controls.Add(this.invoiceQuantityLbl);
            this.Controls.Add(this.balanceAfterPaymentLbl);
            this.Controls.Add(this.appliedAmountLbl);
            this.Controls.Add(this.invoicesBalanceLbl);
            this.Controls.Add(this.cLabel4);
            this.Controls.Add(this.cLabel3);
            this.Controls.Add(this.cLabel2);
            this.Controls.Add(this.creditNoteCollectorLbl);
            this.Controls.Add(this.creditNoteTypeLbl);
            this.Controls.Add(this.searchCustomerBtn);
            this.Controls.Add(this.lblCustomerCode);
            this.Controls.Add(this.lblCostCenter);
            this.Controls.Add(this.dgData);
            this.Controls.Add(this.newBtn);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.nextBtn);
            this.Controls.Add(this.saveBtn);
            this.Controls.Add(this.cancelBtn);
            this.Name = "CreditNoteForm";
            this.ShowInTaskbar = false;
            this.Text = "CreditNoteForm";
            this.Load += new System.EventHandler(this.CreditNoteForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.Controls.SetChildIndex(this.cancelBtn, 0);
            this.Controls.SetChildIndex(this.saveBtn, 0);
            this.Controls.SetChildIndex(this.nextBtn, 0);
            this.Controls.SetChildIndex(this.printBtn, 0);
            this.Controls.SetChildIndex(this.newBtn, 0);
            this.Controls.SetChildIndex(this.dgData, 0);
            this.Controls.SetChildIndex(this.lblCostCenter, 0);
            this.Controls.SetChildIndex(this.lblCustomerCode, 0);
            this.Controls.SetChildIndex(this.searchCustomerBtn, 0);
            this.Controls.SetChildIndex(this.creditNoteTypeLbl, 0);
            this.Controls.SetChildIndex(this.creditNoteCollectorLbl, 0);
            this.Controls.SetChildIndex(this.cLabel2, 0);
            this.Controls.SetChildIndex(this.cLabel3, 0);
            this.Controls.SetChildIndex(this.cLabel4, 0);
            this.Controls.SetChildIndex(this.invoicesBalanceLbl, 0);
            this.Controls.SetChildIndex(this.appliedAmountLbl, 0);
            this.Controls.SetChildIndex(this.balanceAfterPaymentLbl, 0);
            this.Controls.SetChildIndex(this.invoiceQuantityLbl, 0);
            this.Controls.SetChildIndex(this.costCenterCb, 0);
            this.Controls.SetChildIndex(this.collectorCb, 0);
            this.Controls.SetChildIndex(this.currencyCb, 0);
            this.Controls.SetChildIndex(this.creditNoteTypeCb, 0);
            this.Controls.SetChildIndex(this.customerCodeTxt, 0);
            this.Controls.SetChildIndex(this.customerNameTxt, 0);
            this.Controls.SetChildIndex(this.currencyRateTxt, 0);
            this.Controls.SetChildIndex(this.amountTxt, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomLibrary.Controls.Custom.cPrimaryButton saveBtn;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
        private CustomLibrary.Controls.Custom.cSecundaryButton nextBtn;
        private CustomLibrary.Controls.Custom.cSecundaryButton printBtn;
        private CustomLibrary.Controls.Custom.cSecundaryButton newBtn;
        public CustomLibrary.Controls.Custom.cDataGridView dgData;
        private CustomLibrary.Controls.Custom.cLabel lblCostCenter;
        private CustomLibrary.Controls.Custom.cSecundaryButton searchCustomerBtn;
        private CustomLibrary.Controls.Custom.cLabel lblCustomerCode;
        private CustomLibrary.Controls.Custom.cLabel creditNoteCollectorLbl;
        private CustomLibrary.Controls.Custom.cLabel creditNoteTypeLbl;
        private CustomLibrary.Controls.Custom.cLabel cLabel2;
        private CustomLibrary.Controls.Custom.cLabel cLabel3;
        private CustomLibrary.Controls.Custom.cLabel cLabel4;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn PromissoryNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn ExpirationDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmountApplied;
        private System.Windows.Forms.DataGridViewTextBoxColumn BalanceAfterPayment;
        private System.Windows.Forms.DataGridViewTextBoxColumn Note;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard appliedAmountLbl;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard balanceAfterPaymentLbl;
        private CustomLibrary.Controls.Custom.cComboBox costCenterCb;
        private CustomLibrary.Controls.Custom.cComboBox collectorCb;
        private CustomLibrary.Controls.Custom.cComboBox currencyCb;
        private CustomLibrary.Controls.Custom.cComboBox creditNoteTypeCb;
        private MetroFramework.Controls.MetroTextBox customerCodeTxt;
        private MetroFramework.Controls.MetroTextBox customerNameTxt;
        private MetroFramework.Controls.MetroTextBox currencyRateTxt;
        private MetroFramework.Controls.MetroTextBox amountTxt;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard invoicesBalanceLbl;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard invoiceQuantityLbl;
    }
}
