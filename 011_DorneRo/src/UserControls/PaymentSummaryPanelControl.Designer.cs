namespace DorneRo.UserControls
{
    partial class PaymentSummaryPanelControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentSummaryPanelControl));
            this.paymentPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.cards1 = new CustomLibrary.Controls.Custom.cPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.discountLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.discountTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.taxLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.taxTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.totalLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.totalTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.subtotalLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.subtotalTxt = new CustomLibrary.Controls.Custom.cLabel();
            this.discountTypeGB = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.discountPercentRB = new System.Windows.Forms.RadioButton();
            this.discountAmountRB = new System.Windows.Forms.RadioButton();
            this.ucQuantityChange1 = new CustomLibrary.Controls.User.ucQuantityChange();
            this.paymentPanel.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.cards1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.discountTypeGB.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // paymentPanel
            // 
            resources.ApplyResources(this.paymentPanel, "paymentPanel");
            this.paymentPanel.Controls.Add(this.tableLayoutPanel12, 0, 2);
            this.paymentPanel.Controls.Add(this.discountTypeGB, 0, 0);
            this.paymentPanel.Controls.Add(this.ucQuantityChange1, 0, 1);
            this.paymentPanel.Name = "paymentPanel";
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.cards1, 0, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // cards1
            // 
            this.cards1.BackColor = System.Drawing.Color.White;
            this.cards1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cards1.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.cards1, "cards1");
            this.cards1.Name = "cards1";
            this.cards1.Validar = false;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.discountLabel, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.discountTxt, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.taxLabel, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.taxTxt, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.totalLabel, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.totalTxt, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.subtotalLabel, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.subtotalTxt, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // discountLabel
            // 
            resources.ApplyResources(this.discountLabel, "discountLabel");
            this.discountLabel.Name = "discountLabel";
            // 
            // discountTxt
            // 
            resources.ApplyResources(this.discountTxt, "discountTxt");
            this.discountTxt.Name = "discountTxt";
            // 
            // taxLabel
            // 
            resources.ApplyResources(this.taxLabel, "taxLabel");
            this.taxLabel.Name = "taxLabel";
            // 
            // taxTxt
            // 
            resources.ApplyResources(this.taxTxt, "taxTxt");
            this.taxTxt.Name = "taxTxt";
            // 
            // totalLabel
            // 
            resources.ApplyResources(this.totalLabel, "totalLabel");
            this.totalLabel.Name = "totalLabel";
            // 
            // totalTxt
            // 
            resources.ApplyResources(this.totalTxt, "totalTxt");
            this.totalTxt.ForeColor = System.Drawing.Color.ForestGreen;
            this.totalTxt.Name = "totalTxt";
            // 
            // subtotalLabel
            // 
            resources.ApplyResources(this.subtotalLabel, "subtotalLabel");
            this.subtotalLabel.Name = "subtotalLabel";
            // 
            // subtotalTxt
            // 
            resources.ApplyResources(this.subtotalTxt, "subtotalTxt");
            this.subtotalTxt.Name = "subtotalTxt";
            // 
            // discountTypeGB
            // 
            this.discountTypeGB.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.discountTypeGB, "discountTypeGB");
            this.discountTypeGB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.discountTypeGB.Name = "discountTypeGB";
            this.discountTypeGB.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.discountPercentRB, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.discountAmountRB, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // discountPercentRB
            // 
            resources.ApplyResources(this.discountPercentRB, "discountPercentRB");
            this.discountPercentRB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.discountPercentRB.Checked = true;
            this.discountPercentRB.ForeColor = System.Drawing.Color.White;
            this.discountPercentRB.Name = "discountPercentRB";
            this.discountPercentRB.TabStop = true;
            this.discountPercentRB.UseVisualStyleBackColor = false;
            // 
            // discountAmountRB
            // 
            resources.ApplyResources(this.discountAmountRB, "discountAmountRB");
            this.discountAmountRB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.discountAmountRB.ForeColor = System.Drawing.Color.White;
            this.discountAmountRB.Name = "discountAmountRB";
            this.discountAmountRB.UseVisualStyleBackColor = false;
            // 
            // ucQuantityChange1
            // 
            this.ucQuantityChange1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucQuantityChange1, "ucQuantityChange1");
            this.ucQuantityChange1.Name = "ucQuantityChange1";
            this.ucQuantityChange1.value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            // 
            // PaymentSummaryPanelControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.paymentPanel);
            this.Name = "PaymentSummaryPanelControl";
            this.Load += new System.EventHandler(this.PaymentPanelControl_Load);
            this.paymentPanel.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.cards1.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.discountTypeGB.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.TableLayoutPanel paymentPanel;
        public System.Windows.Forms.GroupBox discountTypeGB;
        public System.Windows.Forms.RadioButton discountAmountRB;
        public System.Windows.Forms.RadioButton discountPercentRB;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private CustomLibrary.Controls.Custom.cPanel cards1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        public CustomLibrary.Controls.Custom.cLabel discountLabel;
        public CustomLibrary.Controls.Custom.cLabel discountTxt;
        public CustomLibrary.Controls.Custom.cLabel taxLabel;
        public CustomLibrary.Controls.Custom.cLabel taxTxt;
        public CustomLibrary.Controls.Custom.cLabel totalLabel;
        public CustomLibrary.Controls.Custom.cLabel totalTxt;
        public CustomLibrary.Controls.Custom.cLabel subtotalLabel;
        public CustomLibrary.Controls.Custom.cLabel subtotalTxt;
        public CustomLibrary.Controls.User.ucQuantityChange ucQuantityChange1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
