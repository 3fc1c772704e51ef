namespace DorneRo.Forms
{
    partial class LayawaySearchForm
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
            this.searchLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.searchTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.searchBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.layawaysGrid = new CustomLibrary.Controls.Custom.cDataGridView();
            this.codeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pendingCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.paymentLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.paymentTxt = new CustomLibrary.Controls.Custom.cTextBoxNumeric();
            this.paymentBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.billBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            ((System.ComponentModel.ISupportInitialize)(this.layawaysGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.Click += new System.EventHandler(this.Func_Click);
            // 
            // searchLbl
            // 
            this.searchLbl.AutoSize = true;
            this.searchLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.searchLbl.Location = new System.Drawing.Point(12, 45);
            this.searchLbl.Name = "searchLbl";
            this.searchLbl.Text = "Código o cliente";
            // 
            // searchTxt
            // 
            this.searchTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.searchTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.searchTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.searchTxt.Location = new System.Drawing.Point(16, 69);
            this.searchTxt.Name = "searchTxt";
            this.searchTxt.Size = new System.Drawing.Size(640, 32);
            this.searchTxt.TabIndex = 0;
            // 
            // searchBtn
            // 
            this.searchBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.searchBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.searchBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.searchBtn.ForeColor = System.Drawing.Color.White;
            this.searchBtn.Location = new System.Drawing.Point(662, 65);
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.Size = new System.Drawing.Size(151, 40);
            this.searchBtn.TabIndex = 1;
            this.searchBtn.Text = "Buscar";
            this.searchBtn.UseVisualStyleBackColor = false;
            this.searchBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // layawaysGrid
            // 
            this.layawaysGrid.AllowUserToAddRows = false;
            this.layawaysGrid.AllowUserToDeleteRows = false;
            this.layawaysGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.layawaysGrid.BackgroundColor = System.Drawing.Color.White;
            this.layawaysGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.codeCol, this.dateCol, this.customerCol, this.amountCol, this.pendingCol });
            this.layawaysGrid.Location = new System.Drawing.Point(12, 115);
            this.layawaysGrid.MultiSelect = false;
            this.layawaysGrid.Name = "layawaysGrid";
            this.layawaysGrid.ReadOnly = true;
            this.layawaysGrid.RowHeadersVisible = false;
            this.layawaysGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.layawaysGrid.Size = new System.Drawing.Size(801, 330);
            this.layawaysGrid.TabIndex = 2;
            // 
            // codeCol
            // 
            this.codeCol.DataPropertyName = "LayawayCode";
            this.codeCol.FillWeight = 18F;
            this.codeCol.HeaderText = "Código";
            this.codeCol.Name = "codeCol";
            // 
            // dateCol
            // 
            this.dateCol.DataPropertyName = "Date";
            this.dateCol.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.dateCol.FillWeight = 14F;
            this.dateCol.HeaderText = "Fecha";
            this.dateCol.Name = "dateCol";
            // 
            // customerCol
            // 
            this.customerCol.DataPropertyName = "CustomerName";
            this.customerCol.FillWeight = 40F;
            this.customerCol.HeaderText = "Cliente";
            this.customerCol.Name = "customerCol";
            // 
            // amountCol
            // 
            this.amountCol.DataPropertyName = "Amount";
            this.amountCol.FillWeight = 14F;
            this.amountCol.HeaderText = "Monto";
            this.amountCol.Name = "amountCol";
            // 
            // pendingCol
            // 
            this.pendingCol.DataPropertyName = "PendingAmount";
            this.pendingCol.FillWeight = 14F;
            this.pendingCol.HeaderText = "Pendiente";
            this.pendingCol.Name = "pendingCol";
            // 
            // quantityLbl
            // 
            this.quantityLbl.AutoSize = true;
            this.quantityLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.quantityLbl.Location = new System.Drawing.Point(12, 455);
            this.quantityLbl.Name = "quantityLbl";
            this.quantityLbl.Text = "Apartados: 0";
            // 
            // paymentLbl
            // 
            this.paymentLbl.AutoSize = true;
            this.paymentLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.paymentLbl.Location = new System.Drawing.Point(12, 480);
            this.paymentLbl.Name = "paymentLbl";
            this.paymentLbl.Text = "Abono en efectivo";
            // 
            // paymentTxt
            // 
            this.paymentTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.paymentTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.paymentTxt.Location = new System.Drawing.Point(16, 504);
            this.paymentTxt.Name = "paymentTxt";
            this.paymentTxt.Size = new System.Drawing.Size(180, 32);
            this.paymentTxt.TabIndex = 3;
            this.paymentTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.paymentTxt.UseDecimal = true;
            // 
            // paymentBtn
            // 
            this.paymentBtn.BackColor = System.Drawing.Color.White;
            this.paymentBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.paymentBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.paymentBtn.ForeColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.paymentBtn.Location = new System.Drawing.Point(202, 495);
            this.paymentBtn.Name = "paymentBtn";
            this.paymentBtn.Size = new System.Drawing.Size(151, 50);
            this.paymentBtn.TabIndex = 4;
            this.paymentBtn.Text = "Abonar";
            this.paymentBtn.UseVisualStyleBackColor = false;
            this.paymentBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // billBtn
            // 
            this.billBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.billBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.billBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.billBtn.ForeColor = System.Drawing.Color.White;
            this.billBtn.Location = new System.Drawing.Point(505, 495);
            this.billBtn.Name = "billBtn";
            this.billBtn.Size = new System.Drawing.Size(151, 50);
            this.billBtn.TabIndex = 5;
            this.billBtn.Text = "Facturar";
            this.billBtn.UseVisualStyleBackColor = false;
            this.billBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cancelBtn.ForeColor = System.Drawing.Color.IndianRed;
            this.cancelBtn.Location = new System.Drawing.Point(662, 495);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(151, 50);
            this.cancelBtn.TabIndex = 6;
            this.cancelBtn.Text = "Salir";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // LayawaySearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(825, 560);
            this.Controls.Add(this.searchLbl);
            this.Controls.Add(this.searchTxt);
            this.Controls.Add(this.searchBtn);
            this.Controls.Add(this.layawaysGrid);
            this.Controls.Add(this.quantityLbl);
            this.Controls.Add(this.paymentLbl);
            this.Controls.Add(this.paymentTxt);
            this.Controls.Add(this.paymentBtn);
            this.Controls.Add(this.billBtn);
            this.Controls.Add(this.cancelBtn);
            this.KeyPreview = true;
            this.Name = "LayawaySearchForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.LayawaySearchForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.layawaysGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomLibrary.Controls.Custom.cLabel searchLbl;
        private CustomLibrary.Controls.Custom.cTextBox searchTxt;
        private CustomLibrary.Controls.Custom.cPrimaryButton searchBtn;
        private CustomLibrary.Controls.Custom.cDataGridView layawaysGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn customerCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn amountCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn pendingCol;
        private CustomLibrary.Controls.Custom.cLabel quantityLbl;
        private CustomLibrary.Controls.Custom.cLabel paymentLbl;
        private CustomLibrary.Controls.Custom.cTextBoxNumeric paymentTxt;
        private CustomLibrary.Controls.Custom.cSecundaryButton paymentBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton billBtn;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
    }
}
