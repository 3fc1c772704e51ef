namespace DorneRo.Forms
{
    partial class PosWeghtyProductsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PosWeghtyProductsForm));
            this.weightInPoundsLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.exitButton = new CustomLibrary.Controls.Custom.cButton();
            this.classificationNameLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.producstPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.productsScrollPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.productsScrollDownBtn = new CustomLibrary.Controls.Custom.cButton();
            this.productsScrollUpBtn = new CustomLibrary.Controls.Custom.cButton();
            this.productsListFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            this.txtSearch = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.btnSearch = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.classificationsScrollLeftBtn = new CustomLibrary.Controls.Custom.cButton();
            this.classificationsScrollRightBtn = new CustomLibrary.Controls.Custom.cButton();
            this.classificationsListFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanelToolbar = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.classificationsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.classificationsPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.cPanel2 = new CustomLibrary.Controls.Custom.cPanel();
            this.showClassificationsBtn = new CustomLibrary.Controls.Custom.cButton();
            this.producstPanel.SuspendLayout();
            this.productsScrollPanel.SuspendLayout();
            this.tlpSearch.SuspendLayout();
            this.tableLayoutPanelToolbar.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.classificationsTableLayoutPanel.SuspendLayout();
            this.classificationsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // weightInPoundsLabel
            // 
            resources.ApplyResources(this.weightInPoundsLabel, "weightInPoundsLabel");
            this.weightInPoundsLabel.ForeColor = System.Drawing.Color.White;
            this.weightInPoundsLabel.Name = "weightInPoundsLabel";
            // 
            // exitButton
            // 
            this.exitButton.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.exitButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(53)))), ((int)(((byte)(177)))));
            this.exitButton.Name = "exitButton";
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.Click += new System.EventHandler(this.Fun_Click);
            // 
            // classificationNameLabel
            // 
            resources.ApplyResources(this.classificationNameLabel, "classificationNameLabel");
            this.classificationNameLabel.ForeColor = System.Drawing.Color.White;
            this.classificationNameLabel.Name = "classificationNameLabel";
            // 
            // producstPanel
            // 
            this.producstPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.producstPanel.Controls.Add(this.productsScrollPanel);
            this.producstPanel.Controls.Add(this.productsListFlowPanel);
            this.producstPanel.Controls.Add(this.tlpSearch);
            resources.ApplyResources(this.producstPanel, "producstPanel");
            this.producstPanel.Name = "producstPanel";
            this.producstPanel.Validar = false;
            // 
            // productsScrollPanel
            // 
            this.productsScrollPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.productsScrollPanel, "productsScrollPanel");
            this.productsScrollPanel.Controls.Add(this.productsScrollDownBtn);
            this.productsScrollPanel.Controls.Add(this.productsScrollUpBtn);
            this.productsScrollPanel.Name = "productsScrollPanel";
            this.productsScrollPanel.Validar = false;
            // 
            // productsScrollDownBtn
            // 
            this.productsScrollDownBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            resources.ApplyResources(this.productsScrollDownBtn, "productsScrollDownBtn");
            this.productsScrollDownBtn.FlatAppearance.BorderSize = 0;
            this.productsScrollDownBtn.Name = "productsScrollDownBtn";
            this.productsScrollDownBtn.UseVisualStyleBackColor = false;
            this.productsScrollDownBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // productsScrollUpBtn
            // 
            this.productsScrollUpBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            resources.ApplyResources(this.productsScrollUpBtn, "productsScrollUpBtn");
            this.productsScrollUpBtn.FlatAppearance.BorderSize = 0;
            this.productsScrollUpBtn.Name = "productsScrollUpBtn";
            this.productsScrollUpBtn.UseVisualStyleBackColor = false;
            this.productsScrollUpBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // productsListFlowPanel
            // 
            resources.ApplyResources(this.productsListFlowPanel, "productsListFlowPanel");
            this.productsListFlowPanel.BackColor = System.Drawing.Color.White;
            this.productsListFlowPanel.Name = "productsListFlowPanel";
            this.productsListFlowPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProductsListFlowPanel_MouseMove);
            // 
            // tlpSearch
            // 
            this.tlpSearch.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tlpSearch, "tlpSearch");
            this.tlpSearch.Controls.Add(this.txtSearch, 0, 0);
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
            this.txtSearch.TextChanged += new System.EventHandler(this.TxtSearch_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.Fun_Click);
            // 
            // classificationsScrollLeftBtn
            // 
            this.classificationsScrollLeftBtn.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.classificationsScrollLeftBtn, "classificationsScrollLeftBtn");
            this.classificationsScrollLeftBtn.FlatAppearance.BorderSize = 0;
            this.classificationsScrollLeftBtn.Name = "classificationsScrollLeftBtn";
            this.classificationsScrollLeftBtn.UseVisualStyleBackColor = false;
            this.classificationsScrollLeftBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // classificationsScrollRightBtn
            // 
            this.classificationsScrollRightBtn.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.classificationsScrollRightBtn, "classificationsScrollRightBtn");
            this.classificationsScrollRightBtn.FlatAppearance.BorderSize = 0;
            this.classificationsScrollRightBtn.Name = "classificationsScrollRightBtn";
            this.classificationsScrollRightBtn.UseVisualStyleBackColor = false;
            this.classificationsScrollRightBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // classificationsListFlowPanel
            // 
            resources.ApplyResources(this.classificationsListFlowPanel, "classificationsListFlowPanel");
            this.classificationsListFlowPanel.BackColor = System.Drawing.Color.Transparent;
            this.classificationsListFlowPanel.Name = "classificationsListFlowPanel";
            this.classificationsListFlowPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClassificationsListFlowPanel_MouseMove);
            // 
            // tableLayoutPanelToolbar
            // 
            this.tableLayoutPanelToolbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(81)))), ((int)(((byte)(181)))));
            resources.ApplyResources(this.tableLayoutPanelToolbar, "tableLayoutPanelToolbar");
            this.tableLayoutPanelToolbar.Controls.Add(this.classificationNameLabel, 1, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.weightInPoundsLabel, 0, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.exitButton, 2, 0);
            this.tableLayoutPanelToolbar.Name = "tableLayoutPanelToolbar";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.classificationsTableLayoutPanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelToolbar, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.producstPanel, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // classificationsTableLayoutPanel
            // 
            this.classificationsTableLayoutPanel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.classificationsTableLayoutPanel, "classificationsTableLayoutPanel");
            this.classificationsTableLayoutPanel.Controls.Add(this.classificationsPanel, 1, 0);
            this.classificationsTableLayoutPanel.Controls.Add(this.showClassificationsBtn, 3, 0);
            this.classificationsTableLayoutPanel.Controls.Add(this.classificationsScrollLeftBtn, 0, 0);
            this.classificationsTableLayoutPanel.Controls.Add(this.classificationsScrollRightBtn, 2, 0);
            this.classificationsTableLayoutPanel.Name = "classificationsTableLayoutPanel";
            // 
            // classificationsPanel
            // 
            this.classificationsPanel.Controls.Add(this.cPanel2);
            this.classificationsPanel.Controls.Add(this.classificationsListFlowPanel);
            resources.ApplyResources(this.classificationsPanel, "classificationsPanel");
            this.classificationsPanel.Name = "classificationsPanel";
            this.classificationsPanel.Validar = false;
            // 
            // cPanel2
            // 
            this.cPanel2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cPanel2, "cPanel2");
            this.cPanel2.Name = "cPanel2";
            this.cPanel2.Validar = false;
            // 
            // showClassificationsBtn
            // 
            this.showClassificationsBtn.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.showClassificationsBtn, "showClassificationsBtn");
            this.showClassificationsBtn.FlatAppearance.BorderSize = 0;
            this.showClassificationsBtn.Name = "showClassificationsBtn";
            this.showClassificationsBtn.UseVisualStyleBackColor = false;
            this.showClassificationsBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // PosWeghtyProductsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "PosWeghtyProductsForm";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PosWeghtyProductsForm_KeyDown);
            this.producstPanel.ResumeLayout(false);
            this.productsScrollPanel.ResumeLayout(false);
            this.tlpSearch.ResumeLayout(false);
            this.tlpSearch.PerformLayout();
            this.tableLayoutPanelToolbar.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.classificationsTableLayoutPanel.ResumeLayout(false);
            this.classificationsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel productsListFlowPanel;
        private System.Windows.Forms.FlowLayoutPanel classificationsListFlowPanel;
        private CustomLibrary.Controls.Custom.cButton classificationsScrollLeftBtn;
        private CustomLibrary.Controls.Custom.cButton classificationsScrollRightBtn;
        private CustomLibrary.Controls.Custom.cPanel producstPanel;
        private CustomLibrary.Controls.Custom.cPanel productsScrollPanel;
        private CustomLibrary.Controls.Custom.cButton productsScrollDownBtn;
        private CustomLibrary.Controls.Custom.cButton productsScrollUpBtn;
        private CustomLibrary.Controls.Custom.cButton exitButton;
        private CustomLibrary.Controls.Custom.cLabel classificationNameLabel;
        private CustomLibrary.Controls.Custom.cLabel weightInPoundsLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelToolbar;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel classificationsTableLayoutPanel;
        private CustomLibrary.Controls.Custom.cButton showClassificationsBtn;
        private CustomLibrary.Controls.Custom.cPanel classificationsPanel;
        private CustomLibrary.Controls.Custom.cPanel cPanel2;
        private System.Windows.Forms.TableLayoutPanel tlpSearch;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard txtSearch;
        private CustomLibrary.Controls.Custom.cPrimaryButton btnSearch;
    }
}
