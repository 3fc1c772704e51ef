/*
 * Lets the user find quotations by date range, amount range, document number, customer, status,
 * cost center and type, and loads the chosen one into the shared temporary sale. SearchInvoices
 * sends the filters to QuotationRepository.GetAll, and FillData binds the same result list to both
 * the grid and a panel of OrderCard thumbnails. The `listView` flag decides which of the two views
 * ValidateInvoice reads the selection from. Accept, Enter or a click on a card leads to
 * SetInvoice, which loads the details, stamps session values, replaces
 * AppRepository.invoiceHeaderTemporary and closes with OK. Cancel, Escape and the exit button
 * close with Cancel.
 */
using BusinessLayer.Repositories.POS;
using Entities;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CustomLibrary.Controls.Dialogs;
using DorneRo.UserControls;

namespace DorneRo.Forms
{
    public partial class QuotationSearchForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        /// <summary>
        /// Text supplied by the caller; when it is non-empty, Load puts it in the document number
        /// box and FillCostCenterCombo runs a search with it.
        /// </summary>
        readonly string criteria;
        ResponsiveUtils responsiveUtils;
        /// <summary>
        /// True while the grid is the visible view; ChangeView toggles on it, and ValidateInvoice
        /// uses it to pick between the selected grid row and the focused card.
        /// </summary>
        bool listView;
        /// <summary>
        /// Set for the whole of SearchInvoices, including its await, so repeated Enter presses or
        /// clicks do not start a second request while one is pending.
        /// </summary>
        bool searching;
        /// <summary>
        /// Last quotation picked; when ValidateInvoice finds no new selection, this earlier value
        /// is what it passes to SetInvoice.
        /// </summary>
        Invoice invoice;

        /// <summary>
        /// Ties each keyboard-capable box and both calendars to this form, and applies the virtual
        /// keyboard setting to the text boxes; criteria is only stored here and is used during
        /// Load.
        /// </summary>
        public QuotationSearchForm(string criteria = "")
        {
            InitializeComponent();
            Text = "Consulta de Cotizaciones";
            txtFromAmount.parentForm = this;
            txtFromAmount.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            txtToAmount.parentForm = this;
            txtToAmount.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            txtDocumentNumber.parentForm = this;
            txtDocumentNumber.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            txtCustomerCode.parentForm = this;
            txtCustomerCode.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            txtCustomerName.parentForm = this;
            txtCustomerName.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            ucCFromDate.parentForm = this;
            ucCToDate.parentForm = this;
            this.criteria = criteria;
        }

        /// <summary>
        /// From date defaults to the cashbox balancing date and to date to now; both amounts start
        /// at 0.
        /// </summary>
        private void InvoiceSearchForm_Load(object sender, EventArgs e)
        {
            SetResponsive();
            ucCFromDate.SetDate(AppRepository.cashboxBalancing.Date);
            ucCToDate.SetDate(DateTime.Now);
            SetFromAmount(0);
            SetToAmount(0);
            FillTypeCombo();
            FillStatusCombo();
            FillCostCenterCombo();

            // With the setting off, only the grid is hidden and listView stays false, so the form
            // starts in thumbnail mode.
            if (CustomLibrary.Properties.Settings.Default.GridByDefaultInSearchForms)
            {
                ShowListView();
            }
            else
            {
                dgData.Visible = false;
            }

            // Only the six designer columns appear; they bind through their DataPropertyName
            // values.
            dgData.AutoGenerateColumns = false;
            // Customer filters start from the customer of the current temporary sale header.
            txtCustomerCode.Text = AppRepository.invoiceHeaderTemporary.CustomerCode;
            txtCustomerName.Text = AppRepository.invoiceHeaderTemporary.CustomerName;

            // A criterion passed by the caller is used as the document number and searched once
            // the cost center combo is filled.
            if (!string.IsNullOrEmpty(this.criteria))
            {
                txtDocumentNumber.Text = criteria;
            }
        }

        /// <summary>
        /// Header and row fonts keep their family but both take gridHeaderTextSize, computed from
        /// the form's current size.
        /// </summary>
        private void SetResponsive()
        {
            responsiveUtils = new ResponsiveUtils(Width, Height);
            dgData.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(dgData.ColumnHeadersDefaultCellStyle.Font.FontFamily, responsiveUtils.gridHeaderTextSize);
            dgData.RowsDefaultCellStyle.Font = new System.Drawing.Font(dgData.RowsDefaultCellStyle.Font.FontFamily, responsiveUtils.gridHeaderTextSize);
        }

        /// <summary>
        /// Uses the shared amount format; SearchInvoices parses this text back with
        /// decimal.TryParse, and text that fails to parse gives 0.
        /// </summary>
        private void SetFromAmount(double amount)
        {
            txtFromAmount.Text = amount.ToString(Strings.repository.AmountDecimalFormat).ToString();
        }

