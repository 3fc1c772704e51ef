/*
 * Part of the settings form that moves saved settings between
 * CustomLibrary.Properties.Settings.Default and the form's controls. For the three button-order
 * panels, each button's Tag holds its order number. The Put…PositionInTags methods fill the Tags
 * from settings, the Load…ByTag methods pass each button with its panel to
 * AppRepository.PutControlInPanelByTag, the arrow-button handlers call the MoveSelectedControl
 * helpers, and the Apply methods parse the Tags back into settings. The Tag is the only state
 * these steps share. The remaining sections copy connection, logging, path, Quaberix, CardNet and
 * invoice-sharing values straight into text boxes, check boxes and path buttons, and their Apply
 * counterparts copy them back, converting numeric text where the setting is an int.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Forms;
using Entities;
using ZXing;
using BusinessLayer.Repositories;
using System.Net.Sockets;
using MetroFramework;
using Utilities;
using Entities.POS;
using MaterialSkin;
using Newtonsoft.Json;
using System.Linq.Expressions;
using Newtonsoft.Json.Linq;
using System.Text.Json;

namespace DorneRo.Forms
{
    public partial class SettingsForm : BaseForm
    {
        /// <summary>
        /// Only places the other-options buttons and does not set their Tags first, so each Tag
        /// must already hold that button's order number when this runs. The same Tags are read back
        /// by ApplyOtherOptionsSettingsChanges.
        /// </summary>
        private void LoadOtherOptionsSettingsByTag()
        {
            AppRepository.PutControlInPanelByTag(tlpOtherOptions, btnCashierPreCashboxBalancing);
            AppRepository.PutControlInPanelByTag(tlpOtherOptions, btnQuotation);
            AppRepository.PutControlInPanelByTag(tlpOtherOptions, btnReprintInvoice);
            AppRepository.PutControlInPanelByTag(tlpOtherOptions, btnCancelInvoice);
            AppRepository.PutControlInPanelByTag(tlpOtherOptions, btnEditInvoice);
            AppRepository.PutControlInPanelByTag(tlpOtherOptions, btnPrinterSettings);
            AppRepository.PutControlInPanelByTag(tlpOtherOptions, btnSalesReturns);
            AppRepository.PutControlInPanelByTag(tlpOtherOptions, layawayBtn);
            AppRepository.PutControlInPanelByTag(tlpOtherOptions, btnOrders);
            AppRepository.PutControlInPanelByTag(tlpOtherOptions, btnCollectReceipt);
            AppRepository.PutControlInPanelByTag(tlpOtherOptions, btnCashboxEgress);
        }

        /// <summary>
        /// Writes only to the in-memory Settings.Default; Button_Click saves it on Accept.
        /// </summary>
        private void ApplyOtherOptionsSettingsChanges()
        {
            // Each value is parsed from the Tag's string form, so a boxed 4 gives "4" and then 4.
            // A null Tag throws NullReferenceException and non-digit text throws FormatException.
            // Settings assigned before the failing line keep their new in-memory values.
            CustomLibrary.Properties.Settings.Default.OtherOptionsPreCashboxBalancing =
                int.Parse(btnCashierPreCashboxBalancing.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.OtherOptionsQuotation =
                int.Parse(btnQuotation.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.OtherOptionsReprintInvoice =
                int.Parse(btnReprintInvoice.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.OtherOptionsInvalidateInvoice =
                int.Parse(btnCancelInvoice.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.OtherOptionsEditInvoice =
                int.Parse(btnEditInvoice.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.OtherOptionsPrinterSettings =
                int.Parse(btnPrinterSettings.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.OtherOptionsSalesReturns =
                int.Parse(btnSalesReturns.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.OtherOptionsLayaways =
                int.Parse(layawayBtn.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.OtherOptionsOrders =
                int.Parse(btnOrders.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.OtherOptionsCollectReceipt =
                int.Parse(btnCollectReceipt.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.OtherOptionsCashboxEgress =
                int.Parse(btnCashboxEgress.Tag.ToString());
        }

        /// <summary>
        /// The arrow button is disabled while the selected control in the other-options panel is
        /// moved, then enabled again. The new order is saved only if the move leaves it in the
        /// buttons' Tags, because the Apply method reads nothing else.
        /// </summary>
        private void BtnOtherOptionsUp_Click(object sender, EventArgs e)
        {
            btnOtherOptionsUp.Enabled = false;
            MoveSelectedControlUp(tlpOtherOptions);
            btnOtherOptionsUp.Enabled = true;
        }

        private void BtnOtherOptionsDown_Click(object sender, EventArgs e)
        {
            btnOtherOptionsDown.Enabled = false;
            MoveSelectedControlDown(tlpOtherOptions);
            btnOtherOptionsDown.Enabled = true;
        }

        /// <summary>
        /// Shared CheckedChanged handler for the right-side option radio buttons. The checked
        /// button gets a one-pixel flat border and an unchecked one gets none. CheckedChanged fires
        /// for the button losing its check as well as the one gaining it, so the old selection's
        /// border is cleared. The `as` cast yields null for a non-RadioButton sender, which then
        /// throws.
        /// </summary>
        private void RightSideOptions_CheckedChanged(object sender, EventArgs e)
        {
            (sender as RadioButton).FlatAppearance.BorderSize =
                    (sender as RadioButton).Checked ? 1 : 0;
        }

        /// <summary>
        /// Order matters here. The Tags must hold the saved positions before the placement step
        /// reads them, otherwise buttons would be placed by whatever their Tags held before.
        /// </summary>
        private void LoadRightSideOptionsSettings()
        {
            PutRightSideOptionsPositionInTags();
            LoadRightSideOptionsSettingsByTag();
        }

        /// <summary>
        /// Each Tag receives the saved order as a boxed int. ApplyRightSideOptionsSettingsChanges
        /// turns it back with int.Parse on its string form, so whatever ends up in a Tag must print
        /// as plain digits.
        /// </summary>
        private void PutRightSideOptionsPositionInTags()
        {
            // Every right-side button receives its own order setting.
            // LoadRightSideOptionsSettingsByTag and ApplyRightSideOptionsSettingsChanges both rely
            // on these thirteen Tags covering the same thirteen buttons.
            moreOptionsBtn.Tag = CustomLibrary.Properties.Settings.Default.RightSideOptionsMoreOptionsButtonOrder;
            productSearchBtn.Tag = CustomLibrary.Properties.Settings.Default.RightSideOptionsProductsButtonOrder;
            numpadBtn.Tag = CustomLibrary.Properties.Settings.Default.RightSideOptionsNumpadButtonOrder;
            weightyProductsBtn.Tag = CustomLibrary.Properties.Settings.Default.RightSideOptionsWeightButtonOrder;
            putOnHoldBtn.Tag = CustomLibrary.Properties.Settings.Default.RightSideOptionsPutOnHoldButtonOrder;
            activateOnHoldBtn.Tag = CustomLibrary.Properties.Settings.Default.RightSideOptionsActivateOnHoldButtonOrder;
            cancelBtn.Tag = CustomLibrary.Properties.Settings.Default.RightSideOptionsCancelButtonOrder;
            cashDrawerBtn.Tag = CustomLibrary.Properties.Settings.Default.RightSideOptionsCashDrawerButtonOrder;
            priceBtn.Tag = CustomLibrary.Properties.Settings.Default.RightSideOptionsPriceButtonOrder;
            restaurantProductsBtn.Tag = CustomLibrary.Properties.Settings.Default.RightSideOptionsRestaurantButtonOrder;
            addCustomerBtn.Tag = CustomLibrary.Properties.Settings.Default.RightSideOptionsCustomerButtonOrder;
            itemListBtn.Tag = CustomLibrary.Properties.Settings.Default.RightSideOptionsItemsListButtonOrder;
            exitBtn.Tag = CustomLibrary.Properties.Settings.Default.RightSideOptionsExitButtonOrder;
        }

        /// <summary>
        /// Hands each of the thirteen right-side buttons to PutControlInPanelByTag in a fixed
        /// sequence, with rightSideOptionsTlp as the panel. Each Tag was set by
        /// PutRightSideOptionsPositionInTags.
        /// </summary>
        private void LoadRightSideOptionsSettingsByTag()
        {
            AppRepository.PutControlInPanelByTag(rightSideOptionsTlp, moreOptionsBtn);
            AppRepository.PutControlInPanelByTag(rightSideOptionsTlp, productSearchBtn);
            AppRepository.PutControlInPanelByTag(rightSideOptionsTlp, numpadBtn);
            AppRepository.PutControlInPanelByTag(rightSideOptionsTlp, weightyProductsBtn);
            AppRepository.PutControlInPanelByTag(rightSideOptionsTlp, putOnHoldBtn);
            AppRepository.PutControlInPanelByTag(rightSideOptionsTlp, activateOnHoldBtn);
            AppRepository.PutControlInPanelByTag(rightSideOptionsTlp, cancelBtn);
            AppRepository.PutControlInPanelByTag(rightSideOptionsTlp, cashDrawerBtn);
            AppRepository.PutControlInPanelByTag(rightSideOptionsTlp, priceBtn);
            AppRepository.PutControlInPanelByTag(rightSideOptionsTlp, restaurantProductsBtn);
            AppRepository.PutControlInPanelByTag(rightSideOptionsTlp, addCustomerBtn);
            AppRepository.PutControlInPanelByTag(rightSideOptionsTlp, itemListBtn);
            AppRepository.PutControlInPanelByTag(rightSideOptionsTlp, exitBtn);
        }

        /// <summary>
        /// Reverses PutRightSideOptionsPositionInTags, one setting per button, reading each Tag as
        /// it stands after any moves. A Tag whose string form is not a plain integer throws
        /// FormatException at that button, and the settings assigned before it stay changed in
        /// memory.
        /// </summary>
        private void ApplyRightSideOptionsSettingsChanges()
        {
            CustomLibrary.Properties.Settings.Default.RightSideOptionsMoreOptionsButtonOrder =
                int.Parse(moreOptionsBtn.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.RightSideOptionsProductsButtonOrder =
                int.Parse(productSearchBtn.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.RightSideOptionsNumpadButtonOrder =
                int.Parse(numpadBtn.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.RightSideOptionsWeightButtonOrder =
                int.Parse(weightyProductsBtn.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.RightSideOptionsPutOnHoldButtonOrder =
                int.Parse(putOnHoldBtn.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.RightSideOptionsActivateOnHoldButtonOrder =
                int.Parse(activateOnHoldBtn.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.RightSideOptionsCancelButtonOrder =
                int.Parse(cancelBtn.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.RightSideOptionsCashDrawerButtonOrder =
                int.Parse(cashDrawerBtn.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.RightSideOptionsPriceButtonOrder =
                int.Parse(priceBtn.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.RightSideOptionsRestaurantButtonOrder =
                int.Parse(restaurantProductsBtn.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.RightSideOptionsCustomerButtonOrder =
                int.Parse(addCustomerBtn.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.RightSideOptionsItemsListButtonOrder =
                int.Parse(itemListBtn.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.RightSideOptionsExitButtonOrder =
                int.Parse(exitBtn.Tag.ToString());
        }

        /// <summary>
        /// The up arrow for the right-side panel is disabled around MoveSelectedControlUp on
        /// rightSideOptionsTlp and enabled after it returns.
        /// </summary>
        private void BtnRightSideOptionsUp_Click(object sender, EventArgs e) 
        {
            rightSideOptionsUpBtn.Enabled = false;
            MoveSelectedControlUp(rightSideOptionsTlp);
            rightSideOptionsUpBtn.Enabled = true;
        }

        /// <summary>
        /// The down arrow works like the up handler, but calls MoveSelectedControlDown on
        /// rightSideOptionsTlp.
        /// </summary>
        private void BtnRightSideOptionsDown_Click(object sender, EventArgs e)
        {
            rightSideOptionsDownBtn.Enabled = false;
            MoveSelectedControlDown(rightSideOptionsTlp);
            rightSideOptionsDownBtn.Enabled = true;
        }

        /// <summary>
        /// Follows the same two-step order as LoadRightSideOptionsSettings: Tags first, then
        /// placement by Tag.
        /// </summary>
        private void LoadGeneralOptionsSettings()
        {
            PutGeneralOptionsPositionInTags();
            LoadGeneralOptionsSettingsByTag();
        }

        /// <summary>
        /// Twelve general-option buttons, including the payment, bank-transfer and gift-card
        /// buttons, each get their saved order as the Tag. ApplyGeneralOptionsSettingsChanges later
        /// parses these Tags back one for one.
        /// </summary>
        private void PutGeneralOptionsPositionInTags()
        {
            btnDelete.Tag = CustomLibrary.Properties.Settings.Default.GeneralOptionsDeleteButtonOrder;
            btnQuantity.Tag = CustomLibrary.Properties.Settings.Default.GeneralOptionsQuantityButtonOrder;
            btnDiscount.Tag = CustomLibrary.Properties.Settings.Default.GeneralOptionsDiscountButtonOrder;
            btnNcfType.Tag = CustomLibrary.Properties.Settings.Default.GeneralOptionsNcfTypeButtonOrder;
            btnPayWithCash.Tag = CustomLibrary.Properties.Settings.Default.GeneralOptionsCashButtonOrder;
            btnPayWithCard.Tag = CustomLibrary.Properties.Settings.Default.GeneralOptionsCardButtonOrder;
            btnPayWithCheque.Tag = CustomLibrary.Properties.Settings.Default.GeneralOptionsChequeButtonOrder;
            btnPayWithLayaway.Tag = CustomLibrary.Properties.Settings.Default.GeneralOptionsLayawayButtonOrder;
            btnPayWithDocument.Tag = CustomLibrary.Properties.Settings.Default.GeneralOptionsDocumentButtonOrder;
            btnPayWithCredit.Tag = CustomLibrary.Properties.Settings.Default.GeneralOptionsCreditButtonOrder;
            payWithBankTransferBtn.Tag = CustomLibrary.Properties.Settings.Default.GeneralOptionsBankTransferButtonOrder;
            generateGiftcardBtn.Tag = CustomLibrary.Properties.Settings.Default.GeneralOptionsGiftcardButtonOrder;
        }

        /// <summary>
        /// Places the twelve general-option buttons in tlpGeneralOptions according to the Tags just
        /// set. The general panel is the only one of the three whose handlers also move controls
        /// left and right.
        /// </summary>
        private void LoadGeneralOptionsSettingsByTag()
        {
            AppRepository.PutControlInPanelByTag(tlpGeneralOptions, btnDelete);
            AppRepository.PutControlInPanelByTag(tlpGeneralOptions, btnQuantity);
            AppRepository.PutControlInPanelByTag(tlpGeneralOptions, btnDiscount);
            AppRepository.PutControlInPanelByTag(tlpGeneralOptions, btnNcfType);
            AppRepository.PutControlInPanelByTag(tlpGeneralOptions, btnPayWithCash);
            AppRepository.PutControlInPanelByTag(tlpGeneralOptions, btnPayWithCard);
            AppRepository.PutControlInPanelByTag(tlpGeneralOptions, btnPayWithCheque);
            AppRepository.PutControlInPanelByTag(tlpGeneralOptions, btnPayWithLayaway);
            AppRepository.PutControlInPanelByTag(tlpGeneralOptions, btnPayWithDocument);
            AppRepository.PutControlInPanelByTag(tlpGeneralOptions, btnPayWithCredit);
            AppRepository.PutControlInPanelByTag(tlpGeneralOptions, payWithBankTransferBtn);
            AppRepository.PutControlInPanelByTag(tlpGeneralOptions, generateGiftcardBtn);
        }

        /// <summary>
        /// Every Tag must print as plain digits. For example, a Tag of 7 is written back as 7,
        /// while a null Tag stops the method with NullReferenceException before the remaining lines
        /// run.
        /// </summary>
        private void ApplyGeneralOptionsSettingsChanges()
        {
            CustomLibrary.Properties.Settings.Default.GeneralOptionsDeleteButtonOrder = int.Parse(btnDelete.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.GeneralOptionsQuantityButtonOrder = int.Parse(btnQuantity.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.GeneralOptionsDiscountButtonOrder = int.Parse(btnDiscount.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.GeneralOptionsNcfTypeButtonOrder = int.Parse(btnNcfType.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.GeneralOptionsCashButtonOrder = int.Parse(btnPayWithCash.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.GeneralOptionsCardButtonOrder = int.Parse(btnPayWithCard.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.GeneralOptionsChequeButtonOrder = int.Parse(btnPayWithCheque.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.GeneralOptionsLayawayButtonOrder = int.Parse(btnPayWithLayaway.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.GeneralOptionsDocumentButtonOrder = int.Parse(btnPayWithDocument.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.GeneralOptionsCreditButtonOrder = int.Parse(btnPayWithCredit.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.GeneralOptionsBankTransferButtonOrder = int.Parse(payWithBankTransferBtn.Tag.ToString());
            CustomLibrary.Properties.Settings.Default.GeneralOptionsGiftcardButtonOrder = int.Parse(generateGiftcardBtn.Tag.ToString());
        }

        /// <summary>
        /// The up and down handlers for the general panel follow the same disable, move, enable
        /// pattern as the other panels.
        /// </summary>
        private void BtnGeneralOptionsUp_Click(object sender, EventArgs e)
        {
            btnGeneralOptionsUp.Enabled = false;
            MoveSelectedControlUp(tlpGeneralOptions);
            btnGeneralOptionsUp.Enabled = true;
        }

        private void BtnGeneralOptionsDown_Click(object sender, EventArgs e)
        {
            btnGeneralOptionsDown.Enabled = false;
            MoveSelectedControlDown(tlpGeneralOptions);
            btnGeneralOptionsDown.Enabled = true;
        }

        /// <summary>
        /// The left and right moves exist only for tlpGeneralOptions. The Tags they leave behind
        /// are what ApplyGeneralOptionsSettingsChanges stores.
        /// </summary>
        private void BtnGeneralOptionsLeft_Click(object sender, EventArgs e)
        {
            generalOptionsLeftBtn.Enabled = false;
            MoveSelectedControlLeft(tlpGeneralOptions);
            generalOptionsLeftBtn.Enabled = true;
        }

        /// <summary>
        /// Disables the right arrow around MoveSelectedControlRight on the general panel and
        /// enables it again afterwards.
        /// </summary>
        private void BtnGeneralOptionsRight_Click(object sender, EventArgs e)
        {
            btnGeneralOptionsRight.Enabled = false;
            MoveSelectedControlRight(tlpGeneralOptions);
            btnGeneralOptionsRight.Enabled = true;
        }

        /// <summary>
        /// Fills the general tab from settings. Port and pool sizes are string settings shown as
        /// is, and each path setting becomes the Text of its own button, which ApplyGeneralSettings
        /// later reads back as the value.
        /// </summary>
        private void LoadGeneralSettings()
        {
            cbCustomerScreen.Checked = CustomLibrary.Properties.Settings.Default.CustomerScreen;
            cbStartupSound.Checked = CustomLibrary.Properties.Settings.Default.StartupSound;
            cbWelcomeNotification.Checked = CustomLibrary.Properties.Settings.Default.WelcomeNotification;
            cbUseMessageBoxLog.Checked = CustomLibrary.Properties.Settings.Default.LogUseMessageBox;
            cbUseMailLog.Checked = CustomLibrary.Properties.Settings.Default.LogUseMail;
            cbUseFileLog.Checked = CustomLibrary.Properties.Settings.Default.LogUseFile;
            txtConnectionHost.Text = CustomLibrary.Properties.Settings.Default.ConnectionHost;
            txtConnectionPort.Text = CustomLibrary.Properties.Settings.Default.ConnectionPort;
            txtConnectionDataBase.Text = CustomLibrary.Properties.Settings.Default.ConnectionDatabase;
            txtConnectionUser.Text = CustomLibrary.Properties.Settings.Default.ConnectionUser;
            txtConnectionPassword.Text = CustomLibrary.Properties.Settings.Default.ConnectionPassword;
            txtMinPoolSize.Text = CustomLibrary.Properties.Settings.Default.MinPoolSize;
            txtMaxPoolSize.Text = CustomLibrary.Properties.Settings.Default.MaxPoolSize;
            cbConnectionPooling.Checked = CustomLibrary.Properties.Settings.Default.ConnectionPooling;
            btnFilePathLog.Text = CustomLibrary.Properties.Settings.Default.LogFilePath;
            btnLogoFilePath.Text = CustomLibrary.Properties.Settings.Default.LogoPath;
            btnProductsImagesPath.Text = CustomLibrary.Properties.Settings.Default.ProductsImagesPath;
            btnDepartmentsImagesPath.Text = CustomLibrary.Properties.Settings.Default.DepartmentsImagesPath;
            btnReportsPath.Text = CustomLibrary.Properties.Settings.Default.ReportsPath;
            btnAdvertisingPath.Text = CustomLibrary.Properties.Settings.Default.AdvertisingPath;
            btnAdvertVideoFilePath.Text = CustomLibrary.Properties.Settings.Default.AdvertVideoFile;

            // Each path button also gets its path as a tooltip, so the whole path can be read on
            // hover. The tooltips are set only here and are not refreshed by ApplyGeneralSettings.
            toolTipSettings.SetToolTip(btnFilePathLog, btnFilePathLog.Text);
            toolTipSettings.SetToolTip(btnLogoFilePath, btnLogoFilePath.Text);
            toolTipSettings.SetToolTip(btnProductsImagesPath, btnProductsImagesPath.Text);
            toolTipSettings.SetToolTip(btnDepartmentsImagesPath, btnDepartmentsImagesPath.Text);
            toolTipSettings.SetToolTip(btnReportsPath, btnReportsPath.Text);
            toolTipSettings.SetToolTip(btnAdvertisingPath, btnAdvertisingPath.Text);
            toolTipSettings.SetToolTip(btnAdvertVideoFilePath, btnAdvertVideoFilePath.Text);
        }

        /// <summary>
        /// Every value is copied as typed, empty text included, into the in-memory settings;
        /// Button_Click saves them on Accept.
        /// </summary>
        private void ApplyGeneralSettings()
        {
            // The path settings are taken from the buttons' Text, so whatever text a path button
            // shows at Accept time becomes the stored path. Port and pool-size text is stored
            // without any numeric check.
            CustomLibrary.Properties.Settings.Default.CustomerScreen = cbCustomerScreen.Checked;
            CustomLibrary.Properties.Settings.Default.StartupSound = cbStartupSound.Checked;
            CustomLibrary.Properties.Settings.Default.WelcomeNotification = cbWelcomeNotification.Checked;
            CustomLibrary.Properties.Settings.Default.LogUseMessageBox = cbUseMessageBoxLog.Checked;
            CustomLibrary.Properties.Settings.Default.LogUseMail = cbUseMailLog.Checked;
            CustomLibrary.Properties.Settings.Default.LogUseFile = cbUseFileLog.Checked;
            CustomLibrary.Properties.Settings.Default.ConnectionHost = txtConnectionHost.Text;
            CustomLibrary.Properties.Settings.Default.ConnectionPort = txtConnectionPort.Text;
            CustomLibrary.Properties.Settings.Default.ConnectionDatabase = txtConnectionDataBase.Text;
            CustomLibrary.Properties.Settings.Default.ConnectionUser = txtConnectionUser.Text;
            CustomLibrary.Properties.Settings.Default.ConnectionPassword = txtConnectionPassword.Text;
            CustomLibrary.Properties.Settings.Default.MinPoolSize = txtMinPoolSize.Text;
            CustomLibrary.Properties.Settings.Default.MaxPoolSize = txtMaxPoolSize.Text;
            CustomLibrary.Properties.Settings.Default.ConnectionPooling = cbConnectionPooling.Checked;
            CustomLibrary.Properties.Settings.Default.LogFilePath = btnFilePathLog.Text;
            CustomLibrary.Properties.Settings.Default.LogoPath = btnLogoFilePath.Text;
            CustomLibrary.Properties.Settings.Default.ProductsImagesPath = btnProductsImagesPath.Text;
            CustomLibrary.Properties.Settings.Default.DepartmentsImagesPath = btnDepartmentsImagesPath.Text;
            CustomLibrary.Properties.Settings.Default.ReportsPath = btnReportsPath.Text;
            CustomLibrary.Properties.Settings.Default.AdvertisingPath = btnAdvertisingPath.Text;
            CustomLibrary.Properties.Settings.Default.AdvertVideoFile = btnAdvertVideoFilePath.Text;
        }

        /// <summary>
        /// Timeout is the only non-text value converted for display. Port, hosts and IDs are
        /// strings both here and in ApplyQuaberixSettings.
        /// </summary>
        private void LoadQuaberixSettings()
        {
    		// Host names, auth values and IDs go straight from string settings into text boxes.
    		quaberixHostNameTxt.Text = CustomLibrary.Properties.Settings.Default.QuaberixHostName;
    		quaberixHostName2Txt.Text = CustomLibrary.Properties.Settings.Default.QuaberixHostName2;
    		quaberixAuth1Txt.Text = CustomLibrary.Properties.Settings.Default.QuaberixAuth1;
    		quaberixAuth2Txt.Text = CustomLibrary.Properties.Settings.Default.QuaberixAuth2;
    		quaberixMerchantIDTxt.Text = CustomLibrary.Properties.Settings.Default.QuaberixMerchantID;
    		quaberixTerminalIdTxt.Text = CustomLibrary.Properties.Settings.Default.QuaberixTerminalID;
    		// QuaberixTimeOut is an int setting shown as text, so 30 displays as "30".
    		// ApplyQuaberixSettings parses it back, and text that is not a whole number then fails
    		// there.
    		quaberixTimeoutTxt.Text = Convert.ToString(CustomLibrary.Properties.Settings.Default.QuaberixTimeOut);
    		quaberixPortTxt.Text = CustomLibrary.Properties.Settings.Default.QuaberixPort;
    		quaberixLogPathBtn.Text = CustomLibrary.Properties.Settings.Default.QuaberixLogPath;
    		quaberixTaxesInVoucherCB.Checked = CustomLibrary.Properties.Settings.Default.QuaberixTaxesInVoucher;
            // The Ingenico and taxes-in-voucher flags are the two Quaberix check boxes, and each
            // maps one to one to a bool setting.
            quaberixIngenicoCB.Checked = CustomLibrary.Properties.Settings.Default.QuaberixIngenico;

    		// The log path button shows its path as Text and repeats it in a tooltip, the same way
    		// as the general path buttons.
    		toolTipSettings.SetToolTip(quaberixLogPathBtn,quaberixLogPathBtn.Text);
        }

        /// <summary>
        /// Writes the Quaberix values in this order. If the timeout conversion throws, the host,
        /// auth and ID settings above it are already changed in memory, while the port, log path
        /// and flags below it are not.
        /// </summary>
        private void ApplyQuaberixSettings()
        {
        	CustomLibrary.Properties.Settings.Default.QuaberixHostName = quaberixHostNameTxt.Text;
        	CustomLibrary.Properties.Settings.Default.QuaberixHostName2 = quaberixHostName2Txt.Text;
        	CustomLibrary.Properties.Settings.Default.QuaberixAuth1 = quaberixAuth1Txt.Text;
        	CustomLibrary.Properties.Settings.Default.QuaberixAuth2 = quaberixAuth2Txt.Text;
        	CustomLibrary.Properties.Settings.Default.QuaberixMerchantID = quaberixMerchantIDTxt.Text;
        	CustomLibrary.Properties.Settings.Default.QuaberixTerminalID = quaberixTerminalIdTxt.Text;
        	// Convert.ToInt32 accepts surrounding spaces and a sign, so " 45 " gives 45 and "-5"
        	// is accepted with no range check. An empty box throws FormatException rather than
        	// giving 0, and "9999999999" throws OverflowException.
        	CustomLibrary.Properties.Settings.Default.QuaberixTimeOut = Convert.ToInt32(quaberixTimeoutTxt.Text);
        	CustomLibrary.Properties.Settings.Default.QuaberixPort = quaberixPortTxt.Text;
        	CustomLibrary.Properties.Settings.Default.QuaberixLogPath = quaberixLogPathBtn.Text;
        	CustomLibrary.Properties.Settings.Default.QuaberixTaxesInVoucher = quaberixTaxesInVoucherCB.Checked;
            CustomLibrary.Properties.Settings.Default.QuaberixIngenico = quaberixIngenicoCB.Checked;
        }

        /// <summary>
        /// Both CardNet ports and the timeout are int settings shown as text. The host names and
        /// log path are strings.
        /// </summary>
        private void LoadCardNetSettings()
        {
            cardNetLocalHostTxt.Text = CustomLibrary.Properties.Settings.Default.CardNetLocalHost;
            // A stored local port of 8080 displays as "8080". ApplyCardNetSettings parses the box
            // back with Convert.ToInt32, so edited text must stay a whole number that fits in an
            // int.
            cardNetLocalPortTxt.Text = Convert.ToString(CustomLibrary.Properties.Settings.Default.CardNetLocalPort);
            cardNetRemoteHostTxt.Text = CustomLibrary.Properties.Settings.Default.CardNetRemoteHost;
            cardNetRemotePortTxt.Text = Convert.ToString(CustomLibrary.Properties.Settings.Default.CardNetRemotePort);
            cardNetTimeoutTxt.Text = Convert.ToString(CustomLibrary.Properties.Settings.Default.CardNetTimeout);
            cardNetLogPathBtn.Text = CustomLibrary.Properties.Settings.Default.CardNetLogPath;

            toolTipSettings.SetToolTip(cardNetLogPathBtn, cardNetLogPathBtn.Text);
        }

        /// <summary>
        /// Three numeric conversions can throw here: local port, remote port and timeout. If one
        /// fails, the settings assigned before it keep their new values and the ones after it keep
        /// their old values.
        /// </summary>
        private void ApplyCardNetSettings()
        {
            CustomLibrary.Properties.Settings.Default.CardNetLocalHost = cardNetLocalHostTxt.Text;
            // The value is not checked against the valid port range, so 0 or 70000 passes the
            // conversion and is stored as typed.
            CustomLibrary.Properties.Settings.Default.CardNetLocalPort = Convert.ToInt32(cardNetLocalPortTxt.Text);
            CustomLibrary.Properties.Settings.Default.CardNetRemoteHost = cardNetRemoteHostTxt.Text;
            CustomLibrary.Properties.Settings.Default.CardNetRemotePort = Convert.ToInt32(cardNetRemotePortTxt.Text);
            CustomLibrary.Properties.Settings.Default.CardNetTimeout = Convert.ToInt32(cardNetTimeoutTxt.Text);
            CustomLibrary.Properties.Settings.Default.CardNetLogPath = cardNetLogPathBtn.Text;
        }

        /// <summary>
        /// Loads the invoice-sharing switches, the email user and password, and the share path into
        /// their controls.
        /// </summary>
        private void LoadShareSettings()
        {
            shareInvoiceCb.Checked = CustomLibrary.Properties.Settings.Default.ShareInvoice;
            shareInvoiceByEmailCb.Checked = CustomLibrary.Properties.Settings.Default.ShareInvoiceByEmail;
            shareByEmailUserTxt.Text = CustomLibrary.Properties.Settings.Default.ShareInvoiceByEmailUser;
            shareByEmailPasswordTxt.Text = CustomLibrary.Properties.Settings.Default.ShareInvoiceByEmailPassword;
            shareInvoicePathBtn.Text = CustomLibrary.Properties.Settings.Default.ShareInvoicePath;

            // As with the other path buttons, the share path is both the button Text and its
            // tooltip.
            toolTipSettings.SetToolTip(shareInvoicePathBtn, shareInvoicePathBtn.Text);
        }
    }   
}
