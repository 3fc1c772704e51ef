/*
 * Sets up and resets a point-of-sale window. On load it checks for a logged-in user in the static
 * AppRepository state and either initializes the sale screen or returns to login. InitializePos
 * runs in a fixed order: panel and layout setup, payment button states from the cashbox config, an
 * optional customer screen, cashbox and sale objects, the grid, the promo timer, an optional
 * greeting and the scanner. The sale in progress lives in AppRepository.invoiceHeaderTemporary.
 * InitializeObjects creates it only when it is missing, while ClearSale always replaces it and
 * resets the customer, grid, totals and numpad display to match.
 */
using System;
using Entities;
using BusinessLayer.Repositories.POS;
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using Entities.POS;
using CustomLibrary.Controls.Notifications;
using CustomLibrary.Controls.Forms;
using CustomLibrary.Controls.Custom;
using static BusinessLayer.Repositories.POS.InvoiceTemporaryRepository;
using CrystalDecisions.CrystalReports.Engine;
using BusinessLayer.Repositories;
using System.Security.Cryptography;
using System.Threading;
using DorneRo.Repository;
using System.Net.Http;
using System.Text.Json;
using CrystalDecisions.Windows.Forms;
using CustomLibrary;
using System.ComponentModel;

namespace DorneRo.Forms
{
    public partial class PosFormDemo : BaseForm
    {
        public PosFormDemo()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// Assigned only when the CustomerScreen setting is true in InitializePos; otherwise it
        /// stays null.
        /// </summary>
        PosCustomerForm posCustomerForm;
        /// <summary>
        /// ClearSale reaches into this panel to clear its quantity control and collapse its first
        /// row.
        /// </summary>
        UserControls.NumpadPanelDemo numpadPanelDemo;
        CustomLibrary.Controls.User.OtherOptionsPanelControl otherOptionsPanelControl;
        UserControls.PaymentPanelControlDemo paymentPanelControl;
        InvoiceDetailTemporary editingDetail;
        /// <summary>
        /// Set to None at each InitializePos call.
        /// </summary>
        AppRepository.ActionType actionType;
        Product weightyProduct;
        /// <summary>
        /// Built in InitializePos from the primary screen's width and height.
        /// </summary>
        ResponsiveUtils responsiveUtils;
        /// <summary>
        /// ClearSale sets paying back to false after a sale is reset.
        /// </summary>
        bool paying = false, isSearching = false;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private BunifuAnimatorNS.BunifuTransition transitionManagerOptions;
        private System.Windows.Forms.Timer timerPromo;
        private BunifuAnimatorNS.BunifuTransition transitionOtherOptions;
        private BunifuAnimatorNS.BunifuTransition transitionPayWith;
        private System.Windows.Forms.ToolTip formToolTip;
        private System.Windows.Forms.TableLayoutPanel tlpGeneralOptions;
        private cPrimaryButton btnNcfType;
        private cPrimaryButton btnDelete;
        private cPrimaryButton btnDiscount;
        private cPrimaryButton btnQuantity;
        private cLabel actionLabel;
        private cLabel activateItemListLabel;
        private System.ComponentModel.BackgroundWorker backgroundWorkerProgress;
        private Bunifu.Framework.UI.BunifuCustomDataGrid dgvProducts;
        private System.Windows.Forms.PictureBox pbLogo;
        private cLabel lblWeight;
        private cPanel panelTop;
        private System.Windows.Forms.PictureBox pbUser;
        private cPanel panelTopRight;
        private cLabel cashboxTxt;
        private cLabel cashierTxt;
        private cLabel dateLabel;
        private cLabel lblTime;
        private cPanel panelTopLeft;
        private cPanel panelSearch;
        private cTextBox searchTxt;
        private System.Windows.Forms.PictureBox btnSearchProduct;
        private cLabel lblVersion;
        private cButton btnWeightyProducts;
        private cButton btnNumpad;
        private cButton btnProductSearch;
        private cButton btnExit;
        private cLabel totalAmountLbl;
        private cLabel lblDiscountAmount;
        private cLabel lblTaxAmount;
        private cLabel lblSubtotalAmount;
        private cLabel lblDiscount;
        private cLabel lblTax;
        private cLabel lblSubtotal;
        private cLabel lblCustomerDiscount;
        private System.Windows.Forms.PictureBox pbDiscount;
        private cLabel lblNcfTypeMessage;
        private cLabel lblSocialReason;
        private cLabel lblCustomerAddress;
        private cLabel lblCustomerPhone;
        private System.Windows.Forms.PictureBox pbPhone;
        private System.Windows.Forms.PictureBox pbAddress;
        private cLabel lblAvailablePointsQuantity;
        private cLabel lblAvailabeBonusQuantity;
        private cLabel lblAccumulatedPointsQuantity;
        private cLabel lblAccumulatedPoints;
        private cLabel lblAvailablePoints;
        private cLabel lblAvailabeBonus;
        private cLabel lblCustomerDocument;
        private cLabel lblCustomerName;
        private System.Windows.Forms.PictureBox pbCustomerAvatar;
        private cPanel logoPanel;
        private cButton btnMoreOptions;
        private cPanel panelRightSideOptions;
        private cPanel bottomPanel;
        private cPanel panelRightSide;
        private cButton btnItemList;
        private cButton btnCashDrawer;
        private cButton btnCancel;
        private cButton btnActivateOnHold;
        private cButton btnPutOnHold;
        public cPrimaryButton btnPayWithCash;
        public cPrimaryButton btnPayWithCard;
        public cPrimaryButton payWithChequeBtn;
        public cPrimaryButton layawayBtn;
        public cPrimaryButton btnPayWithDocument;
        public cPrimaryButton btnPayWithCredit;
        private System.Windows.Forms.ToolTip toolTip1;
        private cButton btnPrice;
        private cPanel panelCustomerInfo;
        private cPanel panelAddCustomer;
        private cButton addPreferentialCustomerBtn;
        private cLabel lblItemsQuantity;
        private cLabel lblItems;
        private cLabel lblProductsQuantity;
        private cLabel lblProducts;
        private cButton btnDeleteCustomer;
        private System.Windows.Forms.TableLayoutPanel tlpRightSideOptions;
        private cLabel lblPaidBackAmount;
        private cLabel lblPaidBack;
        private System.Windows.Forms.GroupBox itemsGB;
        private System.Windows.Forms.GroupBox summaryGB;
        private System.Windows.Forms.GroupBox customerGB;
        private MetroFramework.Controls.MetroProgressSpinner progressbarProductSearch;
        private cButton restaurantProductsBtn;
        private cButton addCustomerBtn;
        public cPrimaryButton payWithBankTransferBtn;
        public cPrimaryButton generateGiftcardBtn;
        private System.Windows.Forms.DataGridViewTextBoxColumn item;
        private System.Windows.Forms.DataGridViewTextBoxColumn reference;
        private System.Windows.Forms.DataGridViewTextBoxColumn product;
        private System.Windows.Forms.DataGridViewTextBoxColumn unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn price;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn HandleTaxes;
        private System.Windows.Forms.DataGridViewTextBoxColumn programs;
        #endregion

