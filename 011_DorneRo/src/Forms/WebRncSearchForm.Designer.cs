namespace DorneRo.Forms
{
    partial class WebRncSearchForm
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
            this.nameLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.nameTxt = new CustomLibrary.Controls.Custom.cTextBox();
            this.searchBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.resultsGrid = new CustomLibrary.Controls.Custom.cDataGridView();
            this.rncCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.socialReasonCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.acceptBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.Click += new System.EventHandler(this.Func_Click);
            // 
            // nameLbl
            // 
            this.nameLbl.AutoSize = true;
            this.nameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.nameLbl.Location = new System.Drawing.Point(12, 45);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Text = "Nombre o razón social";
            // 
            // nameTxt
            // 
            this.nameTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nameTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.nameTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F);
            this.nameTxt.Location = new System.Drawing.Point(16, 69);
            this.nameTxt.Name = "nameTxt";
            this.nameTxt.Size = new System.Drawing.Size(461, 32);
            this.nameTxt.TabIndex = 0;
            // 
            // searchBtn
            // 
            this.searchBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.searchBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.searchBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.searchBtn.ForeColor = System.Drawing.Color.White;
            this.searchBtn.Location = new System.Drawing.Point(483, 65);
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.Size = new System.Drawing.Size(151, 40);
            this.searchBtn.TabIndex = 1;
            this.searchBtn.Text = "Buscar";
            this.searchBtn.UseVisualStyleBackColor = false;
            this.searchBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // resultsGrid
            // 
            this.resultsGrid.AllowUserToAddRows = false;
            this.resultsGrid.AllowUserToDeleteRows = false;
            this.resultsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.resultsGrid.BackgroundColor = System.Drawing.Color.White;
            this.resultsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.rncCol, this.socialReasonCol, this.statusCol });
            this.resultsGrid.Location = new System.Drawing.Point(12, 115);
            this.resultsGrid.MultiSelect = false;
            this.resultsGrid.Name = "resultsGrid";
            this.resultsGrid.ReadOnly = true;
            this.resultsGrid.RowHeadersVisible = false;
            this.resultsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.resultsGrid.Size = new System.Drawing.Size(622, 280);
            this.resultsGrid.TabIndex = 2;
            this.resultsGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ResultsGrid_CellDoubleClick);
            // 
            // rncCol
            // 
            this.rncCol.DataPropertyName = "cedulaRNC";
            this.rncCol.FillWeight = 25F;
            this.rncCol.HeaderText = "RNC/Cédula";
            this.rncCol.Name = "rncCol";
            // 
            // socialReasonCol
            // 
            this.socialReasonCol.DataPropertyName = "razonSocial";
            this.socialReasonCol.FillWeight = 55F;
            this.socialReasonCol.HeaderText = "Razón social";
            this.socialReasonCol.Name = "socialReasonCol";
            // 
            // statusCol
            // 
            this.statusCol.DataPropertyName = "estado";
            this.statusCol.FillWeight = 20F;
            this.statusCol.HeaderText = "Estado";
            this.statusCol.Name = "statusCol";
            // 
            // acceptBtn
            // 
            this.acceptBtn.BackColor = System.Drawing.Color.FromArgb(0, 150, 136);
            this.acceptBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acceptBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.acceptBtn.ForeColor = System.Drawing.Color.White;
            this.acceptBtn.Location = new System.Drawing.Point(326, 405);
            this.acceptBtn.Name = "acceptBtn";
            this.acceptBtn.Size = new System.Drawing.Size(151, 50);
            this.acceptBtn.TabIndex = 3;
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
            this.cancelBtn.Location = new System.Drawing.Point(483, 405);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(151, 50);
            this.cancelBtn.TabIndex = 4;
            this.cancelBtn.Text = "Cancelar";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // WebRncSearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(646, 470);
            this.Controls.Add(this.nameLbl);
            this.Controls.Add(this.nameTxt);
            this.Controls.Add(this.searchBtn);
            this.Controls.Add(this.resultsGrid);
            this.Controls.Add(this.acceptBtn);
            this.Controls.Add(this.cancelBtn);
            this.KeyPreview = true;
            this.Name = "WebRncSearchForm";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomLibrary.Controls.Custom.cLabel nameLbl;
        private CustomLibrary.Controls.Custom.cTextBox nameTxt;
        private CustomLibrary.Controls.Custom.cPrimaryButton searchBtn;
        private CustomLibrary.Controls.Custom.cDataGridView resultsGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn rncCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn socialReasonCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusCol;
        private CustomLibrary.Controls.Custom.cPrimaryButton acceptBtn;
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
    }
}
