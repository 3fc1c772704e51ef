/*
 * Holds one invoice line of a credit note, copied from a receivable invoice, and keeps the applied
 * amount, the remaining balance and the note text in step with each other. Setting AppliedAmount
 * checks it against InvoiceBalance, then derives BalanceAfterPayment and Note, and each change is
 * announced through PropertyChanged so a bound grid can refresh. InvoiceBalance must be set before
 * AppliedAmount, because the check and the balance both read it.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Entities.POS
{
    public class CreditNoteDetail : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private decimal _appliedAmount;

        private decimal _balanceAfterPayment;

        private string _note;

        public CreditNoteDetail()
        {
        }

        /// <summary>
        /// Copies the invoice fields but not the company, cost center, transaction or document
        /// values, which callers fill in. BalanceAfterPayment stays 0 until AppliedAmount is first
        /// assigned.
        /// </summary>
        public CreditNoteDetail(ReceivableInvoice receivableInvoice)
        {
            Date = receivableInvoice.Date;
            ExpirationDate = receivableInvoice.ExpirationDate;
            InvoiceCode = receivableInvoice.InvoiceCode;
            PromissoryNote = receivableInvoice.PromissoryNote;
            InvoiceCostCenterCode = receivableInvoice.CostCenterCode;
            CustomerCode = receivableInvoice.CustomerCode;
            CustomerName = receivableInvoice.CustomerName;
            TaxAmount = receivableInvoice.TaxAmount;
            DiscountAmount = receivableInvoice.DiscountAmount;
            Amount = receivableInvoice.Amount;
            // The open balance leaves out the future amount: a BalanceAmount of 500 with a
            // FuturisticAmount of 200 gives 300.
            InvoiceBalance = receivableInvoice.BalanceAmount - receivableInvoice.FuturisticAmount;
            InvoiceNcf = receivableInvoice.InvoiceNcf;
        }

        public string CompanyCode { get; set; }

        public string CostCenterCode { get; set; }

        public string TransactionCode { get; set; }

        public string DocumentCode { get; set; }

        public System.DateTime DocumentDate { get; set; }

        public System.DateTime Date { get; set; }

        public System.DateTime ExpirationDate { get; set; }

        public string InvoiceCode { get; set; }

        public string PromissoryNote { get; set; }

        public string InvoiceNcf { get; set; }

        public string InvoiceCostCenterCode { get; set; }

        public string CustomerCode { get; set; }

        public string CustomerName { get; set; }

        public decimal TaxAmount { get; set; }

        public decimal DiscountAmount { get; set; }

        public decimal Amount { get; set; }

        public decimal InvoiceBalance { get; set; }

        public decimal AppliedAmount
        {
            get => _appliedAmount;
            set
            {
                // An amount above the balance shows a warning box and resets the amount to zero
                // instead of keeping the typed value.
                if (value > InvoiceBalance)
                {
                    MessageBox.Show("Monto digitado sobrepasa el balance de la factura.", "Monto inválido", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    _appliedAmount = 0;
                }
                else
                {
                    _appliedAmount = value;
                }

                // Raised on every assignment, even when the stored value is unchanged or was reset
                // to zero.
                OnPropertyChanged(nameof(AppliedAmount));

                // With InvoiceBalance 100: applying 30 leaves 70 and the note "Abono a Ft";
                // applying 100 leaves 0 and "Saldo a Ft"; applying 150 is refused, leaving 100 and
                // an empty note.
                BalanceAfterPayment = InvoiceBalance - _appliedAmount;

                if (_appliedAmount == 0)
                    Note = string.Empty;
                else if (BalanceAfterPayment > 0)
                    Note = "Abono a Ft";
                else
                    Note = "Saldo a Ft";
            }
        }

        public decimal BalanceAfterPayment
        {
            get => _balanceAfterPayment;
            private set
            {
                // Notifies only on a real change, so rebinding the same amount does not refresh
                // this column.
                if (_balanceAfterPayment != value)
                {
                    _balanceAfterPayment = value;
                    OnPropertyChanged(nameof(BalanceAfterPayment));
                }
            }
        }

        public string Note
        {
            get => _note;
            set
            {
                if (_note != value)
                {
                    _note = value;
                    OnPropertyChanged(nameof(Note));
                }
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