        private void SetToAmount(double amount)
        {
            txtToAmount.Text = amount.ToString(Strings.repository.AmountDecimalFormat).ToString();
        }

        /// <summary>
        /// Shared click handler for every button wired in the designer; it tells them apart by
        /// comparing sender references.
        /// </summary>
        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == btnCancel || sender == exitButton)
            {
                Cancel();
            }
            else if (sender == btnSearch)
            {
                SearchInvoices();
            }
            else if (sender == btnAccept)
            {
                ValidateInvoice();
            }
            else if (sender == btnChangeView)
            {
                ChangeView();
            }
            else if (sender == btnScrollUp)
            {
                ThumbnailsScrollUp();
            }
            else if (sender == btnScrollDown)
            {
                ThumbnailsScrollDown();
            }
            else if (sender == btnSearchCustomer)
            {
                OpenCustomerSearch();
            }
        }

        /// <summary>
        /// Setting DialogResult closes the form when it is shown modally; the document number
        /// keyboard is hidden first.
        /// </summary>
        private void Cancel()
        {
            txtDocumentNumber.HideKeyboard();
            DialogResult = DialogResult.Cancel;
        }

        private void ChangeView()
        {
            if (listView)
            {
                ShowThumbnailsView();
            }
            else
            {
                ShowListView();
            }
        }

        /// <summary>
        /// The toggle button's image shows the view it will switch to, not the current one.
        /// </summary>
        private void ShowListView()
        {
            listView = true;
            btnChangeView.Image = Properties.Resources.ic_thumbnails_gray_24;
            dgData.Visible = true;
            thumbnailsPanel.Visible = false;

            if (dgData.Rows.Count > 0)
                dgData.Focus();
        }

        private void ShowThumbnailsView()
        {
            listView = false;
            btnChangeView.Image = Properties.Resources.ic_list_view_gray_24;
            thumbnailsPanel.Visible = true;
            dgData.Visible = false;

            if (thumbnailsFlowLayoutPanel.Controls.Count > 0)
                thumbnailsFlowLayoutPanel.Controls[0].Focus();
        }

        /// <summary>
        /// PerformLayout first so the scroll range matches the cards now present. The step is 100,
        /// or whatever is left above zero: a Value of 250 becomes 150, and a Value of 60 becomes 0.
        /// </summary>
        private void ThumbnailsScrollUp()
        {
            thumbnailsFlowLayoutPanel.PerformLayout();


            if (thumbnailsFlowLayoutPanel.VerticalScroll.Value > thumbnailsFlowLayoutPanel.VerticalScroll.Minimum)
                thumbnailsFlowLayoutPanel.VerticalScroll.Value -= (thumbnailsFlowLayoutPanel.VerticalScroll.Value > 100 ? 100 : thumbnailsFlowLayoutPanel.VerticalScroll.Value);

            thumbnailsFlowLayoutPanel.Focus();
        }

        /// <summary>
        /// Attached to both the form and txtCustomerCode. Enter in the customer code looks up the
        /// name; Enter in a filter field searches; Enter on the grid or on an "OrderCard" control
        /// accepts; Escape cancels. SuppressKeyPress keeps Enter from reaching the focused control.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (sender == txtCustomerCode)
                {
                    e.SuppressKeyPress = true;
                    txtCustomerName.Focus();
                    LoadCustomer();
                }
                else if (((Form)sender).ActiveControl.Name == txtDocumentNumber.Name ||
                    ((Form)sender).ActiveControl.Name == ucCFromDate.Name ||
                    ((Form)sender).ActiveControl.Name == ucCToDate.Name ||
                    ((Form)sender).ActiveControl.Name == txtFromAmount.Name ||
                    ((Form)sender).ActiveControl.Name == txtToAmount.Name)
                {
                    e.SuppressKeyPress = true;
                    SearchInvoices();
                }
                else if (((Form)sender).ActiveControl.Name == dgData.Name ||
                    ((Form)sender).ActiveControl.Name == "OrderCard")
                {
                    ValidateInvoice();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Cancel();
            }
        }

        /// <summary>
        /// Moves down by 100, capped at Maximum: with a Value of 450 and a Maximum of 500, the step
        /// is 50.
        /// </summary>
        private void ThumbnailsScrollDown()
        {
            thumbnailsFlowLayoutPanel.PerformLayout();

            if (thumbnailsFlowLayoutPanel.VerticalScroll.Value >= thumbnailsFlowLayoutPanel.VerticalScroll.Minimum)
                thumbnailsFlowLayoutPanel.VerticalScroll.Value += (thumbnailsFlowLayoutPanel.VerticalScroll.Value + 100 <= thumbnailsFlowLayoutPanel.VerticalScroll.Maximum ? 100 : thumbnailsFlowLayoutPanel.VerticalScroll.Maximum - thumbnailsFlowLayoutPanel.VerticalScroll.Value);

            thumbnailsFlowLayoutPanel.Focus();
        }

        /// <summary>
        /// Recursively hooks every descendant, so a click on any label or image inside a card also
        /// selects that card.
        /// </summary>
        private void WireChildControls(Control control)
        {
            foreach (Control child in control.Controls)
            {
                child.Click += InvoiceControls_Click;
                if (child.HasChildren)
                    WireChildControls(child);
            }
        }

        /// <summary>
        /// Searches at most three parent levels for the OrderCard. A click on a control nested
        /// deeper, or on a card without an invoice, is ignored.
        /// </summary>
        private void InvoiceControls_Click(object sender, EventArgs e)
        {
            OrderCard ic = null;

            if (sender as Control is OrderCard)
            {
                ic = sender as OrderCard;
            }
            else if ((sender as Control).Parent is OrderCard)
            {
                ic = (sender as Control).Parent as OrderCard;
            }
            else if ((sender as Control).Parent.Parent is OrderCard)
            {
                ic = (sender as Control).Parent.Parent as OrderCard;
            }
            else if ((sender as Control).Parent.Parent.Parent is OrderCard)
            {
                ic = (sender as Control).Parent.Parent.Parent as OrderCard;
            }

            if (ic == null || ic.invoice == null)
                return;

            SetInvoice(ic.invoice);
        }

        /// <summary>
        /// A blank code leaves the name as it is. A found customer fills the name and a missing one
        /// clears it. A repository error changes nothing and shows no message.
        /// </summary>
        private async void LoadCustomer()
        {
            if (string.IsNullOrEmpty(txtCustomerCode.Text.Trim()))
            {
                return;
            }
            else
            {
                var response = await CustomerRepository.Get(txtCustomerCode.Text.Trim());
                if (!response.Error)
                {
                    if (response.ReturnedObject != null)
                    {
                        txtCustomerName.Text = response.ReturnedObject.Name;
                    }
                    else
                    {
                        txtCustomerName.Text = "";
                    }
                }
            }

        }

        /// <summary>
        /// The trimmed code seeds the search form; the fields change only when it returns OK with a
        /// customer.
        /// </summary>
        private void OpenCustomerSearch()
        {
            var form = new CustomerSearchForm(txtCustomerCode.Text.Trim());
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (form.customer == null)
                    return;

                txtCustomerCode.Text = form.customer.CustomerCode;
                txtCustomerName.Text = form.customer.Name;
            }
        }

        /// <summary>
        /// In grid mode the first selected row's bound Invoice is used; in thumbnail mode the
        /// active control is used if it is an OrderCard. When neither yields one, the previous
        /// `invoice` field is used.
        /// </summary>
        private void ValidateInvoice()
        {
            if (listView)
            {
                if (dgData.Rows.Count > 0)
                    invoice = dgData.SelectedRows[0].DataBoundItem as Invoice;
            }
            else
            {
                if (ActiveControl as OrderCard is OrderCard ic)
                    invoice = ic.invoice;
            }

            SetInvoice(invoice);
        }

        /// <summary>
        /// The parameter shadows the field. If loading the details fails, an error dialog is shown
        /// and the form stays open. Otherwise cost center, date, cashbox and cashier are
        /// overwritten with the current session's values. A blank or "0" NcfType takes the cashbox
        /// default. A new temporary header is then built in the functional currency before
        /// SetSaleInitialData runs and the form closes with OK.
        /// </summary>
        private async void SetInvoice(Invoice invoice)
        {
            if (invoice == null)
                return;

            var detailsResponse = await QuotationRepository.GetDetails(invoice);
            if (!detailsResponse.Error)
            {
                if (detailsResponse.ReturnedObjectList != null)
                    invoice.Details = detailsResponse.ReturnedObjectList;
            }
            else
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, "Error al consultar los detalles:\n\n" + detailsResponse.ResponseError.Message, DialogType.Error, detailsResponse.ResponseError.Exception).ShowDialog();
                return;
            }

            invoice.CostCenterCode = AppRepository.costCenter.CostCenterCode;
            invoice.Date = AppRepository.invoiceDate;
            invoice.CashboxCode = AppRepository.cashboxBalancing.CashboxCode;
            invoice.CashierCode = AppRepository.cashboxBalancing.CashierCode;

            if (string.IsNullOrEmpty(invoice.NcfType) || invoice.NcfType.Equals("0"))
            {
                invoice.NcfType = AppRepository.cashbox.DefaultNcfTypeId.ToString();
            }

            AppRepository.invoiceHeaderTemporary = new InvoiceHeaderTemporary(invoice, AppRepository.functionalCurrency);
            InvoiceTemporaryRepository.SetSaleInitialData();

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Unparsable calendar dates raise an alert and release the flag. Dates go out as
        /// yyyy-MM-dd. The logged-in user's seller code is always sent as a filter. Empty results
        /// and errors both bind an empty list, so earlier results are cleared.
        /// </summary>
        private async void SearchInvoices()
        {
            if (searching)
                return;

            searching = true;
            var fromDateParsed = DateTime.TryParse(ucCFromDate.GetDateString(), out DateTime fromDate);
            var toDateParsed = DateTime.TryParse(ucCToDate.GetDateString(), out DateTime toDate);
            var fromAmountParsed = decimal.TryParse(txtFromAmount.Text.Trim(), out decimal fromAmount);
            var toAmountParsed = decimal.TryParse(txtToAmount.Text.Trim(), out decimal toAmount);

            if (!fromDateParsed || !toDateParsed)
            {
                new SmallMessageDialogV1("Fecha incorrecta", "Una de las fechas no tiene el formato correcto.", DialogType.Alert).ShowDialog();
                searching = false;
                return;
            }

            pbSearch.Visible = true;

            var response = await QuotationRepository.GetAll(fromDate.ToString("yyyy-MM-dd"), toDate.ToString("yyyy-MM-dd"), (cbCostCenter.SelectedItem as CostCenter).CostCenterCode.Trim(), AppRepository.user.SellerCode.Trim(), txtCustomerCode.Text.Trim(), fromAmount, toAmount, txtDocumentNumber.Text.Trim(), (cbStatus.SelectedItem as OrderStatus).Value, (cbOrderType.SelectedItem as OrderType).Value);

            if (!response.Error)
            {
                if (response.ReturnedObjectList != null && response.ReturnedObjectList.Count > 0)
                {
                    FillData(response.ReturnedObjectList);
                }
                else
                {
                    FillData(new List<Invoice>());
                }
            }
            else
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, "Error al consultar las cotizaciones:\n\n" + response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();
                FillData(new List<Invoice>());
            }

            pbSearch.Visible = false;
            searching = false;
        }

        /// <summary>
        /// Setting DataSource to null first makes binding the new list rebuild the grid. Cards are
        /// recreated from scratch, and each card and all its children get the click handler. Focus
        /// goes to the first item of whichever view is visible, and the label shows the count.
        /// </summary>
        private void FillData(List<Invoice> invoices)
        {
            dgData.DataSource = null;
            thumbnailsFlowLayoutPanel.Controls.Clear();

            dgData.DataSource = invoices;

            foreach (var item in invoices)
            {
                var invoiceControl = new OrderCard(item, false, true);
                thumbnailsFlowLayoutPanel.Controls.Add(invoiceControl);
                invoiceControl.Click += InvoiceControls_Click;
                WireChildControls(invoiceControl);
            }

            (dgData.BindingContext[dgData.DataSource] as CurrencyManager).Refresh();

            if (dgData.Visible && dgData.Rows.Count > 0)
                dgData.Focus();
            else if (thumbnailsPanel.Visible && thumbnailsFlowLayoutPanel.Controls.Count > 0)
                thumbnailsFlowLayoutPanel.Controls[0].Focus();

            lblQuantity.Text = string.Format("Cotizaciones: {0}", invoices.Count);
        }

        /// <summary>
        /// Status list and its display and value members come from AppRepository and OrderStatus.
        /// </summary>
        private void FillStatusCombo()
        {
            cbStatus.DataSource = AppRepository.GetQuotationStatusList();
            cbStatus.DisplayMember = OrderStatus.GetDisplayMember();
            cbStatus.ValueMember = OrderStatus.GetValueMember();
        }

        private async void FillCostCenterCombo()
        {
            var response = await CostCenterRepository.GetAll();
            List<CostCenter> costCenters = response != null && response.ReturnedObjectList != null ? response.ReturnedObjectList : new List<CostCenter>();
            costCenters.Add(new CostCenter("(Todos)"));
            cbCostCenter.DataSource = costCenters;
            cbCostCenter.ValueMember = CostCenter.GetValueMember();
            cbCostCenter.DisplayMember = CostCenter.GetDisplayMember();

            cbCostCenter.SelectedItem = AppRepository.costCenter;

            if (!string.IsNullOrEmpty(this.criteria))
                SearchInvoices();
        }

        /// <summary>
        /// Quotation types come from AppRepository; SearchInvoices sends the selected OrderType's
        /// Value.
        /// </summary>
        private void FillTypeCombo()
        {
            cbOrderType.DataSource = AppRepository.GetQuotationTypeList();
            cbOrderType.DisplayMember = OrderType.GetDisplayMember();
            cbOrderType.ValueMember = OrderType.GetValueMember();
        }
    }
}
