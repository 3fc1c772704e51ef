namespace DorneRo.Forms
{
    partial class InvoicesOnHoldForm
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
            this.invoicesGrid = new CustomLibrary.Controls.Custom.cDataGridView();
            this.codeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            ((System.ComponentModel.ISupportInitialize)(this.invoicesGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.Click += new System.EventHandler(this.Func_Click);
            // 
            // invoicesGrid
            // 
            this.invoicesGrid.AllowUserToAddRows = false;
            this.invoicesGrid.AllowUserToDeleteRows = false;
            this.invoicesGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.invoicesGrid.BackgroundColor = System.Drawing.Color.White;
            this.invoicesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.codeCol, this.dateCol, this.customerCol, this.amountCol });
            this.invoicesGrid.Location = new System.Drawing.Point(12, 45);
            this.invoicesGrid.MultiSelect = false;
            this.invoicesGrid.Name = "invoicesGrid";
            this.invoicesGrid.ReadOnly = true;
            this.invoicesGrid.RowHeadersVisible = false;
            this.invoicesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.invoicesGrid.Size = new System.Drawing.Size(622, 340);
            this.invoicesGrid.TabIndex = 0;
            this.invoicesGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InvoicesGrid_CellDoubleClick);
            // 
            // codeCol
            // 
            this.codeCol.DataPropertyName = "InvoiceOnHoldCode";
            this.codeCol.FillWeight = 22F;
            this.codeCol.HeaderText = "Código";
            this.codeCol.Name = "codeCol";
            // 
            // dateCol
            // 
            this.dateCol.DataPropertyName = "Date";
            this.dateCol.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.dateCol.FillWeight = 18F;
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
            this.amountCol.FillWeight = 20F;
            this.amountCol.HeaderText = "Monto";
            this.amountCol.Name = "amountCol";
            // 
            // quantityLbl
            // 
            this.quantityLbl.AutoSize = true;
            this.quantityLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.quantityLbl.Location = new System.Drawing.Point(12, 410);
            this.quantityLbl.Name = "quantityLbl";
            this.quantityLbl.Text = "Facturas: 0";
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.acceptBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acceptBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Location = new System.Drawing.Point(326, 395);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(151, 50);
            this.acceptBtn.TabIndex = 1;
            this.acceptBtn.Text = "Cargar";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cancelBtn.ForeColor = System.Drawing.Color.IndianRed;
            this.cancelBtn.Location = new System.Drawing.Point(483, 395);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(151, 50);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancelar";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // InvoicesOnHoldForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(646, 460);
            this.Controls.Add(this.invoicesGrid);
            this.Controls.Add(this.quantityLbl);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.cancelBtn);
            this.KeyPreview = true;
            this.Name = "InvoicesOnHoldForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.InvoicesOnHoldForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.invoicesGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomLibrary.Controls.Custom.cDataGridView invoicesGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn customerCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn amountCol;
        private CustomLibrary.Controls.Custom.cLabel quantityLbl;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
    }
}
