namespace DorneRo.Forms
{
    partial class ChooseProductForm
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
            this.selectCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.referenceCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectAllBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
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
            this.productsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.selectCol, this.referenceCol, this.nameCol, this.quantityCol });
            this.productsGrid.Location = new System.Drawing.Point(12, 45);
            this.productsGrid.Name = "productsGrid";
            this.productsGrid.RowHeadersVisible = false;
            this.productsGrid.Size = new System.Drawing.Size(622, 320);
            this.productsGrid.TabIndex = 0;
            this.productsGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.ProductsGrid_CurrentCellDirtyStateChanged);
            // 
            // selectCol
            // 
            this.selectCol.FillWeight = 12F;
            this.selectCol.HeaderText = "";
            this.selectCol.Name = "selectCol";
            // 
            // referenceCol
            // 
            this.referenceCol.FillWeight = 22F;
            this.referenceCol.HeaderText = "Referencia";
            this.referenceCol.Name = "referenceCol";
            this.referenceCol.ReadOnly = true;
            // 
            // nameCol
            // 
            this.nameCol.FillWeight = 50F;
            this.nameCol.HeaderText = "Producto";
            this.nameCol.Name = "nameCol";
            this.nameCol.ReadOnly = true;
            // 
            // quantityCol
            // 
            this.quantityCol.FillWeight = 16F;
            this.quantityCol.HeaderText = "Cantidad";
            this.quantityCol.Name = "quantityCol";
            this.quantityCol.ReadOnly = true;
            // 
            // selectAllBtn
            // 
            this.selectAllBtn.BackColor = System.Drawing.Color.White;
            this.selectAllBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.selectAllBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.selectAllBtn.ForeColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.selectAllBtn.Location = new System.Drawing.Point(12, 375);
            this.selectAllBtn.Name = "selectAllBtn";
            this.selectAllBtn.Size = new System.Drawing.Size(151, 50);
            this.selectAllBtn.TabIndex = 1;
            this.selectAllBtn.Text = "Todos";
            this.selectAllBtn.UseVisualStyleBackColor = false;
            this.selectAllBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.acceptBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acceptBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Location = new System.Drawing.Point(326, 375);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(151, 50);
            this.acceptBtn.TabIndex = 2;
            this.acceptBtn.Text = "Imprimir";
            this.acceptBtn.UseVisualStyleBackColor = false;
            this.acceptBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            this.cancelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cancelBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cancelBtn.ForeColor = System.Drawing.Color.IndianRed;
            this.cancelBtn.Location = new System.Drawing.Point(483, 375);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(151, 50);
            this.cancelBtn.TabIndex = 3;
            this.cancelBtn.Text = "Cancelar";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // ChooseProductForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(646, 440);
            this.Controls.Add(this.productsGrid);
            this.Controls.Add(this.selectAllBtn);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.cancelBtn);
            this.KeyPreview = true;
            this.Name = "ChooseProductForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ChooseProductForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.productsGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private CustomLibrary.Controls.Custom.cDataGridView productsGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn referenceCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityCol;
        private CustomLibrary.Controls.Custom.cSecundaryButton selectAllBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
    }
}
