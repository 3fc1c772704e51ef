/*
 * Builds the settings form's tabs and controls, applying localized resource layouts and wiring
 * click handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomLibrary.Controls.Forms;

namespace DorneRo.Forms {
    public partial class SettingsForm : BaseForm {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::DorneRo.Forms.SettingsForm));
            this.lblItemNumber = new CustomLibrary.Controls.Custom.cLabel();
            this.lblName = new CustomLibrary.Controls.Custom.cLabel();
            this.lblUnit = new CustomLibrary.Controls.Custom.cLabel();
            this.lblPrice = new CustomLibrary.Controls.Custom.cLabel();
            this.lblQuantity = new CustomLibrary.Controls.Custom.cLabel();
            this.lblDiscount = new CustomLibrary.Controls.Custom.cLabel();
            this.lblAmount = new CustomLibrary.Controls.Custom.cLabel();
            this.lblReference2 = new CustomLibrary.Controls.Custom.cLabel();
            this.lblExempt = new CustomLibrary.Controls.Custom.cLabel();
            this.lblProducsGrid = new CustomLibrary.Controls.Custom.cLabel();
            this.btnCancelChanges = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.btnAccept = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.lblSettings = new CustomLibrary.Controls.Custom.cLabel();
            this.lblObjectsTextColor = new CustomLibrary.Controls.Custom.cLabel();
            this.btnLightPrimaryColor = new System.Windows.Forms.Button();
            this.lblDividerColor = new CustomLibrary.Controls.Custom.cLabel();
            this.lblLightAccentColor = new CustomLibrary.Controls.Custom.cLabel();
            this.btnObjectsTextColor = new System.Windows.Forms.Button();
            this.lblLightPrimaryColor = new CustomLibrary.Controls.Custom.cLabel();
            this.btnDividerColor = new System.Windows.Forms.Button();
            this.lblDarkPrimaryColor = new CustomLibrary.Controls.Custom.cLabel();
            this.btnDarkPrimaryColor = new System.Windows.Forms.Button();
            this.lblPrimaryColor = new CustomLibrary.Controls.Custom.cLabel();
            this.lblDisableTextColor = new CustomLibrary.Controls.Custom.cLabel();
            this.lblAccentColor = new CustomLibrary.Controls.Custom.cLabel();
            this.btnDisableTextColor = new System.Windows.Forms.Button();
            this.btnPrimaryColor = new System.Windows.Forms.Button();
            this.btnLightAccentColor = new System.Windows.Forms.Button();
            this.lblColors = new CustomLibrary.Controls.Custom.cLabel();
            this.btnAccentColor = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.btnDarkAccentColor = new System.Windows.Forms.Button();
            this.lblDarkAccentColor = new CustomLibrary.Controls.Custom.cLabel();
            this.btnPrimaryTextColor = new System.Windows.Forms.Button();
            this.lblSecondaryTextColor = new CustomLibrary.Controls.Custom.cLabel();
            this.lblPrimaryTextColor = new CustomLibrary.Controls.Custom.cLabel();
            this.btnSecondaryTextColor = new System.Windows.Forms.Button();
            this.colorDialogSettings = new System.Windows.Forms.ColorDialog();
            this.toolTipSettings = new System.Windows.Forms.ToolTip(this.components);
            this.btnCashierPreCashboxBalancing = new System.Windows.Forms.RadioButton();
            this.btnCashboxEgress = new System.Windows.Forms.RadioButton();
            this.btnCollectReceipt = new System.Windows.Forms.RadioButton();
            this.btnOrders = new System.Windows.Forms.RadioButton();
            this.btnSalesReturns = new System.Windows.Forms.RadioButton();
            this.btnPrinterSettings = new System.Windows.Forms.RadioButton();
            this.btnEditInvoice = new System.Windows.Forms.RadioButton();
            this.btnReprintInvoice = new System.Windows.Forms.RadioButton();
            this.btnQuotation = new System.Windows.Forms.RadioButton();
            this.btnExitSettings = new CustomLibrary.Controls.Custom.cButton();
            this.btnReset = new CustomLibrary.Controls.Custom.cButton();
            this.btnOtherOptionsUp = new CustomLibrary.Controls.Custom.cButton();
            this.btnOtherOptionsDown = new CustomLibrary.Controls.Custom.cButton();
            this.rightSideOptionsUpBtn = new CustomLibrary.Controls.Custom.cButton();
            this.rightSideOptionsDownBtn = new CustomLibrary.Controls.Custom.cButton();
            this.btnGeneralOptionsDown = new CustomLibrary.Controls.Custom.cButton();
            this.btnGeneralOptionsUp = new CustomLibrary.Controls.Custom.cButton();
            this.generalOptionsLeftBtn = new CustomLibrary.Controls.Custom.cButton();
            this.btnGeneralOptionsRight = new CustomLibrary.Controls.Custom.cButton();
            this.layawayBtn = new System.Windows.Forms.RadioButton();
            this.btnBigFont = new System.Windows.Forms.Button();
            this.btnNormalFont = new System.Windows.Forms.Button();
            this.btnSmallFont = new System.Windows.Forms.Button();
            this.lblNormalFont = new CustomLibrary.Controls.Custom.cLabel();
            this.lblBigFont = new CustomLibrary.Controls.Custom.cLabel();
            this.lblSmallFont = new CustomLibrary.Controls.Custom.cLabel();
            this.lblFont = new CustomLibrary.Controls.Custom.cLabel();
            this.fontDialogSettings = new System.Windows.Forms.FontDialog();
            this.panelBottom = new CustomLibrary.Controls.Custom.cPanel();
            this.panelTop = new CustomLibrary.Controls.Custom.cPanel();
            this.tabSharing = new MetroFramework.Controls.MetroTabControl();
            this.tabPageGeneral = new MetroFramework.Controls.MetroTabPage();
            this.txtMaxPoolSize = new MetroFramework.Controls.MetroTextBox();
            this.cLabel26 = new CustomLibrary.Controls.Custom.cLabel();
            this.txtMinPoolSize = new MetroFramework.Controls.MetroTextBox();
            this.cLabel25 = new CustomLibrary.Controls.Custom.cLabel();
            this.cbConnectionPooling = new MaterialSkin.Controls.MaterialCheckBox();
            this.cLabel24 = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel22 = new CustomLibrary.Controls.Custom.cLabel();
            this.txtConnectionPassword = new MetroFramework.Controls.MetroTextBox();
            this.txtConnectionUser = new MetroFramework.Controls.MetroTextBox();
            this.txtConnectionDataBase = new MetroFramework.Controls.MetroTextBox();
            this.txtConnectionPort = new MetroFramework.Controls.MetroTextBox();
            this.txtConnectionHost = new MetroFramework.Controls.MetroTextBox();
            this.cbUseMessageBoxLog = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbUseMailLog = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbUseFileLog = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbWelcomeNotification = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbStartupSound = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbCustomerScreen = new MaterialSkin.Controls.MaterialCheckBox();
            this.welcomeNotificationLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.startupSoundLabel = new CustomLibrary.Controls.Custom.cLabel();
            this.lblConnectionPasswod = new CustomLibrary.Controls.Custom.cLabel();
            this.lblConnectionUser = new CustomLibrary.Controls.Custom.cLabel();
            this.lblConnectionDataBase = new CustomLibrary.Controls.Custom.cLabel();
            this.lblConnectionPort = new CustomLibrary.Controls.Custom.cLabel();
            this.lblConnectionHost = new CustomLibrary.Controls.Custom.cLabel();
            this.lblConnection = new CustomLibrary.Controls.Custom.cLabel();
            this.btnFilePathLog = new System.Windows.Forms.Button();
            this.lblUseFileLog = new CustomLibrary.Controls.Custom.cLabel();
            this.lblUseMessageBoxLog = new CustomLibrary.Controls.Custom.cLabel();
            this.lblUseMailLog = new CustomLibrary.Controls.Custom.cLabel();
            this.lblErrorLogs = new CustomLibrary.Controls.Custom.cLabel();
            this.btnLogoFilePath = new System.Windows.Forms.Button();
            this.lblLogo = new CustomLibrary.Controls.Custom.cLabel();
            this.btnReportsPath = new System.Windows.Forms.Button();
            this.lblReportsPath = new CustomLibrary.Controls.Custom.cLabel();
            this.btnDepartmentsImagesPath = new System.Windows.Forms.Button();
            this.lblDepartmentsImagesPath = new CustomLibrary.Controls.Custom.cLabel();
            this.btnProductsImagesPath = new System.Windows.Forms.Button();
            this.lblProductsImagesPath = new CustomLibrary.Controls.Custom.cLabel();
            this.btnAdvertVideoFilePath = new System.Windows.Forms.Button();
            this.lblAdvertVideoFile = new CustomLibrary.Controls.Custom.cLabel();
            this.btnAdvertisingPath = new System.Windows.Forms.Button();
            this.lblAdvertisingPath = new CustomLibrary.Controls.Custom.cLabel();
            this.lblCustomerScreen = new CustomLibrary.Controls.Custom.cLabel();
            this.tabPageAppearance = new MetroFramework.Controls.MetroTabPage();
            this.generalAppearanceSettingsGB = new System.Windows.Forms.GroupBox();
            this.cbGridByDefaultInSearchForms = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbVirtualKeyboard = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbPersonalizedKeyboard = new MaterialSkin.Controls.MaterialCheckBox();
            this.lblPersonalizedKeyboard = new CustomLibrary.Controls.Custom.cLabel();
            this.lblVirtualKeyboard = new CustomLibrary.Controls.Custom.cLabel();
            this.lblGridByDefaultInSearchForms = new CustomLibrary.Controls.Custom.cLabel();
            this.fontSettingsGB = new System.Windows.Forms.GroupBox();
            this.productsGridGB = new System.Windows.Forms.GroupBox();
            this.cbPrograms = new MaterialSkin.Controls.MaterialCheckBox();
            this.lblPrograms = new CustomLibrary.Controls.Custom.cLabel();
            this.cbItemNumber = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbReference = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbQuantity = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbAmount = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbExempt = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbPrice = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbUnit = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbName = new MaterialSkin.Controls.MaterialCheckBox();
            this.cbDiscount = new MaterialSkin.Controls.MaterialCheckBox();
            this.colorSettingsGB = new System.Windows.Forms.GroupBox();
            this.tabPagePanels = new MetroFramework.Controls.MetroTabPage();
            this.otherOptionsGB = new System.Windows.Forms.GroupBox();
            this.tlpOtherOptions = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancelInvoice = new System.Windows.Forms.RadioButton();
            this.lblOtherOptions = new CustomLibrary.Controls.Custom.cLabel();
            this.rightSideOptionsGB = new System.Windows.Forms.GroupBox();
            this.lblRightSideOptions = new CustomLibrary.Controls.Custom.cLabel();
            this.rightSideOptionsTlp = new System.Windows.Forms.TableLayoutPanel();
            this.addCustomerBtn = new System.Windows.Forms.RadioButton();
            this.moreOptionsBtn = new System.Windows.Forms.RadioButton();
            this.productSearchBtn = new System.Windows.Forms.RadioButton();
            this.exitBtn = new System.Windows.Forms.RadioButton();
            this.itemListBtn = new System.Windows.Forms.RadioButton();
            this.restaurantProductsBtn = new System.Windows.Forms.RadioButton();
            this.numpadBtn = new System.Windows.Forms.RadioButton();
            this.weightyProductsBtn = new System.Windows.Forms.RadioButton();
            this.putOnHoldBtn = new System.Windows.Forms.RadioButton();
            this.activateOnHoldBtn = new System.Windows.Forms.RadioButton();
            this.cancelBtn = new System.Windows.Forms.RadioButton();
            this.priceBtn = new System.Windows.Forms.RadioButton();
            this.cashDrawerBtn = new System.Windows.Forms.RadioButton();
            this.generalOptionsGB = new System.Windows.Forms.GroupBox();
            this.lblGeneralOptions = new CustomLibrary.Controls.Custom.cLabel();
            this.tlpGeneralOptions = new System.Windows.Forms.TableLayoutPanel();
            this.generateGiftcardBtn = new System.Windows.Forms.RadioButton();
            this.payWithBankTransferBtn = new System.Windows.Forms.RadioButton();
            this.btnDelete = new System.Windows.Forms.RadioButton();
            this.btnQuantity = new System.Windows.Forms.RadioButton();
            this.btnNcfType = new System.Windows.Forms.RadioButton();
            this.btnDiscount = new System.Windows.Forms.RadioButton();
            this.btnPayWithCash = new System.Windows.Forms.RadioButton();
            this.btnPayWithCard = new System.Windows.Forms.RadioButton();
            this.btnPayWithCheque = new System.Windows.Forms.RadioButton();
            this.btnPayWithLayaway = new System.Windows.Forms.RadioButton();
            this.btnPayWithCredit = new System.Windows.Forms.RadioButton();
            this.btnPayWithDocument = new System.Windows.Forms.RadioButton();
            this.tabPageQuaberix = new MetroFramework.Controls.MetroTabPage();
            this.quaberixIngenicoCB = new MaterialSkin.Controls.MaterialCheckBox();
            this.cLabel23 = new CustomLibrary.Controls.Custom.cLabel();
            this.quaberixTaxesInVoucherCB = new MaterialSkin.Controls.MaterialCheckBox();
            this.cLabel10 = new CustomLibrary.Controls.Custom.cLabel();
            this.quaberixLogPathBtn = new System.Windows.Forms.Button();
            this.cLabel9 = new CustomLibrary.Controls.Custom.cLabel();
            this.quaberixPortTxt = new MetroFramework.Controls.MetroTextBox();
            this.cLabel7 = new CustomLibrary.Controls.Custom.cLabel();
            this.quaberixTimeoutTxt = new MetroFramework.Controls.MetroTextBox();
            this.cLabel8 = new CustomLibrary.Controls.Custom.cLabel();
            this.quaberixTerminalIdTxt = new MetroFramework.Controls.MetroTextBox();
            this.quaberixTerminalIdLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.quaberixMerchantIDTxt = new MetroFramework.Controls.MetroTextBox();
            this.cLabel6 = new CustomLibrary.Controls.Custom.cLabel();
            this.quaberixAuth2Txt = new MetroFramework.Controls.MetroTextBox();
            this.cLabel5 = new CustomLibrary.Controls.Custom.cLabel();
            this.quaberixAuth1Txt = new MetroFramework.Controls.MetroTextBox();
            this.cLabel4 = new CustomLibrary.Controls.Custom.cLabel();
            this.quaberixHostName2Txt = new MetroFramework.Controls.MetroTextBox();
            this.cLabel3 = new CustomLibrary.Controls.Custom.cLabel();
            this.quaberixHostNameTxt = new MetroFramework.Controls.MetroTextBox();
            this.cLabel1 = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel2 = new CustomLibrary.Controls.Custom.cLabel();
            this.tabPageCardnet = new MetroFramework.Controls.MetroTabPage();
            this.cardNetLogPathBtn = new System.Windows.Forms.Button();
            this.cLabel16 = new CustomLibrary.Controls.Custom.cLabel();
            this.cardNetTimeoutTxt = new MetroFramework.Controls.MetroTextBox();
            this.cLabel15 = new CustomLibrary.Controls.Custom.cLabel();
            this.cardNetRemotePortTxt = new MetroFramework.Controls.MetroTextBox();
            this.cardNetRemoteHostTxt = new MetroFramework.Controls.MetroTextBox();
            this.cLabel13 = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel14 = new CustomLibrary.Controls.Custom.cLabel();
            this.cardNetLocalPortTxt = new MetroFramework.Controls.MetroTextBox();
            this.cardNetLocalHostTxt = new MetroFramework.Controls.MetroTextBox();
            this.cLabel11 = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel12 = new CustomLibrary.Controls.Custom.cLabel();
            this.metroTabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.shareInvoiceCb = new MaterialSkin.Controls.MaterialCheckBox();
            this.cLabel21 = new CustomLibrary.Controls.Custom.cLabel();
            this.shareInvoicePathBtn = new System.Windows.Forms.Button();
            this.cLabel20 = new CustomLibrary.Controls.Custom.cLabel();
            this.shareByEmailPasswordTxt = new MetroFramework.Controls.MetroTextBox();
            this.shareByEmailUserTxt = new MetroFramework.Controls.MetroTextBox();
            this.cLabel18 = new CustomLibrary.Controls.Custom.cLabel();
            this.cLabel19 = new CustomLibrary.Controls.Custom.cLabel();
            this.shareInvoiceByEmailCb = new MaterialSkin.Controls.MaterialCheckBox();
            this.cLabel17 = new CustomLibrary.Controls.Custom.cLabel();
            this.panelBottom.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.tabSharing.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.tabPageAppearance.SuspendLayout();
            this.generalAppearanceSettingsGB.SuspendLayout();
            this.fontSettingsGB.SuspendLayout();
            this.productsGridGB.SuspendLayout();
            this.colorSettingsGB.SuspendLayout();
            this.tabPagePanels.SuspendLayout();
            this.otherOptionsGB.SuspendLayout();
            this.tlpOtherOptions.SuspendLayout();
            this.rightSideOptionsGB.SuspendLayout();
            this.rightSideOptionsTlp.SuspendLayout();
            this.generalOptionsGB.SuspendLayout();
            this.tlpGeneralOptions.SuspendLayout();
            this.tabPageQuaberix.SuspendLayout();
            this.tabPageCardnet.SuspendLayout();
            this.metroTabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblItemNumber
            // 
            resources.ApplyResources(this.lblItemNumber, "lblItemNumber");
            this.lblItemNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblItemNumber.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblItemNumber.Name = "lblItemNumber";
            this.lblItemNumber.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblName.Name = "lblName";
            this.lblName.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUnit.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblPrice
            // 
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.lblPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblQuantity
            // 
            resources.ApplyResources(this.lblQuantity, "lblQuantity");
            this.lblQuantity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQuantity.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblDiscount
            // 
            resources.ApplyResources(this.lblDiscount, "lblDiscount");
            this.lblDiscount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDiscount.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblAmount
            // 
            resources.ApplyResources(this.lblAmount, "lblAmount");
            this.lblAmount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAmount.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblReference2
            // 
            resources.ApplyResources(this.lblReference2, "lblReference2");
            this.lblReference2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReference2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblReference2.Name = "lblReference2";
            this.lblReference2.Click += new System.EventHandler(this.Label_Click);
            // 
            // lblExempt
            // 
            resources.ApplyResources(this.lblExempt, "lblExempt");
            this.lblExempt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExempt.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblExempt.Name = "lblExempt";
            // 
            // lblProducsGrid
            // 
            resources.ApplyResources(this.lblProducsGrid, "lblProducsGrid");
            this.lblProducsGrid.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblProducsGrid.Name = "lblProducsGrid";
            // 
            // btnCancelChanges
            // 
            this.btnCancelChanges.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnCancelChanges, "btnCancelChanges");
            this.btnCancelChanges.focusable = false;
            this.btnCancelChanges.ForeColor = Color.FromArgb(0, 150, 136);
            this.btnCancelChanges.Name = "btnCancelChanges";
            this.toolTipSettings.SetToolTip(this.btnCancelChanges, resources.GetString("btnCancelChanges.ToolTip"));
            this.btnCancelChanges.UseVisualStyleBackColor = false;
            this.btnCancelChanges.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.BackColor = Color.FromArgb(0, 150, 136);
            this.btnAccept.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.btnAccept, "btnAccept");
            this.btnAccept.ForeColor = System.Drawing.Color.White;
            this.btnAccept.Name = "btnAccept";
            this.toolTipSettings.SetToolTip(this.btnAccept, resources.GetString("btnAccept.ToolTip"));
            this.btnAccept.UseVisualStyleBackColor = false;
            this.btnAccept.Click += new System.EventHandler(this.Button_Click);
            // 
            // lblSettings
            // 
            resources.ApplyResources(this.lblSettings, "lblSettings");
            this.lblSettings.ForeColor = Color.GhostWhite;
            this.lblSettings.Name = "lblSettings";
            // 
            // lblObjectsTextColor
            // 
            resources.ApplyResources(this.lblObjectsTextColor, "lblObjectsTextColor");
            this.lblObjectsTextColor.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblObjectsTextColor.Name = "lblObjectsTextColor";
            // 
            // btnLightPrimaryColor
            // 
            this.btnLightPrimaryColor.BackColor = Color.FromArgb(197, 202, 233);
            this.btnLightPrimaryColor.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnLightPrimaryColor, "btnLightPrimaryColor");
            this.btnLightPrimaryColor.ForeColor = System.Drawing.Color.White;
            this.btnLightPrimaryColor.Name = "btnLightPrimaryColor";
            this.btnLightPrimaryColor.UseVisualStyleBackColor = false;
            this.btnLightPrimaryColor.Click += new System.EventHandler(this.Button_Color_Click);
            // 
            // lblDividerColor
            // 
            resources.ApplyResources(this.lblDividerColor, "lblDividerColor");
            this.lblDividerColor.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDividerColor.Name = "lblDividerColor";
            // 
            // lblLightAccentColor
            // 
            resources.ApplyResources(this.lblLightAccentColor, "lblLightAccentColor");
            this.lblLightAccentColor.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblLightAccentColor.Name = "lblLightAccentColor";
            // 
            // btnObjectsTextColor
            // 
            this.btnObjectsTextColor.BackColor = Color.GhostWhite;
            this.btnObjectsTextColor.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnObjectsTextColor, "btnObjectsTextColor");
            this.btnObjectsTextColor.ForeColor = System.Drawing.Color.White;
            this.btnObjectsTextColor.Name = "btnObjectsTextColor";
            this.btnObjectsTextColor.UseVisualStyleBackColor = false;
            this.btnObjectsTextColor.Click += new System.EventHandler(this.Button_Color_Click);
            // 
            // lblLightPrimaryColor
            // 
            resources.ApplyResources(this.lblLightPrimaryColor, "lblLightPrimaryColor");
            this.lblLightPrimaryColor.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblLightPrimaryColor.Name = "lblLightPrimaryColor";
            // 
            // btnDividerColor
            // 
            this.btnDividerColor.BackColor = Color.FromArgb(189, 189, 189);
            this.btnDividerColor.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnDividerColor, "btnDividerColor");
            this.btnDividerColor.ForeColor = System.Drawing.Color.White;
            this.btnDividerColor.Name = "btnDividerColor";
            this.btnDividerColor.UseVisualStyleBackColor = false;
            this.btnDividerColor.Click += new System.EventHandler(this.Button_Color_Click);
            // 
            // lblDarkPrimaryColor
            // 
            resources.ApplyResources(this.lblDarkPrimaryColor, "lblDarkPrimaryColor");
            this.lblDarkPrimaryColor.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDarkPrimaryColor.Name = "lblDarkPrimaryColor";
            // 
            // btnDarkPrimaryColor
            // 
            this.btnDarkPrimaryColor.BackColor = Color.FromArgb(48, 63, 159);
            this.btnDarkPrimaryColor.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnDarkPrimaryColor, "btnDarkPrimaryColor");
            this.btnDarkPrimaryColor.ForeColor = System.Drawing.Color.White;
            this.btnDarkPrimaryColor.Name = "btnDarkPrimaryColor";
            this.btnDarkPrimaryColor.UseVisualStyleBackColor = false;
            this.btnDarkPrimaryColor.Click += new System.EventHandler(this.Button_Color_Click);
            // 
            // lblPrimaryColor
            // 
            resources.ApplyResources(this.lblPrimaryColor, "lblPrimaryColor");
            this.lblPrimaryColor.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblPrimaryColor.Name = "lblPrimaryColor";
            // 
            // lblDisableTextColor
            // 
            resources.ApplyResources(this.lblDisableTextColor, "lblDisableTextColor");
            this.lblDisableTextColor.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDisableTextColor.Name = "lblDisableTextColor";
            // 
            // lblAccentColor
            // 
            resources.ApplyResources(this.lblAccentColor, "lblAccentColor");
            this.lblAccentColor.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblAccentColor.Name = "lblAccentColor";
            // 
            // btnDisableTextColor
            // 
            this.btnDisableTextColor.BackColor = Color.FromArgb(189, 189, 189);
            this.btnDisableTextColor.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnDisableTextColor, "btnDisableTextColor");
            this.btnDisableTextColor.ForeColor = System.Drawing.Color.White;
            this.btnDisableTextColor.Name = "btnDisableTextColor";
            this.btnDisableTextColor.UseVisualStyleBackColor = false;
            this.btnDisableTextColor.Click += new System.EventHandler(this.Button_Color_Click);
            // 
            // btnPrimaryColor
            // 
            this.btnPrimaryColor.BackColor = Color.FromArgb(63, 81, 181);
            this.btnPrimaryColor.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnPrimaryColor, "btnPrimaryColor");
            this.btnPrimaryColor.ForeColor = System.Drawing.Color.White;
            this.btnPrimaryColor.Name = "btnPrimaryColor";
            this.btnPrimaryColor.UseVisualStyleBackColor = false;
            this.btnPrimaryColor.Click += new System.EventHandler(this.Button_Color_Click);
            // 
            // btnLightAccentColor
            // 
            this.btnLightAccentColor.BackColor = Color.FromArgb(128, 203, 196);
            this.btnLightAccentColor.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnLightAccentColor, "btnLightAccentColor");
            this.btnLightAccentColor.ForeColor = System.Drawing.Color.White;
            this.btnLightAccentColor.Name = "btnLightAccentColor";
            this.btnLightAccentColor.UseVisualStyleBackColor = false;
            this.btnLightAccentColor.Click += new System.EventHandler(this.Button_Color_Click);
            // 
            // lblColors
            // 
            resources.ApplyResources(this.lblColors, "lblColors");
            this.lblColors.Name = "lblColors";
            // 
            // btnAccentColor
            // 
            this.btnAccentColor.BackColor = Color.FromArgb(0, 150, 136);
            this.btnAccentColor.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnAccentColor, "btnAccentColor");
            this.btnAccentColor.ForeColor = System.Drawing.Color.White;
            this.btnAccentColor.Name = "btnAccentColor";
            this.btnAccentColor.UseVisualStyleBackColor = false;
            this.btnAccentColor.Click += new System.EventHandler(this.Button_Color_Click);
            // 
            // btnDarkAccentColor
            // 
            this.btnDarkAccentColor.BackColor = Color.FromArgb(0, 77, 64);
            this.btnDarkAccentColor.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnDarkAccentColor, "btnDarkAccentColor");
            this.btnDarkAccentColor.ForeColor = System.Drawing.Color.White;
            this.btnDarkAccentColor.Name = "btnDarkAccentColor";
            this.btnDarkAccentColor.UseVisualStyleBackColor = false;
            this.btnDarkAccentColor.Click += new System.EventHandler(this.Button_Color_Click);
            // 
            // lblDarkAccentColor
            // 
            resources.ApplyResources(this.lblDarkAccentColor, "lblDarkAccentColor");
            this.lblDarkAccentColor.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDarkAccentColor.Name = "lblDarkAccentColor";
            // 
            // btnPrimaryTextColor
            // 
            this.btnPrimaryTextColor.BackColor = Color.FromArgb(64, 64, 64);
            this.btnPrimaryTextColor.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnPrimaryTextColor, "btnPrimaryTextColor");
            this.btnPrimaryTextColor.ForeColor = System.Drawing.Color.White;
            this.btnPrimaryTextColor.Name = "btnPrimaryTextColor";
            this.btnPrimaryTextColor.UseVisualStyleBackColor = false;
            this.btnPrimaryTextColor.Click += new System.EventHandler(this.Button_Color_Click);
            // 
            // lblSecondaryTextColor
            // 
            resources.ApplyResources(this.lblSecondaryTextColor, "lblSecondaryTextColor");
            this.lblSecondaryTextColor.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblSecondaryTextColor.Name = "lblSecondaryTextColor";
            // 
            // lblPrimaryTextColor
            // 
            resources.ApplyResources(this.lblPrimaryTextColor, "lblPrimaryTextColor");
            this.lblPrimaryTextColor.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblPrimaryTextColor.Name = "lblPrimaryTextColor";
            // 
            // btnSecondaryTextColor
            // 
            this.btnSecondaryTextColor.BackColor = Color.FromArgb(117, 117, 117);
            this.btnSecondaryTextColor.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnSecondaryTextColor, "btnSecondaryTextColor");
            this.btnSecondaryTextColor.ForeColor = System.Drawing.Color.White;
            this.btnSecondaryTextColor.Name = "btnSecondaryTextColor";
            this.btnSecondaryTextColor.UseVisualStyleBackColor = false;
            this.btnSecondaryTextColor.Click += new System.EventHandler(this.Button_Color_Click);
            // 
            // colorDialogSettings
            // 
            this.colorDialogSettings.AnyColor = true;
            this.colorDialogSettings.FullOpen = true;
            this.colorDialogSettings.ShowHelp = true;
            // 
            // btnCashierPreCashboxBalancing
            // 
            resources.ApplyResources(this.btnCashierPreCashboxBalancing, "btnCashierPreCashboxBalancing");
            this.btnCashierPreCashboxBalancing.BackColor = Color.FromArgb(128, 203, 196);
            this.btnCashierPreCashboxBalancing.FlatAppearance.BorderSize = 0;
            this.btnCashierPreCashboxBalancing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCashierPreCashboxBalancing.Name = "btnCashierPreCashboxBalancing";
            this.btnCashierPreCashboxBalancing.TabStop = true;
            this.toolTipSettings.SetToolTip(this.btnCashierPreCashboxBalancing, resources.GetString("btnCashierPreCashboxBalancing.ToolTip"));
            this.btnCashierPreCashboxBalancing.UseVisualStyleBackColor = false;
            // 
            // btnCashboxEgress
            // 
            resources.ApplyResources(this.btnCashboxEgress, "btnCashboxEgress");
            this.btnCashboxEgress.BackColor = Color.FromArgb(128, 203, 196);
            this.btnCashboxEgress.FlatAppearance.BorderSize = 0;
            this.btnCashboxEgress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCashboxEgress.Name = "btnCashboxEgress";
            this.btnCashboxEgress.TabStop = true;
            this.toolTipSettings.SetToolTip(this.btnCashboxEgress, resources.GetString("btnCashboxEgress.ToolTip"));
            this.btnCashboxEgress.UseVisualStyleBackColor = false;
            // 
            // btnCollectReceipt
            // 
            resources.ApplyResources(this.btnCollectReceipt, "btnCollectReceipt");
            this.btnCollectReceipt.BackColor = Color.FromArgb(128, 203, 196);
            this.btnCollectReceipt.FlatAppearance.BorderSize = 0;
            this.btnCollectReceipt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCollectReceipt.Name = "btnCollectReceipt";
            this.btnCollectReceipt.TabStop = true;
            this.toolTipSettings.SetToolTip(this.btnCollectReceipt, resources.GetString("btnCollectReceipt.ToolTip"));
            this.btnCollectReceipt.UseVisualStyleBackColor = false;
            // 
            // btnOrders
            // 
            resources.ApplyResources(this.btnOrders, "btnOrders");
            this.btnOrders.BackColor = Color.FromArgb(128, 203, 196);
            this.btnOrders.FlatAppearance.BorderSize = 0;
            this.btnOrders.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOrders.Name = "btnOrders";
            this.btnOrders.TabStop = true;
            this.toolTipSettings.SetToolTip(this.btnOrders, resources.GetString("btnOrders.ToolTip"));
            this.btnOrders.UseVisualStyleBackColor = false;
            // 
            // btnSalesReturns
            // 
            resources.ApplyResources(this.btnSalesReturns, "btnSalesReturns");
            this.btnSalesReturns.BackColor = Color.FromArgb(128, 203, 196);
            this.btnSalesReturns.FlatAppearance.BorderSize = 0;
            this.btnSalesReturns.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSalesReturns.Name = "btnSalesReturns";
            this.btnSalesReturns.TabStop = true;
            this.toolTipSettings.SetToolTip(this.btnSalesReturns, resources.GetString("btnSalesReturns.ToolTip"));
            this.btnSalesReturns.UseVisualStyleBackColor = false;
            // 
            // btnPrinterSettings
            // 
            resources.ApplyResources(this.btnPrinterSettings, "btnPrinterSettings");
            this.btnPrinterSettings.BackColor = Color.FromArgb(128, 203, 196);
            this.btnPrinterSettings.FlatAppearance.BorderSize = 0;
            this.btnPrinterSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrinterSettings.Name = "btnPrinterSettings";
            this.btnPrinterSettings.TabStop = true;
            this.toolTipSettings.SetToolTip(this.btnPrinterSettings, resources.GetString("btnPrinterSettings.ToolTip"));
            this.btnPrinterSettings.UseVisualStyleBackColor = false;
            // 
            // btnEditInvoice
            // 
            resources.ApplyResources(this.btnEditInvoice, "btnEditInvoice");
            this.btnEditInvoice.BackColor = Color.FromArgb(128, 203, 196);
            this.btnEditInvoice.FlatAppearance.BorderSize = 0;
            this.btnEditInvoice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEditInvoice.Name = "btnEditInvoice";
            this.btnEditInvoice.TabStop = true;
            this.toolTipSettings.SetToolTip(this.btnEditInvoice, resources.GetString("btnEditInvoice.ToolTip"));
            this.btnEditInvoice.UseVisualStyleBackColor = false;
            // 
            // btnReprintInvoice
            // 
            resources.ApplyResources(this.btnReprintInvoice, "btnReprintInvoice");
            this.btnReprintInvoice.BackColor = Color.FromArgb(128, 203, 196);
            this.btnReprintInvoice.FlatAppearance.BorderSize = 0;
            this.btnReprintInvoice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReprintInvoice.Name = "btnReprintInvoice";
            this.btnReprintInvoice.TabStop = true;
            this.toolTipSettings.SetToolTip(this.btnReprintInvoice, resources.GetString("btnReprintInvoice.ToolTip"));
            this.btnReprintInvoice.UseVisualStyleBackColor = false;
            // 
            // btnQuotation
            // 
            resources.ApplyResources(this.btnQuotation, "btnQuotation");
            this.btnQuotation.BackColor = Color.FromArgb(128, 203, 196);
            this.btnQuotation.FlatAppearance.BorderSize = 0;
            this.btnQuotation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnQuotation.Name = "btnQuotation";
            this.btnQuotation.TabStop = true;
            this.toolTipSettings.SetToolTip(this.btnQuotation, resources.GetString("btnQuotation.ToolTip"));
            this.btnQuotation.UseVisualStyleBackColor = false;
            // 
            // btnExitSettings
            // 
            this.btnExitSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnExitSettings.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.btnExitSettings.FlatAppearance.BorderSize = 0;
            this.btnExitSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnExitSettings, "btnExitSettings");
            this.btnExitSettings.ForeColor = Color.FromArgb(94, 53, 177);
            this.btnExitSettings.Name = "btnExitSettings";
            this.toolTipSettings.SetToolTip(this.btnExitSettings, resources.GetString("btnExitSettings.ToolTip"));
            this.btnExitSettings.UseVisualStyleBackColor = false;
            this.btnExitSettings.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.Transparent;
            this.btnReset.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.btnReset.FlatAppearance.BorderSize = 0;
            this.btnReset.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.ForeColor = Color.FromArgb(94, 53, 177);
            this.btnReset.Name = "btnReset";
            this.toolTipSettings.SetToolTip(this.btnReset, resources.GetString("btnReset.ToolTip"));
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.Button_Click);
            // 
            // btnOtherOptionsUp
            // 
            this.btnOtherOptionsUp.BackColor = System.Drawing.Color.Transparent;
            this.btnOtherOptionsUp.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.btnOtherOptionsUp.FlatAppearance.BorderSize = 0;
            this.btnOtherOptionsUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnOtherOptionsUp, "btnOtherOptionsUp");
            this.btnOtherOptionsUp.ForeColor = Color.FromArgb(94, 53, 177);
            this.btnOtherOptionsUp.Name = "btnOtherOptionsUp";
            this.toolTipSettings.SetToolTip(this.btnOtherOptionsUp, resources.GetString("btnOtherOptionsUp.ToolTip"));
            this.btnOtherOptionsUp.UseVisualStyleBackColor = false;
            this.btnOtherOptionsUp.Click += new System.EventHandler(this.BtnOtherOptionsUp_Click);
            // 
            // btnOtherOptionsDown
            // 
            this.btnOtherOptionsDown.BackColor = System.Drawing.Color.Transparent;
            this.btnOtherOptionsDown.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.btnOtherOptionsDown.FlatAppearance.BorderSize = 0;
            this.btnOtherOptionsDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnOtherOptionsDown, "btnOtherOptionsDown");
            this.btnOtherOptionsDown.ForeColor = Color.FromArgb(94, 53, 177);
            this.btnOtherOptionsDown.Name = "btnOtherOptionsDown";
            this.toolTipSettings.SetToolTip(this.btnOtherOptionsDown, resources.GetString("btnOtherOptionsDown.ToolTip"));
            this.btnOtherOptionsDown.UseVisualStyleBackColor = false;
            this.btnOtherOptionsDown.Click += new System.EventHandler(this.BtnOtherOptionsDown_Click);
            // 
            // rightSideOptionsUpBtn
            // 
            this.rightSideOptionsUpBtn.BackColor = System.Drawing.Color.Transparent;
            this.rightSideOptionsUpBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.rightSideOptionsUpBtn.FlatAppearance.BorderSize = 0;
            this.rightSideOptionsUpBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.rightSideOptionsUpBtn, "rightSideOptionsUpBtn");
            this.rightSideOptionsUpBtn.ForeColor = Color.FromArgb(94, 53, 177);
            this.rightSideOptionsUpBtn.Name = "rightSideOptionsUpBtn";
            this.toolTipSettings.SetToolTip(this.rightSideOptionsUpBtn, resources.GetString("rightSideOptionsUpBtn.ToolTip"));
            this.rightSideOptionsUpBtn.UseVisualStyleBackColor = false;
            this.rightSideOptionsUpBtn.Click += new System.EventHandler(this.BtnRightSideOptionsUp_Click);
            // 
            // rightSideOptionsDownBtn
            // 
            this.rightSideOptionsDownBtn.BackColor = System.Drawing.Color.Transparent;
            this.rightSideOptionsDownBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.rightSideOptionsDownBtn.FlatAppearance.BorderSize = 0;
            this.rightSideOptionsDownBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.rightSideOptionsDownBtn, "rightSideOptionsDownBtn");
            this.rightSideOptionsDownBtn.ForeColor = Color.FromArgb(94, 53, 177);
            this.rightSideOptionsDownBtn.Name = "rightSideOptionsDownBtn";
            this.toolTipSettings.SetToolTip(this.rightSideOptionsDownBtn, resources.GetString("rightSideOptionsDownBtn.ToolTip"));
            this.rightSideOptionsDownBtn.UseVisualStyleBackColor = false;
            this.rightSideOptionsDownBtn.Click += new System.EventHandler(this.BtnRightSideOptionsDown_Click);
            // 
            // btnGeneralOptionsDown
            // 
            this.btnGeneralOptionsDown.BackColor = System.Drawing.Color.Transparent;
            this.btnGeneralOptionsDown.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.btnGeneralOptionsDown.FlatAppearance.BorderSize = 0;
            this.btnGeneralOptionsDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnGeneralOptionsDown, "btnGeneralOptionsDown");
            this.btnGeneralOptionsDown.ForeColor = Color.FromArgb(94, 53, 177);
            this.btnGeneralOptionsDown.Name = "btnGeneralOptionsDown";
            this.toolTipSettings.SetToolTip(this.btnGeneralOptionsDown, resources.GetString("btnGeneralOptionsDown.ToolTip"));
            this.btnGeneralOptionsDown.UseVisualStyleBackColor = false;
            this.btnGeneralOptionsDown.Click += new System.EventHandler(this.BtnGeneralOptionsDown_Click);
            // 
            // btnGeneralOptionsUp
            // 
            this.btnGeneralOptionsUp.BackColor = System.Drawing.Color.Transparent;
            this.btnGeneralOptionsUp.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.btnGeneralOptionsUp.FlatAppearance.BorderSize = 0;
            this.btnGeneralOptionsUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnGeneralOptionsUp, "btnGeneralOptionsUp");
            this.btnGeneralOptionsUp.ForeColor = Color.FromArgb(94, 53, 177);
            this.btnGeneralOptionsUp.Name = "btnGeneralOptionsUp";
            this.toolTipSettings.SetToolTip(this.btnGeneralOptionsUp, resources.GetString("btnGeneralOptionsUp.ToolTip"));
            this.btnGeneralOptionsUp.UseVisualStyleBackColor = false;
            this.btnGeneralOptionsUp.Click += new System.EventHandler(this.BtnGeneralOptionsUp_Click);
            // 
            // generalOptionsLeftBtn
            // 
            this.generalOptionsLeftBtn.BackColor = System.Drawing.Color.Transparent;
            this.generalOptionsLeftBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.generalOptionsLeftBtn.FlatAppearance.BorderSize = 0;
            this.generalOptionsLeftBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.generalOptionsLeftBtn, "generalOptionsLeftBtn");
            this.generalOptionsLeftBtn.ForeColor = Color.FromArgb(94, 53, 177);
            this.generalOptionsLeftBtn.Name = "generalOptionsLeftBtn";
            this.toolTipSettings.SetToolTip(this.generalOptionsLeftBtn, resources.GetString("generalOptionsLeftBtn.ToolTip"));
            this.generalOptionsLeftBtn.UseVisualStyleBackColor = false;
            this.generalOptionsLeftBtn.Click += new System.EventHandler(this.BtnGeneralOptionsLeft_Click);
            // 
            // btnGeneralOptionsRight
            // 
            this.btnGeneralOptionsRight.BackColor = System.Drawing.Color.Transparent;
            this.btnGeneralOptionsRight.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.btnGeneralOptionsRight.FlatAppearance.BorderSize = 0;
            this.btnGeneralOptionsRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnGeneralOptionsRight, "btnGeneralOptionsRight");
            this.btnGeneralOptionsRight.ForeColor = Color.FromArgb(94, 53, 177);
            this.btnGeneralOptionsRight.Name = "btnGeneralOptionsRight";
            this.toolTipSettings.SetToolTip(this.btnGeneralOptionsRight, resources.GetString("btnGeneralOptionsRight.ToolTip"));
            this.btnGeneralOptionsRight.UseVisualStyleBackColor = false;
            this.btnGeneralOptionsRight.Click += new System.EventHandler(this.BtnGeneralOptionsRight_Click);
            // 
            // layawayBtn
            // 
            resources.ApplyResources(this.layawayBtn, "layawayBtn");
            this.layawayBtn.BackColor = Color.FromArgb(128, 203, 196);
            this.layawayBtn.FlatAppearance.BorderSize = 0;
            this.layawayBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.layawayBtn.Name = "layawayBtn";
            this.layawayBtn.TabStop = true;
            this.toolTipSettings.SetToolTip(this.layawayBtn, resources.GetString("layawayBtn.ToolTip"));
            this.layawayBtn.UseVisualStyleBackColor = false;
            // 
            // btnBigFont
            // 
            this.btnBigFont.AutoEllipsis = true;
            this.btnBigFont.BackColor = Color.GhostWhite;
            this.btnBigFont.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnBigFont, "btnBigFont");
            this.btnBigFont.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnBigFont.Name = "btnBigFont";
            this.btnBigFont.UseVisualStyleBackColor = false;
            this.btnBigFont.Click += new System.EventHandler(this.Button_Font_Click);
            // 
            // btnNormalFont
            // 
            this.btnNormalFont.AutoEllipsis = true;
            this.btnNormalFont.BackColor = Color.GhostWhite;
            this.btnNormalFont.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnNormalFont, "btnNormalFont");
            this.btnNormalFont.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnNormalFont.Name = "btnNormalFont";
            this.btnNormalFont.UseVisualStyleBackColor = false;
            this.btnNormalFont.Click += new System.EventHandler(this.Button_Font_Click);
            // 
            // btnSmallFont
            // 
            this.btnSmallFont.AutoEllipsis = true;
            this.btnSmallFont.BackColor = System.Drawing.Color.GhostWhite;
            this.btnSmallFont.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnSmallFont, "btnSmallFont");
            this.btnSmallFont.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnSmallFont.Name = "btnSmallFont";
            this.btnSmallFont.UseVisualStyleBackColor = false;
            this.btnSmallFont.Click += new System.EventHandler(this.Button_Font_Click);
            // 
            // lblNormalFont
            // 
            resources.ApplyResources(this.lblNormalFont, "lblNormalFont");
            this.lblNormalFont.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblNormalFont.Name = "lblNormalFont";
            // 
            // lblBigFont
            // 
            resources.ApplyResources(this.lblBigFont, "lblBigFont");
            this.lblBigFont.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblBigFont.Name = "lblBigFont";
            // 
            // lblSmallFont
            // 
            resources.ApplyResources(this.lblSmallFont, "lblSmallFont");
            this.lblSmallFont.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblSmallFont.Name = "lblSmallFont";
            // 
            // lblFont
            // 
            resources.ApplyResources(this.lblFont, "lblFont");
            this.lblFont.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblFont.Name = "lblFont";
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.White;
            this.panelBottom.Controls.Add(this.btnAccept);
            this.panelBottom.Controls.Add(this.btnCancelChanges);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Validar = false;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = Color.FromArgb(63, 81, 181);
            this.panelTop.Controls.Add(this.lblSettings);
            this.panelTop.Controls.Add(this.btnReset);
            this.panelTop.Controls.Add(this.btnExitSettings);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            this.panelTop.Validar = false;
            // 
            // tabSharing
            // 
            this.tabSharing.Controls.Add(this.tabPageGeneral);
            this.tabSharing.Controls.Add(this.tabPageAppearance);
            this.tabSharing.Controls.Add(this.tabPagePanels);
            this.tabSharing.Controls.Add(this.tabPageQuaberix);
            this.tabSharing.Controls.Add(this.tabPageCardnet);
            this.tabSharing.Controls.Add(this.metroTabPage1);
            resources.ApplyResources(this.tabSharing, "tabSharing");
            this.tabSharing.FontSize = MetroFramework.MetroTabControlSize.Tall;
            this.tabSharing.Name = "tabSharing";
            this.tabSharing.SelectedIndex = 0;
            this.tabSharing.UseSelectable = true;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.BackColor = System.Drawing.Color.White;
            this.tabPageGeneral.Controls.Add(this.txtMaxPoolSize);
            this.tabPageGeneral.Controls.Add(this.cLabel26);
            this.tabPageGeneral.Controls.Add(this.txtMinPoolSize);
            this.tabPageGeneral.Controls.Add(this.cLabel25);
            this.tabPageGeneral.Controls.Add(this.cbConnectionPooling);
            this.tabPageGeneral.Controls.Add(this.cLabel24);
            this.tabPageGeneral.Controls.Add(this.cLabel22);
            this.tabPageGeneral.Controls.Add(this.txtConnectionPassword);
            this.tabPageGeneral.Controls.Add(this.txtConnectionUser);
            this.tabPageGeneral.Controls.Add(this.txtConnectionDataBase);
            this.tabPageGeneral.Controls.Add(this.txtConnectionPort);
            this.tabPageGeneral.Controls.Add(this.txtConnectionHost);
            this.tabPageGeneral.Controls.Add(this.cbUseMessageBoxLog);
            this.tabPageGeneral.Controls.Add(this.cbUseMailLog);
            this.tabPageGeneral.Controls.Add(this.cbUseFileLog);
            this.tabPageGeneral.Controls.Add(this.cbWelcomeNotification);
            this.tabPageGeneral.Controls.Add(this.cbStartupSound);
            this.tabPageGeneral.Controls.Add(this.cbCustomerScreen);
            this.tabPageGeneral.Controls.Add(this.welcomeNotificationLabel);
            this.tabPageGeneral.Controls.Add(this.startupSoundLabel);
            this.tabPageGeneral.Controls.Add(this.lblConnectionPasswod);
            this.tabPageGeneral.Controls.Add(this.lblConnectionUser);
            this.tabPageGeneral.Controls.Add(this.lblConnectionDataBase);
            this.tabPageGeneral.Controls.Add(this.lblConnectionPort);
            this.tabPageGeneral.Controls.Add(this.lblConnectionHost);
            this.tabPageGeneral.Controls.Add(this.lblConnection);
            this.tabPageGeneral.Controls.Add(this.btnFilePathLog);
            this.tabPageGeneral.Controls.Add(this.lblUseFileLog);
            this.tabPageGeneral.Controls.Add(this.lblUseMessageBoxLog);
            this.tabPageGeneral.Controls.Add(this.lblUseMailLog);
            this.tabPageGeneral.Controls.Add(this.lblErrorLogs);
            this.tabPageGeneral.Controls.Add(this.btnLogoFilePath);
            this.tabPageGeneral.Controls.Add(this.lblLogo);
            this.tabPageGeneral.Controls.Add(this.btnReportsPath);
            this.tabPageGeneral.Controls.Add(this.lblReportsPath);
            this.tabPageGeneral.Controls.Add(this.btnDepartmentsImagesPath);
            this.tabPageGeneral.Controls.Add(this.lblDepartmentsImagesPath);
            this.tabPageGeneral.Controls.Add(this.btnProductsImagesPath);
            this.tabPageGeneral.Controls.Add(this.lblProductsImagesPath);
            this.tabPageGeneral.Controls.Add(this.btnAdvertVideoFilePath);
            this.tabPageGeneral.Controls.Add(this.lblAdvertVideoFile);
            this.tabPageGeneral.Controls.Add(this.btnAdvertisingPath);
            this.tabPageGeneral.Controls.Add(this.lblAdvertisingPath);
            this.tabPageGeneral.Controls.Add(this.lblCustomerScreen);
            this.tabPageGeneral.HorizontalScrollbarBarColor = true;
            this.tabPageGeneral.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageGeneral.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.VerticalScrollbarBarColor = true;
            this.tabPageGeneral.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageGeneral.VerticalScrollbarSize = 10;
            // 
            // txtMaxPoolSize
            // 
            // 
            // txtMaxPoolSize.CustomButton
            // 
            this.txtMaxPoolSize.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.txtMaxPoolSize.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode")));
            this.txtMaxPoolSize.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location")));
            this.txtMaxPoolSize.CustomButton.Name = "";
            this.txtMaxPoolSize.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size")));
            this.txtMaxPoolSize.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtMaxPoolSize.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.txtMaxPoolSize.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtMaxPoolSize.CustomButton.UseSelectable = true;
            this.txtMaxPoolSize.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible")));
            this.txtMaxPoolSize.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtMaxPoolSize.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.txtMaxPoolSize.Lines = new string[0];
            resources.ApplyResources(this.txtMaxPoolSize, "txtMaxPoolSize");
            this.txtMaxPoolSize.MaxLength = 32767;
            this.txtMaxPoolSize.Name = "txtMaxPoolSize";
            this.txtMaxPoolSize.PasswordChar = '\0';
            this.txtMaxPoolSize.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMaxPoolSize.SelectedText = "";
            this.txtMaxPoolSize.SelectionLength = 0;
            this.txtMaxPoolSize.SelectionStart = 0;
            this.txtMaxPoolSize.ShortcutsEnabled = true;
            this.txtMaxPoolSize.UseSelectable = true;
            this.txtMaxPoolSize.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtMaxPoolSize.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cLabel26
            // 
            resources.ApplyResources(this.cLabel26, "cLabel26");
            this.cLabel26.BackColor = System.Drawing.Color.Transparent;
            this.cLabel26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel26.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel26.Name = "cLabel26";
            // 
            // txtMinPoolSize
            // 
            // 
            // txtMinPoolSize.CustomButton
            // 
            this.txtMinPoolSize.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            this.txtMinPoolSize.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode1")));
            this.txtMinPoolSize.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location1")));
            this.txtMinPoolSize.CustomButton.Name = "";
            this.txtMinPoolSize.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size1")));
            this.txtMinPoolSize.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtMinPoolSize.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.txtMinPoolSize.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtMinPoolSize.CustomButton.UseSelectable = true;
            this.txtMinPoolSize.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible1")));
            this.txtMinPoolSize.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtMinPoolSize.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.txtMinPoolSize.Lines = new string[0];
            resources.ApplyResources(this.txtMinPoolSize, "txtMinPoolSize");
            this.txtMinPoolSize.MaxLength = 32767;
            this.txtMinPoolSize.Name = "txtMinPoolSize";
            this.txtMinPoolSize.PasswordChar = '\0';
            this.txtMinPoolSize.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMinPoolSize.SelectedText = "";
            this.txtMinPoolSize.SelectionLength = 0;
            this.txtMinPoolSize.SelectionStart = 0;
            this.txtMinPoolSize.ShortcutsEnabled = true;
            this.txtMinPoolSize.UseSelectable = true;
            this.txtMinPoolSize.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtMinPoolSize.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cLabel25
            // 
            resources.ApplyResources(this.cLabel25, "cLabel25");
            this.cLabel25.BackColor = System.Drawing.Color.Transparent;
            this.cLabel25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel25.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel25.Name = "cLabel25";
            // 
            // cbConnectionPooling
            // 
            this.cbConnectionPooling.Checked = true;
            this.cbConnectionPooling.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbConnectionPooling.Depth = 0;
            resources.ApplyResources(this.cbConnectionPooling, "cbConnectionPooling");
            this.cbConnectionPooling.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbConnectionPooling.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbConnectionPooling.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbConnectionPooling.Name = "cbConnectionPooling";
            this.cbConnectionPooling.Ripple = true;
            this.cbConnectionPooling.UseVisualStyleBackColor = true;
            // 
            // cLabel24
            // 
            resources.ApplyResources(this.cLabel24, "cLabel24");
            this.cLabel24.BackColor = System.Drawing.Color.Transparent;
            this.cLabel24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel24.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel24.Name = "cLabel24";
            // 
            // cLabel22
            // 
            resources.ApplyResources(this.cLabel22, "cLabel22");
            this.cLabel22.BackColor = System.Drawing.Color.Transparent;
            this.cLabel22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel22.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel22.Name = "cLabel22";
            // 
            // txtConnectionPassword
            // 
            // 
            // txtConnectionPassword.CustomButton
            // 
            this.txtConnectionPassword.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
            this.txtConnectionPassword.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode2")));
            this.txtConnectionPassword.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location2")));
            this.txtConnectionPassword.CustomButton.Name = "";
            this.txtConnectionPassword.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size2")));
            this.txtConnectionPassword.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtConnectionPassword.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex2")));
            this.txtConnectionPassword.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtConnectionPassword.CustomButton.UseSelectable = true;
            this.txtConnectionPassword.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible2")));
            this.txtConnectionPassword.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtConnectionPassword.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.txtConnectionPassword.Lines = new string[0];
            resources.ApplyResources(this.txtConnectionPassword, "txtConnectionPassword");
            this.txtConnectionPassword.MaxLength = 32767;
            this.txtConnectionPassword.Name = "txtConnectionPassword";
            this.txtConnectionPassword.PasswordChar = '*';
            this.txtConnectionPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtConnectionPassword.SelectedText = "";
            this.txtConnectionPassword.SelectionLength = 0;
            this.txtConnectionPassword.SelectionStart = 0;
            this.txtConnectionPassword.ShortcutsEnabled = true;
            this.txtConnectionPassword.UseSelectable = true;
            this.txtConnectionPassword.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtConnectionPassword.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtConnectionUser
            // 
            // 
            // txtConnectionUser.CustomButton
            // 
            this.txtConnectionUser.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image3")));
            this.txtConnectionUser.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode3")));
            this.txtConnectionUser.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location3")));
            this.txtConnectionUser.CustomButton.Name = "";
            this.txtConnectionUser.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size3")));
            this.txtConnectionUser.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtConnectionUser.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex3")));
            this.txtConnectionUser.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtConnectionUser.CustomButton.UseSelectable = true;
            this.txtConnectionUser.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible3")));
            this.txtConnectionUser.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtConnectionUser.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.txtConnectionUser.Lines = new string[0];
            resources.ApplyResources(this.txtConnectionUser, "txtConnectionUser");
            this.txtConnectionUser.MaxLength = 32767;
            this.txtConnectionUser.Name = "txtConnectionUser";
            this.txtConnectionUser.PasswordChar = '\0';
            this.txtConnectionUser.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtConnectionUser.SelectedText = "";
            this.txtConnectionUser.SelectionLength = 0;
            this.txtConnectionUser.SelectionStart = 0;
            this.txtConnectionUser.ShortcutsEnabled = true;
            this.txtConnectionUser.UseSelectable = true;
            this.txtConnectionUser.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtConnectionUser.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtConnectionDataBase
            // 
            // 
            // txtConnectionDataBase.CustomButton
            // 
            this.txtConnectionDataBase.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image4")));
            this.txtConnectionDataBase.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode4")));
            this.txtConnectionDataBase.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location4")));
            this.txtConnectionDataBase.CustomButton.Name = "";
            this.txtConnectionDataBase.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size4")));
            this.txtConnectionDataBase.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtConnectionDataBase.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex4")));
            this.txtConnectionDataBase.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtConnectionDataBase.CustomButton.UseSelectable = true;
            this.txtConnectionDataBase.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible4")));
            this.txtConnectionDataBase.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtConnectionDataBase.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.txtConnectionDataBase.Lines = new string[0];
            resources.ApplyResources(this.txtConnectionDataBase, "txtConnectionDataBase");
            this.txtConnectionDataBase.MaxLength = 32767;
            this.txtConnectionDataBase.Name = "txtConnectionDataBase";
            this.txtConnectionDataBase.PasswordChar = '\0';
            this.txtConnectionDataBase.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtConnectionDataBase.SelectedText = "";
            this.txtConnectionDataBase.SelectionLength = 0;
            this.txtConnectionDataBase.SelectionStart = 0;
            this.txtConnectionDataBase.ShortcutsEnabled = true;
            this.txtConnectionDataBase.UseSelectable = true;
            this.txtConnectionDataBase.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtConnectionDataBase.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtConnectionPort
            // 
            // 
            // txtConnectionPort.CustomButton
            // 
            this.txtConnectionPort.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image5")));
            this.txtConnectionPort.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode5")));
            this.txtConnectionPort.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location5")));
            this.txtConnectionPort.CustomButton.Name = "";
            this.txtConnectionPort.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size5")));
            this.txtConnectionPort.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtConnectionPort.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex5")));
            this.txtConnectionPort.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtConnectionPort.CustomButton.UseSelectable = true;
            this.txtConnectionPort.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible5")));
            this.txtConnectionPort.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtConnectionPort.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.txtConnectionPort.Lines = new string[0];
            resources.ApplyResources(this.txtConnectionPort, "txtConnectionPort");
            this.txtConnectionPort.MaxLength = 32767;
            this.txtConnectionPort.Name = "txtConnectionPort";
            this.txtConnectionPort.PasswordChar = '\0';
            this.txtConnectionPort.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtConnectionPort.SelectedText = "";
            this.txtConnectionPort.SelectionLength = 0;
            this.txtConnectionPort.SelectionStart = 0;
            this.txtConnectionPort.ShortcutsEnabled = true;
            this.txtConnectionPort.UseSelectable = true;
            this.txtConnectionPort.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtConnectionPort.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // txtConnectionHost
            // 
            // 
            // txtConnectionHost.CustomButton
            // 
            this.txtConnectionHost.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image6")));
            this.txtConnectionHost.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode6")));
            this.txtConnectionHost.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location6")));
            this.txtConnectionHost.CustomButton.Name = "";
            this.txtConnectionHost.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size6")));
            this.txtConnectionHost.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtConnectionHost.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex6")));
            this.txtConnectionHost.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtConnectionHost.CustomButton.UseSelectable = true;
            this.txtConnectionHost.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible6")));
            this.txtConnectionHost.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.txtConnectionHost.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.txtConnectionHost.Lines = new string[0];
            resources.ApplyResources(this.txtConnectionHost, "txtConnectionHost");
            this.txtConnectionHost.MaxLength = 32767;
            this.txtConnectionHost.Name = "txtConnectionHost";
            this.txtConnectionHost.PasswordChar = '\0';
            this.txtConnectionHost.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtConnectionHost.SelectedText = "";
            this.txtConnectionHost.SelectionLength = 0;
            this.txtConnectionHost.SelectionStart = 0;
            this.txtConnectionHost.ShortcutsEnabled = true;
            this.txtConnectionHost.UseSelectable = true;
            this.txtConnectionHost.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.txtConnectionHost.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cbUseMessageBoxLog
            // 
            this.cbUseMessageBoxLog.Checked = true;
            this.cbUseMessageBoxLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUseMessageBoxLog.Depth = 0;
            resources.ApplyResources(this.cbUseMessageBoxLog, "cbUseMessageBoxLog");
            this.cbUseMessageBoxLog.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbUseMessageBoxLog.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbUseMessageBoxLog.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbUseMessageBoxLog.Name = "cbUseMessageBoxLog";
            this.cbUseMessageBoxLog.Ripple = true;
            this.cbUseMessageBoxLog.UseVisualStyleBackColor = true;
            // 
            // cbUseMailLog
            // 
            this.cbUseMailLog.Checked = true;
            this.cbUseMailLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUseMailLog.Depth = 0;
            resources.ApplyResources(this.cbUseMailLog, "cbUseMailLog");
            this.cbUseMailLog.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbUseMailLog.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbUseMailLog.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbUseMailLog.Name = "cbUseMailLog";
            this.cbUseMailLog.Ripple = true;
            this.cbUseMailLog.UseVisualStyleBackColor = true;
            // 
            // cbUseFileLog
            // 
            this.cbUseFileLog.Checked = true;
            this.cbUseFileLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUseFileLog.Depth = 0;
            resources.ApplyResources(this.cbUseFileLog, "cbUseFileLog");
            this.cbUseFileLog.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbUseFileLog.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbUseFileLog.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbUseFileLog.Name = "cbUseFileLog";
            this.cbUseFileLog.Ripple = true;
            this.cbUseFileLog.UseVisualStyleBackColor = true;
            // 
            // cbWelcomeNotification
            // 
            this.cbWelcomeNotification.Checked = true;
            this.cbWelcomeNotification.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbWelcomeNotification.Depth = 0;
            resources.ApplyResources(this.cbWelcomeNotification, "cbWelcomeNotification");
            this.cbWelcomeNotification.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbWelcomeNotification.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbWelcomeNotification.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbWelcomeNotification.Name = "cbWelcomeNotification";
            this.cbWelcomeNotification.Ripple = true;
            this.cbWelcomeNotification.UseVisualStyleBackColor = true;
            // 
            // cbStartupSound
            // 
            this.cbStartupSound.Checked = true;
            this.cbStartupSound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbStartupSound.Depth = 0;
            resources.ApplyResources(this.cbStartupSound, "cbStartupSound");
            this.cbStartupSound.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbStartupSound.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbStartupSound.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbStartupSound.Name = "cbStartupSound";
            this.cbStartupSound.Ripple = true;
            this.cbStartupSound.UseVisualStyleBackColor = true;
            // 
            // cbCustomerScreen
            // 
            this.cbCustomerScreen.Checked = true;
            this.cbCustomerScreen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCustomerScreen.Depth = 0;
            resources.ApplyResources(this.cbCustomerScreen, "cbCustomerScreen");
            this.cbCustomerScreen.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbCustomerScreen.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbCustomerScreen.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbCustomerScreen.Name = "cbCustomerScreen";
            this.cbCustomerScreen.Ripple = true;
            this.cbCustomerScreen.UseVisualStyleBackColor = true;
            // 
            // welcomeNotificationLabel
            // 
            resources.ApplyResources(this.welcomeNotificationLabel, "welcomeNotificationLabel");
            this.welcomeNotificationLabel.BackColor = System.Drawing.Color.Transparent;
            this.welcomeNotificationLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.welcomeNotificationLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.welcomeNotificationLabel.Name = "welcomeNotificationLabel";
            // 
            // startupSoundLabel
            // 
            resources.ApplyResources(this.startupSoundLabel, "startupSoundLabel");
            this.startupSoundLabel.BackColor = System.Drawing.Color.Transparent;
            this.startupSoundLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.startupSoundLabel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.startupSoundLabel.Name = "startupSoundLabel";
            // 
            // lblConnectionPasswod
            // 
            resources.ApplyResources(this.lblConnectionPasswod, "lblConnectionPasswod");
            this.lblConnectionPasswod.BackColor = System.Drawing.Color.Transparent;
            this.lblConnectionPasswod.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConnectionPasswod.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblConnectionPasswod.Name = "lblConnectionPasswod";
            // 
            // lblConnectionUser
            // 
            resources.ApplyResources(this.lblConnectionUser, "lblConnectionUser");
            this.lblConnectionUser.BackColor = System.Drawing.Color.Transparent;
            this.lblConnectionUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConnectionUser.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblConnectionUser.Name = "lblConnectionUser";
            // 
            // lblConnectionDataBase
            // 
            resources.ApplyResources(this.lblConnectionDataBase, "lblConnectionDataBase");
            this.lblConnectionDataBase.BackColor = System.Drawing.Color.Transparent;
            this.lblConnectionDataBase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConnectionDataBase.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblConnectionDataBase.Name = "lblConnectionDataBase";
            // 
            // lblConnectionPort
            // 
            resources.ApplyResources(this.lblConnectionPort, "lblConnectionPort");
            this.lblConnectionPort.BackColor = System.Drawing.Color.Transparent;
            this.lblConnectionPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConnectionPort.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblConnectionPort.Name = "lblConnectionPort";
            // 
            // lblConnectionHost
            // 
            resources.ApplyResources(this.lblConnectionHost, "lblConnectionHost");
            this.lblConnectionHost.BackColor = System.Drawing.Color.Transparent;
            this.lblConnectionHost.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConnectionHost.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblConnectionHost.Name = "lblConnectionHost";
            // 
            // lblConnection
            // 
            resources.ApplyResources(this.lblConnection, "lblConnection");
            this.lblConnection.BackColor = System.Drawing.Color.Transparent;
            this.lblConnection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConnection.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblConnection.Name = "lblConnection";
            // 
            // btnFilePathLog
            // 
            this.btnFilePathLog.AutoEllipsis = true;
            this.btnFilePathLog.BackColor = Color.White;
            this.btnFilePathLog.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnFilePathLog, "btnFilePathLog");
            this.btnFilePathLog.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnFilePathLog.Name = "btnFilePathLog";
            this.btnFilePathLog.UseVisualStyleBackColor = false;
            this.btnFilePathLog.Click += new System.EventHandler(this.ButtonFolderPath_Click);
            // 
            // lblUseFileLog
            // 
            resources.ApplyResources(this.lblUseFileLog, "lblUseFileLog");
            this.lblUseFileLog.BackColor = System.Drawing.Color.Transparent;
            this.lblUseFileLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUseFileLog.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblUseFileLog.Name = "lblUseFileLog";
            // 
            // lblUseMessageBoxLog
            // 
            resources.ApplyResources(this.lblUseMessageBoxLog, "lblUseMessageBoxLog");
            this.lblUseMessageBoxLog.BackColor = System.Drawing.Color.Transparent;
            this.lblUseMessageBoxLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUseMessageBoxLog.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblUseMessageBoxLog.Name = "lblUseMessageBoxLog";
            // 
            // lblUseMailLog
            // 
            resources.ApplyResources(this.lblUseMailLog, "lblUseMailLog");
            this.lblUseMailLog.BackColor = System.Drawing.Color.Transparent;
            this.lblUseMailLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUseMailLog.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblUseMailLog.Name = "lblUseMailLog";
            // 
            // lblErrorLogs
            // 
            resources.ApplyResources(this.lblErrorLogs, "lblErrorLogs");
            this.lblErrorLogs.BackColor = System.Drawing.Color.Transparent;
            this.lblErrorLogs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblErrorLogs.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblErrorLogs.Name = "lblErrorLogs";
            // 
            // btnLogoFilePath
            // 
            this.btnLogoFilePath.AutoEllipsis = true;
            this.btnLogoFilePath.BackColor = Color.White;
            this.btnLogoFilePath.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnLogoFilePath, "btnLogoFilePath");
            this.btnLogoFilePath.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnLogoFilePath.Name = "btnLogoFilePath";
            this.btnLogoFilePath.UseVisualStyleBackColor = false;
            this.btnLogoFilePath.Click += new System.EventHandler(this.ButtonFIlePath_Click);
            // 
            // lblLogo
            // 
            resources.ApplyResources(this.lblLogo, "lblLogo");
            this.lblLogo.BackColor = System.Drawing.Color.Transparent;
            this.lblLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLogo.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblLogo.Name = "lblLogo";
            // 
            // btnReportsPath
            // 
            this.btnReportsPath.AutoEllipsis = true;
            this.btnReportsPath.BackColor = Color.White;
            this.btnReportsPath.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnReportsPath, "btnReportsPath");
            this.btnReportsPath.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnReportsPath.Name = "btnReportsPath";
            this.btnReportsPath.UseVisualStyleBackColor = false;
            this.btnReportsPath.Click += new System.EventHandler(this.ButtonFolderPath_Click);
            // 
            // lblReportsPath
            // 
            resources.ApplyResources(this.lblReportsPath, "lblReportsPath");
            this.lblReportsPath.BackColor = System.Drawing.Color.Transparent;
            this.lblReportsPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReportsPath.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblReportsPath.Name = "lblReportsPath";
            // 
            // btnDepartmentsImagesPath
            // 
            this.btnDepartmentsImagesPath.AutoEllipsis = true;
            this.btnDepartmentsImagesPath.BackColor = Color.White;
            this.btnDepartmentsImagesPath.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnDepartmentsImagesPath, "btnDepartmentsImagesPath");
            this.btnDepartmentsImagesPath.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnDepartmentsImagesPath.Name = "btnDepartmentsImagesPath";
            this.btnDepartmentsImagesPath.UseVisualStyleBackColor = false;
            this.btnDepartmentsImagesPath.Click += new System.EventHandler(this.ButtonFolderPath_Click);
            // 
            // lblDepartmentsImagesPath
            // 
            resources.ApplyResources(this.lblDepartmentsImagesPath, "lblDepartmentsImagesPath");
            this.lblDepartmentsImagesPath.BackColor = System.Drawing.Color.Transparent;
            this.lblDepartmentsImagesPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDepartmentsImagesPath.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblDepartmentsImagesPath.Name = "lblDepartmentsImagesPath";
            // 
            // btnProductsImagesPath
            // 
            this.btnProductsImagesPath.AutoEllipsis = true;
            this.btnProductsImagesPath.BackColor = Color.White;
            this.btnProductsImagesPath.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnProductsImagesPath, "btnProductsImagesPath");
            this.btnProductsImagesPath.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnProductsImagesPath.Name = "btnProductsImagesPath";
            this.btnProductsImagesPath.UseVisualStyleBackColor = false;
            this.btnProductsImagesPath.Click += new System.EventHandler(this.ButtonFolderPath_Click);
            // 
            // lblProductsImagesPath
            // 
            resources.ApplyResources(this.lblProductsImagesPath, "lblProductsImagesPath");
            this.lblProductsImagesPath.BackColor = System.Drawing.Color.Transparent;
            this.lblProductsImagesPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProductsImagesPath.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblProductsImagesPath.Name = "lblProductsImagesPath";
            // 
            // btnAdvertVideoFilePath
            // 
            this.btnAdvertVideoFilePath.AutoEllipsis = true;
            this.btnAdvertVideoFilePath.BackColor = Color.White;
            this.btnAdvertVideoFilePath.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnAdvertVideoFilePath, "btnAdvertVideoFilePath");
            this.btnAdvertVideoFilePath.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnAdvertVideoFilePath.Name = "btnAdvertVideoFilePath";
            this.btnAdvertVideoFilePath.UseVisualStyleBackColor = false;
            this.btnAdvertVideoFilePath.Click += new System.EventHandler(this.ButtonFIlePath_Click);
            // 
            // lblAdvertVideoFile
            // 
            resources.ApplyResources(this.lblAdvertVideoFile, "lblAdvertVideoFile");
            this.lblAdvertVideoFile.BackColor = System.Drawing.Color.Transparent;
            this.lblAdvertVideoFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdvertVideoFile.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblAdvertVideoFile.Name = "lblAdvertVideoFile";
            // 
            // btnAdvertisingPath
            // 
            this.btnAdvertisingPath.AutoEllipsis = true;
            this.btnAdvertisingPath.BackColor = Color.White;
            this.btnAdvertisingPath.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.btnAdvertisingPath, "btnAdvertisingPath");
            this.btnAdvertisingPath.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnAdvertisingPath.Name = "btnAdvertisingPath";
            this.btnAdvertisingPath.UseVisualStyleBackColor = false;
            this.btnAdvertisingPath.Click += new System.EventHandler(this.ButtonFolderPath_Click);
            // 
            // lblAdvertisingPath
            // 
            resources.ApplyResources(this.lblAdvertisingPath, "lblAdvertisingPath");
            this.lblAdvertisingPath.BackColor = System.Drawing.Color.Transparent;
            this.lblAdvertisingPath.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdvertisingPath.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblAdvertisingPath.Name = "lblAdvertisingPath";
            // 
            // lblCustomerScreen
            // 
            resources.ApplyResources(this.lblCustomerScreen, "lblCustomerScreen");
            this.lblCustomerScreen.BackColor = System.Drawing.Color.Transparent;
            this.lblCustomerScreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCustomerScreen.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblCustomerScreen.Name = "lblCustomerScreen";
            // 
            // tabPageAppearance
            // 
            this.tabPageAppearance.BackColor = System.Drawing.Color.White;
            this.tabPageAppearance.Controls.Add(this.generalAppearanceSettingsGB);
            this.tabPageAppearance.Controls.Add(this.fontSettingsGB);
            this.tabPageAppearance.Controls.Add(this.productsGridGB);
            this.tabPageAppearance.Controls.Add(this.colorSettingsGB);
            this.tabPageAppearance.HorizontalScrollbarBarColor = true;
            this.tabPageAppearance.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageAppearance.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageAppearance, "tabPageAppearance");
            this.tabPageAppearance.Name = "tabPageAppearance";
            this.tabPageAppearance.VerticalScrollbarBarColor = true;
            this.tabPageAppearance.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageAppearance.VerticalScrollbarSize = 10;
            // 
            // generalAppearanceSettingsGB
            // 
            this.generalAppearanceSettingsGB.Controls.Add(this.cbGridByDefaultInSearchForms);
            this.generalAppearanceSettingsGB.Controls.Add(this.cbVirtualKeyboard);
            this.generalAppearanceSettingsGB.Controls.Add(this.cbPersonalizedKeyboard);
            this.generalAppearanceSettingsGB.Controls.Add(this.lblPersonalizedKeyboard);
            this.generalAppearanceSettingsGB.Controls.Add(this.lblVirtualKeyboard);
            this.generalAppearanceSettingsGB.Controls.Add(this.lblGridByDefaultInSearchForms);
            resources.ApplyResources(this.generalAppearanceSettingsGB, "generalAppearanceSettingsGB");
            this.generalAppearanceSettingsGB.Name = "generalAppearanceSettingsGB";
            this.generalAppearanceSettingsGB.TabStop = false;
            // 
            // cbGridByDefaultInSearchForms
            // 
            this.cbGridByDefaultInSearchForms.Checked = true;
            this.cbGridByDefaultInSearchForms.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbGridByDefaultInSearchForms.Depth = 0;
            resources.ApplyResources(this.cbGridByDefaultInSearchForms, "cbGridByDefaultInSearchForms");
            this.cbGridByDefaultInSearchForms.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbGridByDefaultInSearchForms.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbGridByDefaultInSearchForms.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbGridByDefaultInSearchForms.Name = "cbGridByDefaultInSearchForms";
            this.cbGridByDefaultInSearchForms.Ripple = true;
            this.cbGridByDefaultInSearchForms.UseVisualStyleBackColor = true;
            // 
            // cbVirtualKeyboard
            // 
            this.cbVirtualKeyboard.Checked = true;
            this.cbVirtualKeyboard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbVirtualKeyboard.Depth = 0;
            resources.ApplyResources(this.cbVirtualKeyboard, "cbVirtualKeyboard");
            this.cbVirtualKeyboard.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbVirtualKeyboard.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbVirtualKeyboard.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbVirtualKeyboard.Name = "cbVirtualKeyboard";
            this.cbVirtualKeyboard.Ripple = true;
            this.cbVirtualKeyboard.UseVisualStyleBackColor = true;
            // 
            // cbPersonalizedKeyboard
            // 
            this.cbPersonalizedKeyboard.Checked = true;
            this.cbPersonalizedKeyboard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPersonalizedKeyboard.Depth = 0;
            resources.ApplyResources(this.cbPersonalizedKeyboard, "cbPersonalizedKeyboard");
            this.cbPersonalizedKeyboard.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbPersonalizedKeyboard.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbPersonalizedKeyboard.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbPersonalizedKeyboard.Name = "cbPersonalizedKeyboard";
            this.cbPersonalizedKeyboard.Ripple = true;
            this.cbPersonalizedKeyboard.UseVisualStyleBackColor = true;
            // 
            // lblPersonalizedKeyboard
            // 
            resources.ApplyResources(this.lblPersonalizedKeyboard, "lblPersonalizedKeyboard");
            this.lblPersonalizedKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.lblPersonalizedKeyboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPersonalizedKeyboard.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblPersonalizedKeyboard.Name = "lblPersonalizedKeyboard";
            // 
            // lblVirtualKeyboard
            // 
            resources.ApplyResources(this.lblVirtualKeyboard, "lblVirtualKeyboard");
            this.lblVirtualKeyboard.BackColor = System.Drawing.Color.Transparent;
            this.lblVirtualKeyboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblVirtualKeyboard.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblVirtualKeyboard.Name = "lblVirtualKeyboard";
            // 
            // lblGridByDefaultInSearchForms
            // 
            this.lblGridByDefaultInSearchForms.AutoEllipsis = true;
            this.lblGridByDefaultInSearchForms.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblGridByDefaultInSearchForms, "lblGridByDefaultInSearchForms");
            this.lblGridByDefaultInSearchForms.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblGridByDefaultInSearchForms.Name = "lblGridByDefaultInSearchForms";
            // 
            // fontSettingsGB
            // 
            this.fontSettingsGB.Controls.Add(this.btnBigFont);
            this.fontSettingsGB.Controls.Add(this.lblFont);
            this.fontSettingsGB.Controls.Add(this.btnNormalFont);
            this.fontSettingsGB.Controls.Add(this.lblSmallFont);
            this.fontSettingsGB.Controls.Add(this.btnSmallFont);
            this.fontSettingsGB.Controls.Add(this.lblBigFont);
            this.fontSettingsGB.Controls.Add(this.lblNormalFont);
            resources.ApplyResources(this.fontSettingsGB, "fontSettingsGB");
            this.fontSettingsGB.Name = "fontSettingsGB";
            this.fontSettingsGB.TabStop = false;
            // 
            // productsGridGB
            // 
            this.productsGridGB.Controls.Add(this.cbPrograms);
            this.productsGridGB.Controls.Add(this.lblPrograms);
            this.productsGridGB.Controls.Add(this.cbItemNumber);
            this.productsGridGB.Controls.Add(this.cbReference);
            this.productsGridGB.Controls.Add(this.cbQuantity);
            this.productsGridGB.Controls.Add(this.cbAmount);
            this.productsGridGB.Controls.Add(this.cbExempt);
            this.productsGridGB.Controls.Add(this.cbPrice);
            this.productsGridGB.Controls.Add(this.cbUnit);
            this.productsGridGB.Controls.Add(this.cbName);
            this.productsGridGB.Controls.Add(this.cbDiscount);
            this.productsGridGB.Controls.Add(this.lblReference2);
            this.productsGridGB.Controls.Add(this.lblProducsGrid);
            this.productsGridGB.Controls.Add(this.lblExempt);
            this.productsGridGB.Controls.Add(this.lblName);
            this.productsGridGB.Controls.Add(this.lblDiscount);
            this.productsGridGB.Controls.Add(this.lblQuantity);
            this.productsGridGB.Controls.Add(this.lblItemNumber);
            this.productsGridGB.Controls.Add(this.lblPrice);
            this.productsGridGB.Controls.Add(this.lblAmount);
            this.productsGridGB.Controls.Add(this.lblUnit);
            resources.ApplyResources(this.productsGridGB, "productsGridGB");
            this.productsGridGB.Name = "productsGridGB";
            this.productsGridGB.TabStop = false;
            // 
            // cbPrograms
            // 
            this.cbPrograms.Checked = true;
            this.cbPrograms.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrograms.Depth = 0;
            resources.ApplyResources(this.cbPrograms, "cbPrograms");
            this.cbPrograms.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbPrograms.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbPrograms.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbPrograms.Name = "cbPrograms";
            this.cbPrograms.Ripple = true;
            this.cbPrograms.UseVisualStyleBackColor = true;
            // 
            // lblPrograms
            // 
            resources.ApplyResources(this.lblPrograms, "lblPrograms");
            this.lblPrograms.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrograms.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblPrograms.Name = "lblPrograms";
            // 
            // cbItemNumber
            // 
            this.cbItemNumber.Checked = true;
            this.cbItemNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbItemNumber.Depth = 0;
            resources.ApplyResources(this.cbItemNumber, "cbItemNumber");
            this.cbItemNumber.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbItemNumber.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbItemNumber.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbItemNumber.Name = "cbItemNumber";
            this.cbItemNumber.Ripple = true;
            this.cbItemNumber.UseVisualStyleBackColor = true;
            // 
            // cbReference
            // 
            this.cbReference.Checked = true;
            this.cbReference.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbReference.Depth = 0;
            resources.ApplyResources(this.cbReference, "cbReference");
            this.cbReference.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbReference.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbReference.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbReference.Name = "cbReference";
            this.cbReference.Ripple = true;
            this.cbReference.UseVisualStyleBackColor = true;
            // 
            // cbQuantity
            // 
            this.cbQuantity.Checked = true;
            this.cbQuantity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbQuantity.Depth = 0;
            resources.ApplyResources(this.cbQuantity, "cbQuantity");
            this.cbQuantity.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbQuantity.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbQuantity.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbQuantity.Name = "cbQuantity";
            this.cbQuantity.Ripple = true;
            this.cbQuantity.UseVisualStyleBackColor = true;
            // 
            // cbAmount
            // 
            this.cbAmount.Checked = true;
            this.cbAmount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAmount.Depth = 0;
            resources.ApplyResources(this.cbAmount, "cbAmount");
            this.cbAmount.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbAmount.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbAmount.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbAmount.Name = "cbAmount";
            this.cbAmount.Ripple = true;
            this.cbAmount.UseVisualStyleBackColor = true;
            // 
            // cbExempt
            // 
            this.cbExempt.Checked = true;
            this.cbExempt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbExempt.Depth = 0;
            resources.ApplyResources(this.cbExempt, "cbExempt");
            this.cbExempt.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbExempt.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbExempt.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbExempt.Name = "cbExempt";
            this.cbExempt.Ripple = true;
            this.cbExempt.UseVisualStyleBackColor = true;
            // 
            // cbPrice
            // 
            this.cbPrice.Checked = true;
            this.cbPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrice.Depth = 0;
            resources.ApplyResources(this.cbPrice, "cbPrice");
            this.cbPrice.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbPrice.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbPrice.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbPrice.Name = "cbPrice";
            this.cbPrice.Ripple = true;
            this.cbPrice.UseVisualStyleBackColor = true;
            // 
            // cbUnit
            // 
            this.cbUnit.Checked = true;
            this.cbUnit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUnit.Depth = 0;
            resources.ApplyResources(this.cbUnit, "cbUnit");
            this.cbUnit.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbUnit.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbUnit.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Ripple = true;
            this.cbUnit.UseVisualStyleBackColor = true;
            // 
            // cbName
            // 
            this.cbName.Checked = true;
            this.cbName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbName.Depth = 0;
            resources.ApplyResources(this.cbName, "cbName");
            this.cbName.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbName.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbName.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbName.Name = "cbName";
            this.cbName.Ripple = true;
            this.cbName.UseVisualStyleBackColor = true;
            // 
            // cbDiscount
            // 
            this.cbDiscount.Checked = true;
            this.cbDiscount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDiscount.Depth = 0;
            resources.ApplyResources(this.cbDiscount, "cbDiscount");
            this.cbDiscount.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cbDiscount.MouseLocation = new System.Drawing.Point(-1, -1);
            this.cbDiscount.MouseState = MaterialSkin.MouseState.HOVER;
            this.cbDiscount.Name = "cbDiscount";
            this.cbDiscount.Ripple = true;
            this.cbDiscount.UseVisualStyleBackColor = true;
            // 
            // colorSettingsGB
            // 
            this.colorSettingsGB.Controls.Add(this.lblObjectsTextColor);
            this.colorSettingsGB.Controls.Add(this.lblColors);
            this.colorSettingsGB.Controls.Add(this.btnLightPrimaryColor);
            this.colorSettingsGB.Controls.Add(this.btnSecondaryTextColor);
            this.colorSettingsGB.Controls.Add(this.lblDividerColor);
            this.colorSettingsGB.Controls.Add(this.lblPrimaryTextColor);
            this.colorSettingsGB.Controls.Add(this.lblLightAccentColor);
            this.colorSettingsGB.Controls.Add(this.lblSecondaryTextColor);
            this.colorSettingsGB.Controls.Add(this.btnObjectsTextColor);
            this.colorSettingsGB.Controls.Add(this.btnPrimaryTextColor);
            this.colorSettingsGB.Controls.Add(this.lblLightPrimaryColor);
            this.colorSettingsGB.Controls.Add(this.lblDarkAccentColor);
            this.colorSettingsGB.Controls.Add(this.btnDividerColor);
            this.colorSettingsGB.Controls.Add(this.btnDarkAccentColor);
            this.colorSettingsGB.Controls.Add(this.lblDarkPrimaryColor);
            this.colorSettingsGB.Controls.Add(this.btnAccentColor);
            this.colorSettingsGB.Controls.Add(this.btnDarkPrimaryColor);
            this.colorSettingsGB.Controls.Add(this.btnLightAccentColor);
            this.colorSettingsGB.Controls.Add(this.lblPrimaryColor);
            this.colorSettingsGB.Controls.Add(this.btnPrimaryColor);
            this.colorSettingsGB.Controls.Add(this.lblDisableTextColor);
            this.colorSettingsGB.Controls.Add(this.btnDisableTextColor);
            this.colorSettingsGB.Controls.Add(this.lblAccentColor);
            resources.ApplyResources(this.colorSettingsGB, "colorSettingsGB");
            this.colorSettingsGB.Name = "colorSettingsGB";
            this.colorSettingsGB.TabStop = false;
            // 
            // tabPagePanels
            // 
            this.tabPagePanels.BackColor = System.Drawing.Color.White;
            this.tabPagePanels.Controls.Add(this.otherOptionsGB);
            this.tabPagePanels.Controls.Add(this.rightSideOptionsGB);
            this.tabPagePanels.Controls.Add(this.generalOptionsGB);
            this.tabPagePanels.HorizontalScrollbarBarColor = true;
            this.tabPagePanels.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPagePanels.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPagePanels, "tabPagePanels");
            this.tabPagePanels.Name = "tabPagePanels";
            this.tabPagePanels.VerticalScrollbarBarColor = true;
            this.tabPagePanels.VerticalScrollbarHighlightOnWheel = false;
            this.tabPagePanels.VerticalScrollbarSize = 10;
            // 
            // otherOptionsGB
            // 
            this.otherOptionsGB.Controls.Add(this.tlpOtherOptions);
            this.otherOptionsGB.Controls.Add(this.lblOtherOptions);
            this.otherOptionsGB.Controls.Add(this.btnOtherOptionsDown);
            this.otherOptionsGB.Controls.Add(this.btnOtherOptionsUp);
            resources.ApplyResources(this.otherOptionsGB, "otherOptionsGB");
            this.otherOptionsGB.Name = "otherOptionsGB";
            this.otherOptionsGB.TabStop = false;
            // 
            // tlpOtherOptions
            // 
            resources.ApplyResources(this.tlpOtherOptions, "tlpOtherOptions");
            this.tlpOtherOptions.Controls.Add(this.btnCancelInvoice, 0, 3);
            this.tlpOtherOptions.Controls.Add(this.layawayBtn, 0, 7);
            this.tlpOtherOptions.Controls.Add(this.btnCashierPreCashboxBalancing, 0, 0);
            this.tlpOtherOptions.Controls.Add(this.btnSalesReturns, 0, 6);
            this.tlpOtherOptions.Controls.Add(this.btnPrinterSettings, 0, 5);
            this.tlpOtherOptions.Controls.Add(this.btnEditInvoice, 0, 4);
            this.tlpOtherOptions.Controls.Add(this.btnReprintInvoice, 0, 2);
            this.tlpOtherOptions.Controls.Add(this.btnQuotation, 0, 1);
            this.tlpOtherOptions.Controls.Add(this.btnCashboxEgress, 0, 10);
            this.tlpOtherOptions.Controls.Add(this.btnCollectReceipt, 0, 9);
            this.tlpOtherOptions.Controls.Add(this.btnOrders, 0, 8);
            this.tlpOtherOptions.Name = "tlpOtherOptions";
            // 
            // btnCancelInvoice
            // 
            resources.ApplyResources(this.btnCancelInvoice, "btnCancelInvoice");
            this.btnCancelInvoice.BackColor = Color.FromArgb(128, 203, 196);
            this.btnCancelInvoice.FlatAppearance.BorderSize = 0;
            this.btnCancelInvoice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancelInvoice.Name = "btnCancelInvoice";
            this.btnCancelInvoice.TabStop = true;
            this.btnCancelInvoice.UseVisualStyleBackColor = false;
            // 
            // lblOtherOptions
            // 
            resources.ApplyResources(this.lblOtherOptions, "lblOtherOptions");
            this.lblOtherOptions.Name = "lblOtherOptions";
            // 
            // rightSideOptionsGB
            // 
            this.rightSideOptionsGB.Controls.Add(this.lblRightSideOptions);
            this.rightSideOptionsGB.Controls.Add(this.rightSideOptionsDownBtn);
            this.rightSideOptionsGB.Controls.Add(this.rightSideOptionsTlp);
            this.rightSideOptionsGB.Controls.Add(this.rightSideOptionsUpBtn);
            resources.ApplyResources(this.rightSideOptionsGB, "rightSideOptionsGB");
            this.rightSideOptionsGB.Name = "rightSideOptionsGB";
            this.rightSideOptionsGB.TabStop = false;
            // 
            // lblRightSideOptions
            // 
            resources.ApplyResources(this.lblRightSideOptions, "lblRightSideOptions");
            this.lblRightSideOptions.Name = "lblRightSideOptions";
            // 
            // rightSideOptionsTlp
            // 
            this.rightSideOptionsTlp.BackColor = Color.FromArgb(48, 63, 159);
            resources.ApplyResources(this.rightSideOptionsTlp, "rightSideOptionsTlp");
            this.rightSideOptionsTlp.Controls.Add(this.addCustomerBtn, 0, 10);
            this.rightSideOptionsTlp.Controls.Add(this.moreOptionsBtn, 0, 0);
            this.rightSideOptionsTlp.Controls.Add(this.productSearchBtn, 0, 1);
            this.rightSideOptionsTlp.Controls.Add(this.exitBtn, 0, 12);
            this.rightSideOptionsTlp.Controls.Add(this.itemListBtn, 0, 11);
            this.rightSideOptionsTlp.Controls.Add(this.restaurantProductsBtn, 0, 2);
            this.rightSideOptionsTlp.Controls.Add(this.numpadBtn, 0, 3);
            this.rightSideOptionsTlp.Controls.Add(this.weightyProductsBtn, 0, 4);
            this.rightSideOptionsTlp.Controls.Add(this.putOnHoldBtn, 0, 5);
            this.rightSideOptionsTlp.Controls.Add(this.activateOnHoldBtn, 0, 6);
            this.rightSideOptionsTlp.Controls.Add(this.cancelBtn, 0, 7);
            this.rightSideOptionsTlp.Controls.Add(this.priceBtn, 0, 9);
            this.rightSideOptionsTlp.Controls.Add(this.cashDrawerBtn, 0, 8);
            this.rightSideOptionsTlp.Name = "rightSideOptionsTlp";
            // 
            // addCustomerBtn
            // 
            resources.ApplyResources(this.addCustomerBtn, "addCustomerBtn");
            this.addCustomerBtn.BackColor = System.Drawing.Color.Transparent;
            this.addCustomerBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.addCustomerBtn.FlatAppearance.BorderSize = 0;
            this.addCustomerBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.addCustomerBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.addCustomerBtn.Image = global::DorneRo.Properties.Resources.ic_add_customer_white_48;
            this.addCustomerBtn.Name = "addCustomerBtn";
            this.addCustomerBtn.UseVisualStyleBackColor = false;
            this.addCustomerBtn.CheckedChanged += new System.EventHandler(this.RightSideOptions_CheckedChanged);
            // 
            // moreOptionsBtn
            // 
            resources.ApplyResources(this.moreOptionsBtn, "moreOptionsBtn");
            this.moreOptionsBtn.BackColor = System.Drawing.Color.Transparent;
            this.moreOptionsBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.moreOptionsBtn.FlatAppearance.BorderSize = 0;
            this.moreOptionsBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.moreOptionsBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.moreOptionsBtn.Name = "moreOptionsBtn";
            this.moreOptionsBtn.UseVisualStyleBackColor = false;
            this.moreOptionsBtn.CheckedChanged += new System.EventHandler(this.RightSideOptions_CheckedChanged);
            // 
            // productSearchBtn
            // 
            resources.ApplyResources(this.productSearchBtn, "productSearchBtn");
            this.productSearchBtn.BackColor = System.Drawing.Color.Transparent;
            this.productSearchBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.productSearchBtn.FlatAppearance.BorderSize = 0;
            this.productSearchBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.productSearchBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.productSearchBtn.Image = global::DorneRo.Properties.Resources.ic_product_search_white_50;
            this.productSearchBtn.Name = "productSearchBtn";
            this.productSearchBtn.UseVisualStyleBackColor = false;
            this.productSearchBtn.CheckedChanged += new System.EventHandler(this.RightSideOptions_CheckedChanged);
            // 
            // exitBtn
            // 
            resources.ApplyResources(this.exitBtn, "exitBtn");
            this.exitBtn.BackColor = System.Drawing.Color.Transparent;
            this.exitBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.exitBtn.FlatAppearance.BorderSize = 0;
            this.exitBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.exitBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.exitBtn.Name = "exitBtn";
            this.exitBtn.UseVisualStyleBackColor = false;
            this.exitBtn.CheckedChanged += new System.EventHandler(this.RightSideOptions_CheckedChanged);
            // 
            // itemListBtn
            // 
            resources.ApplyResources(this.itemListBtn, "itemListBtn");
            this.itemListBtn.BackColor = System.Drawing.Color.Transparent;
            this.itemListBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.itemListBtn.FlatAppearance.BorderSize = 0;
            this.itemListBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.itemListBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.itemListBtn.Name = "itemListBtn";
            this.itemListBtn.UseVisualStyleBackColor = false;
            this.itemListBtn.CheckedChanged += new System.EventHandler(this.RightSideOptions_CheckedChanged);
            // 
            // restaurantProductsBtn
            // 
            resources.ApplyResources(this.restaurantProductsBtn, "restaurantProductsBtn");
            this.restaurantProductsBtn.BackColor = System.Drawing.Color.Transparent;
            this.restaurantProductsBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.restaurantProductsBtn.FlatAppearance.BorderSize = 0;
            this.restaurantProductsBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.restaurantProductsBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.restaurantProductsBtn.Image = global::DorneRo.Properties.Resources.ic_restaurant_white_48;
            this.restaurantProductsBtn.Name = "restaurantProductsBtn";
            this.restaurantProductsBtn.UseVisualStyleBackColor = false;
            this.restaurantProductsBtn.CheckedChanged += new System.EventHandler(this.RightSideOptions_CheckedChanged);
            // 
            // numpadBtn
            // 
            resources.ApplyResources(this.numpadBtn, "numpadBtn");
            this.numpadBtn.BackColor = System.Drawing.Color.Transparent;
            this.numpadBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.numpadBtn.FlatAppearance.BorderSize = 0;
            this.numpadBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.numpadBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.numpadBtn.Image = global::DorneRo.Properties.Resources.ic_numpad_white_50;
            this.numpadBtn.Name = "numpadBtn";
            this.numpadBtn.UseVisualStyleBackColor = false;
            this.numpadBtn.CheckedChanged += new System.EventHandler(this.RightSideOptions_CheckedChanged);
            // 
            // weightyProductsBtn
            // 
            resources.ApplyResources(this.weightyProductsBtn, "weightyProductsBtn");
            this.weightyProductsBtn.BackColor = System.Drawing.Color.Transparent;
            this.weightyProductsBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.weightyProductsBtn.FlatAppearance.BorderSize = 0;
            this.weightyProductsBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.weightyProductsBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.weightyProductsBtn.Image = global::DorneRo.Properties.Resources.ic_scale_white_50;
            this.weightyProductsBtn.Name = "weightyProductsBtn";
            this.weightyProductsBtn.UseVisualStyleBackColor = false;
            this.weightyProductsBtn.CheckedChanged += new System.EventHandler(this.RightSideOptions_CheckedChanged);
            // 
            // putOnHoldBtn
            // 
            resources.ApplyResources(this.putOnHoldBtn, "putOnHoldBtn");
            this.putOnHoldBtn.BackColor = System.Drawing.Color.Transparent;
            this.putOnHoldBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.putOnHoldBtn.FlatAppearance.BorderSize = 0;
            this.putOnHoldBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.putOnHoldBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.putOnHoldBtn.Image = global::DorneRo.Properties.Resources.ic_deadline_white_50;
            this.putOnHoldBtn.Name = "putOnHoldBtn";
            this.putOnHoldBtn.UseVisualStyleBackColor = false;
            this.putOnHoldBtn.CheckedChanged += new System.EventHandler(this.RightSideOptions_CheckedChanged);
            // 
            // activateOnHoldBtn
            // 
            resources.ApplyResources(this.activateOnHoldBtn, "activateOnHoldBtn");
            this.activateOnHoldBtn.BackColor = System.Drawing.Color.Transparent;
            this.activateOnHoldBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.activateOnHoldBtn.FlatAppearance.BorderSize = 0;
            this.activateOnHoldBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.activateOnHoldBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.activateOnHoldBtn.Image = global::DorneRo.Properties.Resources.ic_play_white_50;
            this.activateOnHoldBtn.Name = "activateOnHoldBtn";
            this.activateOnHoldBtn.UseVisualStyleBackColor = false;
            this.activateOnHoldBtn.CheckedChanged += new System.EventHandler(this.RightSideOptions_CheckedChanged);
            // 
            // cancelBtn
            // 
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.BackColor = System.Drawing.Color.Transparent;
            this.cancelBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.cancelBtn.FlatAppearance.BorderSize = 0;
            this.cancelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cancelBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cancelBtn.Image = global::DorneRo.Properties.Resources.ic_cancel_white_50;
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.CheckedChanged += new System.EventHandler(this.RightSideOptions_CheckedChanged);
            // 
            // priceBtn
            // 
            resources.ApplyResources(this.priceBtn, "priceBtn");
            this.priceBtn.BackColor = System.Drawing.Color.Transparent;
            this.priceBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.priceBtn.FlatAppearance.BorderSize = 0;
            this.priceBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.priceBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.priceBtn.Name = "priceBtn";
            this.priceBtn.UseVisualStyleBackColor = false;
            this.priceBtn.CheckedChanged += new System.EventHandler(this.RightSideOptions_CheckedChanged);
            // 
            // cashDrawerBtn
            // 
            resources.ApplyResources(this.cashDrawerBtn, "cashDrawerBtn");
            this.cashDrawerBtn.BackColor = System.Drawing.Color.Transparent;
            this.cashDrawerBtn.FlatAppearance.BorderColor = Color.FromArgb(120, 144, 156);
            this.cashDrawerBtn.FlatAppearance.BorderSize = 0;
            this.cashDrawerBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cashDrawerBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cashDrawerBtn.Name = "cashDrawerBtn";
            this.cashDrawerBtn.UseVisualStyleBackColor = false;
            this.cashDrawerBtn.CheckedChanged += new System.EventHandler(this.RightSideOptions_CheckedChanged);
            // 
            // generalOptionsGB
            // 
            this.generalOptionsGB.Controls.Add(this.btnGeneralOptionsRight);
            this.generalOptionsGB.Controls.Add(this.lblGeneralOptions);
            this.generalOptionsGB.Controls.Add(this.generalOptionsLeftBtn);
            this.generalOptionsGB.Controls.Add(this.tlpGeneralOptions);
            this.generalOptionsGB.Controls.Add(this.btnGeneralOptionsDown);
            this.generalOptionsGB.Controls.Add(this.btnGeneralOptionsUp);
            resources.ApplyResources(this.generalOptionsGB, "generalOptionsGB");
            this.generalOptionsGB.Name = "generalOptionsGB";
            this.generalOptionsGB.TabStop = false;
            // 
            // lblGeneralOptions
            // 
            resources.ApplyResources(this.lblGeneralOptions, "lblGeneralOptions");
            this.lblGeneralOptions.Name = "lblGeneralOptions";
            // 
            // tlpGeneralOptions
            // 
            resources.ApplyResources(this.tlpGeneralOptions, "tlpGeneralOptions");
            this.tlpGeneralOptions.Controls.Add(this.generateGiftcardBtn, 1, 5);
            this.tlpGeneralOptions.Controls.Add(this.payWithBankTransferBtn, 0, 5);
            this.tlpGeneralOptions.Controls.Add(this.btnDelete, 0, 0);
            this.tlpGeneralOptions.Controls.Add(this.btnQuantity, 1, 0);
            this.tlpGeneralOptions.Controls.Add(this.btnNcfType, 1, 1);
            this.tlpGeneralOptions.Controls.Add(this.btnDiscount, 0, 1);
            this.tlpGeneralOptions.Controls.Add(this.btnPayWithCash, 0, 2);
            this.tlpGeneralOptions.Controls.Add(this.btnPayWithCard, 1, 2);
            this.tlpGeneralOptions.Controls.Add(this.btnPayWithCheque, 0, 3);
            this.tlpGeneralOptions.Controls.Add(this.btnPayWithLayaway, 1, 3);
            this.tlpGeneralOptions.Controls.Add(this.btnPayWithCredit, 1, 4);
            this.tlpGeneralOptions.Controls.Add(this.btnPayWithDocument, 0, 4);
            this.tlpGeneralOptions.Name = "tlpGeneralOptions";
            // 
            // generateGiftcardBtn
            // 
            resources.ApplyResources(this.generateGiftcardBtn, "generateGiftcardBtn");
            this.generateGiftcardBtn.BackColor = Color.FromArgb(0, 150, 136);
            this.generateGiftcardBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.generateGiftcardBtn.ForeColor = Color.GhostWhite;
            this.generateGiftcardBtn.Image = Properties.Resources.ic_giftcard_white_48;
            this.generateGiftcardBtn.Name = "generateGiftcardBtn";
            this.generateGiftcardBtn.UseVisualStyleBackColor = false;
            // 
            // payWithBankTransferBtn
            // 
            resources.ApplyResources(this.payWithBankTransferBtn, "payWithBankTransferBtn");
            this.payWithBankTransferBtn.BackColor = Color.FromArgb(0, 150, 136);
            this.payWithBankTransferBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.payWithBankTransferBtn.ForeColor = Color.GhostWhite;
            this.payWithBankTransferBtn.Image = Properties.Resources.ic_bank_transfer_white_48;
            this.payWithBankTransferBtn.Name = "payWithBankTransferBtn";
            this.payWithBankTransferBtn.UseVisualStyleBackColor = false;
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackColor = Color.FromArgb(0, 150, 136);
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.ForeColor = Color.GhostWhite;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            // 
            // btnQuantity
            // 
            resources.ApplyResources(this.btnQuantity, "btnQuantity");
            this.btnQuantity.BackColor = Color.FromArgb(0, 150, 136);
            this.btnQuantity.FlatAppearance.BorderSize = 0;
            this.btnQuantity.ForeColor = Color.GhostWhite;
            this.btnQuantity.Name = "btnQuantity";
            this.btnQuantity.UseVisualStyleBackColor = false;
            // 
            // btnNcfType
            // 
            resources.ApplyResources(this.btnNcfType, "btnNcfType");
            this.btnNcfType.BackColor = Color.FromArgb(0, 150, 136);
            this.btnNcfType.FlatAppearance.BorderSize = 0;
            this.btnNcfType.ForeColor = Color.GhostWhite;
            this.btnNcfType.Name = "btnNcfType";
            this.btnNcfType.UseVisualStyleBackColor = false;
            // 
            // btnDiscount
            // 
            resources.ApplyResources(this.btnDiscount, "btnDiscount");
            this.btnDiscount.BackColor = Color.FromArgb(0, 150, 136);
            this.btnDiscount.FlatAppearance.BorderSize = 0;
            this.btnDiscount.ForeColor = Color.GhostWhite;
            this.btnDiscount.Name = "btnDiscount";
            this.btnDiscount.UseVisualStyleBackColor = false;
            // 
            // btnPayWithCash
            // 
            resources.ApplyResources(this.btnPayWithCash, "btnPayWithCash");
            this.btnPayWithCash.BackColor = Color.FromArgb(0, 150, 136);
            this.btnPayWithCash.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPayWithCash.ForeColor = Color.GhostWhite;
            this.btnPayWithCash.Name = "btnPayWithCash";
            this.btnPayWithCash.UseVisualStyleBackColor = false;
            // 
            // btnPayWithCard
            // 
            resources.ApplyResources(this.btnPayWithCard, "btnPayWithCard");
            this.btnPayWithCard.BackColor = Color.FromArgb(0, 150, 136);
            this.btnPayWithCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPayWithCard.ForeColor = Color.GhostWhite;
            this.btnPayWithCard.Name = "btnPayWithCard";
            this.btnPayWithCard.UseVisualStyleBackColor = false;
            // 
            // btnPayWithCheque
            // 
            resources.ApplyResources(this.btnPayWithCheque, "btnPayWithCheque");
            this.btnPayWithCheque.BackColor = Color.FromArgb(0, 150, 136);
            this.btnPayWithCheque.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPayWithCheque.ForeColor = Color.GhostWhite;
            this.btnPayWithCheque.Name = "btnPayWithCheque";
            this.btnPayWithCheque.UseVisualStyleBackColor = false;
            // 
            // btnPayWithLayaway
            // 
            resources.ApplyResources(this.btnPayWithLayaway, "btnPayWithLayaway");
            this.btnPayWithLayaway.BackColor = Color.FromArgb(0, 150, 136);
            this.btnPayWithLayaway.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPayWithLayaway.ForeColor = Color.GhostWhite;
            this.btnPayWithLayaway.Image = Properties.Resources.ic_layaway_white_48;
            this.btnPayWithLayaway.Name = "btnPayWithLayaway";
            this.btnPayWithLayaway.UseVisualStyleBackColor = false;
            // 
            // btnPayWithCredit
            // 
            resources.ApplyResources(this.btnPayWithCredit, "btnPayWithCredit");
            this.btnPayWithCredit.BackColor = Color.FromArgb(0, 150, 136);
            this.btnPayWithCredit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPayWithCredit.ForeColor = Color.GhostWhite;
            this.btnPayWithCredit.Name = "btnPayWithCredit";
            this.btnPayWithCredit.UseVisualStyleBackColor = false;
            // 
            // btnPayWithDocument
            // 
            resources.ApplyResources(this.btnPayWithDocument, "btnPayWithDocument");
            this.btnPayWithDocument.BackColor = Color.FromArgb(0, 150, 136);
            this.btnPayWithDocument.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPayWithDocument.ForeColor = Color.GhostWhite;
            this.btnPayWithDocument.Name = "btnPayWithDocument";
            this.btnPayWithDocument.UseVisualStyleBackColor = false;
            // 
            // tabPageQuaberix
            // 
            this.tabPageQuaberix.BackColor = System.Drawing.Color.White;
            this.tabPageQuaberix.Controls.Add(this.quaberixIngenicoCB);
            this.tabPageQuaberix.Controls.Add(this.cLabel23);
            this.tabPageQuaberix.Controls.Add(this.quaberixTaxesInVoucherCB);
            this.tabPageQuaberix.Controls.Add(this.cLabel10);
            this.tabPageQuaberix.Controls.Add(this.quaberixLogPathBtn);
            this.tabPageQuaberix.Controls.Add(this.cLabel9);
            this.tabPageQuaberix.Controls.Add(this.quaberixPortTxt);
            this.tabPageQuaberix.Controls.Add(this.cLabel7);
            this.tabPageQuaberix.Controls.Add(this.quaberixTimeoutTxt);
            this.tabPageQuaberix.Controls.Add(this.cLabel8);
            this.tabPageQuaberix.Controls.Add(this.quaberixTerminalIdTxt);
            this.tabPageQuaberix.Controls.Add(this.quaberixTerminalIdLbl);
            this.tabPageQuaberix.Controls.Add(this.quaberixMerchantIDTxt);
            this.tabPageQuaberix.Controls.Add(this.cLabel6);
            this.tabPageQuaberix.Controls.Add(this.quaberixAuth2Txt);
            this.tabPageQuaberix.Controls.Add(this.cLabel5);
            this.tabPageQuaberix.Controls.Add(this.quaberixAuth1Txt);
            this.tabPageQuaberix.Controls.Add(this.cLabel4);
            this.tabPageQuaberix.Controls.Add(this.quaberixHostName2Txt);
            this.tabPageQuaberix.Controls.Add(this.cLabel3);
            this.tabPageQuaberix.Controls.Add(this.quaberixHostNameTxt);
            this.tabPageQuaberix.Controls.Add(this.cLabel1);
            this.tabPageQuaberix.Controls.Add(this.cLabel2);
            this.tabPageQuaberix.HorizontalScrollbarBarColor = true;
            this.tabPageQuaberix.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageQuaberix.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageQuaberix, "tabPageQuaberix");
            this.tabPageQuaberix.Name = "tabPageQuaberix";
            this.tabPageQuaberix.VerticalScrollbarBarColor = true;
            this.tabPageQuaberix.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageQuaberix.VerticalScrollbarSize = 10;
            // 
            // quaberixIngenicoCB
            // 
            this.quaberixIngenicoCB.Checked = true;
            this.quaberixIngenicoCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.quaberixIngenicoCB.Depth = 0;
            resources.ApplyResources(this.quaberixIngenicoCB, "quaberixIngenicoCB");
            this.quaberixIngenicoCB.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.quaberixIngenicoCB.MouseLocation = new System.Drawing.Point(-1, -1);
            this.quaberixIngenicoCB.MouseState = MaterialSkin.MouseState.HOVER;
            this.quaberixIngenicoCB.Name = "quaberixIngenicoCB";
            this.quaberixIngenicoCB.Ripple = true;
            this.quaberixIngenicoCB.UseVisualStyleBackColor = true;
            // 
            // cLabel23
            // 
            resources.ApplyResources(this.cLabel23, "cLabel23");
            this.cLabel23.BackColor = System.Drawing.Color.Transparent;
            this.cLabel23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel23.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel23.Name = "cLabel23";
            // 
            // quaberixTaxesInVoucherCB
            // 
            this.quaberixTaxesInVoucherCB.Checked = true;
            this.quaberixTaxesInVoucherCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this.quaberixTaxesInVoucherCB.Depth = 0;
            resources.ApplyResources(this.quaberixTaxesInVoucherCB, "quaberixTaxesInVoucherCB");
            this.quaberixTaxesInVoucherCB.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.quaberixTaxesInVoucherCB.MouseLocation = new System.Drawing.Point(-1, -1);
            this.quaberixTaxesInVoucherCB.MouseState = MaterialSkin.MouseState.HOVER;
            this.quaberixTaxesInVoucherCB.Name = "quaberixTaxesInVoucherCB";
            this.quaberixTaxesInVoucherCB.Ripple = true;
            this.quaberixTaxesInVoucherCB.UseVisualStyleBackColor = true;
            // 
            // cLabel10
            // 
            resources.ApplyResources(this.cLabel10, "cLabel10");
            this.cLabel10.BackColor = System.Drawing.Color.Transparent;
            this.cLabel10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel10.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel10.Name = "cLabel10";
            // 
            // quaberixLogPathBtn
            // 
            this.quaberixLogPathBtn.AutoEllipsis = true;
            this.quaberixLogPathBtn.BackColor = Color.White;
            this.quaberixLogPathBtn.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.quaberixLogPathBtn, "quaberixLogPathBtn");
            this.quaberixLogPathBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.quaberixLogPathBtn.Name = "quaberixLogPathBtn";
            this.quaberixLogPathBtn.UseVisualStyleBackColor = false;
            this.quaberixLogPathBtn.Click += new System.EventHandler(this.ButtonFolderPath_Click);
            // 
            // cLabel9
            // 
            resources.ApplyResources(this.cLabel9, "cLabel9");
            this.cLabel9.BackColor = System.Drawing.Color.Transparent;
            this.cLabel9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel9.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel9.Name = "cLabel9";
            // 
            // quaberixPortTxt
            // 
            // 
            // quaberixPortTxt.CustomButton
            // 
            this.quaberixPortTxt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image7")));
            this.quaberixPortTxt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode7")));
            this.quaberixPortTxt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location7")));
            this.quaberixPortTxt.CustomButton.Name = "";
            this.quaberixPortTxt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size7")));
            this.quaberixPortTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.quaberixPortTxt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex7")));
            this.quaberixPortTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.quaberixPortTxt.CustomButton.UseSelectable = true;
            this.quaberixPortTxt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible7")));
            this.quaberixPortTxt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.quaberixPortTxt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.quaberixPortTxt.Lines = new string[0];
            resources.ApplyResources(this.quaberixPortTxt, "quaberixPortTxt");
            this.quaberixPortTxt.MaxLength = 32767;
            this.quaberixPortTxt.Name = "quaberixPortTxt";
            this.quaberixPortTxt.PasswordChar = '\0';
            this.quaberixPortTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.quaberixPortTxt.SelectedText = "";
            this.quaberixPortTxt.SelectionLength = 0;
            this.quaberixPortTxt.SelectionStart = 0;
            this.quaberixPortTxt.ShortcutsEnabled = true;
            this.quaberixPortTxt.UseSelectable = true;
            this.quaberixPortTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.quaberixPortTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cLabel7
            // 
            resources.ApplyResources(this.cLabel7, "cLabel7");
            this.cLabel7.BackColor = System.Drawing.Color.Transparent;
            this.cLabel7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel7.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel7.Name = "cLabel7";
            // 
            // quaberixTimeoutTxt
            // 
            // 
            // quaberixTimeoutTxt.CustomButton
            // 
            this.quaberixTimeoutTxt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image8")));
            this.quaberixTimeoutTxt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode8")));
            this.quaberixTimeoutTxt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location8")));
            this.quaberixTimeoutTxt.CustomButton.Name = "";
            this.quaberixTimeoutTxt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size8")));
            this.quaberixTimeoutTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.quaberixTimeoutTxt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex8")));
            this.quaberixTimeoutTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.quaberixTimeoutTxt.CustomButton.UseSelectable = true;
            this.quaberixTimeoutTxt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible8")));
            this.quaberixTimeoutTxt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.quaberixTimeoutTxt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.quaberixTimeoutTxt.Lines = new string[0];
            resources.ApplyResources(this.quaberixTimeoutTxt, "quaberixTimeoutTxt");
            this.quaberixTimeoutTxt.MaxLength = 32767;
            this.quaberixTimeoutTxt.Name = "quaberixTimeoutTxt";
            this.quaberixTimeoutTxt.PasswordChar = '\0';
            this.quaberixTimeoutTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.quaberixTimeoutTxt.SelectedText = "";
            this.quaberixTimeoutTxt.SelectionLength = 0;
            this.quaberixTimeoutTxt.SelectionStart = 0;
            this.quaberixTimeoutTxt.ShortcutsEnabled = true;
            this.quaberixTimeoutTxt.UseSelectable = true;
            this.quaberixTimeoutTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.quaberixTimeoutTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cLabel8
            // 
            resources.ApplyResources(this.cLabel8, "cLabel8");
            this.cLabel8.BackColor = System.Drawing.Color.Transparent;
            this.cLabel8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel8.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel8.Name = "cLabel8";
            // 
            // quaberixTerminalIdTxt
            // 
            // 
            // quaberixTerminalIdTxt.CustomButton
            // 
            this.quaberixTerminalIdTxt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image9")));
            this.quaberixTerminalIdTxt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode9")));
            this.quaberixTerminalIdTxt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location9")));
            this.quaberixTerminalIdTxt.CustomButton.Name = "";
            this.quaberixTerminalIdTxt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size9")));
            this.quaberixTerminalIdTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.quaberixTerminalIdTxt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex9")));
            this.quaberixTerminalIdTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.quaberixTerminalIdTxt.CustomButton.UseSelectable = true;
            this.quaberixTerminalIdTxt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible9")));
            this.quaberixTerminalIdTxt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.quaberixTerminalIdTxt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.quaberixTerminalIdTxt.Lines = new string[0];
            resources.ApplyResources(this.quaberixTerminalIdTxt, "quaberixTerminalIdTxt");
            this.quaberixTerminalIdTxt.MaxLength = 32767;
            this.quaberixTerminalIdTxt.Name = "quaberixTerminalIdTxt";
            this.quaberixTerminalIdTxt.PasswordChar = '\0';
            this.quaberixTerminalIdTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.quaberixTerminalIdTxt.SelectedText = "";
            this.quaberixTerminalIdTxt.SelectionLength = 0;
            this.quaberixTerminalIdTxt.SelectionStart = 0;
            this.quaberixTerminalIdTxt.ShortcutsEnabled = true;
            this.quaberixTerminalIdTxt.UseSelectable = true;
            this.quaberixTerminalIdTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.quaberixTerminalIdTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // quaberixTerminalIdLbl
            // 
            resources.ApplyResources(this.quaberixTerminalIdLbl, "quaberixTerminalIdLbl");
            this.quaberixTerminalIdLbl.BackColor = System.Drawing.Color.Transparent;
            this.quaberixTerminalIdLbl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.quaberixTerminalIdLbl.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.quaberixTerminalIdLbl.Name = "quaberixTerminalIdLbl";
            // 
            // quaberixMerchantIDTxt
            // 
            // 
            // quaberixMerchantIDTxt.CustomButton
            // 
            this.quaberixMerchantIDTxt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image10")));
            this.quaberixMerchantIDTxt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode10")));
            this.quaberixMerchantIDTxt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location10")));
            this.quaberixMerchantIDTxt.CustomButton.Name = "";
            this.quaberixMerchantIDTxt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size10")));
            this.quaberixMerchantIDTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.quaberixMerchantIDTxt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex10")));
            this.quaberixMerchantIDTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.quaberixMerchantIDTxt.CustomButton.UseSelectable = true;
            this.quaberixMerchantIDTxt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible10")));
            this.quaberixMerchantIDTxt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.quaberixMerchantIDTxt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.quaberixMerchantIDTxt.Lines = new string[0];
            resources.ApplyResources(this.quaberixMerchantIDTxt, "quaberixMerchantIDTxt");
            this.quaberixMerchantIDTxt.MaxLength = 32767;
            this.quaberixMerchantIDTxt.Name = "quaberixMerchantIDTxt";
            this.quaberixMerchantIDTxt.PasswordChar = '\0';
            this.quaberixMerchantIDTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.quaberixMerchantIDTxt.SelectedText = "";
            this.quaberixMerchantIDTxt.SelectionLength = 0;
            this.quaberixMerchantIDTxt.SelectionStart = 0;
            this.quaberixMerchantIDTxt.ShortcutsEnabled = true;
            this.quaberixMerchantIDTxt.UseSelectable = true;
            this.quaberixMerchantIDTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.quaberixMerchantIDTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cLabel6
            // 
            resources.ApplyResources(this.cLabel6, "cLabel6");
            this.cLabel6.BackColor = System.Drawing.Color.Transparent;
            this.cLabel6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel6.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel6.Name = "cLabel6";
            // 
            // quaberixAuth2Txt
            // 
            // 
            // quaberixAuth2Txt.CustomButton
            // 
            this.quaberixAuth2Txt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image11")));
            this.quaberixAuth2Txt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode11")));
            this.quaberixAuth2Txt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location11")));
            this.quaberixAuth2Txt.CustomButton.Name = "";
            this.quaberixAuth2Txt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size11")));
            this.quaberixAuth2Txt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.quaberixAuth2Txt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex11")));
            this.quaberixAuth2Txt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.quaberixAuth2Txt.CustomButton.UseSelectable = true;
            this.quaberixAuth2Txt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible11")));
            this.quaberixAuth2Txt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.quaberixAuth2Txt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.quaberixAuth2Txt.Lines = new string[0];
            resources.ApplyResources(this.quaberixAuth2Txt, "quaberixAuth2Txt");
            this.quaberixAuth2Txt.MaxLength = 32767;
            this.quaberixAuth2Txt.Name = "quaberixAuth2Txt";
            this.quaberixAuth2Txt.PasswordChar = '\0';
            this.quaberixAuth2Txt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.quaberixAuth2Txt.SelectedText = "";
            this.quaberixAuth2Txt.SelectionLength = 0;
            this.quaberixAuth2Txt.SelectionStart = 0;
            this.quaberixAuth2Txt.ShortcutsEnabled = true;
            this.quaberixAuth2Txt.UseSelectable = true;
            this.quaberixAuth2Txt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.quaberixAuth2Txt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cLabel5
            // 
            resources.ApplyResources(this.cLabel5, "cLabel5");
            this.cLabel5.BackColor = System.Drawing.Color.Transparent;
            this.cLabel5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel5.Name = "cLabel5";
            // 
            // quaberixAuth1Txt
            // 
            // 
            // quaberixAuth1Txt.CustomButton
            // 
            this.quaberixAuth1Txt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image12")));
            this.quaberixAuth1Txt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode12")));
            this.quaberixAuth1Txt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location12")));
            this.quaberixAuth1Txt.CustomButton.Name = "";
            this.quaberixAuth1Txt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size12")));
            this.quaberixAuth1Txt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.quaberixAuth1Txt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex12")));
            this.quaberixAuth1Txt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.quaberixAuth1Txt.CustomButton.UseSelectable = true;
            this.quaberixAuth1Txt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible12")));
            this.quaberixAuth1Txt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.quaberixAuth1Txt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.quaberixAuth1Txt.Lines = new string[0];
            resources.ApplyResources(this.quaberixAuth1Txt, "quaberixAuth1Txt");
            this.quaberixAuth1Txt.MaxLength = 32767;
            this.quaberixAuth1Txt.Name = "quaberixAuth1Txt";
            this.quaberixAuth1Txt.PasswordChar = '\0';
            this.quaberixAuth1Txt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.quaberixAuth1Txt.SelectedText = "";
            this.quaberixAuth1Txt.SelectionLength = 0;
            this.quaberixAuth1Txt.SelectionStart = 0;
            this.quaberixAuth1Txt.ShortcutsEnabled = true;
            this.quaberixAuth1Txt.UseSelectable = true;
            this.quaberixAuth1Txt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.quaberixAuth1Txt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cLabel4
            // 
            resources.ApplyResources(this.cLabel4, "cLabel4");
            this.cLabel4.BackColor = System.Drawing.Color.Transparent;
            this.cLabel4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel4.Name = "cLabel4";
            // 
            // quaberixHostName2Txt
            // 
            // 
            // quaberixHostName2Txt.CustomButton
            // 
            this.quaberixHostName2Txt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image13")));
            this.quaberixHostName2Txt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode13")));
            this.quaberixHostName2Txt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location13")));
            this.quaberixHostName2Txt.CustomButton.Name = "";
            this.quaberixHostName2Txt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size13")));
            this.quaberixHostName2Txt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.quaberixHostName2Txt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex13")));
            this.quaberixHostName2Txt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.quaberixHostName2Txt.CustomButton.UseSelectable = true;
            this.quaberixHostName2Txt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible13")));
            this.quaberixHostName2Txt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.quaberixHostName2Txt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.quaberixHostName2Txt.Lines = new string[0];
            resources.ApplyResources(this.quaberixHostName2Txt, "quaberixHostName2Txt");
            this.quaberixHostName2Txt.MaxLength = 32767;
            this.quaberixHostName2Txt.Name = "quaberixHostName2Txt";
            this.quaberixHostName2Txt.PasswordChar = '\0';
            this.quaberixHostName2Txt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.quaberixHostName2Txt.SelectedText = "";
            this.quaberixHostName2Txt.SelectionLength = 0;
            this.quaberixHostName2Txt.SelectionStart = 0;
            this.quaberixHostName2Txt.ShortcutsEnabled = true;
            this.quaberixHostName2Txt.UseSelectable = true;
            this.quaberixHostName2Txt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.quaberixHostName2Txt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cLabel3
            // 
            resources.ApplyResources(this.cLabel3, "cLabel3");
            this.cLabel3.BackColor = System.Drawing.Color.Transparent;
            this.cLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel3.Name = "cLabel3";
            // 
            // quaberixHostNameTxt
            // 
            // 
            // quaberixHostNameTxt.CustomButton
            // 
            this.quaberixHostNameTxt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image14")));
            this.quaberixHostNameTxt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode14")));
            this.quaberixHostNameTxt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location14")));
            this.quaberixHostNameTxt.CustomButton.Name = "";
            this.quaberixHostNameTxt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size14")));
            this.quaberixHostNameTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.quaberixHostNameTxt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex14")));
            this.quaberixHostNameTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.quaberixHostNameTxt.CustomButton.UseSelectable = true;
            this.quaberixHostNameTxt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible14")));
            this.quaberixHostNameTxt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.quaberixHostNameTxt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.quaberixHostNameTxt.Lines = new string[0];
            resources.ApplyResources(this.quaberixHostNameTxt, "quaberixHostNameTxt");
            this.quaberixHostNameTxt.MaxLength = 32767;
            this.quaberixHostNameTxt.Name = "quaberixHostNameTxt";
            this.quaberixHostNameTxt.PasswordChar = '\0';
            this.quaberixHostNameTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.quaberixHostNameTxt.SelectedText = "";
            this.quaberixHostNameTxt.SelectionLength = 0;
            this.quaberixHostNameTxt.SelectionStart = 0;
            this.quaberixHostNameTxt.ShortcutsEnabled = true;
            this.quaberixHostNameTxt.UseSelectable = true;
            this.quaberixHostNameTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.quaberixHostNameTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cLabel1
            // 
            resources.ApplyResources(this.cLabel1, "cLabel1");
            this.cLabel1.BackColor = System.Drawing.Color.Transparent;
            this.cLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel1.Name = "cLabel1";
            // 
            // cLabel2
            // 
            resources.ApplyResources(this.cLabel2, "cLabel2");
            this.cLabel2.BackColor = System.Drawing.Color.Transparent;
            this.cLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel2.Name = "cLabel2";
            // 
            // tabPageCardnet
            // 
            this.tabPageCardnet.BackColor = System.Drawing.Color.White;
            this.tabPageCardnet.Controls.Add(this.cardNetLogPathBtn);
            this.tabPageCardnet.Controls.Add(this.cLabel16);
            this.tabPageCardnet.Controls.Add(this.cardNetTimeoutTxt);
            this.tabPageCardnet.Controls.Add(this.cLabel15);
            this.tabPageCardnet.Controls.Add(this.cardNetRemotePortTxt);
            this.tabPageCardnet.Controls.Add(this.cardNetRemoteHostTxt);
            this.tabPageCardnet.Controls.Add(this.cLabel13);
            this.tabPageCardnet.Controls.Add(this.cLabel14);
            this.tabPageCardnet.Controls.Add(this.cardNetLocalPortTxt);
            this.tabPageCardnet.Controls.Add(this.cardNetLocalHostTxt);
            this.tabPageCardnet.Controls.Add(this.cLabel11);
            this.tabPageCardnet.Controls.Add(this.cLabel12);
            this.tabPageCardnet.HorizontalScrollbarBarColor = true;
            this.tabPageCardnet.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageCardnet.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageCardnet, "tabPageCardnet");
            this.tabPageCardnet.Name = "tabPageCardnet";
            this.tabPageCardnet.VerticalScrollbarBarColor = true;
            this.tabPageCardnet.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageCardnet.VerticalScrollbarSize = 10;
            // 
            // cardNetLogPathBtn
            // 
            this.cardNetLogPathBtn.AutoEllipsis = true;
            this.cardNetLogPathBtn.BackColor = Color.White;
            this.cardNetLogPathBtn.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.cardNetLogPathBtn, "cardNetLogPathBtn");
            this.cardNetLogPathBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cardNetLogPathBtn.Name = "cardNetLogPathBtn";
            this.cardNetLogPathBtn.UseVisualStyleBackColor = false;
            this.cardNetLogPathBtn.Click += new System.EventHandler(this.ButtonFolderPath_Click);
            // 
            // cLabel16
            // 
            resources.ApplyResources(this.cLabel16, "cLabel16");
            this.cLabel16.BackColor = System.Drawing.Color.Transparent;
            this.cLabel16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel16.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel16.Name = "cLabel16";
            // 
            // cardNetTimeoutTxt
            // 
            // 
            // cardNetTimeoutTxt.CustomButton
            // 
            this.cardNetTimeoutTxt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image15")));
            this.cardNetTimeoutTxt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode15")));
            this.cardNetTimeoutTxt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location15")));
            this.cardNetTimeoutTxt.CustomButton.Name = "";
            this.cardNetTimeoutTxt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size15")));
            this.cardNetTimeoutTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.cardNetTimeoutTxt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex15")));
            this.cardNetTimeoutTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.cardNetTimeoutTxt.CustomButton.UseSelectable = true;
            this.cardNetTimeoutTxt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible15")));
            this.cardNetTimeoutTxt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.cardNetTimeoutTxt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.cardNetTimeoutTxt.Lines = new string[0];
            resources.ApplyResources(this.cardNetTimeoutTxt, "cardNetTimeoutTxt");
            this.cardNetTimeoutTxt.MaxLength = 32767;
            this.cardNetTimeoutTxt.Name = "cardNetTimeoutTxt";
            this.cardNetTimeoutTxt.PasswordChar = '\0';
            this.cardNetTimeoutTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.cardNetTimeoutTxt.SelectedText = "";
            this.cardNetTimeoutTxt.SelectionLength = 0;
            this.cardNetTimeoutTxt.SelectionStart = 0;
            this.cardNetTimeoutTxt.ShortcutsEnabled = true;
            this.cardNetTimeoutTxt.UseSelectable = true;
            this.cardNetTimeoutTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.cardNetTimeoutTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cLabel15
            // 
            resources.ApplyResources(this.cLabel15, "cLabel15");
            this.cLabel15.BackColor = System.Drawing.Color.Transparent;
            this.cLabel15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel15.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel15.Name = "cLabel15";
            // 
            // cardNetRemotePortTxt
            // 
            // 
            // cardNetRemotePortTxt.CustomButton
            // 
            this.cardNetRemotePortTxt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image16")));
            this.cardNetRemotePortTxt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode16")));
            this.cardNetRemotePortTxt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location16")));
            this.cardNetRemotePortTxt.CustomButton.Name = "";
            this.cardNetRemotePortTxt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size16")));
            this.cardNetRemotePortTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.cardNetRemotePortTxt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex16")));
            this.cardNetRemotePortTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.cardNetRemotePortTxt.CustomButton.UseSelectable = true;
            this.cardNetRemotePortTxt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible16")));
            this.cardNetRemotePortTxt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.cardNetRemotePortTxt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.cardNetRemotePortTxt.Lines = new string[0];
            resources.ApplyResources(this.cardNetRemotePortTxt, "cardNetRemotePortTxt");
            this.cardNetRemotePortTxt.MaxLength = 32767;
            this.cardNetRemotePortTxt.Name = "cardNetRemotePortTxt";
            this.cardNetRemotePortTxt.PasswordChar = '\0';
            this.cardNetRemotePortTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.cardNetRemotePortTxt.SelectedText = "";
            this.cardNetRemotePortTxt.SelectionLength = 0;
            this.cardNetRemotePortTxt.SelectionStart = 0;
            this.cardNetRemotePortTxt.ShortcutsEnabled = true;
            this.cardNetRemotePortTxt.UseSelectable = true;
            this.cardNetRemotePortTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.cardNetRemotePortTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cardNetRemoteHostTxt
            // 
            // 
            // cardNetRemoteHostTxt.CustomButton
            // 
            this.cardNetRemoteHostTxt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image17")));
            this.cardNetRemoteHostTxt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode17")));
            this.cardNetRemoteHostTxt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location17")));
            this.cardNetRemoteHostTxt.CustomButton.Name = "";
            this.cardNetRemoteHostTxt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size17")));
            this.cardNetRemoteHostTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.cardNetRemoteHostTxt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex17")));
            this.cardNetRemoteHostTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.cardNetRemoteHostTxt.CustomButton.UseSelectable = true;
            this.cardNetRemoteHostTxt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible17")));
            this.cardNetRemoteHostTxt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.cardNetRemoteHostTxt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.cardNetRemoteHostTxt.Lines = new string[0];
            resources.ApplyResources(this.cardNetRemoteHostTxt, "cardNetRemoteHostTxt");
            this.cardNetRemoteHostTxt.MaxLength = 32767;
            this.cardNetRemoteHostTxt.Name = "cardNetRemoteHostTxt";
            this.cardNetRemoteHostTxt.PasswordChar = '\0';
            this.cardNetRemoteHostTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.cardNetRemoteHostTxt.SelectedText = "";
            this.cardNetRemoteHostTxt.SelectionLength = 0;
            this.cardNetRemoteHostTxt.SelectionStart = 0;
            this.cardNetRemoteHostTxt.ShortcutsEnabled = true;
            this.cardNetRemoteHostTxt.UseSelectable = true;
            this.cardNetRemoteHostTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.cardNetRemoteHostTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cLabel13
            // 
            resources.ApplyResources(this.cLabel13, "cLabel13");
            this.cLabel13.BackColor = System.Drawing.Color.Transparent;
            this.cLabel13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel13.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel13.Name = "cLabel13";
            // 
            // cLabel14
            // 
            resources.ApplyResources(this.cLabel14, "cLabel14");
            this.cLabel14.BackColor = System.Drawing.Color.Transparent;
            this.cLabel14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel14.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel14.Name = "cLabel14";
            // 
            // cardNetLocalPortTxt
            // 
            // 
            // cardNetLocalPortTxt.CustomButton
            // 
            this.cardNetLocalPortTxt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image18")));
            this.cardNetLocalPortTxt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode18")));
            this.cardNetLocalPortTxt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location18")));
            this.cardNetLocalPortTxt.CustomButton.Name = "";
            this.cardNetLocalPortTxt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size18")));
            this.cardNetLocalPortTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.cardNetLocalPortTxt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex18")));
            this.cardNetLocalPortTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.cardNetLocalPortTxt.CustomButton.UseSelectable = true;
            this.cardNetLocalPortTxt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible18")));
            this.cardNetLocalPortTxt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.cardNetLocalPortTxt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.cardNetLocalPortTxt.Lines = new string[0];
            resources.ApplyResources(this.cardNetLocalPortTxt, "cardNetLocalPortTxt");
            this.cardNetLocalPortTxt.MaxLength = 32767;
            this.cardNetLocalPortTxt.Name = "cardNetLocalPortTxt";
            this.cardNetLocalPortTxt.PasswordChar = '\0';
            this.cardNetLocalPortTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.cardNetLocalPortTxt.SelectedText = "";
            this.cardNetLocalPortTxt.SelectionLength = 0;
            this.cardNetLocalPortTxt.SelectionStart = 0;
            this.cardNetLocalPortTxt.ShortcutsEnabled = true;
            this.cardNetLocalPortTxt.UseSelectable = true;
            this.cardNetLocalPortTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.cardNetLocalPortTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cardNetLocalHostTxt
            // 
            // 
            // cardNetLocalHostTxt.CustomButton
            // 
            this.cardNetLocalHostTxt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image19")));
            this.cardNetLocalHostTxt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode19")));
            this.cardNetLocalHostTxt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location19")));
            this.cardNetLocalHostTxt.CustomButton.Name = "";
            this.cardNetLocalHostTxt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size19")));
            this.cardNetLocalHostTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.cardNetLocalHostTxt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex19")));
            this.cardNetLocalHostTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.cardNetLocalHostTxt.CustomButton.UseSelectable = true;
            this.cardNetLocalHostTxt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible19")));
            this.cardNetLocalHostTxt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.cardNetLocalHostTxt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.cardNetLocalHostTxt.Lines = new string[0];
            resources.ApplyResources(this.cardNetLocalHostTxt, "cardNetLocalHostTxt");
            this.cardNetLocalHostTxt.MaxLength = 32767;
            this.cardNetLocalHostTxt.Name = "cardNetLocalHostTxt";
            this.cardNetLocalHostTxt.PasswordChar = '\0';
            this.cardNetLocalHostTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.cardNetLocalHostTxt.SelectedText = "";
            this.cardNetLocalHostTxt.SelectionLength = 0;
            this.cardNetLocalHostTxt.SelectionStart = 0;
            this.cardNetLocalHostTxt.ShortcutsEnabled = true;
            this.cardNetLocalHostTxt.UseSelectable = true;
            this.cardNetLocalHostTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.cardNetLocalHostTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cLabel11
            // 
            resources.ApplyResources(this.cLabel11, "cLabel11");
            this.cLabel11.BackColor = System.Drawing.Color.Transparent;
            this.cLabel11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel11.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel11.Name = "cLabel11";
            // 
            // cLabel12
            // 
            resources.ApplyResources(this.cLabel12, "cLabel12");
            this.cLabel12.BackColor = System.Drawing.Color.Transparent;
            this.cLabel12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel12.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel12.Name = "cLabel12";
            // 
            // metroTabPage1
            // 
            this.metroTabPage1.BackColor = System.Drawing.Color.White;
            this.metroTabPage1.Controls.Add(this.shareInvoiceCb);
            this.metroTabPage1.Controls.Add(this.cLabel21);
            this.metroTabPage1.Controls.Add(this.shareInvoicePathBtn);
            this.metroTabPage1.Controls.Add(this.cLabel20);
            this.metroTabPage1.Controls.Add(this.shareByEmailPasswordTxt);
            this.metroTabPage1.Controls.Add(this.shareByEmailUserTxt);
            this.metroTabPage1.Controls.Add(this.cLabel18);
            this.metroTabPage1.Controls.Add(this.cLabel19);
            this.metroTabPage1.Controls.Add(this.shareInvoiceByEmailCb);
            this.metroTabPage1.Controls.Add(this.cLabel17);
            this.metroTabPage1.HorizontalScrollbarBarColor = true;
            this.metroTabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.metroTabPage1, "metroTabPage1");
            this.metroTabPage1.Name = "metroTabPage1";
            this.metroTabPage1.VerticalScrollbarBarColor = true;
            this.metroTabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.VerticalScrollbarSize = 10;
            // 
            // shareInvoiceCb
            // 
            this.shareInvoiceCb.BackColor = Color.White;
            this.shareInvoiceCb.Checked = true;
            this.shareInvoiceCb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.shareInvoiceCb.Depth = 0;
            resources.ApplyResources(this.shareInvoiceCb, "shareInvoiceCb");
            this.shareInvoiceCb.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.shareInvoiceCb.MouseLocation = new System.Drawing.Point(-1, -1);
            this.shareInvoiceCb.MouseState = MaterialSkin.MouseState.HOVER;
            this.shareInvoiceCb.Name = "shareInvoiceCb";
            this.shareInvoiceCb.Ripple = true;
            this.shareInvoiceCb.UseVisualStyleBackColor = false;
            // 
            // cLabel21
            // 
            resources.ApplyResources(this.cLabel21, "cLabel21");
            this.cLabel21.BackColor = System.Drawing.Color.Transparent;
            this.cLabel21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel21.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel21.Name = "cLabel21";
            // 
            // shareInvoicePathBtn
            // 
            this.shareInvoicePathBtn.AutoEllipsis = true;
            this.shareInvoicePathBtn.BackColor = Color.White;
            this.shareInvoicePathBtn.FlatAppearance.BorderColor = Color.FromArgb(189, 189, 189);
            resources.ApplyResources(this.shareInvoicePathBtn, "shareInvoicePathBtn");
            this.shareInvoicePathBtn.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.shareInvoicePathBtn.Name = "shareInvoicePathBtn";
            this.shareInvoicePathBtn.UseVisualStyleBackColor = false;
            this.shareInvoicePathBtn.Click += new System.EventHandler(this.ButtonFolderPath_Click);
            // 
            // cLabel20
            // 
            resources.ApplyResources(this.cLabel20, "cLabel20");
            this.cLabel20.BackColor = System.Drawing.Color.Transparent;
            this.cLabel20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel20.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel20.Name = "cLabel20";
            // 
            // shareByEmailPasswordTxt
            // 
            // 
            // shareByEmailPasswordTxt.CustomButton
            // 
            this.shareByEmailPasswordTxt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image20")));
            this.shareByEmailPasswordTxt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode20")));
            this.shareByEmailPasswordTxt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location20")));
            this.shareByEmailPasswordTxt.CustomButton.Name = "";
            this.shareByEmailPasswordTxt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size20")));
            this.shareByEmailPasswordTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.shareByEmailPasswordTxt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex20")));
            this.shareByEmailPasswordTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.shareByEmailPasswordTxt.CustomButton.UseSelectable = true;
            this.shareByEmailPasswordTxt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible20")));
            this.shareByEmailPasswordTxt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.shareByEmailPasswordTxt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.shareByEmailPasswordTxt.Lines = new string[0];
            resources.ApplyResources(this.shareByEmailPasswordTxt, "shareByEmailPasswordTxt");
            this.shareByEmailPasswordTxt.MaxLength = 32767;
            this.shareByEmailPasswordTxt.Name = "shareByEmailPasswordTxt";
            this.shareByEmailPasswordTxt.PasswordChar = '*';
            this.shareByEmailPasswordTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.shareByEmailPasswordTxt.SelectedText = "";
            this.shareByEmailPasswordTxt.SelectionLength = 0;
            this.shareByEmailPasswordTxt.SelectionStart = 0;
            this.shareByEmailPasswordTxt.ShortcutsEnabled = true;
            this.shareByEmailPasswordTxt.UseSelectable = true;
            this.shareByEmailPasswordTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.shareByEmailPasswordTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // shareByEmailUserTxt
            // 
            // 
            // shareByEmailUserTxt.CustomButton
            // 
            this.shareByEmailUserTxt.CustomButton.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image21")));
            this.shareByEmailUserTxt.CustomButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode21")));
            this.shareByEmailUserTxt.CustomButton.Location = ((System.Drawing.Point)(resources.GetObject("resource.Location21")));
            this.shareByEmailUserTxt.CustomButton.Name = "";
            this.shareByEmailUserTxt.CustomButton.Size = ((System.Drawing.Size)(resources.GetObject("resource.Size21")));
            this.shareByEmailUserTxt.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.shareByEmailUserTxt.CustomButton.TabIndex = ((int)(resources.GetObject("resource.TabIndex21")));
            this.shareByEmailUserTxt.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.shareByEmailUserTxt.CustomButton.UseSelectable = true;
            this.shareByEmailUserTxt.CustomButton.Visible = ((bool)(resources.GetObject("resource.Visible21")));
            this.shareByEmailUserTxt.FontSize = MetroFramework.MetroTextBoxSize.Tall;
            this.shareByEmailUserTxt.FontWeight = MetroFramework.MetroTextBoxWeight.Light;
            this.shareByEmailUserTxt.Lines = new string[0];
            resources.ApplyResources(this.shareByEmailUserTxt, "shareByEmailUserTxt");
            this.shareByEmailUserTxt.MaxLength = 32767;
            this.shareByEmailUserTxt.Name = "shareByEmailUserTxt";
            this.shareByEmailUserTxt.PasswordChar = '\0';
            this.shareByEmailUserTxt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.shareByEmailUserTxt.SelectedText = "";
            this.shareByEmailUserTxt.SelectionLength = 0;
            this.shareByEmailUserTxt.SelectionStart = 0;
            this.shareByEmailUserTxt.ShortcutsEnabled = true;
            this.shareByEmailUserTxt.UseSelectable = true;
            this.shareByEmailUserTxt.WaterMarkColor = System.Drawing.Color.FromArgb(109, 109, 109);
            this.shareByEmailUserTxt.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // cLabel18
            // 
            resources.ApplyResources(this.cLabel18, "cLabel18");
            this.cLabel18.BackColor = System.Drawing.Color.Transparent;
            this.cLabel18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel18.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel18.Name = "cLabel18";
            // 
            // cLabel19
            // 
            resources.ApplyResources(this.cLabel19, "cLabel19");
            this.cLabel19.BackColor = System.Drawing.Color.Transparent;
            this.cLabel19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel19.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel19.Name = "cLabel19";
            // 
            // shareInvoiceByEmailCb
            // 
            this.shareInvoiceByEmailCb.BackColor = Color.White;
            this.shareInvoiceByEmailCb.Checked = true;
            this.shareInvoiceByEmailCb.CheckState = System.Windows.Forms.CheckState.Checked;
            this.shareInvoiceByEmailCb.Depth = 0;
            resources.ApplyResources(this.shareInvoiceByEmailCb, "shareInvoiceByEmailCb");
            this.shareInvoiceByEmailCb.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.shareInvoiceByEmailCb.MouseLocation = new System.Drawing.Point(-1, -1);
            this.shareInvoiceByEmailCb.MouseState = MaterialSkin.MouseState.HOVER;
            this.shareInvoiceByEmailCb.Name = "shareInvoiceByEmailCb";
            this.shareInvoiceByEmailCb.Ripple = true;
            this.shareInvoiceByEmailCb.UseVisualStyleBackColor = false;
            // 
            // cLabel17
            // 
            resources.ApplyResources(this.cLabel17, "cLabel17");
            this.cLabel17.BackColor = System.Drawing.Color.Transparent;
            this.cLabel17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLabel17.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.cLabel17.Name = "cLabel17";
            // 
            // SettingsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tabSharing);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.Name = "SettingsForm";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.panelBottom.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.tabSharing.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.tabPageGeneral.PerformLayout();
            this.tabPageAppearance.ResumeLayout(false);
            this.generalAppearanceSettingsGB.ResumeLayout(false);
            this.generalAppearanceSettingsGB.PerformLayout();
            this.fontSettingsGB.ResumeLayout(false);
            this.fontSettingsGB.PerformLayout();
            this.productsGridGB.ResumeLayout(false);
            this.productsGridGB.PerformLayout();
            this.colorSettingsGB.ResumeLayout(false);
            this.colorSettingsGB.PerformLayout();
            this.tabPagePanels.ResumeLayout(false);
            this.otherOptionsGB.ResumeLayout(false);
            this.otherOptionsGB.PerformLayout();
            this.tlpOtherOptions.ResumeLayout(false);
            this.rightSideOptionsGB.ResumeLayout(false);
            this.rightSideOptionsGB.PerformLayout();
            this.rightSideOptionsTlp.ResumeLayout(false);
            this.generalOptionsGB.ResumeLayout(false);
            this.generalOptionsGB.PerformLayout();
            this.tlpGeneralOptions.ResumeLayout(false);
            this.tabPageQuaberix.ResumeLayout(false);
            this.tabPageQuaberix.PerformLayout();
            this.tabPageCardnet.ResumeLayout(false);
            this.tabPageCardnet.PerformLayout();
            this.metroTabPage1.ResumeLayout(false);
            this.metroTabPage1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
