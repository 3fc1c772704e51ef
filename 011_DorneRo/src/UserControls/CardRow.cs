/*
 * Shows one card payment as a row: after the designer layout is built, the constructor keeps the
 * PaymentDetail and fills the amount, card name, masked number and brand icon from it in one pass.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomLibrary.Controls.Custom;
using Entities.POS;
using DorneRo.Properties;
using DorneRo.Strings;

namespace DorneRo.UserControls
{
    public partial class CardRow : UserControl
    {
        /// <summary>
        /// Position kept for the owner; it is 0 until SetIndex is called, and nothing else in the
        /// class reads it.
        /// </summary>
        private int index;
        public PaymentDetail paymentDetail;

        public CardRow(PaymentDetail paymentDetail)
        {
            InitializeComponent();
            this.paymentDetail = paymentDetail;
            SetPaymentDetail();
        }
        
        private void SetPaymentDetail()
        {
            // With no detail the designer content stays, including its American Express image.
            if (paymentDetail == null)
                return;

            // ---- Monto (con signo)
            cardAmountLbl.Text = paymentDetail.Amount.ToString(repository.AmountDecimalFormat);
            // There is no space after the sign, unlike the "$ " used on document cards.
            cardAmountLbl.Text = "$" + cardAmountLbl.Text;
            
            // ---- Nombre/Tipo de tarjeta
            string cardTypeName = paymentDetail.CardTypeName ?? "";
            cardTypeName = cardTypeName.Trim();
            cardTypeLbl.Text = cardTypeName;

            // ---- Número enmascarado
            // Toma los últimos 4 caracteres de DocumentNumber
            string cardNumber = paymentDetail.DocumentNumber ?? "";
            cardNumber = cardNumber.Trim();

            // Longer numbers keep their last four characters, e.g. "4111111111111111" gives
            // "1111"; four or fewer are kept whole and padded below.
            string lastFour = cardNumber.Length > 4
                ? cardNumber.Substring(cardNumber.Length - 4)
                : cardNumber;

            // Por si viniera corto, rellena a la izquierda (ej. "7" -> "***7")
            lastFour = lastFour.PadLeft(4, '*');

            cardNumberLbl.Text = $"**** **** **** {lastFour}";
            
            // ---- Imagen según el tipo (marca)
            string key = cardTypeName.Replace(" ", "").ToUpper();

            // Tested in this order and the first hit wins, after spaces are removed and case
            // folded, so "American Express" becomes "AMERICANEXPRESS" and matches; no match clears
            // the image.
            if (key.Contains("VISA"))
                cardTypePb.Image = Resources.ic_visa;
            else if (key.Contains("MASTERCARD"))
                cardTypePb.Image = Resources.ic_mastercard;
            else if (key.Contains("AMEX") || key.Contains("AMERICANEXPRESS"))
                cardTypePb.Image = Resources.ic_american_express_48;
            else if (key.Contains("EBT"))
                cardTypePb.Image = Resources.ic_ebt_snap;
            else if (key.Contains("WIC"))
                cardTypePb.Image = Resources.ic_wic;
            else
                cardTypePb.Image = null;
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
