namespace DorneRo.Forms
{
    partial class PosProductSearchForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CustomLibrary.Controls.Custom.cDataGridView dgData;
        private CustomLibrary.Controls.Custom.cSecundaryButton btnExit;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnAccept;
        private System.Windows.Forms.TableLayoutPanel tlpBottom;
        private System.Windows.Forms.TableLayoutPanel tlpBase;
        private CustomLibrary.Controls.Custom.cPanel panelThumbnails;
        private CustomLibrary.Controls.Custom.cPanel panelThumbnailScroll;
        private CustomLibrary.Controls.Custom.cButton btnScrollDown;
        private CustomLibrary.Controls.Custom.cButton btnScrollUp;
        private System.Windows.Forms.FlowLayoutPanel flpThumbnails;
        private CustomLibrary.Controls.Custom.cLabel lblItemsQuntity;
        private CustomLibrary.Controls.Custom.cPanel panelProductList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colcodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colreferencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colprecio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colexistencia;
        private System.Windows.Forms.DataGridViewTextBoxColumn colneto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colpagaitbis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colrefsuplidor;
        private System.Windows.Forms.DataGridViewTextBoxColumn secondaryUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitID;
        private System.Windows.Forms.TableLayoutPanel tlpSearch;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard txtSearch;
        private CustomLibrary.Controls.Custom.cButton btnChangeView;
        private MetroFramework.Controls.MetroProgressSpinner searchProgressbar;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnSearch;
        private System.Windows.Forms.TableLayoutPanel tlpSearchFilters;
        private System.Windows.Forms.GroupBox gbSearchCriteria;
        private System.Windows.Forms.TableLayoutPanel tlpSearchCriteria;
        private CustomLibrary.Controls.Custom.cRadioButton rbContains;
        private CustomLibrary.Controls.Custom.cRadioButton rbStartsWith;
        private CustomLibrary.Controls.Custom.cRadioButton rbFinishWith;
        private System.Windows.Forms.GroupBox gbSearchFor;
        private System.Windows.Forms.TableLayoutPanel tlpSearchFor;
        private CustomLibrary.Controls.Custom.cRadioButton rbProviderReference;
        private CustomLibrary.Controls.Custom.cRadioButton rbName;
        private CustomLibrary.Controls.Custom.cRadioButton rbAll;
        private CustomLibrary.Controls.Custom.cRadioButton rbReference;
        private CustomLibrary.Controls.Custom.cRadioButton rbBarcode;
        private CustomLibrary.Controls.Custom.cRadioButton rbCode;
        private System.Windows.Forms.TableLayoutPanel tlpTop;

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

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PosProductSearchForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgData = new CustomLibrary.Controls.Custom.cDataGridView();
            this.colcodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colreferencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coldescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colunidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colprecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colexistencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colneto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colpagaitbis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colrefsuplidor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.secondaryUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExit = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.btnAccept = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.tlpBottom = new System.Windows.Forms.TableLayoutPanel();
            this.lblItemsQuntity = new CustomLibrary.Controls.Custom.cLabel();
            this.tlpBase = new System.Windows.Forms.TableLayoutPanel();
            this.panelProductList = new CustomLibrary.Controls.Custom.cPanel();
            this.panelThumbnails = new CustomLibrary.Controls.Custom.cPanel();
            this.panelThumbnailScroll = new CustomLibrary.Controls.Custom.cPanel();
            this.btnScrollDown = new CustomLibrary.Controls.Custom.cButton();
            this.btnScrollUp = new CustomLibrary.Controls.Custom.cButton();
            this.flpThumbnails = new System.Windows.Forms.FlowLayoutPanel();
            this.tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            this.txtSearch = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.btnChangeView = new CustomLibrary.Controls.Custom.cButton();
            this.searchProgressbar = new MetroFramework.Controls.MetroProgressSpinner();
            this.btnSearch = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.tlpSearchFilters = new System.Windows.Forms.TableLayoutPanel();
            this.gbSearchCriteria = new System.Windows.Forms.GroupBox();
            this.tlpSearchCriteria = new System.Windows.Forms.TableLayoutPanel();
            this.rbContains = new CustomLibrary.Controls.Custom.cRadioButton();
            this.rbStartsWith = new CustomLibrary.Controls.Custom.cRadioButton();
            this.rbFinishWith = new CustomLibrary.Controls.Custom.cRadioButton();
            this.gbSearchFor = new System.Windows.Forms.GroupBox();
            this.tlpSearchFor = new System.Windows.Forms.TableLayoutPanel();
            this.rbProviderReference = new CustomLibrary.Controls.Custom.cRadioButton();
            this.rbName = new CustomLibrary.Controls.Custom.cRadioButton();
            this.rbAll = new CustomLibrary.Controls.Custom.cRadioButton();
            this.rbReference = new CustomLibrary.Controls.Custom.cRadioButton();
            this.rbBarcode = new CustomLibrary.Controls.Custom.cRadioButton();
            this.rbCode = new CustomLibrary.Controls.Custom.cRadioButton();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
            this.tlpBottom.SuspendLayout();
            this.tlpBase.SuspendLayout();
            this.panelProductList.SuspendLayout();
            this.panelThumbnails.SuspendLayout();
            this.panelThumbnailScroll.SuspendLayout();
            this.tlpSearch.SuspendLayout();
            this.tlpSearchFilters.SuspendLayout();
            this.gbSearchCriteria.SuspendLayout();
            this.tlpSearchCriteria.SuspendLayout();
            this.gbSearchFor.SuspendLayout();
            this.tlpSearchFor.SuspendLayout();
            this.tlpTop.SuspendLayout();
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
            this.colcodigo,
            this.colreferencia,
            this.coldescripcion,
            this.colunidad,
            this.colprecio,
            this.colexistencia,
            this.colneto,
            this.colpagaitbis,
            this.colrefsuplidor,
            this.secondaryUnit,
            this.unitID});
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
            // 
            // colcodigo
            // 
            this.colcodigo.DataPropertyName = "ProductCode";
            resources.ApplyResources(this.colcodigo, "colcodigo");
            this.colcodigo.Name = "colcodigo";
            this.colcodigo.ReadOnly = true;
            // 
            // colreferencia
            // 
            this.colreferencia.DataPropertyName = "Reference";
            resources.ApplyResources(this.colreferencia, "colreferencia");
            this.colreferencia.Name = "colreferencia";
            this.colreferencia.ReadOnly = true;
            // 
            // coldescripcion
            // 
            this.coldescripcion.DataPropertyName = "Name";
            resources.ApplyResources(this.coldescripcion, "coldescripcion");
            this.coldescripcion.Name = "coldescripcion";
            this.coldescripcion.ReadOnly = true;
            // 
            // colunidad
            // 
            this.colunidad.DataPropertyName = "Unit";
            resources.ApplyResources(this.colunidad, "colunidad");
            this.colunidad.Name = "colunidad";
            this.colunidad.ReadOnly = true;
            // 
            // colprecio
            // 
            this.colprecio.DataPropertyName = "Price";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.colprecio.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.colprecio, "colprecio");
            this.colprecio.Name = "colprecio";
            this.colprecio.ReadOnly = true;
            // 
            // colexistencia
            // 
            this.colexistencia.DataPropertyName = "Existence";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.colexistencia.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.colexistencia, "colexistencia");
            this.colexistencia.Name = "colexistencia";
            this.colexistencia.ReadOnly = true;
            // 
            // colneto
            // 
            this.colneto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colneto.DataPropertyName = "Net";
            resources.ApplyResources(this.colneto, "colneto");
            this.colneto.Name = "colneto";
            this.colneto.ReadOnly = true;
            // 
            // colpagaitbis
            // 
            this.colpagaitbis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colpagaitbis.DataPropertyName = "Tax";
            resources.ApplyResources(this.colpagaitbis, "colpagaitbis");
            this.colpagaitbis.Name = "colpagaitbis";
            this.colpagaitbis.ReadOnly = true;
            // 
            // colrefsuplidor
            // 
            this.colrefsuplidor.DataPropertyName = "SecondReference";
            resources.ApplyResources(this.colrefsuplidor, "colrefsuplidor");
            this.colrefsuplidor.Name = "colrefsuplidor";
            this.colrefsuplidor.ReadOnly = true;
            // 
            // secondaryUnit
            // 
            this.secondaryUnit.DataPropertyName = "SecondaryUnit";
            resources.ApplyResources(this.secondaryUnit, "secondaryUnit");
            this.secondaryUnit.Name = "secondaryUnit";
            this.secondaryUnit.ReadOnly = true;
            // 
            // unitID
            // 
            this.unitID.DataPropertyName = "unitID";
            resources.ApplyResources(this.unitID, "unitID");
            this.unitID.Name = "unitID";
            this.unitID.ReadOnly = true;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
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
            // tlpBottom
            // 
            resources.ApplyResources(this.tlpBottom, "tlpBottom");
            this.tlpBottom.Controls.Add(this.lblItemsQuntity, 0, 0);
            this.tlpBottom.Controls.Add(this.btnExit, 2, 0);
            this.tlpBottom.Controls.Add(this.btnAccept, 1, 0);
            this.tlpBottom.Name = "tlpBottom";
            // 
            // lblItemsQuntity
            // 
            resources.ApplyResources(this.lblItemsQuntity, "lblItemsQuntity");
            this.lblItemsQuntity.Name = "lblItemsQuntity";
            // 
            // tlpBase
            // 
            resources.ApplyResources(this.tlpBase, "tlpBase");
            this.tlpBase.Controls.Add(this.tlpBottom, 0, 1);
            this.tlpBase.Controls.Add(this.panelProductList, 0, 0);
            this.tlpBase.Name = "tlpBase";
            // 
            // panelProductList
            // 
            this.panelProductList.Controls.Add(this.panelThumbnails);
            this.panelProductList.Controls.Add(this.dgData);
            resources.ApplyResources(this.panelProductList, "panelProductList");
            this.panelProductList.Name = "panelProductList";
            this.panelProductList.Validar = false;
            // 
            // panelThumbnails
            // 
            this.panelThumbnails.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelThumbnails.Controls.Add(this.panelThumbnailScroll);
            this.panelThumbnails.Controls.Add(this.flpThumbnails);
            resources.ApplyResources(this.panelThumbnails, "panelThumbnails");
            this.panelThumbnails.Name = "panelThumbnails";
            this.panelThumbnails.Validar = false;
            // 
            // panelThumbnailScroll
            // 
            this.panelThumbnailScroll.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panelThumbnailScroll, "panelThumbnailScroll");
            this.panelThumbnailScroll.Controls.Add(this.btnScrollDown);
            this.panelThumbnailScroll.Controls.Add(this.btnScrollUp);
            this.panelThumbnailScroll.Name = "panelThumbnailScroll";
            this.panelThumbnailScroll.Validar = false;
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
            // flpThumbnails
            // 
            resources.ApplyResources(this.flpThumbnails, "flpThumbnails");
            this.flpThumbnails.BackColor = System.Drawing.Color.White;
            this.flpThumbnails.Name = "flpThumbnails";
            // 
            // tlpSearch
            // 
            resources.ApplyResources(this.tlpSearch, "tlpSearch");
            this.tlpSearch.Controls.Add(this.txtSearch, 0, 0);
            this.tlpSearch.Controls.Add(this.btnChangeView, 3, 0);
            this.tlpSearch.Controls.Add(this.searchProgressbar, 2, 0);
            this.tlpSearch.Controls.Add(this.btnSearch, 1, 0);
            this.tlpSearch.Name = "tlpSearch";
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtSearch, "txtSearch");
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TabOnEnter = false;
            this.txtSearch.Validated = false;
            // 
            // btnChangeView
            // 
            this.btnChangeView.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnChangeView, "btnChangeView");
            this.btnChangeView.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.btnChangeView.FlatAppearance.BorderSize = 0;
            this.btnChangeView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnChangeView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(53)))), ((int)(((byte)(177)))));
            this.btnChangeView.Name = "btnChangeView";
            this.btnChangeView.UseVisualStyleBackColor = false;
            this.btnChangeView.Click += new System.EventHandler(this.Func_Click);
            // 
            // searchProgressbar
            // 
            resources.ApplyResources(this.searchProgressbar, "searchProgressbar");
            this.searchProgressbar.Maximum = 100;
            this.searchProgressbar.Name = "searchProgressbar";
            this.searchProgressbar.UseCustomBackColor = true;
            this.searchProgressbar.UseSelectable = true;
            this.searchProgressbar.Value = 50;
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
            // tlpSearchFilters
            // 
            resources.ApplyResources(this.tlpSearchFilters, "tlpSearchFilters");
            this.tlpSearchFilters.Controls.Add(this.gbSearchCriteria, 0, 0);
            this.tlpSearchFilters.Controls.Add(this.gbSearchFor, 1, 0);
            this.tlpSearchFilters.Name = "tlpSearchFilters";
            // 
            // gbSearchCriteria
            // 
            this.gbSearchCriteria.Controls.Add(this.tlpSearchCriteria);
            resources.ApplyResources(this.gbSearchCriteria, "gbSearchCriteria");
            this.gbSearchCriteria.Name = "gbSearchCriteria";
            this.gbSearchCriteria.TabStop = false;
            // 
            // tlpSearchCriteria
            // 
            resources.ApplyResources(this.tlpSearchCriteria, "tlpSearchCriteria");
            this.tlpSearchCriteria.Controls.Add(this.rbContains, 2, 0);
            this.tlpSearchCriteria.Controls.Add(this.rbStartsWith, 0, 0);
            this.tlpSearchCriteria.Controls.Add(this.rbFinishWith, 1, 0);
            this.tlpSearchCriteria.Name = "tlpSearchCriteria";
            // 
            // rbContains
            // 
            resources.ApplyResources(this.rbContains, "rbContains");
            this.rbContains.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(203)))), ((int)(((byte)(196)))));
            this.rbContains.ForeColor = System.Drawing.Color.GhostWhite;
            this.rbContains.Name = "rbContains";
            this.rbContains.TabStop = true;
            this.rbContains.UseVisualStyleBackColor = false;
            this.rbContains.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // rbStartsWith
            // 
            resources.ApplyResources(this.rbStartsWith, "rbStartsWith");
            this.rbStartsWith.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(203)))), ((int)(((byte)(196)))));
            this.rbStartsWith.ForeColor = System.Drawing.Color.GhostWhite;
            this.rbStartsWith.Name = "rbStartsWith";
            this.rbStartsWith.TabStop = true;
            this.rbStartsWith.UseVisualStyleBackColor = false;
            this.rbStartsWith.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // rbFinishWith
            // 
            resources.ApplyResources(this.rbFinishWith, "rbFinishWith");
            this.rbFinishWith.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(203)))), ((int)(((byte)(196)))));
            this.rbFinishWith.ForeColor = System.Drawing.Color.GhostWhite;
            this.rbFinishWith.Name = "rbFinishWith";
            this.rbFinishWith.TabStop = true;
            this.rbFinishWith.UseVisualStyleBackColor = false;
            this.rbFinishWith.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // gbSearchFor
            // 
            this.gbSearchFor.Controls.Add(this.tlpSearchFor);
            resources.ApplyResources(this.gbSearchFor, "gbSearchFor");
            this.gbSearchFor.Name = "gbSearchFor";
            this.gbSearchFor.TabStop = false;
            // 
            // tlpSearchFor
            // 
            resources.ApplyResources(this.tlpSearchFor, "tlpSearchFor");
            this.tlpSearchFor.Controls.Add(this.rbProviderReference, 5, 0);
            this.tlpSearchFor.Controls.Add(this.rbName, 0, 0);
            this.tlpSearchFor.Controls.Add(this.rbAll, 4, 0);
            this.tlpSearchFor.Controls.Add(this.rbReference, 1, 0);
            this.tlpSearchFor.Controls.Add(this.rbBarcode, 3, 0);
            this.tlpSearchFor.Controls.Add(this.rbCode, 2, 0);
            this.tlpSearchFor.Name = "tlpSearchFor";
            // 
            // rbProviderReference
            // 
            resources.ApplyResources(this.rbProviderReference, "rbProviderReference");
            this.rbProviderReference.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(203)))), ((int)(((byte)(196)))));
            this.rbProviderReference.ForeColor = System.Drawing.Color.GhostWhite;
            this.rbProviderReference.Name = "rbProviderReference";
            this.rbProviderReference.TabStop = true;
            this.rbProviderReference.UseVisualStyleBackColor = false;
            this.rbProviderReference.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // rbName
            // 
            resources.ApplyResources(this.rbName, "rbName");
            this.rbName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(203)))), ((int)(((byte)(196)))));
            this.rbName.ForeColor = System.Drawing.Color.GhostWhite;
            this.rbName.Name = "rbName";
            this.rbName.TabStop = true;
            this.rbName.UseVisualStyleBackColor = false;
            this.rbName.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // rbAll
            // 
            resources.ApplyResources(this.rbAll, "rbAll");
            this.rbAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(203)))), ((int)(((byte)(196)))));
            this.rbAll.ForeColor = System.Drawing.Color.GhostWhite;
            this.rbAll.Name = "rbAll";
            this.rbAll.TabStop = true;
            this.rbAll.UseVisualStyleBackColor = false;
            this.rbAll.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // rbReference
            // 
            resources.ApplyResources(this.rbReference, "rbReference");
            this.rbReference.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(203)))), ((int)(((byte)(196)))));
            this.rbReference.ForeColor = System.Drawing.Color.GhostWhite;
            this.rbReference.Name = "rbReference";
            this.rbReference.TabStop = true;
            this.rbReference.UseVisualStyleBackColor = false;
            this.rbReference.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // rbBarcode
            // 
            resources.ApplyResources(this.rbBarcode, "rbBarcode");
            this.rbBarcode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(203)))), ((int)(((byte)(196)))));
            this.rbBarcode.ForeColor = System.Drawing.Color.GhostWhite;
            this.rbBarcode.Name = "rbBarcode";
            this.rbBarcode.TabStop = true;
            this.rbBarcode.UseVisualStyleBackColor = false;
            this.rbBarcode.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // rbCode
            // 
            resources.ApplyResources(this.rbCode, "rbCode");
            this.rbCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(203)))), ((int)(((byte)(196)))));
            this.rbCode.ForeColor = System.Drawing.Color.GhostWhite;
            this.rbCode.Name = "rbCode";
            this.rbCode.TabStop = true;
            this.rbCode.UseVisualStyleBackColor = false;
            this.rbCode.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // tlpTop
            // 
            resources.ApplyResources(this.tlpTop, "tlpTop");
            this.tlpTop.Controls.Add(this.tlpSearchFilters, 0, 0);
            this.tlpTop.Controls.Add(this.tlpSearch, 0, 1);
            this.tlpTop.Name = "tlpTop";
            // 
            // PosProductSearchForm
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpTop);
            this.Controls.Add(this.tlpBase);
            this.Name = "PosProductSearchForm";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.POSProductSearchForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.POSProductSearchForm_KeyDown);
            this.Controls.SetChildIndex(this.tlpBase, 0);
            this.Controls.SetChildIndex(this.tlpTop, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
            this.tlpBottom.ResumeLayout(false);
            this.tlpBase.ResumeLayout(false);
            this.panelProductList.ResumeLayout(false);
            this.panelThumbnails.ResumeLayout(false);
            this.panelThumbnailScroll.ResumeLayout(false);
            this.tlpSearch.ResumeLayout(false);
            this.tlpSearch.PerformLayout();
            this.tlpSearchFilters.ResumeLayout(false);
            this.gbSearchCriteria.ResumeLayout(false);
            this.tlpSearchCriteria.ResumeLayout(false);
            this.gbSearchFor.ResumeLayout(false);
            this.tlpSearchFor.ResumeLayout(false);
            this.tlpTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
