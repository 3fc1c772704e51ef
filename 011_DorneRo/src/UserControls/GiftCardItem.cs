/*
 * Shows one gift card as a card: the constructor stores the card and hooks hover handlers on every
 * nested control, and Load then copies addressee, expiry and amount into the labels. The group box
 * turns Gainsboro while the pointer is over any part of the card or focus is inside it, and turns
 * white again otherwise.
 */
using CustomLibrary.Controls.Custom;
using Entities.POS;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class GiftCardItem : UserControl
    {
        public Entities.POS.GiftCard giftCard;

        public GiftCardItem(Entities.POS.GiftCard giftCard)
        {
            InitializeComponent();

            WireAllControls(this);

            this.giftCard = giftCard;
        }

        private void GiftCard_Load(object sender, EventArgs e)
        {
            SetGiftCard();
        }
        /// <summary>
        /// Runs only from Load, so changes to the public field after that are not shown. Expiry
        /// text is formatted with Spanish month names and then title-cased, so a lower-case month
        /// abbreviation gets a capital first letter.
        /// </summary>
        private void SetGiftCard()
        {
            if (giftCard == null)
                return;

            addresseeLbl.Text = giftCard.Addressee?.Trim();

            expirationDateLbl.Text = giftCard.Expires == false
                                     ? "No vence"
                                     : CultureInfo.CurrentCulture.TextInfo.ToTitleCase(
                                       giftCard.Expirationdate.ToString("dd MMM yyyy", new CultureInfo("es-ES")));

            amountLbl.Text = "$" + giftCard.Amount.ToString(Strings.repository.AmountDecimalFormat);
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
            baseGB.BackColor = System.Drawing.Color.Gainsboro;
        }
        private void Controls_MouseLeave(object sender, EventArgs e)
        {
            // Keeps the highlight when the pointer leaves while the card itself still has focus.
            if (!this.Focused)
                baseGB.BackColor = System.Drawing.Color.White;
        }

        private void GiftCard_Enter(object sender, EventArgs e)
        {
            baseGB.BackColor = System.Drawing.Color.Gainsboro;
        }

        private void GiftCard_Leave(object sender, EventArgs e)
        {
            baseGB.BackColor = System.Drawing.Color.White;
        }
    }
}
