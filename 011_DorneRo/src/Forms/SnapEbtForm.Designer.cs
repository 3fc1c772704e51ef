namespace DorneRo.Forms
{
    partial class SnapEbtForm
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
            this.productsGrid = new CustomLibrary.Controls.Custom.cDataGridView();
            this.includeCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cardNumberLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.cardNumberTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.balanceLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.balanceTxt = new CustomLibrary.Controls.Custom.cTextBoxNumeric();
            this.amountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.amountTxt = new CustomLibrary.Controls.Custom.cTextBoxNumeric();
            this.ebtTotalLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            ((System.ComponentModel.ISupportInitialize)(this.productsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.Click += new System.EventHandler(this.Func_Click);
            // 
            // productsGrid
            // 
            this.productsGrid.AllowUserToAddRows = false;
            this.productsGrid.AllowUserToDeleteRows = false;
            this.productsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.productsGrid.BackgroundColor = System.Drawing.Color.White;
            this.productsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.includeCol, this.nameCol, this.amountCol });
            this.productsGrid.Location = new System.Drawing.Point(12, 45);
            this.productsGrid.Name = "productsGrid";
            this.productsGrid.RowHeadersVisible = false;
            this.productsGrid.Size = new System.Drawing.Size(622, 220);
            this.productsGrid.TabIndex = 0;
            this.productsGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Inputs_Changed);
            this.productsGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.ProductsGrid_CurrentCellDirtyStateChanged);
            // 
            // includeCol
            // 
            this.includeCol.FillWeight = 20F;
            this.includeCol.HeaderText = "Incluir";
            this.includeCol.Name = "includeCol";
            // 
            // nameCol
            // 
            this.nameCol.FillWeight = 60F;
            this.nameCol.HeaderText = "Producto";
            this.nameCol.Name = "nameCol";
            this.nameCol.ReadOnly = true;
            // 
            // amountCol
            // 
            this.amountCol.FillWeight = 20F;
            this.amountCol.HeaderText = "Total";
            this.amountCol.Name = "amountCol";
            this.amountCol.ReadOnly = true;
            // 
            // cardNumberLbl
            // 
            this.cardNumberLbl.AutoSize = true;
            this.cardNumberLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cardNumberLbl.Location = new System.Drawing.Point(12, 275);
            this.cardNumberLbl.Name = "cardNumberLbl";
            this.cardNumberLbl.Text = "Tarjeta";
            // 
            // cardNumberTxt
            // 
            this.cardNumberTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cardNumberTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.cardNumberTxt.Location = new System.Drawing.Point(16, 299);
            this.cardNumberTxt.MaxLength = 20;
            this.cardNumberTxt.Name = "cardNumberTxt";
            this.cardNumberTxt.Size = new System.Drawing.Size(200, 32);
            this.cardNumberTxt.TabIndex = 1;
            this.cardNumberTxt.TextChanged += new System.EventHandler(this.Inputs_Changed);
            // 
            // balanceLbl
            // 
            this.balanceLbl.AutoSize = true;
            this.balanceLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.balanceLbl.Location = new System.Drawing.Point(222, 275);
            this.balanceLbl.Name = "balanceLbl";
            this.balanceLbl.Text = "Balance de la tarjeta";
            // 
            // balanceTxt
            // 
            this.balanceTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.balanceTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.balanceTxt.Location = new System.Drawing.Point(226, 299);
            this.balanceTxt.Name = "balanceTxt";
            this.balanceTxt.Size = new System.Drawing.Size(200, 32);
            this.balanceTxt.TabIndex = 2;
            this.balanceTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.balanceTxt.UseDecimal = true;
            this.balanceTxt.TextChanged += new System.EventHandler(this.Inputs_Changed);
            // 
            // amountLbl
            // 
            this.amountLbl.AutoSize = true;
            this.amountLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.amountLbl.Location = new System.Drawing.Point(432, 275);
            this.amountLbl.Name = "amountLbl";
            this.amountLbl.Text = "Monto a usar";
            // 
            // amountTxt
            // 
            this.amountTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.amountTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.amountTxt.Location = new System.Drawing.Point(436, 299);
            this.amountTxt.Name = "amountTxt";
            this.amountTxt.Size = new System.Drawing.Size(198, 32);
            this.amountTxt.TabIndex = 3;
            this.amountTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amountTxt.UseDecimal = true;
            this.amountTxt.TextChanged += new System.EventHandler(this.Inputs_Changed);
            // 
            // ebtTotalLbl
            // 
            this.ebtTotalLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.ebtTotalLbl.ForeColor = System.Drawing.Color.Green;
            this.ebtTotalLbl.Location = new System.Drawing.Point(12, 345);
            this.ebtTotalLbl.Name = "ebtTotalLbl";
            this.ebtTotalLbl.Size = new System.Drawing.Size(300, 50);
            this.ebtTotalLbl.Text = "Pago EBT: 0.00";
            this.ebtTotalLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.acceptBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acceptBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Location = new System.Drawing.Point(326, 345);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(151, 50);
            this.acceptBtn.TabIndex = 4;
            this.acceptBtn.Text = "Aceptar";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cancelBtn.ForeColor = System.Drawing.Color.IndianRed;
            this.cancelBtn.Location = new System.Drawing.Point(483, 345);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(151, 50);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Cancelar";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // SnapEbtForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(646, 410);
            this.Controls.Add(this.productsGrid);
            this.Controls.Add(this.cardNumberLbl);
            this.Controls.Add(this.cardNumberTxt);
            this.Controls.Add(this.balanceLbl);
            this.Controls.Add(this.balanceTxt);
            this.Controls.Add(this.amountLbl);
            this.Controls.Add(this.amountTxt);
            this.Controls.Add(this.ebtTotalLbl);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.cancelBtn);
            this.KeyPreview = true;
            this.Name = "SnapEbtForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SnapEbtForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.productsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomLibrary.Controls.Custom.cDataGridView productsGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn includeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn amountCol;
        private CustomLibrary.Controls.Custom.cLabel cardNumberLbl;
        private CustomLibrary.Controls.Custom.cTextBox cardNumberTxt;
        private CustomLibrary.Controls.Custom.cLabel balanceLbl;
        private CustomLibrary.Controls.Custom.cTextBoxNumeric balanceTxt;
        private CustomLibrary.Controls.Custom.cLabel amountLbl;
        private CustomLibrary.Controls.Custom.cTextBoxNumeric amountTxt;
        private CustomLibrary.Controls.Custom.cLabel ebtTotalLbl;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
    }
}
