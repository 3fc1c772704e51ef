namespace DorneRo.UserControls
{
    partial class PaymentBankTransferRow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentBankTransferRow));
            this.referenceLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.lblNumber = new CustomLibrary.Controls.Custom.cLabel();
            this.bankLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.accountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.amountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.titleLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.baseGB = new System.Windows.Forms.GroupBox();
            this.bankTransferRowBtn = new CustomLibrary.Controls.Custom.cButton();
            this.baseGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // referenceLbl
            // 
            this.referenceLbl.AutoEllipsis = true;
            resources.ApplyResources(this.referenceLbl, "referenceLbl");
            this.referenceLbl.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.referenceLbl.Name = "referenceLbl";
            // 
            // lblNumber
            // 
            resources.ApplyResources(this.lblNumber, "lblNumber");
            this.lblNumber.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblNumber.Name = "lblNumber";
            // 
            // bankLbl
            // 
            this.bankLbl.AutoEllipsis = true;
            resources.ApplyResources(this.bankLbl, "bankLbl");
            this.bankLbl.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bankLbl.Name = "bankLbl";
            // 
            // accountLbl
            // 
            this.accountLbl.AutoEllipsis = true;
            resources.ApplyResources(this.accountLbl, "accountLbl");
            this.accountLbl.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.accountLbl.Name = "accountLbl";
            // 
            // amountLbl
            // 
            resources.ApplyResources(this.amountLbl, "amountLbl");
            this.amountLbl.ForeColor = System.Drawing.Color.ForestGreen;
            this.amountLbl.Name = "amountLbl";
            // 
            // titleLbl
            // 
            resources.ApplyResources(this.titleLbl, "titleLbl");
            this.titleLbl.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.titleLbl.Name = "titleLbl";
            // 
            // baseGB
            // 
            this.baseGB.Controls.Add(this.bankTransferRowBtn);
            this.baseGB.Controls.Add(this.titleLbl);
            this.baseGB.Controls.Add(this.lblNumber);
            this.baseGB.Controls.Add(this.amountLbl);
            this.baseGB.Controls.Add(this.referenceLbl);
            this.baseGB.Controls.Add(this.accountLbl);
            this.baseGB.Controls.Add(this.bankLbl);
            resources.ApplyResources(this.baseGB, "baseGB");
            this.baseGB.Name = "baseGB";
            this.baseGB.TabStop = false;
            // 
            // bankTransferRowBtn
            // 
            this.bankTransferRowBtn.BackColor = System.Drawing.Color.Transparent;
            this.bankTransferRowBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.bankTransferRowBtn, "bankTransferRowBtn");
            this.bankTransferRowBtn.Image = global::DorneRo.Properties.Resources.ic_bank_gray_32;
            this.bankTransferRowBtn.Name = "bankTransferRowBtn";
            this.bankTransferRowBtn.UseVisualStyleBackColor = false;
            // 
            // PaymentBankTransferRow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.baseGB);
            this.Name = "PaymentBankTransferRow";
            this.baseGB.ResumeLayout(false);
            this.baseGB.PerformLayout();
            this.ResumeLayout(false);
        }

        private CustomLibrary.Controls.Custom.cLabel amountLbl;
        private CustomLibrary.Controls.Custom.cLabel titleLbl;
        private CustomLibrary.Controls.Custom.cLabel bankLbl;
        private CustomLibrary.Controls.Custom.cLabel accountLbl;
        private CustomLibrary.Controls.Custom.cLabel lblNumber;
        private CustomLibrary.Controls.Custom.cLabel referenceLbl;
        public CustomLibrary.Controls.Custom.cButton bankTransferRowBtn;
        private System.Windows.Forms.GroupBox baseGB;
    }
}
