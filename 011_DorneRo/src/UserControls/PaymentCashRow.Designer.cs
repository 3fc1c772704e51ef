using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomLibrary.Controls.Custom;

namespace DorneRo.UserControls
{
    public class PaymentCashRow : UserControl
    {
        private int index;

        private IContainer components;

        private cLabel lblCash;

        private cLabel lblPaidBackAmount;

        private cLabel lblPaidBack;

        public cButton btnCashRow;

        public cLabel lblCashAmount;

        public cLabel lblAmountToPayInCash;

        private cLabel lblToPay;

        private GroupBox baseGB;

        public PaymentCashRow(Entities.POS.InvoiceHeaderTemporary invoiceHeaderTemporary)
        {
            InitializeComponent();
            this.lblAmountToPayInCash.Text = invoiceHeaderTemporary.CashAmount.ToString(DorneRo.Strings.repository.AmountDecimalFormat);
            this.lblCashAmount.Text = invoiceHeaderTemporary.PaidWithCashAmount.ToString(DorneRo.Strings.repository.AmountDecimalFormat);
            this.lblPaidBackAmount.Text = ((invoiceHeaderTemporary.PaidWithCashAmount > 0m) ? (invoiceHeaderTemporary.PaidWithCashAmount - invoiceHeaderTemporary.CashAmount) : 0m).ToString(DorneRo.Strings.repository.AmountDecimalFormat);
        }

        public void SetIndex(int index)
        {
            this.index = index;
        }

        public int GetIndex()
        {
            return index;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentCashRow));
            this.lblAmountToPayInCash = new CustomLibrary.Controls.Custom.cLabel();
            this.lblToPay = new CustomLibrary.Controls.Custom.cLabel();
            this.btnCashRow = new CustomLibrary.Controls.Custom.cButton();
            this.lblPaidBackAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.lblPaidBack = new CustomLibrary.Controls.Custom.cLabel();
            this.lblCashAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.lblCash = new CustomLibrary.Controls.Custom.cLabel();
            this.baseGB = new System.Windows.Forms.GroupBox();
            this.baseGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAmountToPayInCash
            // 
            resources.ApplyResources(this.lblAmountToPayInCash, "lblAmountToPayInCash");
            this.lblAmountToPayInCash.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblAmountToPayInCash.Name = "lblAmountToPayInCash";
            // 
            // lblToPay
            // 
            resources.ApplyResources(this.lblToPay, "lblToPay");
            this.lblToPay.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblToPay.Name = "lblToPay";
            // 
            // btnCashRow
            // 
            this.btnCashRow.BackColor = System.Drawing.Color.Transparent;
            this.btnCashRow.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnCashRow, "btnCashRow");
            this.btnCashRow.Name = "btnCashRow";
            this.btnCashRow.UseVisualStyleBackColor = false;
            // 
            // lblPaidBackAmount
            // 
            resources.ApplyResources(this.lblPaidBackAmount, "lblPaidBackAmount");
            this.lblPaidBackAmount.ForeColor = System.Drawing.Color.IndianRed;
            this.lblPaidBackAmount.Name = "lblPaidBackAmount";
            // 
            // lblPaidBack
            // 
            resources.ApplyResources(this.lblPaidBack, "lblPaidBack");
            this.lblPaidBack.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblPaidBack.Name = "lblPaidBack";
            // 
            // lblCashAmount
            // 
            resources.ApplyResources(this.lblCashAmount, "lblCashAmount");
            this.lblCashAmount.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblCashAmount.Name = "lblCashAmount";
            // 
            // lblCash
            // 
            resources.ApplyResources(this.lblCash, "lblCash");
            this.lblCash.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblCash.Name = "lblCash";
            // 
            // baseGB
            // 
            this.baseGB.Controls.Add(this.btnCashRow);
            this.baseGB.Controls.Add(this.lblCash);
            this.baseGB.Controls.Add(this.lblToPay);
            this.baseGB.Controls.Add(this.lblCashAmount);
            this.baseGB.Controls.Add(this.lblPaidBackAmount);
            this.baseGB.Controls.Add(this.lblPaidBack);
            this.baseGB.Controls.Add(this.lblAmountToPayInCash);
            resources.ApplyResources(this.baseGB, "baseGB");
            this.baseGB.Name = "baseGB";
            this.baseGB.TabStop = false;
            // 
            // PaymentCashRow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.baseGB);
            this.Name = "PaymentCashRow";
            this.baseGB.ResumeLayout(false);
            this.baseGB.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
