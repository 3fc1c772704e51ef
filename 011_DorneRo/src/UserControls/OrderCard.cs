/*
 * Shows an invoice, order or quotation as a card with a type-prefixed code, the customer, the date
 * and the amount. The constructor stores the record and its flags and wires hover handlers down
 * the control tree, and Load then fills the labels once. Hover or focus inside the card paints the
 * box Gainsboro. White returns on leave unless the card itself is focused.
 */
using CustomLibrary.Controls.Custom;
using Entities.POS;
using DorneRo.Strings;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class OrderCard : UserControl
    {
        public Entities.POS.Invoice invoice;
        private readonly bool isQuotation;
        private readonly bool isOrder;

        public OrderCard(Entities.POS.Invoice invoice, bool isOrder = false, bool isQuotation = false)
        {
            InitializeComponent();

            WireAllControls(this);

            this.isOrder = isOrder;
            this.isQuotation = isQuotation;
            this.invoice = invoice;
        }

        private void InvoiceCard_Load(object sender, EventArgs e)
        {
            SetData();
        }
        private void SetData()
        {
            if (invoice == null)
                return;

            // isOrder uses OrderCode, otherwise isQuotation uses QuotationCode, otherwise
            // InvoiceCode is used. With both flags true, OrderCode is shown. A null code leaves
            // the label ending in the type text and a dash.
            var invoiceCode = invoice.InvoiceCode?.Trim();

            if (isOrder)
                invoiceCode = invoice.OrderCode?.Trim();

            else if (isQuotation)
                invoiceCode = invoice.QuotationCode?.Trim();

            lblInvoiceCode.Text = invoice.InvoiceTypeText +"-"+ invoiceCode;
            // Customer parts are null-safe. A null customer code yields "[] " before the name.
            lblCustomer.Text = "[" + invoice.CustomerCode?.Trim() + "] " + invoice.CustomerName?.Trim();
            lblDate.Text = invoice.Date.ToString()?.Trim();
            lblAmount.Text = "$ " + invoice.Amount.ToString(repository.AmountDecimalFormat);
        }

        private void WireAllControls(Control cont)
        {
            foreach (Control ctl in cont.Controls)
            {
                ctl.MouseEnter += Controls_MouseEnter;
                ctl.MouseLeave += Controls_MouseLeave;

                if (ctl.HasChildren)
                    WireAllControls(ctl);
            }
        }
        private void Controls_MouseEnter(object sender, EventArgs e)
        {
            baseGB.BackColor = Color.Gainsboro;
        }
        private void Controls_MouseLeave(object sender, EventArgs e)
        {
            if (!this.Focused)
                baseGB.BackColor = Color.White;
        }

        private void CustomerCard_Enter(object sender, EventArgs e)
        {
            baseGB.BackColor = Color.Gainsboro;
        }

        private void CustomerCard_Leave(object sender, EventArgs e)
        {
            baseGB.BackColor = Color.White;
        }
    }
}
