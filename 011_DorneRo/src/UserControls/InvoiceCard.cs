/*
 * Shows one invoice as a card with its code, customer, date, company name, NCF and amount. The
 * constructor stores the invoice and wires hover handlers through the whole control tree, and Load
 * fills the labels. Hover or focus inside the card paints its box Gainsboro. Leaving restores
 * white unless the card itself still has focus.
 */
using CustomLibrary.Controls.Custom;
using Entities.POS;
using DorneRo.Strings;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class InvoiceCard : UserControl
    {
        public Entities.POS.Invoice invoice;
        public InvoiceCard(Entities.POS.Invoice invoice)
        {
            InitializeComponent();

            WireAllControls(this);

            this.invoice = invoice;
        }

        private void InvoiceCard_Load(object sender, EventArgs e)
        {
            SetData();
        }
        /// <summary>
        /// Code, customer code, customer name and NCF are trimmed with no null check, so each must
        /// be non-null. The date uses its default current-culture text.
        /// </summary>
        private void SetData()
        {
            if (invoice == null)
                return;

            lblInvoiceCode.Text = "# " + invoice.InvoiceCode.Trim();
            lblCustomer.Text = "[" + invoice.CustomerCode.Trim() + "] " + invoice.CustomerName.Trim();
            lblDate.Text = invoice.Date.ToString().Trim();
            lblSocialReason.Text = invoice.SocialReason;
            lblNcf.Text = "NCF: " + invoice.Ncf.Trim();
            lblAmount.Text = "$ " + invoice.Amount.ToString(repository.AmountDecimalFormat);
        }

        /// <summary>
        /// The recursion reaches the labels inside the group box. WinForms raises MouseLeave on the
        /// parent when the pointer moves onto a child, so without this the highlight would drop
        /// whenever the pointer is over a label.
        /// </summary>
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
