namespace DorneRo.UserControls
{
    partial class ProductCustomerRow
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
            this.nameLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.referenceLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.quantityLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.amountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.discountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.SuspendLayout();
            // 
            // nameLbl
            // 
            this.nameLbl.AutoEllipsis = true;
            this.nameLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.nameLbl.Location = new System.Drawing.Point(3, 2);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.Size = new System.Drawing.Size(300, 22);
            // 
            // referenceLbl
            // 
            this.referenceLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.referenceLbl.ForeColor = System.Drawing.Color.Gray;
            this.referenceLbl.Location = new System.Drawing.Point(3, 24);
            this.referenceLbl.Name = "referenceLbl";
            this.referenceLbl.Size = new System.Drawing.Size(300, 18);
            // 
            // quantityLbl
            // 
            this.quantityLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.quantityLbl.Location = new System.Drawing.Point(310, 2);
            this.quantityLbl.Name = "quantityLbl";
            this.quantityLbl.Size = new System.Drawing.Size(100, 22);
            this.quantityLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // amountLbl
            // 
            this.amountLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.amountLbl.Location = new System.Drawing.Point(420, 2);
            this.amountLbl.Name = "amountLbl";
            this.amountLbl.Size = new System.Drawing.Size(120, 22);
            this.amountLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // discountLbl
            // 
            this.discountLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.discountLbl.ForeColor = System.Drawing.Color.IndianRed;
            this.discountLbl.Location = new System.Drawing.Point(420, 24);
            this.discountLbl.Name = "discountLbl";
            this.discountLbl.Size = new System.Drawing.Size(120, 18);
            this.discountLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProductCustomerRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.nameLbl);
            this.Controls.Add(this.referenceLbl);
            this.Controls.Add(this.quantityLbl);
            this.Controls.Add(this.amountLbl);
            this.Controls.Add(this.discountLbl);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.Name = "ProductCustomerRow";
            this.Size = new System.Drawing.Size(550, 44);
            this.ResumeLayout(false);
        }

        private CustomLibrary.Controls.Custom.cLabel nameLbl;
        private CustomLibrary.Controls.Custom.cLabel referenceLbl;
        private CustomLibrary.Controls.Custom.cLabel quantityLbl;
        private CustomLibrary.Controls.Custom.cLabel amountLbl;
        private CustomLibrary.Controls.Custom.cLabel discountLbl;
    }
}
