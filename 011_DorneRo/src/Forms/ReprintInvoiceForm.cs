/*
 * Lets a user look up an existing invoice, shows its details on a card, and reprints or shares it.
 * An invoice can come from three places: a code typed into the text box and confirmed with Enter,
 * the last-invoice button, or the search dialog. All three pass it to FillInvoice, which stores it
 * in selectedInvoice and fills the labels. Printing and sharing both read selectedInvoice, wrap it
 * in a new InvoiceHeaderTemporary, and do nothing while no invoice is loaded. Button clicks and
 * key presses are routed to these methods by comparing the sender with each control.
 */
using Entities.POS;
using DorneRo.Strings;
using BusinessLayer.Repositories.POS;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CustomLibrary.Controls.Forms;
using DorneRo.Repository;

namespace DorneRo.Forms {
    public class ReprintInvoiceForm : ToolbarForm {
                /// <summary>
                /// Null until FillInvoice first receives a non-null invoice. It is the only state
                /// that PrintInvoice and ShareInvoice read to decide whether there is anything to
                /// act on.
                /// </summary>
                private Invoice selectedInvoice;
        private System.ComponentModel.IContainer components;
        #region Initialization
        /// <summary>
        /// Adds the drop-shadow window class style. This is read when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                const int CS_DROPSHADOW = 0x20000;
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because the lines after it use documentCodeTxt,
        /// printerCb and formatCb, which it creates.
        /// </summary>
        public ReprintInvoiceForm() {
            InitializeComponent();
            Text = "Reimprimir Factura";
            //----------------------------------------
            documentCodeTxt.parentForm = this;
            // The virtual keyboard setting is read once here, so a later change to the setting
            // does not affect a form that is already open.
            documentCodeTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            //----------------------------------------
            FillPrinterCombo();
            FillFormatCombo();
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Setting DialogResult on a form shown modally closes it, and the caller sees Cancel.
        /// </summary>
        private void Cancel() {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Blank or whitespace-only input returns without searching. The spinner stays visible for
        /// the whole await. If the result reports an error, the previously loaded invoice and its
        /// labels stay as they were.
        /// </summary>
        private async void LoadInvoice() {
            if (string.IsNullOrEmpty(documentCodeTxt.Text.Trim()))
                return;
            searchPb.Visible = true;
            // The second argument tells the repository whether the id radio button is selected
            // rather than the default code radio button.
            var result = await InvoiceRepository.Get(documentCodeTxt.Text.Trim(), documentIdRb.Checked);
            if (!result.Error) {
                FillInvoice(result.ReturnedObject);
            }
            searchPb.Visible = false;
        }
        /// <summary>
        /// Uses the same spinner and error handling as LoadInvoice, but the lookup needs no input.
        /// </summary>
        private async void GetLastInvoice() {
            searchPb.Visible = true;
            var result = await InvoiceRepository.GetLast();
            if (!result.Error) {
                FillInvoice(result.ReturnedObject);
            }
            searchPb.Visible = false;
        }
        /// <summary>
        /// Only an OK result loads the invoice. FillInvoice also ignores a null frm.invoice, so a
        /// dialog that returns OK with nothing selected changes nothing.
        /// </summary>
        private void SearchInvoice() {
            using (var frm = new InvoiceSearchForm("", false)) {
                if (frm.ShowDialog() != DialogResult.OK)
                    return;
                FillInvoice(frm.invoice);
            }
        }
        /// <summary>
        /// A null invoice is ignored, so a failed or empty lookup never clears an invoice that is
        /// already shown.
        /// </summary>
        private void FillInvoice(Invoice invoice) {
            if (invoice is null)
                return;
            selectedInvoice = invoice;
            invoiceCodeLbl.Text = "# " + selectedInvoice.InvoiceCode.Trim();
            invoiceCustomerLbl.Text = selectedInvoice.CustomerCode.Trim() + " - " + selectedInvoice.CustomerName.Trim();
            invoiceDateLbl.Text = selectedInvoice.Date.ToString("dd-MM-yyyy").Trim();
            invoiceSocialReasonLbl.Text = selectedInvoice.SocialReason;
            invoiceNcfLbl.Text = "NCF: " + selectedInvoice.Ncf.Trim();
            // Builds the trimmed currency symbol, then "$", then the amount formatted with
            // repository.AmountDecimalFormat. If Symbol is null, the ?. operator yields null and
            // the label shows only "$" followed by the amount.
            invoiceAmountLbl.Text = selectedInvoice.Currency.Symbol?.Trim() + "$" + selectedInvoice.Amount.ToString(repository.AmountDecimalFormat);
        }
        private void PrintInvoice() {

            if (selectedInvoice == null)
                return;

            // Index 1 is "Recibo de regalo", the second entry added by FillFormatCombo. Index 0
            // prints the normal invoice format.
            var giftReceipt = formatCb.SelectedIndex == 1;
            // A new header is built on every print, so nothing from an earlier print carries over.
            var invoiceHeaderTemporary = new InvoiceHeaderTemporary(selectedInvoice, null);

            if (giftReceipt) {
                ChooseProducts(invoiceHeaderTemporary, giftReceipt);
                return;
            }

            CallPrinter(invoiceHeaderTemporary, giftReceipt);
        }
        /// <summary>
        /// The same header instance passed to the product dialog is the one later printed. Any
        /// result other than Cancel goes on to print.
        /// </summary>
        private void ChooseProducts(InvoiceHeaderTemporary invoiceHeaderTemporary, Boolean giftReceipt) {

            using (var frm = new ChooseProductForm(invoiceHeaderTemporary)) {
                if (frm.ShowDialog() == DialogResult.Cancel)
                    return;

                CallPrinter(invoiceHeaderTemporary,giftReceipt);
            }

        }
        /// <summary>
        /// With no printer selected this returns silently. The printer is passed to the printing
        /// code by its name string.
        /// </summary>
        private void CallPrinter(InvoiceHeaderTemporary invoiceHeaderTemporary, Boolean giftReceipt) {
            if (printerCb.SelectedItem == null)
                return;
           new InvoicePrint().PrintInvoice(invoiceHeaderTemporary, printerCb.SelectedItem.ToString(), giftReceipt);
        }
        /// <summary>
        /// Does nothing unless an invoice is loaded and sharing is enabled in the settings.
        /// </summary>
        private async void ShareInvoice() {
            if (selectedInvoice is null || !AppRepository.settings.ShareSettings.ShareInvoice)
                return;

            var invoiceHeaderTemporary= new InvoiceHeaderTemporary(selectedInvoice, null);
            var customerResult = await CustomerRepository.Get(selectedInvoice.CustomerCode.Trim());

            // If the customer lookup fails or finds no customer, the header is shared without
            // customer or RNC details.
            if (!customerResult.Error && customerResult.ReturnedObject != null) {
                invoiceHeaderTemporary.SetCustomer(customerResult.ReturnedObject);
                invoiceHeaderTemporary.SetCustomerRnc(
                    customerResult.ReturnedObject.Rnc,
                    customerResult.ReturnedObject.BusinessName,
                    customerResult.ReturnedObject.Phones
                );
            }

            var repo = new ShareRepository();
            repo.Share(invoiceHeaderTemporary);

        }
        /// <summary>
        /// Lists every installed printer, then preselects the system default printer from a fresh
        /// PrinterSettings, but only if it appears in the list. Otherwise nothing is selected and
        /// CallPrinter will not print until the user picks a printer.
        /// </summary>
        private void FillPrinterCombo() {
            printerCb.Items.Clear();
            foreach (String printer in PrinterSettings.InstalledPrinters) {
                this.printerCb.Items.Add(printer);
            }
            var settings = new PrinterSettings();

            if (!String.IsNullOrEmpty(settings.PrinterName) && printerCb.Items.Contains(settings.PrinterName))
                printerCb.SelectedItem = settings.PrinterName;
        }
        /// <summary>
        /// The order of the entries matters, because PrintInvoice treats index 1 as the
        /// gift-receipt format.
        /// </summary>
        private void FillFormatCombo() {
            formatCb.Items.Clear();
            formatCb.Items.Add("Formato factura");
            formatCb.Items.Add("Recibo de regalo");
            formatCb.SelectedIndex = 0;
        }
        #endregion
        #region Eventos
        /// <summary>
        /// A single handler serves every button. The cancel and exit buttons behave the same way,
        /// and the first control that matches the sender wins.
        /// </summary>
        private void Fun_Click(object sender, EventArgs e) {
            if (sender.Equals(cancelBtn)) {
                Cancel();
                return;
            }
            if (sender.Equals(exitButton)) {
                Cancel();
                return;
            }
            if (sender.Equals(searchBtn)) {
                this.SearchInvoice();
                return;
            }
            if (sender.Equals(lastInvoiceBtn)) {
                this.GetLastInvoice();
                return;
            }
            if (sender.Equals(printBtn)) {
                this.PrintInvoice();
                return;
            }
            if (sender.Equals(shareBtn)) {
                this.ShareInvoice();
            }
        }
        /// <summary>
        /// This handler is attached both to documentCodeTxt and to the form, which is why each case
        /// checks the sender.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e) {
            Keys key = e.KeyCode;
            switch (key) {
                case Keys.Return:
                    if (sender.Equals(documentCodeTxt)) {
                        // Suppressing the key press keeps Enter from reaching the text box after
                        // the search has been started.
                        e.SuppressKeyPress = true;
                        this.LoadInvoice();
                        return;
                    }
                    break;
                case Keys.Escape:
                    if (sender.Equals(this)) {
                        e.SuppressKeyPress = true;
                        Cancel();
                        return;
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer components before the base form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReprintInvoiceForm));
            this.cancelBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.printBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.lastInvoiceBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.invoiceCardGB = new System.Windows.Forms.GroupBox();
            this.basePanel = new CustomLibrary.Controls.Custom.cPanel();
            this.invoiceCodeLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.customerPictureBox = new System.Windows.Forms.PictureBox();
            this.invoiceDateLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.invoiceCustomerLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.invoiceAmountLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.invoiceSocialReasonLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.invoiceNcfLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.searchForGb = new System.Windows.Forms.GroupBox();
            this.documentCodeRb = new CustomLibrary.Controls.Custom.cRadioButton();
            this.documentIdRb = new CustomLibrary.Controls.Custom.cRadioButton();
            this.documentCodeTxt = new CustomLibrary.Controls.Custom.cTextBoxWithKeyboard();
            this.searchBtn = new CustomLibrary.Controls.Custom.cSecundaryButton();
            this.documentLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.formatCb = new CustomLibrary.Controls.Custom.cComboBox();
            this.printerCb = new CustomLibrary.Controls.Custom.cComboBox();
            this.formatLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.printerLbl = new CustomLibrary.Controls.Custom.cLabel();
            this.searchPb = new MetroFramework.Controls.MetroProgressSpinner();
            this.shareBtn = new CustomLibrary.Controls.Custom.cPrimaryButton();
            this.invoiceCardGB.SuspendLayout();
            this.basePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customerPictureBox)).BeginInit();
            this.searchForGb.SuspendLayout();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(144)))), ((int)(((byte)(156)))));
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.exitButton.Click += new System.EventHandler(this.Fun_Click);
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.focusable = false;
            this.cancelBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = false;
            this.cancelBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // printBtn
            // 
            this.printBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.printBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.printBtn, "printBtn");
            this.printBtn.ForeColor = System.Drawing.Color.White;
            this.printBtn.Name = "printBtn";
            this.printBtn.UseVisualStyleBackColor = false;
            this.printBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // lastInvoiceBtn
            // 
            this.lastInvoiceBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lastInvoiceBtn, "lastInvoiceBtn");
            this.lastInvoiceBtn.focusable = false;
            this.lastInvoiceBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.lastInvoiceBtn.Name = "lastInvoiceBtn";
            this.lastInvoiceBtn.UseVisualStyleBackColor = false;
            this.lastInvoiceBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // invoiceCardGB
            // 
            this.invoiceCardGB.Controls.Add(this.basePanel);
            resources.ApplyResources(this.invoiceCardGB, "invoiceCardGB");
            this.invoiceCardGB.Name = "invoiceCardGB";
            this.invoiceCardGB.TabStop = false;
            // 
            // basePanel
            // 
            this.basePanel.BackColor = System.Drawing.Color.Transparent;
            this.basePanel.Controls.Add(this.invoiceCodeLbl);
            this.basePanel.Controls.Add(this.customerPictureBox);
            this.basePanel.Controls.Add(this.invoiceDateLbl);
            this.basePanel.Controls.Add(this.invoiceCustomerLbl);
            this.basePanel.Controls.Add(this.invoiceAmountLbl);
            this.basePanel.Controls.Add(this.invoiceSocialReasonLbl);
            this.basePanel.Controls.Add(this.invoiceNcfLbl);
            resources.ApplyResources(this.basePanel, "basePanel");
            this.basePanel.Name = "basePanel";
            this.basePanel.Validar = false;
            // 
            // invoiceCodeLbl
            // 
            this.invoiceCodeLbl.AutoEllipsis = true;
            resources.ApplyResources(this.invoiceCodeLbl, "invoiceCodeLbl");
            this.invoiceCodeLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.invoiceCodeLbl.Name = "invoiceCodeLbl";
            // 
            // customerPictureBox
            // 
            this.customerPictureBox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.customerPictureBox, "customerPictureBox");
            this.customerPictureBox.Name = "customerPictureBox";
            this.customerPictureBox.TabStop = false;
            // 
            // invoiceDateLbl
            // 
            resources.ApplyResources(this.invoiceDateLbl, "invoiceDateLbl");
            this.invoiceDateLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.invoiceDateLbl.Name = "invoiceDateLbl";
            // 
            // invoiceCustomerLbl
            // 
            this.invoiceCustomerLbl.AutoEllipsis = true;
            resources.ApplyResources(this.invoiceCustomerLbl, "invoiceCustomerLbl");
            this.invoiceCustomerLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.invoiceCustomerLbl.Name = "invoiceCustomerLbl";
            // 
            // invoiceAmountLbl
            // 
            this.invoiceAmountLbl.AutoEllipsis = true;
            resources.ApplyResources(this.invoiceAmountLbl, "invoiceAmountLbl");
            this.invoiceAmountLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(160)))), ((int)(((byte)(71)))));
            this.invoiceAmountLbl.Name = "invoiceAmountLbl";
            // 
            // invoiceSocialReasonLbl
            // 
            this.invoiceSocialReasonLbl.AutoEllipsis = true;
            resources.ApplyResources(this.invoiceSocialReasonLbl, "invoiceSocialReasonLbl");
            this.invoiceSocialReasonLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.invoiceSocialReasonLbl.Name = "invoiceSocialReasonLbl";
            // 
            // invoiceNcfLbl
            // 
            resources.ApplyResources(this.invoiceNcfLbl, "invoiceNcfLbl");
            this.invoiceNcfLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.invoiceNcfLbl.Name = "invoiceNcfLbl";
            // 
            // searchForGb
            // 
            this.searchForGb.Controls.Add(this.documentCodeRb);
            this.searchForGb.Controls.Add(this.documentIdRb);
            resources.ApplyResources(this.searchForGb, "searchForGb");
            this.searchForGb.Name = "searchForGb";
            this.searchForGb.TabStop = false;
            // 
            // documentCodeRb
            // 
            resources.ApplyResources(this.documentCodeRb, "documentCodeRb");
            this.documentCodeRb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(64)))));
            this.documentCodeRb.Checked = true;
            this.documentCodeRb.ForeColor = System.Drawing.Color.GhostWhite;
            this.documentCodeRb.Name = "documentCodeRb";
            this.documentCodeRb.TabStop = true;
            this.documentCodeRb.UseVisualStyleBackColor = false;
            // 
            // documentIdRb
            // 
            resources.ApplyResources(this.documentIdRb, "documentIdRb");
            this.documentIdRb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(203)))), ((int)(((byte)(196)))));
            this.documentIdRb.ForeColor = System.Drawing.Color.GhostWhite;
            this.documentIdRb.Name = "documentIdRb";
            this.documentIdRb.TabStop = true;
            this.documentIdRb.UseVisualStyleBackColor = false;
            // 
            // documentCodeTxt
            // 
            this.documentCodeTxt.BackColor = System.Drawing.Color.White;
            this.documentCodeTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.documentCodeTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.documentCodeTxt, "documentCodeTxt");
            this.documentCodeTxt.Name = "documentCodeTxt";
            this.documentCodeTxt.TabOnEnter = false;
            this.documentCodeTxt.Validated = false;
            this.documentCodeTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            // 
            // searchBtn
            // 
            this.searchBtn.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.searchBtn, "searchBtn");
            this.searchBtn.focusable = false;
            this.searchBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.UseVisualStyleBackColor = false;
            this.searchBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // documentLbl
            // 
            resources.ApplyResources(this.documentLbl, "documentLbl");
            this.documentLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.documentLbl.Name = "documentLbl";
            // 
            // formatCb
            // 
            this.formatCb.BackColor = System.Drawing.Color.WhiteSmoke;
            this.formatCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.formatCb, "formatCb");
            this.formatCb.FormattingEnabled = true;
            this.formatCb.Name = "formatCb";
            this.formatCb.TabOnEnter = false;
            this.formatCb.Validated = false;
            // 
            // printerCb
            // 
            this.printerCb.BackColor = System.Drawing.Color.WhiteSmoke;
            this.printerCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.printerCb, "printerCb");
            this.printerCb.FormattingEnabled = true;
            this.printerCb.Name = "printerCb";
            this.printerCb.TabOnEnter = false;
            this.printerCb.Validated = false;
            // 
            // formatLbl
            // 
            resources.ApplyResources(this.formatLbl, "formatLbl");
            this.formatLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.formatLbl.Name = "formatLbl";
            // 
            // printerLbl
            // 
            resources.ApplyResources(this.printerLbl, "printerLbl");
            this.printerLbl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.printerLbl.Name = "printerLbl";
            // 
            // searchPb
            // 
            resources.ApplyResources(this.searchPb, "searchPb");
            this.searchPb.Maximum = 100;
            this.searchPb.Name = "searchPb";
            this.searchPb.UseCustomBackColor = true;
            this.searchPb.UseSelectable = true;
            this.searchPb.Value = 50;
            // 
            // shareBtn
            // 
            this.shareBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(136)))));
            this.shareBtn.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.shareBtn, "shareBtn");
            this.shareBtn.ForeColor = System.Drawing.Color.White;
            this.shareBtn.Name = "shareBtn";
            this.shareBtn.UseVisualStyleBackColor = false;
            this.shareBtn.Click += new System.EventHandler(this.Fun_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.Controls.Add(this.shareBtn);
            this.Controls.Add(this.searchPb);
            this.Controls.Add(this.invoiceCardGB);
            this.Controls.Add(this.searchForGb);
            this.Controls.Add(this.printerLbl);
            this.Controls.Add(this.documentCodeTxt);
            this.Controls.Add(this.formatLbl);
            this.Controls.Add(this.searchBtn);
            this.Controls.Add(this.printerCb);
            this.Controls.Add(this.documentLbl);
            this.Controls.Add(this.formatCb);
            this.Controls.Add(this.lastInvoiceBtn);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.printBtn);
            this.Name = "ReprintInvoiceForm";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Func_KeyDown);
            this.Controls.SetChildIndex(this.printBtn, 0);
            this.Controls.SetChildIndex(this.cancelBtn, 0);
            this.Controls.SetChildIndex(this.lastInvoiceBtn, 0);
            this.Controls.SetChildIndex(this.formatCb, 0);
            this.Controls.SetChildIndex(this.documentLbl, 0);
            this.Controls.SetChildIndex(this.printerCb, 0);
            this.Controls.SetChildIndex(this.searchBtn, 0);
            this.Controls.SetChildIndex(this.formatLbl, 0);
            this.Controls.SetChildIndex(this.documentCodeTxt, 0);
            this.Controls.SetChildIndex(this.printerLbl, 0);
            this.Controls.SetChildIndex(this.searchForGb, 0);
            this.Controls.SetChildIndex(this.invoiceCardGB, 0);
            this.Controls.SetChildIndex(this.searchPb, 0);
            this.Controls.SetChildIndex(this.shareBtn, 0);
            this.invoiceCardGB.ResumeLayout(false);
            this.basePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.customerPictureBox)).EndInit();
            this.searchForGb.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// These controls are created in InitializeComponent, and the event handlers identify them
        /// by reference through sender.Equals.
        /// </summary>
        private CustomLibrary.Controls.Custom.cSecundaryButton cancelBtn;
        private CustomLibrary.Controls.Custom.cPrimaryButton printBtn;
        private CustomLibrary.Controls.Custom.cSecundaryButton lastInvoiceBtn;
        private GroupBox searchForGb;
        private CustomLibrary.Controls.Custom.cRadioButton documentCodeRb;
        private CustomLibrary.Controls.Custom.cRadioButton documentIdRb;
        private CustomLibrary.Controls.Custom.cTextBoxWithKeyboard documentCodeTxt;
        private CustomLibrary.Controls.Custom.cSecundaryButton searchBtn;
        private CustomLibrary.Controls.Custom.cLabel documentLbl;
        private CustomLibrary.Controls.Custom.cComboBox formatCb;
        private CustomLibrary.Controls.Custom.cComboBox printerCb;
        private CustomLibrary.Controls.Custom.cLabel formatLbl;
        private CustomLibrary.Controls.Custom.cLabel printerLbl;
        private CustomLibrary.Controls.Custom.cPanel basePanel;
        private CustomLibrary.Controls.Custom.cLabel invoiceCodeLbl;
        private PictureBox customerPictureBox;
        private CustomLibrary.Controls.Custom.cLabel invoiceDateLbl;
        private CustomLibrary.Controls.Custom.cLabel invoiceCustomerLbl;
        private CustomLibrary.Controls.Custom.cLabel invoiceAmountLbl;
        private CustomLibrary.Controls.Custom.cLabel invoiceSocialReasonLbl;
        private CustomLibrary.Controls.Custom.cLabel invoiceNcfLbl;
        private GroupBox invoiceCardGB;
        private MetroFramework.Controls.MetroProgressSpinner searchPb;
        private CustomLibrary.Controls.Custom.cPrimaryButton shareBtn;
    }
}
