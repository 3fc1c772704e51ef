namespace DorneRo.UserControls
{
    partial class CardRow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardRow));
            this.cardNumberLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.cardTypeLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.cardAmountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.baseGB = new System.Windows.Forms.GroupBox();
            this.cardTypePb = new System.Windows.Forms.PictureBox();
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
            this.baseGB.Controls.Add(this.cardAmountLbl);
            this.baseGB.Controls.Add(this.cardNumberLbl);
            this.baseGB.Controls.Add(this.cardTypeLbl);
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
            // CardRow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.baseGB);
            this.Name = "CardRow";
            this.baseGB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cardTypePb)).EndInit();
            this.ResumeLayout(false);
        }

        private CustomLibrary.Controls.Custom.cLabel cardAmountLbl;
        private CustomLibrary.Controls.Custom.cLabel cardTypeLbl;
        private CustomLibrary.Controls.Custom.cLabel cardNumberLbl;
        private System.Windows.Forms.GroupBox baseGB;
        private System.Windows.Forms.PictureBox cardTypePb;
    }
}
