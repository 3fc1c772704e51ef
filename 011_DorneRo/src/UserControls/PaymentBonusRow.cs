/*
 * Displays a business bonus amount taken once from the temporary invoice header at construction;
 * the header itself is not kept, and an index can be stored for the owner.
 */
using Entities.POS;
using DorneRo.Strings;

namespace DorneRo.UserControls
{
    public partial class PaymentBonusRow : System.Windows.Forms.UserControl
    {
        private int index;

        public PaymentBonusRow(InvoiceHeaderTemporary invoiceHeaderTemporary)
        {
            InitializeComponent();
            this.lblBonusAmount.Text = invoiceHeaderTemporary.BussinessBonusAmount.ToString(repository.AmountDecimalFormat);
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
