namespace DorneRo.Forms
{
    partial class ProductSearchForm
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
            this.classificationsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.classificationLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.txtSearch = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.btnSearch = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.productsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.selectedGrid = new CustomLibrary.Controls.Custom.cDataGridView();
            this.nameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subtotalCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.btnRemove = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.btnAccept = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.btnExit = new CustomLibrary.Controls.Custom.cSecundaryButton();
            ((System.ComponentModel.ISupportInitialize)(this.selectedGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.Click += new System.EventHandler(this.Func_Click);
            // 
            // classificationsPanel
            // 
            this.classificationsPanel.AutoScroll = true;
            this.classificationsPanel.BackColor = System.Drawing.Color.White;
            this.classificationsPanel.Location = new System.Drawing.Point(12, 45);
            this.classificationsPanel.Name = "classificationsPanel";
            this.classificationsPanel.Size = new System.Drawing.Size(140, 560);
            // 
            // classificationLbl
            // 
            this.classificationLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.classificationLbl.Location = new System.Drawing.Point(158, 45);
            this.classificationLbl.Name = "classificationLbl";
            this.classificationLbl.Size = new System.Drawing.Size(530, 24);
            this.classificationLbl.Text = "Todas las clasificaciones";
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.txtSearch.Location = new System.Drawing.Point(162, 75);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(420, 32);
            this.txtSearch.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(588, 72);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 38);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "Buscar";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.Func_Click);
            // 
            // productsPanel
            // 
            this.productsPanel.AutoScroll = true;
            this.productsPanel.BackColor = System.Drawing.Color.White;
            this.productsPanel.Location = new System.Drawing.Point(162, 116);
            this.productsPanel.Name = "productsPanel";
            this.productsPanel.Size = new System.Drawing.Size(526, 489);
            // 
            // selectedGrid
            // 
            this.selectedGrid.AllowUserToAddRows = false;
            this.selectedGrid.AllowUserToDeleteRows = false;
            this.selectedGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.selectedGrid.BackgroundColor = System.Drawing.Color.White;
            this.selectedGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.nameCol, this.quantityCol, this.subtotalCol });
            this.selectedGrid.Location = new System.Drawing.Point(698, 45);
            this.selectedGrid.MultiSelect = false;
            this.selectedGrid.Name = "selectedGrid";
            this.selectedGrid.ReadOnly = true;
            this.selectedGrid.RowHeadersVisible = false;
            this.selectedGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.selectedGrid.Size = new System.Drawing.Size(310, 440);
            this.selectedGrid.TabIndex = 2;
            // 
            // nameCol
            // 
            this.nameCol.DataPropertyName = "Name";
            this.nameCol.FillWeight = 56F;
            this.nameCol.HeaderText = "Producto";
            this.nameCol.Name = "nameCol";
            // 
            // quantityCol
            // 
            this.quantityCol.DataPropertyName = "Quantity";
            this.quantityCol.FillWeight = 18F;
            this.quantityCol.HeaderText = "Cant.";
            this.quantityCol.Name = "quantityCol";
            // 
            // subtotalCol
            // 
            this.subtotalCol.DataPropertyName = "Subtotal";
            this.subtotalCol.FillWeight = 26F;
            this.subtotalCol.HeaderText = "Subtotal";
            this.subtotalCol.Name = "subtotalCol";
            // 
            // totalLbl
            // 
            this.totalLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.totalLbl.ForeColor = System.Drawing.Color.Green;
            this.totalLbl.Location = new System.Drawing.Point(698, 490);
            this.totalLbl.Name = "totalLbl";
            this.totalLbl.Size = new System.Drawing.Size(310, 30);
            this.totalLbl.Text = "Total: 0.00";
            this.totalLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.White;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnRemove.ForeColor = System.Drawing.Color.IndianRed;
            this.btnRemove.Location = new System.Drawing.Point(698, 555);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(100, 50);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Quitar";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.btnAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccept.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnAccept.ForeColor = System.Drawing.Color.White;
            this.btnAccept.Location = new System.Drawing.Point(803, 555);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(100, 50);
            this.btnAccept.TabIndex = 4;
            this.btnAccept.Text = "Aceptar";
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.Func_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.White;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnExit.ForeColor = System.Drawing.Color.IndianRed;
            this.btnExit.Location = new System.Drawing.Point(908, 555);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 50);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "Salir";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.Func_Click);
            // 
            // ProductSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(1020, 620);
            this.Controls.Add(this.classificationsPanel);
            this.Controls.Add(this.classificationLbl);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.productsPanel);
            this.Controls.Add(this.selectedGrid);
            this.Controls.Add(this.totalLbl);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnExit);
            this.KeyPreview = true;
            this.Name = "ProductSearchForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ProductSearchForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.selectedGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel classificationsPanel;
        private CustomLibrary.Controls.Custom.cLabel classificationLbl;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard txtSearch;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnSearch;
        private System.Windows.Forms.FlowLayoutPanel productsPanel;
        private CustomLibrary.Controls.Custom.cDataGridView selectedGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn subtotalCol;
        private CustomLibrary.Controls.Custom.cLabel totalLbl;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnRemove;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnAccept;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnExit;
    }
}
