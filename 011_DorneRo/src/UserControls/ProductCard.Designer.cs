namespace DorneRo.UserControls
{
    partial class ProductCard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductCard));
            this.nameLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.referenceLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.productImagePictureBox = new System.Windows.Forms.PictureBox();
            this.stockLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.unitLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.priceLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.baseGB = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.productImagePictureBox)).BeginInit();
            this.baseGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.AutoEllipsis = true;
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.nameLabel.Name = "nameLabel";
            // 
            // referenceLabel
            // 
            this.referenceLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.referenceLabel, "referenceLabel");
            this.referenceLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.referenceLabel.Name = "referenceLabel";
            // 
            // productImagePictureBox
            // 
            this.productImagePictureBox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.productImagePictureBox, "productImagePictureBox");
            this.productImagePictureBox.Name = "productImagePictureBox";
            this.productImagePictureBox.TabStop = false;
            // 
            // stockLabel
            // 
            this.stockLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.stockLabel, "stockLabel");
            this.stockLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.stockLabel.Name = "stockLabel";
            // 
            // unitLabel
            // 
            this.unitLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.unitLabel, "unitLabel");
            this.unitLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.unitLabel.Name = "unitLabel";
            // 
            // priceLabel
            // 
            this.priceLabel.AutoEllipsis = true;
            resources.ApplyResources(this.priceLabel, "priceLabel");
            this.priceLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(160)))), ((int)(((byte)(71)))));
            this.priceLabel.Name = "priceLabel";
            // 
            // baseGB
            // 
            this.baseGB.Controls.Add(this.productImagePictureBox);
            this.baseGB.Controls.Add(this.priceLabel);
            this.baseGB.Controls.Add(this.stockLabel);
            this.baseGB.Controls.Add(this.unitLabel);
            this.baseGB.Controls.Add(this.nameLabel);
            this.baseGB.Controls.Add(this.referenceLabel);
            resources.ApplyResources(this.baseGB, "baseGB");
            this.baseGB.Name = "baseGB";
            this.baseGB.TabStop = false;
            // 
            // ProductCard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.baseGB);
            this.DoubleBuffered = true;
            this.Name = "ProductCard";
            this.Load += new System.EventHandler(this.ProductCard_Load);
            this.Enter += new System.EventHandler(this.ProductCard_Enter);
            this.Leave += new System.EventHandler(this.ProductCard_Leave);
            this.MouseEnter += new System.EventHandler(this.Controls_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.Controls_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.productImagePictureBox)).EndInit();
            this.baseGB.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private CustomLibrary.Controls.Custom.cLabel referenceLabel;
        private CustomLibrary.Controls.Custom.cLabel nameLabel;
        private System.Windows.Forms.PictureBox productImagePictureBox;
        private CustomLibrary.Controls.Custom.cLabel priceLabel;
        private CustomLibrary.Controls.Custom.cLabel stockLabel;
        private CustomLibrary.Controls.Custom.cLabel unitLabel;
        private System.Windows.Forms.GroupBox baseGB;
    }
}
