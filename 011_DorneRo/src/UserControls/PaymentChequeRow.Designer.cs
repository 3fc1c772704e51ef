using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomLibrary.Controls.Custom;

namespace DorneRo.UserControls
{
    public class PaymentChequeRow : UserControl
    {
        private int index;

        public Entities.POS.PaymentDetail paymentDetail;

        private IContainer components;

        private cLabel amountToPayInChequeLabel;

        private cLabel label1;

        private cLabel referenceLabel;

        private cLabel bankNameLabel;

        private cLabel chequeNumberLabel;

        public cButton transparent;

        private GroupBox baseGB;

        public PaymentChequeRow(Entities.POS.InvoiceHeaderTemporary invoiceHeaderTemporary)
        {
            InitializeComponent();
            this.amountToPayInChequeLabel.Text = invoiceHeaderTemporary.ChequeAmount.ToString(DorneRo.Strings.repository.AmountDecimalFormat);
            this.chequeNumberLabel.Text = "#" + invoiceHeaderTemporary.ChequeNumber.Trim();
            this.bankNameLabel.Text = invoiceHeaderTemporary.ChequeBankName.Trim();
            this.referenceLabel.Text = invoiceHeaderTemporary.ChequeReference;
        }

        public PaymentChequeRow(Entities.POS.PaymentDetail paymentDetail)
        {
            InitializeComponent();
            this.paymentDetail = paymentDetail;
            this.amountToPayInChequeLabel.Text = paymentDetail.Amount.ToString(DorneRo.Strings.repository.AmountDecimalFormat);
            this.chequeNumberLabel.Text = "#" + paymentDetail.DocumentNumber.Trim();
            this.bankNameLabel.Text = paymentDetail.BankName.Trim();
            this.referenceLabel.Text = paymentDetail.ChequeReference;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentChequeRow));
            this.transparent = new CustomLibrary.Controls.Custom.cButton();
            this.referenceLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.bankNameLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.chequeNumberLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.amountToPayInChequeLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.label1 = new CustomLibrary.Controls.Custom.cLabel();
            this.baseGB = new System.Windows.Forms.GroupBox();
            this.baseGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // transparent
            // 
            this.transparent.BackColor = System.Drawing.Color.Transparent;
            this.transparent.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.transparent, "transparent");
            this.transparent.Name = "transparent";
            this.transparent.UseVisualStyleBackColor = false;
            // 
            // referenceLabel
            // 
            this.referenceLabel.AutoEllipsis = true;
            resources.ApplyResources(this.referenceLabel, "referenceLabel");
            this.referenceLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.referenceLabel.Name = "referenceLabel";
            // 
            // bankNameLabel
            // 
            this.bankNameLabel.AutoEllipsis = true;
            resources.ApplyResources(this.bankNameLabel, "bankNameLabel");
            this.bankNameLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.bankNameLabel.Name = "bankNameLabel";
            // 
            // chequeNumberLabel
            // 
            resources.ApplyResources(this.chequeNumberLabel, "chequeNumberLabel");
            this.chequeNumberLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.chequeNumberLabel.Name = "chequeNumberLabel";
            // 
            // amountToPayInChequeLabel
            // 
            resources.ApplyResources(this.amountToPayInChequeLabel, "amountToPayInChequeLabel");
            this.amountToPayInChequeLabel.ForeColor = System.Drawing.Color.ForestGreen;
            this.amountToPayInChequeLabel.Name = "amountToPayInChequeLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label1.Name = "label1";
            // 
            // baseGB
            // 
            this.baseGB.Controls.Add(this.transparent);
            this.baseGB.Controls.Add(this.label1);
            this.baseGB.Controls.Add(this.referenceLabel);
            this.baseGB.Controls.Add(this.amountToPayInChequeLabel);
            this.baseGB.Controls.Add(this.bankNameLabel);
            this.baseGB.Controls.Add(this.chequeNumberLabel);
            resources.ApplyResources(this.baseGB, "baseGB");
            this.baseGB.Name = "baseGB";
            this.baseGB.TabStop = false;
            // 
            // PaymentChequeRow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.baseGB);
            this.Name = "PaymentChequeRow";
            this.baseGB.ResumeLayout(false);
            this.baseGB.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
