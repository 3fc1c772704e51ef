/*
 * Shows a payment summary (subtotal, discount, tax and total values), a two-button choice between
 * percent and amount discount, and a quantity-entry control, and sizes their fonts to the parent
 * form. The constructor stores the parent form and restyles the discount radio buttons. On Load,
 * SetResponsive builds a ResponsiveUtils from the form's current width and height and gives each
 * control a new font in its own family at the computed size. Because the sizes are read at call
 * time, callers can run SetResponsive again to rescale.
 */
using Entities;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo.UserControls
{
    public partial class PaymentSummaryPanelControl : UserControl
    {
        /// <summary>
        /// The form whose size drives font scaling; set once in the constructor and read on every
        /// SetResponsive call.
        /// </summary>
        private Form parentForm;
        /// <summary>
        /// parentForm must not be null, because SetResponsive reads its Width and Height on Load.
        /// </summary>
        public PaymentSummaryPanelControl(Form parentForm)
        {
            // InitializeComponent must run first so the radio buttons exist before their
            // Appearance is changed.
            InitializeComponent();
            this.parentForm = parentForm;

            // Forzar que los RadioButton se vean como botones
            this.discountPercentRB.Appearance = Appearance.Button;
            // With button appearance, the designer's checked default on discountPercentRB makes
            // the percent option show as pressed.
            this.discountAmountRB.Appearance = Appearance.Button;
        }

        /// <summary>
        /// Load runs once, after the control is created, so the first scaling uses the parent
        /// form's size at that moment.
        /// </summary>
        private void PaymentPanelControl_Load(object sender, EventArgs e)
        {
            SetResponsive();
        }

        /// <summary>
        /// Each Font(family, size) call keeps the control's family and replaces its size, but the
        /// style falls back to regular. Controls that must stay bold pass FontStyle.Bold
        /// explicitly.
        /// </summary>
        public void SetResponsive()
        {
            ResponsiveUtils responsiveUtils = new ResponsiveUtils(parentForm.Width, parentForm.Height);

            // Summary panel
            subtotalLabel.Font = new Font(subtotalLabel.Font.FontFamily, (float)responsiveUtils.summaryLabelTextSize);
            subtotalTxt.Font = new Font(subtotalTxt.Font.FontFamily, (float)responsiveUtils.summaryLabelTextSize);
            discountLabel.Font = new Font(discountLabel.Font.FontFamily, (float)responsiveUtils.summaryLabelTextSize);
            discountTxt.Font = new Font(discountTxt.Font.FontFamily, (float)responsiveUtils.summaryLabelTextSize);
            taxLabel.Font = new Font(taxLabel.Font.FontFamily, (float)responsiveUtils.summaryLabelTextSize);
            taxTxt.Font = new Font(taxTxt.Font.FontFamily, (float)responsiveUtils.summaryLabelTextSize);
            totalLabel.Font = new Font(totalLabel.Font.FontFamily, (float)responsiveUtils.summaryLabelTextSize);
            // The total value is the only summary text made bold.
            totalTxt.Font = new Font(totalTxt.Font.FontFamily, (float)responsiveUtils.summaryLabelTextSize, FontStyle.Bold);

            // The discount toggles use the general label size rather than the summary size.
            discountPercentRB.Font = new Font(discountPercentRB.Font.FontFamily, (float)responsiveUtils.labelTextSize);
            discountAmountRB.Font = new Font(discountAmountRB.Font.FontFamily, (float)responsiveUtils.labelTextSize);

            // The keypad buttons and the quantity text both take the family of the keypad's
            // btnOne, so the two stay matched.
            ucQuantityChange1.ucNumericKeyBoard1.Button_Font = new Font(ucQuantityChange1.ucNumericKeyBoard1.btnOne.Font.FontFamily, (float)responsiveUtils.buttonTextSize);
            ucQuantityChange1.quantityTxt.Font = new Font(ucQuantityChange1.ucNumericKeyBoard1.btnOne.Font.FontFamily, (float)responsiveUtils.buttonTextSize);

            // In the reference and unit rows, captions stay regular and values are bold.
            ucQuantityChange1.referenceLabel.Font = new Font(ucQuantityChange1.referenceLabel.Font.FontFamily, (float)responsiveUtils.labelTextSize);
            ucQuantityChange1.referenceTxt.Font = new Font(ucQuantityChange1.referenceTxt.Font.FontFamily, (float)responsiveUtils.labelTextSize, FontStyle.Bold);
            ucQuantityChange1.unitLabel.Font = new Font(ucQuantityChange1.unitLabel.Font.FontFamily, (float)responsiveUtils.labelTextSize);
            ucQuantityChange1.unitTxt.Font = new Font(ucQuantityChange1.unitTxt.Font.FontFamily, (float)responsiveUtils.labelTextSize, FontStyle.Bold);

        }
    }
}
