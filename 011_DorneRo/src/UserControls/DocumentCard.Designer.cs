namespace DorneRo.UserControls
{
    partial class DocumentCard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentCard));
            this.amountLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.costCenterLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dateLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.documentCodeLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.balanceLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.customerLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.giftCardLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.baseGB = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.baseGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // amountLabel
            // 
            this.amountLabel.AutoEllipsis = true;
            resources.ApplyResources(this.amountLabel, "amountLabel");
            this.amountLabel.ForeColor = System.Drawing.Color.FromArgb(67, 160, 71);
            this.amountLabel.Name = "amountLabel";
            // 
            // costCenterLabel
            // 
            resources.ApplyResources(this.costCenterLabel, "costCenterLabel");
            this.costCenterLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.costCenterLabel.Name = "costCenterLabel";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // dateLabel
            // 
            resources.ApplyResources(this.dateLabel, "dateLabel");
            this.dateLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.dateLabel.Name = "dateLabel";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // documentCodeLabel
            // 
            this.documentCodeLabel.AutoEllipsis = true;
            resources.ApplyResources(this.documentCodeLabel, "documentCodeLabel");
            this.documentCodeLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.documentCodeLabel.Name = "documentCodeLabel";
            // 
            // balanceLabel
            // 
            this.balanceLabel.AutoEllipsis = true;
            resources.ApplyResources(this.balanceLabel, "balanceLabel");
            this.balanceLabel.ForeColor = System.Drawing.Color.FromArgb(67, 160, 71);
            this.balanceLabel.Name = "balanceLabel";
            // 
            // customerLabel
            // 
            this.customerLabel.AutoEllipsis = true;
            resources.ApplyResources(this.customerLabel, "customerLabel");
            this.customerLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.customerLabel.Name = "customerLabel";
            // 
            // giftCardLabel
            // 
            resources.ApplyResources(this.giftCardLabel, "giftCardLabel");
            this.giftCardLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.giftCardLabel.Name = "giftCardLabel";
            // 
            // baseGB
            // 
            this.baseGB.Controls.Add(this.amountLabel);
            this.baseGB.Controls.Add(this.pictureBox1);
            this.baseGB.Controls.Add(this.costCenterLabel);
            this.baseGB.Controls.Add(this.giftCardLabel);
            this.baseGB.Controls.Add(this.customerLabel);
            this.baseGB.Controls.Add(this.dateLabel);
            this.baseGB.Controls.Add(this.balanceLabel);
            this.baseGB.Controls.Add(this.pictureBox3);
            this.baseGB.Controls.Add(this.documentCodeLabel);
            resources.ApplyResources(this.baseGB, "baseGB");
            this.baseGB.Name = "baseGB";
            this.baseGB.TabStop = false;
            // 
            // DocumentCard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.baseGB);
            this.DoubleBuffered = true;
            this.Name = "DocumentCard";
            this.Load += new System.EventHandler(this.ProductCard_Load);
            this.Enter += new System.EventHandler(this.DocumentCard_Enter);
            this.Leave += new System.EventHandler(this.DocumentCard_Leave);
            this.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.baseGB.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private CustomLibrary.Controls.Custom.cLabel giftCardLabel;
        private CustomLibrary.Controls.Custom.cLabel customerLabel;
        private CustomLibrary.Controls.Custom.cLabel documentCodeLabel;
        private CustomLibrary.Controls.Custom.cLabel balanceLabel;
        private CustomLibrary.Controls.Custom.cLabel dateLabel;
        private CustomLibrary.Controls.Custom.cLabel costCenterLabel;
        private System.Windows.Forms.PictureBox pictureBox3;
        private CustomLibrary.Controls.Custom.cLabel amountLabel;
        private System.Windows.Forms.GroupBox baseGB;
    }
}
