namespace DorneRo.Forms
{
    partial class CustomerSearchForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerSearchForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtSearchField = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.btnSearch = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.dgData = new CustomLibrary.Controls.Custom.cDataGridView();
            this.btnExit = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.btnAccept = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.searchTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.advancedSearchBtn = new CustomLibrary.Controls.Custom.cButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.itemsQtyLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.baseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.customerListPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.thumbnailsPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.thumbnailScrollPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.scrollDownBtn = new CustomLibrary.Controls.Custom.cButton();
            this.scrollUpBtn = new CustomLibrary.Controls.Custom.cButton();
            this.thumbnailsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.topTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.filtersTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.filtersFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel2 = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel3 = new CustomLibrary.Controls.Custom.cLabel();
            this.changeViewBtn = new CustomLibrary.Controls.Custom.cButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.codigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.propietario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.direccion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ciudad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rnc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phones = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.searchTableLayoutPanel.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.baseTableLayoutPanel.SuspendLayout();
            this.customerListPanel.SuspendLayout();
            this.thumbnailsPanel.SuspendLayout();
            this.thumbnailScrollPanel.SuspendLayout();
            this.topTableLayoutPanel.SuspendLayout();
            this.filtersTableLayoutPanel.SuspendLayout();
            this.filtersFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // txtSearchField
            // 
            this.txtSearchField.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchField.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtSearchField, "txtSearchField");
            this.txtSearchField.Name = "txtSearchField";
            this.txtSearchField.TabOnEnter = false;
            this.txtSearchField.Validated = false;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.Func_Click);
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
            this.codigo,
            this.nombre,
            this.propietario,
            this.direccion,
            this.ciudad,
            this.rnc,
            this.phones,
            this.balance});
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
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.focusable = false;
            this.btnExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.btnExit.Name = "btnExit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.Func_Click);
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
            // searchTableLayoutPanel
            // 
            resources.ApplyResources(this.searchTableLayoutPanel, "searchTableLayoutPanel");
            this.searchTableLayoutPanel.Controls.Add(this.btnSearch, 1, 0);
            this.searchTableLayoutPanel.Controls.Add(this.txtSearchField, 0, 0);
            this.searchTableLayoutPanel.Name = "searchTableLayoutPanel";
            // 
            // advancedSearchBtn
            // 
            this.advancedSearchBtn.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.advancedSearchBtn, "advancedSearchBtn");
            this.advancedSearchBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.advancedSearchBtn.FlatAppearance.BorderSize = 0;
            this.advancedSearchBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.advancedSearchBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(53)))), ((int)(((byte)(177)))));
            this.advancedSearchBtn.Name = "advancedSearchBtn";
            this.toolTip1.SetToolTip(this.advancedSearchBtn, resources.GetString("advancedSearchBtn.ToolTip"));
            this.advancedSearchBtn.UseVisualStyleBackColor = false;
            this.advancedSearchBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.btnExit, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnAccept, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.itemsQtyLabel, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // itemsQtyLabel
            // 
            resources.ApplyResources(this.itemsQtyLabel, "itemsQtyLabel");
            this.itemsQtyLabel.Name = "itemsQtyLabel";
            // 
            // baseTableLayoutPanel
            // 
            resources.ApplyResources(this.baseTableLayoutPanel, "baseTableLayoutPanel");
            this.baseTableLayoutPanel.Controls.Add(this.customerListPanel, 0, 0);
            this.baseTableLayoutPanel.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.baseTableLayoutPanel.Name = "baseTableLayoutPanel";
            // 
            // customerListPanel
            // 
            this.customerListPanel.Controls.Add(this.thumbnailsPanel);
            this.customerListPanel.Controls.Add(this.dgData);
            resources.ApplyResources(this.customerListPanel, "customerListPanel");
            this.customerListPanel.Name = "customerListPanel";
            this.customerListPanel.Validar = false;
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
            this.thumbnailsFlowLayoutPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ThumbnailsFlowLayoutPanel_MouseMove);
            // 
            // topTableLayoutPanel
            // 
            resources.ApplyResources(this.topTableLayoutPanel, "topTableLayoutPanel");
            this.topTableLayoutPanel.Controls.Add(this.searchTableLayoutPanel, 0, 0);
            this.topTableLayoutPanel.Controls.Add(this.filtersTableLayoutPanel, 0, 1);
            this.topTableLayoutPanel.Name = "topTableLayoutPanel";
            // 
            // filtersTableLayoutPanel
            // 
            resources.ApplyResources(this.filtersTableLayoutPanel, "filtersTableLayoutPanel");
            this.filtersTableLayoutPanel.Controls.Add(this.filtersFlowLayoutPanel, 0, 0);
            this.filtersTableLayoutPanel.Controls.Add(this.advancedSearchBtn, 1, 0);
            this.filtersTableLayoutPanel.Controls.Add(this.changeViewBtn, 2, 0);
            this.filtersTableLayoutPanel.Name = "filtersTableLayoutPanel";
            // 
            // filtersFlowLayoutPanel
            // 
            this.filtersFlowLayoutPanel.Controls.Add(this.cLabel1);
            this.filtersFlowLayoutPanel.Controls.Add(this.cLabel2);
            this.filtersFlowLayoutPanel.Controls.Add(this.cLabel3);
            resources.ApplyResources(this.filtersFlowLayoutPanel, "filtersFlowLayoutPanel");
            this.filtersFlowLayoutPanel.Name = "filtersFlowLayoutPanel";
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.cLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLabel1.ForeColor = System.Drawing.Color.White;
            this.cLabel1.Name = "cLabel1";
            // 
            // cLabel2
            // 
            resources.ApplyResources(this.cLabel2, "cLabel2");
            this.cLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.cLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLabel2.ForeColor = System.Drawing.Color.White;
            this.cLabel2.Name = "cLabel2";
            // 
            // cLabel3
            // 
            resources.ApplyResources(this.cLabel3, "cLabel3");
            this.cLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(118)))), ((int)(((byte)(210)))));
            this.cLabel3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLabel3.ForeColor = System.Drawing.Color.White;
            this.cLabel3.Name = "cLabel3";
            // 
            // changeViewBtn
            // 
            this.changeViewBtn.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.changeViewBtn, "changeViewBtn");
            this.changeViewBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.changeViewBtn.FlatAppearance.BorderSize = 0;
            this.changeViewBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.changeViewBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(53)))), ((int)(((byte)(177)))));
            this.changeViewBtn.Name = "changeViewBtn";
            this.toolTip1.SetToolTip(this.changeViewBtn, resources.GetString("changeViewBtn.ToolTip"));
            this.changeViewBtn.UseVisualStyleBackColor = false;
            this.changeViewBtn.Click += new System.EventHandler(this.Func_Click);
            // 
            // codigo
            // 
            this.codigo.DataPropertyName = "CustomerCode";
            this.codigo.FillWeight = 49.80508F;
            resources.ApplyResources(this.codigo, "codigo");
            this.codigo.Name = "codigo";
            this.codigo.ReadOnly = true;
            // 
            // nombre
            // 
            this.nombre.DataPropertyName = "Name";
            this.nombre.FillWeight = 70.60333F;
            resources.ApplyResources(this.nombre, "nombre");
            this.nombre.Name = "nombre";
            this.nombre.ReadOnly = true;
            // 
            // propietario
            // 
            this.propietario.DataPropertyName = "PropietaryName";
            this.propietario.FillWeight = 105.146F;
            resources.ApplyResources(this.propietario, "propietario");
            this.propietario.Name = "propietario";
            this.propietario.ReadOnly = true;
            // 
            // direccion
            // 
            this.direccion.DataPropertyName = "Address";
            this.direccion.FillWeight = 111.9041F;
            resources.ApplyResources(this.direccion, "direccion");
            this.direccion.Name = "direccion";
            this.direccion.ReadOnly = true;
            // 
            // ciudad
            // 
            this.ciudad.DataPropertyName = "CityName";
            this.ciudad.FillWeight = 115.0835F;
            resources.ApplyResources(this.ciudad, "ciudad");
            this.ciudad.Name = "ciudad";
            this.ciudad.ReadOnly = true;
            // 
            // rnc
            // 
            this.rnc.DataPropertyName = "Rnc";
            this.rnc.FillWeight = 97.90047F;
            resources.ApplyResources(this.rnc, "rnc");
            this.rnc.Name = "rnc";
            this.rnc.ReadOnly = true;
            // 
            // phones
            // 
            this.phones.DataPropertyName = "Phones";
            resources.ApplyResources(this.phones, "phones");
            this.phones.Name = "phones";
            this.phones.ReadOnly = true;
            // 
            // balance
            // 
            this.balance.DataPropertyName = "Balance";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = "0";
            this.balance.DefaultCellStyle = dataGridViewCellStyle5;
            this.balance.FillWeight = 149.5576F;
            resources.ApplyResources(this.balance, "balance");
            this.balance.Name = "balance";
            this.balance.ReadOnly = true;
            // 
            // CustomerSearchForm
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.topTableLayoutPanel);
            this.Controls.Add(this.baseTableLayoutPanel);
            this.Name = "CustomerSearchForm";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CustomerSearchForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CustomerSearchForm_KeyDown);
            this.Controls.SetChildIndex(this.baseTableLayoutPanel, 0);
            this.Controls.SetChildIndex(this.topTableLayoutPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.searchTableLayoutPanel.ResumeLayout(false);
            this.searchTableLayoutPanel.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.baseTableLayoutPanel.ResumeLayout(false);
            this.customerListPanel.ResumeLayout(false);
            this.thumbnailsPanel.ResumeLayout(false);
            this.thumbnailScrollPanel.ResumeLayout(false);
            this.topTableLayoutPanel.ResumeLayout(false);
            this.filtersTableLayoutPanel.ResumeLayout(false);
            this.filtersFlowLayoutPanel.ResumeLayout(false);
            this.filtersFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard txtSearchField;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnSearch;
        private CustomLibrary.Controls.Custom.cDataGridView dgData;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnExit;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnAccept;
        private System.Windows.Forms.TableLayoutPanel searchTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel baseTableLayoutPanel;
        private CustomLibrary.Controls.Custom.cButton advancedSearchBtn;
        private System.Windows.Forms.TableLayoutPanel filtersTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel topTableLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel filtersFlowLayoutPanel;
        private CustomLibrary.Controls.Custom.cLabel cLabel1;
        private CustomLibrary.Controls.Custom.cLabel cLabel2;
        private CustomLibrary.Controls.Custom.cLabel cLabel3;
        private System.Windows.Forms.FlowLayoutPanel thumbnailsFlowLayoutPanel;
        private CustomLibrary.Controls.Custom.cButton changeViewBtn;
        private System.Windows.Forms.ToolTip toolTip1;
        private CustomLibrary.Controls.Custom.cPanel thumbnailsPanel;
        private CustomLibrary.Controls.Custom.cPanel thumbnailScrollPanel;
        private CustomLibrary.Controls.Custom.cButton scrollDownBtn;
        private CustomLibrary.Controls.Custom.cButton scrollUpBtn;
        private CustomLibrary.Controls.Custom.cPanel customerListPanel;
        private CustomLibrary.Controls.Custom.cLabel itemsQtyLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn codigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn propietario;
        private System.Windows.Forms.DataGridViewTextBoxColumn direccion;
        private System.Windows.Forms.DataGridViewTextBoxColumn ciudad;
        private System.Windows.Forms.DataGridViewTextBoxColumn rnc;
        private System.Windows.Forms.DataGridViewTextBoxColumn phones;
        private System.Windows.Forms.DataGridViewTextBoxColumn balance;
    }
}
