namespace CustomLibrary.Controls.Forms
{
    partial class FrmConsulta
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConsulta));
            this.ribbonForm = new System.Windows.Forms.Ribbon();
            this.ribbonTabInicio = new System.Windows.Forms.RibbonTab();
            this.ribbonPanelNuevo = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonNuevo = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelAdministrar = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonEditar = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonVer = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonEliminar = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelImprimir = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonImprimir = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelExportar = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonPdf = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonExcel = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonCsv = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelPagina = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonActualizar = new System.Windows.Forms.RibbonButton();
            this.adgvSearchToolBar = new Zuby.ADGV.AdvancedDataGridViewSearchToolBar();
            this.btnFilterRows = new System.Windows.Forms.ToolStripButton();
            this.lblTittle = new System.Windows.Forms.Label();
            this.panelForm = new System.Windows.Forms.Panel();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.panelNotifications = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.ribbonTab1 = new System.Windows.Forms.RibbonTab();
            this.adgvSearchToolBar.SuspendLayout();
            this.panelForm.SuspendLayout();
            this.tlpForm.SuspendLayout();
            this.panelNotifications.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonForm
            // 
            this.ribbonForm.CaptionBarVisible = false;
            this.ribbonForm.Font = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonForm.Location = new System.Drawing.Point(0, 0);
            this.ribbonForm.Margin = new System.Windows.Forms.Padding(4);
            this.ribbonForm.Minimized = false;
            this.ribbonForm.Name = "ribbonForm";
            this.ribbonForm.OrbDropDown.BorderRoundness = 8;
            this.ribbonForm.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.ribbonForm.OrbDropDown.Name = "";
            this.ribbonForm.OrbDropDown.Size = new System.Drawing.Size(527, 447);
            this.ribbonForm.OrbDropDown.TabIndex = 0;
            this.ribbonForm.OrbStyle = System.Windows.Forms.RibbonOrbStyle.Office_2013;
            this.ribbonForm.OrbVisible = false;
            this.ribbonForm.RibbonTabFont = new System.Drawing.Font("Trebuchet MS", 9F);
            this.ribbonForm.Size = new System.Drawing.Size(1006, 150);
            this.ribbonForm.TabIndex = 160;
            this.ribbonForm.Tabs.Add(this.ribbonTabInicio);
            this.ribbonForm.Tabs.Add(this.ribbonTab1);
            this.ribbonForm.TabSpacing = 4;
            this.ribbonForm.Text = "ribbon1";
            // 
            // ribbonTabInicio
            // 
            this.ribbonTabInicio.Name = "ribbonTabInicio";
            this.ribbonTabInicio.Panels.Add(this.ribbonPanelNuevo);
            this.ribbonTabInicio.Panels.Add(this.ribbonPanelAdministrar);
            this.ribbonTabInicio.Panels.Add(this.ribbonPanelImprimir);
            this.ribbonTabInicio.Panels.Add(this.ribbonPanelExportar);
            this.ribbonTabInicio.Panels.Add(this.ribbonPanelPagina);
            this.ribbonTabInicio.Text = "Inicio";
            // 
            // ribbonPanelNuevo
            // 
            this.ribbonPanelNuevo.ButtonMoreVisible = false;
            this.ribbonPanelNuevo.Items.Add(this.ribbonButtonNuevo);
            this.ribbonPanelNuevo.Name = "ribbonPanelNuevo";
            this.ribbonPanelNuevo.Text = "Nuevo";
            // 
            // ribbonButtonNuevo
            // 
            this.ribbonButtonNuevo.Image = global::CustomLibrary.Properties.Resources.ic_add_doc_gray_50;
            this.ribbonButtonNuevo.LargeImage = global::CustomLibrary.Properties.Resources.ic_add_doc_gray_50;
            this.ribbonButtonNuevo.Name = "ribbonButtonNuevo";
            this.ribbonButtonNuevo.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonNuevo.SmallImage")));
            this.ribbonButtonNuevo.Text = "Nuevo";
            this.ribbonButtonNuevo.Click += new System.EventHandler(this.ribbonButtonNuevo_Click);
            // 
            // ribbonPanelAdministrar
            // 
            this.ribbonPanelAdministrar.ButtonMoreVisible = false;
            this.ribbonPanelAdministrar.Items.Add(this.ribbonButtonEditar);
            this.ribbonPanelAdministrar.Items.Add(this.ribbonButtonVer);
            this.ribbonPanelAdministrar.Items.Add(this.ribbonButtonEliminar);
            this.ribbonPanelAdministrar.Name = "ribbonPanelAdministrar";
            this.ribbonPanelAdministrar.Text = "Administrar";
            // 
            // ribbonButtonEditar
            // 
            this.ribbonButtonEditar.Image = global::CustomLibrary.Properties.Resources.ic_edit_doc_gray_50;
            this.ribbonButtonEditar.LargeImage = global::CustomLibrary.Properties.Resources.ic_edit_doc_gray_50;
            this.ribbonButtonEditar.Name = "ribbonButtonEditar";
            this.ribbonButtonEditar.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonEditar.SmallImage")));
            this.ribbonButtonEditar.Text = "Editar";
            this.ribbonButtonEditar.Click += new System.EventHandler(this.ribbonButtonEditar_Click);
            // 
            // ribbonButtonVer
            // 
            this.ribbonButtonVer.Image = global::CustomLibrary.Properties.Resources.ic_show_doc_blue_50;
            this.ribbonButtonVer.LargeImage = global::CustomLibrary.Properties.Resources.ic_show_doc_blue_50;
            this.ribbonButtonVer.Name = "ribbonButtonVer";
            this.ribbonButtonVer.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonVer.SmallImage")));
            this.ribbonButtonVer.Text = "Ver";
            this.ribbonButtonVer.Click += new System.EventHandler(this.ribbonButtonVer_Click);
            // 
            // ribbonButtonEliminar
            // 
            this.ribbonButtonEliminar.Image = global::CustomLibrary.Properties.Resources.ic_delete_doc_gray_50;
            this.ribbonButtonEliminar.LargeImage = global::CustomLibrary.Properties.Resources.ic_delete_doc_gray_50;
            this.ribbonButtonEliminar.Name = "ribbonButtonEliminar";
            this.ribbonButtonEliminar.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonEliminar.SmallImage")));
            this.ribbonButtonEliminar.Text = "Eliminar";
            this.ribbonButtonEliminar.Click += new System.EventHandler(this.ribbonButtonEliminar_Click);
            // 
            // ribbonPanelImprimir
            // 
            this.ribbonPanelImprimir.ButtonMoreVisible = false;
            this.ribbonPanelImprimir.Items.Add(this.ribbonButtonImprimir);
            this.ribbonPanelImprimir.Name = "ribbonPanelImprimir";
            this.ribbonPanelImprimir.Text = "Imprimir";
            // 
            // ribbonButtonImprimir
            // 
            this.ribbonButtonImprimir.Image = global::CustomLibrary.Properties.Resources.ic_print_doc_gray_50;
            this.ribbonButtonImprimir.LargeImage = global::CustomLibrary.Properties.Resources.ic_print_doc_gray_50;
            this.ribbonButtonImprimir.Name = "ribbonButtonImprimir";
            this.ribbonButtonImprimir.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonImprimir.SmallImage")));
            this.ribbonButtonImprimir.Text = "Imprimir";
            this.ribbonButtonImprimir.Click += new System.EventHandler(this.ribbonButtonImprimir_Click);
            // 
            // ribbonPanelExportar
            // 
            this.ribbonPanelExportar.ButtonMoreVisible = false;
            this.ribbonPanelExportar.Items.Add(this.ribbonButtonPdf);
            this.ribbonPanelExportar.Items.Add(this.ribbonButtonExcel);
            this.ribbonPanelExportar.Items.Add(this.ribbonButtonCsv);
            this.ribbonPanelExportar.Name = "ribbonPanelExportar";
            this.ribbonPanelExportar.Text = "Exportar";
            // 
            // ribbonButtonPdf
            // 
            this.ribbonButtonPdf.Image = global::CustomLibrary.Properties.Resources.ic_export_pdf_gray_50;
            this.ribbonButtonPdf.LargeImage = global::CustomLibrary.Properties.Resources.ic_export_pdf_gray_50;
            this.ribbonButtonPdf.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.ribbonButtonPdf.Name = "ribbonButtonPdf";
            this.ribbonButtonPdf.SmallImage = global::CustomLibrary.Properties.Resources.ic_export_pdf_25;
            this.ribbonButtonPdf.Text = "PDF";
            this.ribbonButtonPdf.Click += new System.EventHandler(this.ribbonButtonPdf_Click);
            // 
            // ribbonButtonExcel
            // 
            this.ribbonButtonExcel.Image = global::CustomLibrary.Properties.Resources.ic_export_excel_gray_50;
            this.ribbonButtonExcel.LargeImage = global::CustomLibrary.Properties.Resources.ic_export_excel_gray_50;
            this.ribbonButtonExcel.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.ribbonButtonExcel.Name = "ribbonButtonExcel";
            this.ribbonButtonExcel.SmallImage = global::CustomLibrary.Properties.Resources.ic_export_excel_25;
            this.ribbonButtonExcel.Text = "Excel";
            this.ribbonButtonExcel.Click += new System.EventHandler(this.ribbonButtonExcel_Click);
            // 
            // ribbonButtonCsv
            // 
            this.ribbonButtonCsv.Image = global::CustomLibrary.Properties.Resources.ic_export_csv_gray_50;
            this.ribbonButtonCsv.LargeImage = global::CustomLibrary.Properties.Resources.ic_export_csv_gray_50;
            this.ribbonButtonCsv.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Compact;
            this.ribbonButtonCsv.Name = "ribbonButtonCsv";
            this.ribbonButtonCsv.SmallImage = global::CustomLibrary.Properties.Resources.ic_export_csv_25;
            this.ribbonButtonCsv.Text = "CSV";
            this.ribbonButtonCsv.Click += new System.EventHandler(this.ribbonButtonCsv_Click);
            // 
            // ribbonPanelPagina
            // 
            this.ribbonPanelPagina.ButtonMoreVisible = false;
            this.ribbonPanelPagina.Items.Add(this.ribbonButtonActualizar);
            this.ribbonPanelPagina.Name = "ribbonPanelPagina";
            this.ribbonPanelPagina.Text = "Pág.";
            // 
            // ribbonButtonActualizar
            // 
            this.ribbonButtonActualizar.Image = global::CustomLibrary.Properties.Resources.ic_refresh_50;
            this.ribbonButtonActualizar.LargeImage = global::CustomLibrary.Properties.Resources.ic_refresh_50;
            this.ribbonButtonActualizar.Name = "ribbonButtonActualizar";
            this.ribbonButtonActualizar.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonActualizar.SmallImage")));
            this.ribbonButtonActualizar.Text = "Actualizar";
            this.ribbonButtonActualizar.Click += new System.EventHandler(this.ribbonButtonActualizar_Click);
            // 
            // adgvSearchToolBar
            // 
            this.adgvSearchToolBar.AllowMerge = false;
            this.adgvSearchToolBar.BackColor = System.Drawing.Color.White;
            this.adgvSearchToolBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adgvSearchToolBar.Font = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.adgvSearchToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.adgvSearchToolBar.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.adgvSearchToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFilterRows});
            this.adgvSearchToolBar.Location = new System.Drawing.Point(0, 35);
            this.adgvSearchToolBar.Margin = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.adgvSearchToolBar.MaximumSize = new System.Drawing.Size(0, 33);
            this.adgvSearchToolBar.MinimumSize = new System.Drawing.Size(0, 33);
            this.adgvSearchToolBar.Name = "adgvSearchToolBar";
            this.adgvSearchToolBar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.adgvSearchToolBar.Size = new System.Drawing.Size(1006, 33);
            this.adgvSearchToolBar.TabIndex = 161;
            this.adgvSearchToolBar.Text = "advancedDataGridViewSearchToolBar1";
            this.adgvSearchToolBar.Search += new Zuby.ADGV.AdvancedDataGridViewSearchToolBarSearchEventHandler(this.adgvSearchToolBar_Search);
            // 
            // btnFilterRows
            // 
            this.btnFilterRows.CheckOnClick = true;
            this.btnFilterRows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFilterRows.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnFilterRows.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFilterRows.Name = "btnFilterRows";
            this.btnFilterRows.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnFilterRows.Size = new System.Drawing.Size(23, 30);
            this.btnFilterRows.ToolTipText = "Mostrar solo filas que coincidan";
            // 
            // lblTittle
            // 
            this.lblTittle.AutoSize = true;
            this.lblTittle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTittle.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTittle.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblTittle.Location = new System.Drawing.Point(4, 0);
            this.lblTittle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTittle.Name = "lblTittle";
            this.lblTittle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.lblTittle.Size = new System.Drawing.Size(998, 35);
            this.lblTittle.TabIndex = 162;
            this.lblTittle.Text = "Título";
            this.lblTittle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.tlpForm);
            this.panelForm.Controls.Add(this.panelNotifications);
            this.panelForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForm.Location = new System.Drawing.Point(0, 150);
            this.panelForm.Margin = new System.Windows.Forms.Padding(4);
            this.panelForm.Name = "panelForm";
            this.panelForm.Size = new System.Drawing.Size(1006, 571);
            this.panelForm.TabIndex = 163;
            // 
            // tlpForm
            // 
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpForm.Controls.Add(this.lblTittle, 0, 0);
            this.tlpForm.Controls.Add(this.adgvSearchToolBar, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpForm.Location = new System.Drawing.Point(0, 47);
            this.tlpForm.Margin = new System.Windows.Forms.Padding(4);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 2;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpForm.Size = new System.Drawing.Size(1006, 70);
            this.tlpForm.TabIndex = 163;
            // 
            // panelNotifications
            // 
            this.panelNotifications.BackColor = System.Drawing.Color.White;
            this.panelNotifications.Controls.Add(this.panel1);
            this.panelNotifications.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNotifications.Location = new System.Drawing.Point(0, 0);
            this.panelNotifications.Margin = new System.Windows.Forms.Padding(0);
            this.panelNotifications.Name = "panelNotifications";
            this.panelNotifications.Size = new System.Drawing.Size(1006, 47);
            this.panelNotifications.TabIndex = 164;
            this.panelNotifications.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(245)))), ((int)(((byte)(157)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(12, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(982, 34);
            this.panel1.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CustomLibrary.Properties.Resources.ic_cancel_circle_red_24;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 24);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
            this.label2.Location = new System.Drawing.Point(33, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "El registro ya existe.";
            // 
            // bindingSource1
            // 
            this.bindingSource1.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bindingSource1_ListChanged);
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.Name = "ribbonTab1";
            this.ribbonTab1.Text = "ribbonTab1";
            // 
            // FrmConsulta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1006, 721);
            this.Controls.Add(this.panelForm);
            this.Controls.Add(this.ribbonForm);
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.Name = "FrmConsulta";
            this.Text = "FrmConsulta";
            this.Load += new System.EventHandler(this.FrmConsulta_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmConsulta_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmConsulta_KeyPress);
            this.adgvSearchToolBar.ResumeLayout(false);
            this.adgvSearchToolBar.PerformLayout();
            this.panelForm.ResumeLayout(false);
            this.tlpForm.ResumeLayout(false);
            this.tlpForm.PerformLayout();
            this.panelNotifications.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Ribbon ribbonForm;
        private System.Windows.Forms.RibbonTab ribbonTabInicio;
        private System.Windows.Forms.RibbonPanel ribbonPanelNuevo;
        private System.Windows.Forms.RibbonPanel ribbonPanelAdministrar;
        private System.Windows.Forms.RibbonPanel ribbonPanelImprimir;
        private System.Windows.Forms.RibbonPanel ribbonPanelExportar;
        private System.Windows.Forms.ToolStripButton btnFilterRows;
        public Zuby.ADGV.AdvancedDataGridViewSearchToolBar adgvSearchToolBar;
        public System.Windows.Forms.Label lblTittle;
        private System.Windows.Forms.RibbonPanel ribbonPanel2;
        public System.Windows.Forms.Panel panelForm;
        public System.Windows.Forms.TableLayoutPanel tlpForm;
        public System.Windows.Forms.Panel panelNotifications;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.BindingSource bindingSource1;
        public System.Windows.Forms.RibbonButton ribbonButtonEliminar;
        private System.Windows.Forms.RibbonPanel ribbonPanelPagina;
        public System.Windows.Forms.RibbonButton ribbonButtonNuevo;
        public System.Windows.Forms.RibbonButton ribbonButtonEditar;
        public System.Windows.Forms.RibbonButton ribbonButtonVer;
        public System.Windows.Forms.RibbonButton ribbonButtonImprimir;
        public System.Windows.Forms.RibbonButton ribbonButtonPdf;
        public System.Windows.Forms.RibbonButton ribbonButtonExcel;
        public System.Windows.Forms.RibbonButton ribbonButtonCsv;
        public System.Windows.Forms.RibbonButton ribbonButtonActualizar;
        private System.Windows.Forms.RibbonTab ribbonTab1;
    }
}
