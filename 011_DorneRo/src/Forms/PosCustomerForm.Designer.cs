namespace DorneRo.Forms
{
    partial class PosCustomerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PosCustomerForm));
            this.statusBarTL = new System.Windows.Forms.TableLayoutPanel();
            this.promoPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.labelPromo = new CustomLibrary.Controls.Custom.cLabel();
            this.cashierTxt = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.amountLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.quantityLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.productLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.discountTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.discountLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.totalTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.totalLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.lblTaxAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.lblTax = new CustomLibrary.Controls.Custom.cLabel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.weightLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.weightTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.accumulatedPointsTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.availableBonusTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.accumulatedPointsLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.saluteLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.availableBonusLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.customerNameTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.availablePointsLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.availablePointsTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.mediaPlayerGB = new System.Windows.Forms.GroupBox();
            this.advertisingPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.mediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.weightGB = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.summaryGB = new System.Windows.Forms.GroupBox();
            this.logoGB = new System.Windows.Forms.GroupBox();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.productsGB = new System.Windows.Forms.GroupBox();
            this.productsPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.gridButtonsPanel = new CustomLibrary.Controls.Custom.cPanel();
            this.scrollDownBtn = new CustomLibrary.Controls.Custom.cButton();
            this.scrollUpBtn = new CustomLibrary.Controls.Custom.cButton();
            this.productListPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelFormTL = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.timerPromo = new System.Windows.Forms.Timer(this.components);
            this.cPanel1 = new CustomLibrary.Controls.Custom.cPanel();
            this.cPanel2 = new CustomLibrary.Controls.Custom.cPanel();
            this.dateLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.timeLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.pbUser = new System.Windows.Forms.PictureBox();
            this.panelForm = new CustomLibrary.Controls.Custom.cPanel();
            this.statusBarTL.SuspendLayout();
            this.promoPanel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.mediaPlayerGB.SuspendLayout();
            this.advertisingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            this.weightGB.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.summaryGB.SuspendLayout();
            this.logoGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.productsGB.SuspendLayout();
            this.productsPanel.SuspendLayout();
            this.gridButtonsPanel.SuspendLayout();
            this.panelFormTL.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.cPanel1.SuspendLayout();
            this.cPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUser)).BeginInit();
            this.panelForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBarTL
            // 
            this.statusBarTL.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            resources.ApplyResources(this.statusBarTL, "statusBarTL");
            this.statusBarTL.Controls.Add(this.promoPanel, 0, 0);
            this.statusBarTL.Name = "statusBarTL";
            // 
            // promoPanel
            // 
            this.promoPanel.BackColor = System.Drawing.Color.White;
            this.promoPanel.Controls.Add(this.labelPromo);
            resources.ApplyResources(this.promoPanel, "promoPanel");
            this.promoPanel.Name = "promoPanel";
            this.promoPanel.Validar = false;
            // 
            // labelPromo
            // 
            resources.ApplyResources(this.labelPromo, "labelPromo");
            this.labelPromo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPromo.Name = "labelPromo";
            // 
            // cashierTxt
            // 
            resources.ApplyResources(this.cashierTxt, "cashierTxt");
            this.cashierTxt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cashierTxt.Name = "cashierTxt";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.amountLabel, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.quantityLabel, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.productLabel, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // amountLabel
            // 
            resources.ApplyResources(this.amountLabel, "amountLabel");
            this.amountLabel.BackColor = System.Drawing.Color.Transparent;
            this.amountLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.amountLabel.Name = "amountLabel";
            // 
            // quantityLabel
            // 
            this.quantityLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.quantityLabel, "quantityLabel");
            this.quantityLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.quantityLabel.Name = "quantityLabel";
            // 
            // productLabel
            // 
            resources.ApplyResources(this.productLabel, "productLabel");
            this.productLabel.BackColor = System.Drawing.Color.Transparent;
            this.productLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.productLabel.Name = "productLabel";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.discountTxt, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.discountLabel, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.totalTxt, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.totalLabel, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.lblTaxAmount, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.lblTax, 0, 1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // discountTxt
            // 
            resources.ApplyResources(this.discountTxt, "discountTxt");
            this.discountTxt.Name = "discountTxt";
            // 
            // discountLabel
            // 
            resources.ApplyResources(this.discountLabel, "discountLabel");
            this.discountLabel.Name = "discountLabel";
            // 
            // totalTxt
            // 
            resources.ApplyResources(this.totalTxt, "totalTxt");
            this.totalTxt.ForeColor = System.Drawing.Color.ForestGreen;
            this.totalTxt.Name = "totalTxt";
            // 
            // totalLabel
            // 
            resources.ApplyResources(this.totalLabel, "totalLabel");
            this.totalLabel.Name = "totalLabel";
            // 
            // lblTaxAmount
            // 
            resources.ApplyResources(this.lblTaxAmount, "lblTaxAmount");
            this.lblTaxAmount.Name = "lblTaxAmount";
            // 
            // lblTax
            // 
            resources.ApplyResources(this.lblTax, "lblTax");
            this.lblTax.Name = "lblTax";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.weightLabel, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.weightTxt, 0, 1);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // weightLabel
            // 
            resources.ApplyResources(this.weightLabel, "weightLabel");
            this.weightLabel.Name = "weightLabel";
            // 
            // weightTxt
            // 
            resources.ApplyResources(this.weightTxt, "weightTxt");
            this.weightTxt.Name = "weightTxt";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.accumulatedPointsTxt, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.availableBonusTxt, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.accumulatedPointsLabel, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.saluteLabel, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.availableBonusLabel, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.customerNameTxt, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.availablePointsLabel, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.availablePointsTxt, 1, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // accumulatedPointsTxt
            // 
            resources.ApplyResources(this.accumulatedPointsTxt, "accumulatedPointsTxt");
            this.accumulatedPointsTxt.Name = "accumulatedPointsTxt";
            // 
            // availableBonusTxt
            // 
            resources.ApplyResources(this.availableBonusTxt, "availableBonusTxt");
            this.availableBonusTxt.Name = "availableBonusTxt";
            // 
            // accumulatedPointsLabel
            // 
            resources.ApplyResources(this.accumulatedPointsLabel, "accumulatedPointsLabel");
            this.accumulatedPointsLabel.Name = "accumulatedPointsLabel";
            // 
            // saluteLabel
            // 
            resources.ApplyResources(this.saluteLabel, "saluteLabel");
            this.tableLayoutPanel3.SetColumnSpan(this.saluteLabel, 2);
            this.saluteLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.saluteLabel.Name = "saluteLabel";
            // 
            // availableBonusLabel
            // 
            resources.ApplyResources(this.availableBonusLabel, "availableBonusLabel");
            this.availableBonusLabel.Name = "availableBonusLabel";
            // 
            // customerNameTxt
            // 
            resources.ApplyResources(this.customerNameTxt, "customerNameTxt");
            this.tableLayoutPanel3.SetColumnSpan(this.customerNameTxt, 2);
            this.customerNameTxt.ForeColor = System.Drawing.Color.FromArgb(25, 118, 210);
            this.customerNameTxt.Name = "customerNameTxt";
            // 
            // availablePointsLabel
            // 
            resources.ApplyResources(this.availablePointsLabel, "availablePointsLabel");
            this.availablePointsLabel.Name = "availablePointsLabel";
            // 
            // availablePointsTxt
            // 
            resources.ApplyResources(this.availablePointsTxt, "availablePointsTxt");
            this.availablePointsTxt.Name = "availablePointsTxt";
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.mediaPlayerGB, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.weightGB, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.groupBox1, 0, 2);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // mediaPlayerGB
            // 
            this.mediaPlayerGB.Controls.Add(this.advertisingPanel);
            resources.ApplyResources(this.mediaPlayerGB, "mediaPlayerGB");
            this.mediaPlayerGB.Name = "mediaPlayerGB";
            this.mediaPlayerGB.TabStop = false;
            // 
            // advertisingPanel
            // 
            this.advertisingPanel.BackColor = System.Drawing.Color.SeaGreen;
            this.advertisingPanel.Controls.Add(this.mediaPlayer);
            resources.ApplyResources(this.advertisingPanel, "advertisingPanel");
            this.advertisingPanel.Name = "advertisingPanel";
            this.advertisingPanel.Validar = false;
            // 
            // mediaPlayer
            // 
            resources.ApplyResources(this.mediaPlayer, "mediaPlayer");
            this.mediaPlayer.Name = "mediaPlayer";
            this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
            // 
            // weightGB
            // 
            this.weightGB.Controls.Add(this.tableLayoutPanel10);
            resources.ApplyResources(this.weightGB, "weightGB");
            this.weightGB.Name = "weightGB";
            this.weightGB.TabStop = false;
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.summaryGB, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.logoGB, 0, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // summaryGB
            // 
            this.summaryGB.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.summaryGB, "summaryGB");
            this.summaryGB.Name = "summaryGB";
            this.summaryGB.TabStop = false;
            // 
            // logoGB
            // 
            this.logoGB.Controls.Add(this.logoPictureBox);
            resources.ApplyResources(this.logoGB, "logoGB");
            this.logoGB.Name = "logoGB";
            this.logoGB.TabStop = false;
            // 
            // logoPictureBox
            // 
            resources.ApplyResources(this.logoPictureBox, "logoPictureBox");
            this.logoPictureBox.Image = global::DorneRo.Properties.Resources.cyvinix_logo_new;
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.productsGB, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel12, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // productsGB
            // 
            this.productsGB.Controls.Add(this.productsPanel);
            resources.ApplyResources(this.productsGB, "productsGB");
            this.productsGB.Name = "productsGB";
            this.productsGB.TabStop = false;
            // 
            // productsPanel
            // 
            this.productsPanel.Controls.Add(this.gridButtonsPanel);
            this.productsPanel.Controls.Add(this.productListPanel);
            resources.ApplyResources(this.productsPanel, "productsPanel");
            this.productsPanel.Name = "productsPanel";
            this.productsPanel.Validar = false;
            // 
            // gridButtonsPanel
            // 
            this.gridButtonsPanel.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            resources.ApplyResources(this.gridButtonsPanel, "gridButtonsPanel");
            this.gridButtonsPanel.Controls.Add(this.scrollDownBtn);
            this.gridButtonsPanel.Controls.Add(this.scrollUpBtn);
            this.gridButtonsPanel.Name = "gridButtonsPanel";
            this.gridButtonsPanel.Validar = false;
            // 
            // scrollDownBtn
            // 
            this.scrollDownBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.scrollDownBtn.BackgroundImage = global::DorneRo.Properties.Resources.ic_down_arrow;
            resources.ApplyResources(this.scrollDownBtn, "scrollDownBtn");
            this.scrollDownBtn.FlatAppearance.BorderSize = 0;
            this.scrollDownBtn.Name = "scrollDownBtn";
            this.scrollDownBtn.UseVisualStyleBackColor = false;
            this.scrollDownBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // scrollUpBtn
            // 
            this.scrollUpBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.scrollUpBtn.BackgroundImage = global::DorneRo.Properties.Resources.ic_up_arrow;
            resources.ApplyResources(this.scrollUpBtn, "scrollUpBtn");
            this.scrollUpBtn.FlatAppearance.BorderSize = 0;
            this.scrollUpBtn.Name = "scrollUpBtn";
            this.scrollUpBtn.UseVisualStyleBackColor = false;
            this.scrollUpBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // productListPanel
            // 
            resources.ApplyResources(this.productListPanel, "productListPanel");
            this.productListPanel.Name = "productListPanel";
            this.productListPanel.MouseEnter += new System.EventHandler(this.ProductListPanel_MouseEnter);
            // 
            // panelFormTL
            // 
            resources.ApplyResources(this.panelFormTL, "panelFormTL");
            this.panelFormTL.Controls.Add(this.statusBarTL, 0, 1);
            this.panelFormTL.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.panelFormTL.Name = "panelFormTL";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel11, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // timerPromo
            // 
            this.timerPromo.Interval = 10;
            this.timerPromo.Tick += new System.EventHandler(this.TimerPromo_Tick);
            // 
            // cPanel1
            // 
            this.cPanel1.BackColor = System.Drawing.Color.White;
            this.cPanel1.Controls.Add(this.cPanel2);
            this.cPanel1.Controls.Add(this.label1);
            this.cPanel1.Controls.Add(this.pbUser);
            this.cPanel1.Controls.Add(this.cashierTxt);
            resources.ApplyResources(this.cPanel1, "cPanel1");
            this.cPanel1.Name = "cPanel1";
            this.cPanel1.Validar = false;
            // 
            // cPanel2
            // 
            this.cPanel2.Controls.Add(this.dateLabel);
            this.cPanel2.Controls.Add(this.timeLabel);
            resources.ApplyResources(this.cPanel2, "cPanel2");
            this.cPanel2.Name = "cPanel2";
            this.cPanel2.Validar = false;
            // 
            // dateLabel
            // 
            resources.ApplyResources(this.dateLabel, "dateLabel");
            this.dateLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dateLabel.Name = "dateLabel";
            // 
            // timeLabel
            // 
            resources.ApplyResources(this.timeLabel, "timeLabel");
            this.timeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.timeLabel.Name = "timeLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // pbUser
            // 
            resources.ApplyResources(this.pbUser, "pbUser");
            this.pbUser.Name = "pbUser";
            this.pbUser.TabStop = false;
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.panelFormTL);
            this.panelForm.Controls.Add(this.cPanel1);
            resources.ApplyResources(this.panelForm, "panelForm");
            this.panelForm.Name = "panelForm";
            this.panelForm.Validar = false;
            // 
            // PosCustomerForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PosCustomerForm";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PosCustomerForm_Load);
            this.statusBarTL.ResumeLayout(false);
            this.promoPanel.ResumeLayout(false);
            this.promoPanel.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.mediaPlayerGB.ResumeLayout(false);
            this.advertisingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            this.weightGB.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.summaryGB.ResumeLayout(false);
            this.logoGB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.productsGB.ResumeLayout(false);
            this.productsPanel.ResumeLayout(false);
            this.gridButtonsPanel.ResumeLayout(false);
            this.panelFormTL.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.cPanel1.ResumeLayout(false);
            this.cPanel1.PerformLayout();
            this.cPanel2.ResumeLayout(false);
            this.cPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbUser)).EndInit();
            this.panelForm.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private CustomLibrary.Controls.Custom.cLabel amountLabel;
        private CustomLibrary.Controls.Custom.cLabel quantityLabel;
        private CustomLibrary.Controls.Custom.cLabel productLabel;
        private System.Windows.Forms.FlowLayoutPanel productListPanel;
        public CustomLibrary.Controls.Custom.cLabel discountLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        public CustomLibrary.Controls.Custom.cLabel totalTxt;
        public CustomLibrary.Controls.Custom.cLabel totalLabel;
        public CustomLibrary.Controls.Custom.cLabel discountTxt;
        private System.Windows.Forms.TableLayoutPanel statusBarTL;
        private System.Windows.Forms.Label cashierTxt;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private CustomLibrary.Controls.Custom.cLabel customerNameTxt;
        private CustomLibrary.Controls.Custom.cLabel saluteLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        public CustomLibrary.Controls.Custom.cLabel weightLabel;
        public CustomLibrary.Controls.Custom.cLabel weightTxt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel panelFormTL;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Timer timerPromo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private CustomLibrary.Controls.Custom.cPanel productsPanel;
        private CustomLibrary.Controls.Custom.cPanel gridButtonsPanel;
        private CustomLibrary.Controls.Custom.cButton scrollDownBtn;
        private CustomLibrary.Controls.Custom.cButton scrollUpBtn;
        private CustomLibrary.Controls.Custom.cPanel promoPanel;
        private CustomLibrary.Controls.Custom.cLabel labelPromo;
        private AxWMPLib.AxWindowsMediaPlayer mediaPlayer;
        public CustomLibrary.Controls.Custom.cLabel lblTaxAmount;
        public CustomLibrary.Controls.Custom.cLabel lblTax;
        private CustomLibrary.Controls.Custom.cPanel advertisingPanel;
        private CustomLibrary.Controls.Custom.cPanel cPanel1;
        private System.Windows.Forms.PictureBox pbUser;
        private System.Windows.Forms.Label label1;
        private CustomLibrary.Controls.Custom.cLabel timeLabel;
        private CustomLibrary.Controls.Custom.cLabel dateLabel;
        private CustomLibrary.Controls.Custom.cPanel cPanel2;
        private CustomLibrary.Controls.Custom.cPanel panelForm;
        public CustomLibrary.Controls.Custom.cLabel availableBonusTxt;
        public CustomLibrary.Controls.Custom.cLabel accumulatedPointsLabel;
        public CustomLibrary.Controls.Custom.cLabel accumulatedPointsTxt;
        public CustomLibrary.Controls.Custom.cLabel availablePointsLabel;
        public CustomLibrary.Controls.Custom.cLabel availablePointsTxt;
        public CustomLibrary.Controls.Custom.cLabel availableBonusLabel;
        private System.Windows.Forms.GroupBox weightGB;
        private System.Windows.Forms.GroupBox logoGB;
        private System.Windows.Forms.GroupBox summaryGB;
        private System.Windows.Forms.GroupBox mediaPlayerGB;
        private System.Windows.Forms.GroupBox productsGB;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