        #region Load
        /// <summary>
        /// The handler checks for a logged-in user first; every step in InitializePos reads
        /// AppRepository.user or other AppRepository state.
        /// </summary>
        private void PosFormDemo_Load(object sender, EventArgs e)
        {
            this.Text = "ADG POS";

            if (AppRepository.user != null)
            {
                //Set logo image
                pbLogo.Image = PosRepository.LoadLogo();

                //Show User info
                cashierTxt.Text = AppRepository.user.Name;

                // The three saved settings map in order to the StartupSound, CustomerScreen and
                // WelcomeNotification flags.
                InitializePos(CustomLibrary.Properties.Settings.Default.StartupSound, CustomLibrary.Properties.Settings.Default.CustomerScreen, CustomLibrary.Properties.Settings.Default.WelcomeNotification);
            }
            else
            {
                // With no user the form is torn down and the login form takes over.
                GoToLogin();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Each flag defaults to false, so a call without arguments skips the sound, the customer
        /// screen and the greeting.
        /// </summary>
        private void InitializePos(bool StartupSound = false, bool CustomerScreen = false, bool WelcomeNotification = false)
        {
            actionType = AppRepository.ActionType.None;

            lblVersion.Text = "Ver. " + AppRepository.GetAppVersion();

            //Play startup sound if setting is true
            if (StartupSound)
            {
                PosRepository.PlayStartupSound();
            }

            //Set responsive UI config
            responsiveUtils = new ResponsiveUtils(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            // responsiveUtils is created on the line above, so it already exists when these setup
            // calls run.
            SetPaymentPanel();
            SetResponsive();
            OrderGeneralOptionsPanel();
            OrderRightSideOptionsPanel();
            OrderOtherOptionsPanel();

            //Set payment buttons enabled depends of cashbox config
            btnPayWithCash.Enabled = !AppRepository.cashbox.CashPayment;
            btnPayWithCard.Enabled = !AppRepository.cashbox.CardPayment;
            payWithChequeBtn.Enabled = !AppRepository.cashbox.ChequePayment;
            btnPayWithDocument.Enabled = !AppRepository.cashbox.DocumentPayment;
            payWithBankTransferBtn.Enabled = !AppRepository.cashbox.TransferPayment;

            //Set customer screen
            if (CustomerScreen)
            {
                // The returned form is kept in posCustomerForm.
                posCustomerForm = PosRepository.SetCustomerScreen(this);
            }

            // SetCashbox runs before InitializeObjects, and InitializeObjects creates a temporary
            // sale when none exists.
            SetCashbox();
            InitializeObjects();

            // SetTemporarySale runs after InitializeObjects has made sure a temporary invoice
            // header is present, and SetGrid runs after it.
            SetTemporarySale();
            SetGrid();

            // The time label starts empty, and the promo timer is enabled just after.
            lblTime.Text = "";
            timerPromo.Enabled = true;

            if (WelcomeNotification)
            {
                // The text is "!", then the localized welcome word, a space, the user's name and
                // "!". It shows as an info notification with a duration argument of 5.
                CustomNotification.Show("!" + Strings.repository.Welcome + " " + AppRepository.user.Name + "!", NotificationType.info, 5, false, Properties.Resources.ic_user_white_96, false);
            }

            // The search box gets focus before the scanner is initialized.
            searchTxt.Focus();
            PosRepository.InitializeScanner();
        }

        /// <summary>
        /// The form is hidden, disposed and closed before a new LoginForm is shown.
        /// </summary>
        private void GoToLogin()
        {
            this.Hide();
            this.Dispose();
            this.Close();
            new LoginForm().Show();
        }

        /// <summary>
        /// A temporary sale is created only when the shared header is null, so a sale already in
        /// progress is kept and shown as it is.
        /// </summary>
        private void InitializeObjects()
        {
            if (AppRepository.invoiceHeaderTemporary == null)
            {
                InitializeTemporarySale();
            }

            // The label joins the currency symbol, a literal "$" and the amount formatted with
            // AmountDecimalFormat. For example, a symbol of "US" gives a label starting with
            // "US$".
            totalAmountLbl.Text = AppRepository.functionalCurrency.Symbol + "$" + AppRepository.invoiceHeaderTemporary.Amount.ToString(DorneRo.Strings.repository.AmountDecimalFormat);

            // Payment entries are removed from the flow layout, and the paid total is shown from
            // the header's PaymentsAmount.
            paymentPanelControl.paymentDetailsListFlowLayout.Controls.Clear();
            paymentPanelControl.lblPaymentsAmount.Text = AppRepository.invoiceHeaderTemporary.PaymentsAmount.ToString(DorneRo.Strings.repository.AmountDecimalFormat);

            // The general options panel is hidden here, whereas ClearSale shows it.
            ShowGeneralOptionsPanel(false);
        }

        /// <summary>
        /// The new temporary sale is created first, so the totals and payment labels set later in
        /// this method read the fresh header rather than the old one.
        /// </summary>
        private void ClearSale()
        {
            InitializeTemporarySale();
            ClearCustomerInfo();
            HideAction();
            // FillGrid(true) refills the product grid and SetItemList runs after it.
            FillGrid(true);
            SetItemList();

            // This uses the same label format as InitializeObjects, with symbol + "$" + formatted
            // amount, now taken from the new header.
            totalAmountLbl.Text = AppRepository.functionalCurrency.Symbol + "$" + AppRepository.invoiceHeaderTemporary.Amount.ToString(DorneRo.Strings.repository.AmountDecimalFormat);

            paymentPanelControl.paymentDetailsListFlowLayout.Controls.Clear();
            paymentPanelControl.lblPaymentsAmount.Text = AppRepository.invoiceHeaderTemporary.PaymentsAmount.ToString(DorneRo.Strings.repository.AmountDecimalFormat);

            numpadPanelDemo.ucQuantityChange1.Clear();
            // Setting the first row height to 0 collapses that row of the numpad's payment panel,
            // and the quantity textbox is then hidden.
            numpadPanelDemo.paymentPanel.RowStyles[0].Height = 0;
            numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = false;

            // The general options come back into view for the next sale.
            ShowGeneralOptionsPanel(true);
            paying = false;
        }

        /// <summary>
        /// Text fields get the placeholder "-", and the three bonus and points counters get "0".
        /// </summary>
        private void ClearCustomerInfo()
        {
            lblCustomerDocument.Text = lblCustomerName.Text = lblCustomerAddress.Text = lblCustomerPhone.Text = lblCustomerDiscount.Text = "-";
            lblAvailabeBonusQuantity.Text = lblAvailablePointsQuantity.Text = lblAccumulatedPointsQuantity.Text = "0";
            lblSocialReason.Text = lblNcfTypeMessage.Text = "-";
            // The add-customer panel is shown in place of the customer info panel until a customer
            // is set again.
            panelAddCustomer.Visible = true;
            panelCustomerInfo.Visible = false;
        }
        #endregion
    }
}
