namespace DorneRo.UserControls
{
    partial class PaymentBonusRow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentBonusRow));
            this.btnBonusRow = new CustomLibrary.Controls.Custom.cButton();
            this.lblBonusAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.lblBonus = new CustomLibrary.Controls.Custom.cLabel();
            this.baseGB = new System.Windows.Forms.GroupBox();
            this.baseGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBonusRow
            // 
            this.btnBonusRow.BackColor = System.Drawing.Color.Transparent;
            this.btnBonusRow.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnBonusRow, "btnBonusRow");
            this.btnBonusRow.Name = "btnBonusRow";
            this.btnBonusRow.UseVisualStyleBackColor = false;
            // 
            // lblBonusAmount
            // 
            resources.ApplyResources(this.lblBonusAmount, "lblBonusAmount");
            this.lblBonusAmount.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblBonusAmount.Name = "lblBonusAmount";
            // 
            // lblBonus
            // 
            resources.ApplyResources(this.lblBonus, "lblBonus");
            this.lblBonus.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblBonus.Name = "lblBonus";
            // 
            // baseGB
            // 
            this.baseGB.Controls.Add(this.btnBonusRow);
            this.baseGB.Controls.Add(this.lblBonus);
            this.baseGB.Controls.Add(this.lblBonusAmount);
            resources.ApplyResources(this.baseGB, "baseGB");
            this.baseGB.Name = "baseGB";
            this.baseGB.TabStop = false;
            // 
            // PaymentBonusRow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.baseGB);
            this.Name = "PaymentBonusRow";
            this.baseGB.ResumeLayout(false);
            this.baseGB.PerformLayout();
            this.ResumeLayout(false);
        }

        private CustomLibrary.Controls.Custom.cLabel lblBonusAmount;
        private CustomLibrary.Controls.Custom.cLabel lblBonus;
        public CustomLibrary.Controls.Custom.cButton btnBonusRow;
        private System.Windows.Forms.GroupBox baseGB;
    }
}
