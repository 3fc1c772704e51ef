namespace DorneRo.UserControls
{
    partial class PaymentCardRow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentCardRow));
            this.cardNumberLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.bankLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.cardTypeLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.cardAmountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.baseGB = new System.Windows.Forms.GroupBox();
            this.cardTypePb = new System.Windows.Forms.PictureBox();
            this.cardRowBtn = new CustomLibrary.Controls.Custom.cButton();
            this.baseGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cardTypePb)).BeginInit();
            this.SuspendLayout();
            // 
            // cardNumberLbl
            // 
            this.cardNumberLbl.AutoEllipsis = true;
            resources.ApplyResources(this.cardNumberLbl, "cardNumberLbl");
            this.cardNumberLbl.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cardNumberLbl.Name = "cardNumberLbl";
            // 
            // bankLbl
            // 
            this.bankLbl.AutoEllipsis = true;
            resources.ApplyResources(this.bankLbl, "bankLbl");
            this.bankLbl.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bankLbl.Name = "bankLbl";
            // 
            // cardTypeLbl
            // 
            this.cardTypeLbl.AutoEllipsis = true;
            resources.ApplyResources(this.cardTypeLbl, "cardTypeLbl");
            this.cardTypeLbl.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cardTypeLbl.Name = "cardTypeLbl";
            // 
            // cardAmountLbl
            // 
            resources.ApplyResources(this.cardAmountLbl, "cardAmountLbl");
            this.cardAmountLbl.ForeColor = System.Drawing.Color.ForestGreen;
            this.cardAmountLbl.Name = "cardAmountLbl";
            // 
            // baseGB
            // 
            this.baseGB.Controls.Add(this.cardTypePb);
            this.baseGB.Controls.Add(this.cardRowBtn);
            this.baseGB.Controls.Add(this.cardAmountLbl);
            this.baseGB.Controls.Add(this.cardNumberLbl);
            this.baseGB.Controls.Add(this.cardTypeLbl);
            this.baseGB.Controls.Add(this.bankLbl);
            resources.ApplyResources(this.baseGB, "baseGB");
            this.baseGB.Name = "baseGB";
            this.baseGB.TabStop = false;
            // 
            // cardTypePb
            // 
            this.cardTypePb.BackColor = System.Drawing.Color.Transparent;
            this.cardTypePb.Image = global::DorneRo.Properties.Resources.ic_american_express_48;
            resources.ApplyResources(this.cardTypePb, "cardTypePb");
            this.cardTypePb.Name = "cardTypePb";
            this.cardTypePb.TabStop = false;
            // 
            // cardRowBtn
            // 
            this.cardRowBtn.BackColor = System.Drawing.Color.Transparent;
            this.cardRowBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.cardRowBtn, "cardRowBtn");
            this.cardRowBtn.Image = global::DorneRo.Properties.Resources.ic_delete_red_30;
            this.cardRowBtn.Name = "cardRowBtn";
            this.cardRowBtn.UseVisualStyleBackColor = false;
            // 
            // PaymentCardRow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.baseGB);
            this.Name = "PaymentCardRow";
            this.baseGB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cardTypePb)).EndInit();
            this.ResumeLayout(false);
        }

        private CustomLibrary.Controls.Custom.cLabel cardAmountLbl;
        private CustomLibrary.Controls.Custom.cLabel bankLbl;
        private CustomLibrary.Controls.Custom.cLabel cardTypeLbl;
        private CustomLibrary.Controls.Custom.cLabel cardNumberLbl;
        public CustomLibrary.Controls.Custom.cButton cardRowBtn;
        private System.Windows.Forms.GroupBox baseGB;
        private System.Windows.Forms.PictureBox cardTypePb;
    }
}
