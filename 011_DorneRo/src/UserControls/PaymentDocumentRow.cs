/*
 * Shows one payment document as a labeled row: amount, number, date and type name, all filled once
 * by the constructor. An index stored with SetIndex and read with GetIndex sits beside the
 * document and stays 0 until SetIndex is called.
 */
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class PaymentDocumentRow : UserControl
    {
        public PaymentDocumentRow(Entities.POS.PaymentDocument paymentDocument)
        {
            InitializeComponent();
            SetPaymentDocument(paymentDocument);
        }

        private void SetPaymentDocument(Entities.POS.PaymentDocument paymentDocument)
        {
            this.paymentDocument = paymentDocument;
            lblAmountToPay.Text = paymentDocument.AmountToApply.ToString(DorneRo.Strings.repository.AmountDecimalFormat);
            // Trim drops surrounding spaces, so a code of " A12 " shows as "#A12".
            lblDocumentNumber.Text = "#" + paymentDocument.DocumentCode.Trim();
            // The / in this format is the current culture's date separator, so it may not print as
            // a slash.
            lblDocumentDate.Text = paymentDocument.DocumentDate.ToString("dd/MM/yyyy");
            documentTypeLabel.Text = GetDocumentType(paymentDocument.TransactionType);
        }

        public void SetIndex(int index)
        {
            this.index = index;
        }

        public int GetIndex()
        {
            return index;
        }

        private string GetDocumentType(string transactionType)
        {
            string documentType = "Documento";
            // Unknown or null codes, such as "9", keep the default "Documento".
            switch (transactionType)
            {
                case "1":
                    documentType = "Bono por devolución";
                    break;
                case "2":
                    documentType = "Anticipo";
                    break;
                case "3":
                    documentType = "Nota de crédito";
                    break;
                case "4":
                    documentType = "Bono tarj. pref.";
                    break;
                case "5":
                    documentType = "Gift card";
                    break;
            }
            return documentType;
        }
    }
}
