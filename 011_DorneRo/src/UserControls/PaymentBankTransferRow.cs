/*
 * Shows one bank transfer payment: the constructor copies the amount, reference, bank and account
 * from the PaymentDetail into labels once, and SetIndex/GetIndex store a position for the owner.
 */
using Entities.POS;
using DorneRo.Strings;

namespace DorneRo.UserControls
{
    public partial class PaymentBankTransferRow : System.Windows.Forms.UserControl
    {
        private int index;
        public PaymentDetail paymentDetail;

        public PaymentBankTransferRow(PaymentDetail paymentDetail)
        {
            InitializeComponent();
            this.paymentDetail = paymentDetail;
            // The detail must not be null; it is read right away with no check.
            this.amountLbl.Text = paymentDetail.Amount.ToString(repository.AmountDecimalFormat);
            this.referenceLbl.Text = paymentDetail.Reference;
            this.bankLbl.Text = paymentDetail.BankName;
            this.accountLbl.Text = paymentDetail.Account;
        }

        public void SetIndex(int index)
        {
            this.index = index;

        }

        public int GetIndex()
        {
            return this.index;
        }
    }
}
