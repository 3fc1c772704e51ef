/*
 * Renders one payment document as a card and highlights it while the mouse is over it or it holds
 * focus. The constructor wires hover handlers through every child control, then keeps the
 * document. The labels are filled only when the Load event fires, so a document swapped after
 * loading is not shown.
 */
using Entities.POS;
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomLibrary.Controls.Custom;
using DorneRo.Strings;

namespace DorneRo.UserControls
{
    public partial class DocumentCard : UserControl
    {
        public PaymentDocument paymentDocument;
        public DocumentCard(PaymentDocument paymentDocument)
        {
            InitializeComponent();
            // Must follow InitializeComponent so the children exist. Moving onto a child label
            // fires the card's MouseLeave, so each child also raises the highlight again; controls
            // added later are not wired.
            WireAllControls(this);
            this.paymentDocument = paymentDocument;
        }

        private void ProductCard_Load(object sender, EventArgs e)
        {
            SetData();
        }

        private void SetData()
        {
            if (this.paymentDocument == null)
                return;

            // A non-blank type code gives "TYPE - CODE", e.g. "FAC" and "123" yield "FAC - 123";
            // otherwise only the trimmed code is shown.
            documentCodeLabel.Text = paymentDocument.DocumentTypeCode != null && paymentDocument.DocumentTypeCode.Trim().Length > 0
                ? paymentDocument.DocumentTypeCode.Trim() + " - " + paymentDocument.DocumentCode.Trim()
                : paymentDocument.DocumentCode.Trim();

            dateLabel.Text = paymentDocument.DocumentDate.ToString();
            // Optional fields become empty text when null or blank, so the label stays blank
            // rather than showing a caption alone.
            costCenterLabel.Text = paymentDocument.CostCenterCode != null && paymentDocument.CostCenterCode.Trim().Length > 0
                ? "Centro: " + paymentDocument.CostCenterCode.Trim() : "";

            customerLabel.Text = paymentDocument.CustomerCode != null && paymentDocument.CustomerCode.Trim().Length > 0
                ? "[" + paymentDocument.CustomerCode + "] " + paymentDocument.CustomerName : paymentDocument.CustomerName;

            giftCardLabel.Text = paymentDocument.GiftCardNumber != null && paymentDocument.GiftCardNumber.Trim().Length > 0
                ? "Ref./GiftCard: " + paymentDocument.GiftCardNumber.Trim()
                : "";

            amountLabel.Text = "Monto: $ " + paymentDocument.Amount.ToString(repository.AmountDecimalFormat);
            balanceLabel.Text = "Balance: $ " + paymentDocument.Balance.ToString(repository.AmountDecimalFormat);
        }

        private void WireAllControls(Control cont)
        {
            foreach (Control ctl in cont.Controls)
            {
                ctl.MouseEnter += Controls_MouseEnter;
                ctl.MouseLeave += Controls_MouseLeave;
                if (ctl.HasChildren)
                {
                    WireAllControls(ctl);
                }
            }
        }

        private void Controls_MouseEnter(object sender, EventArgs e)
        {
            this.baseGB.BackColor = Color.Gainsboro;
        }

        private void Controls_MouseLeave(object sender, EventArgs e)
        {
            // Keeps the highlight while the card has focus, so mouse movement does not undo the
            // colour set in DocumentCard_Enter.
            if (!this.Focused)
            {
                this.baseGB.BackColor = ColorTranslator.FromHtml("#ffffff");
            }
        }

        private void DocumentCard_Enter(object sender, EventArgs e)
        {
            this.baseGB.BackColor = Color.Gainsboro;
        }

        private void DocumentCard_Leave(object sender, EventArgs e)
        {
            this.baseGB.BackColor = ColorTranslator.FromHtml("#ffffff");
        }
    }
}
