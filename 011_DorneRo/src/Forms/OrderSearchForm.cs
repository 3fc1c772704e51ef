/*
 * Lets the user filter orders by date range, amount range, document number, customer, status, type
 * and cost centre, show the results either as grid rows or as order cards, and pick one to load as
 * the current sale. Load sets the filter defaults and fills the combos; the cost-centre combo
 * fills asynchronously and starts the first search itself when a criteria string was given.
 * SearchInvoices queries OrderRepository.GetAll, and FillData binds the same list to both the grid
 * and the card panel, so switching views needs no new query. Accept, Enter, a double click or a
 * card click all end in SetInvoice, which fetches the details, replaces
 * AppRepository.invoiceHeaderTemporary and closes the form with OK. The searching and loading
 * flags drop repeat calls while an awaited request is pending.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using Entities;
using Entities.POS;
using DorneRo.Properties;
using DorneRo.Strings;
using DorneRo.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CustomLibrary.Properties;
using System.Drawing;

namespace DorneRo.Forms
{
    public partial class OrderSearchForm : ToolbarForm
    {

        #region Variable declaration

        /// <summary>
        /// Set once in the constructor; a non-empty value both prefills the document number and
        /// makes FillCostCenterCombo run a search automatically.
        /// </summary>
        readonly string criteria;
        ResponsiveUtils responsiveUtils;

        /// <summary>
        /// True while the grid is the visible view; ValidateInvoice reads it to decide whether the
        /// selection comes from the grid or from the focused card.
        /// </summary>
        bool listView;
        /// <summary>
        /// Guards SearchInvoices against overlapping queries; every exit path of SearchInvoices
        /// sets it back to false.
        /// </summary>
        bool searching;

        /// <summary>
        /// Last picked order; ValidateInvoice only overwrites it when it finds a row or card,
        /// otherwise the earlier value is passed on to SetInvoice.
        /// </summary>
        Invoice invoice;
        /// <summary>
        /// Set by SetInvoice before its first await, so a second call arriving while details are
        /// fetched returns at once.
        /// </summary>
        bool loading;

        #endregion

        #region Public methods
        /// <summary>
        /// Each keyboard text box gets this form as parentForm plus the virtual keyboard setting;
        /// the two calendars only get parentForm.
        /// </summary>
        public OrderSearchForm(string criteria = "")
        {
            InitializeComponent();
            Text = "Consulta de Pedidos";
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

        #endregion

        #region Custom Methods

        #region Methods

        /// <summary>
        /// FillCostCenterCombo is async void, so Load returns before the cost centres arrive and
        /// any automatic search happens later.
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

            // When the setting is off the grid is hidden and listView stays false, so selection is
            // read from the cards.
            if (CustomLibrary.Properties.Settings.Default.GridByDefaultInSearchForms)
                ShowListView();
            else
                dgData.Visible = false;

            // Only the designer columns are shown, each bound to an Invoice property by its
            // DataPropertyName.
            dgData.AutoGenerateColumns = false;
            // The customer filter starts from the customer already on the shared temporary header.
            txtCustomerCode.Text = AppRepository.invoiceHeaderTemporary.CustomerCode;
            txtCustomerName.Text = AppRepository.invoiceHeaderTemporary.CustomerName;

            // A criteria string passed in from the caller becomes the document number filter, and
            // the search runs with the other default filters once the cost-centre combo is filled.
            if (!string.IsNullOrEmpty(criteria))
            {
                txtDocumentNumber.Text = criteria;
            }
        }

        /// <summary>
        /// Both header and row fonts keep their family but take responsiveUtils.gridHeaderTextSize,
        /// computed from the form's current size.
        /// </summary>
        private void SetResponsive()
        {
            responsiveUtils = new ResponsiveUtils(Width, Height);

            dgData.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(dgData.ColumnHeadersDefaultCellStyle.Font.FontFamily, responsiveUtils.gridHeaderTextSize);
            dgData.RowsDefaultCellStyle.Font = new System.Drawing.Font(dgData.RowsDefaultCellStyle.Font.FontFamily, responsiveUtils.gridHeaderTextSize);
        }

        /// <summary>
        /// Written with AmountDecimalFormat; SearchInvoices reads it back with Decimal.TryParse.
        /// </summary>
        private void SetFromAmount(double amount)
        {
            txtFromAmount.Text = amount.ToString(repository.AmountDecimalFormat);
        }

        private void SetToAmount(double amount)
        {
            txtToAmount.Text = amount.ToString(repository.AmountDecimalFormat);
        }

        /// <summary>
        /// One handler for every button, chosen by reference comparison; a sender matching no
        /// branch does nothing.
        /// </summary>
        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == btnCancel || sender == exitButton)
                Cancel();
            else if (sender == btnSearch)
                SearchInvoices();
            else if (sender == btnAccept)
                ValidateInvoice();
            else if (sender == btnChangeView)
                ChangeView();
            else if (sender == btnScrollUp)
                ThumbnailsScrollUp();
            else if (sender == btnScrollDown)
                ThumbnailsScrollDown();
            else if (sender == btnSearchCustomer)
                OpenCustomerSearch();

        }
        /// <summary>
        /// Setting DialogResult closes the form when it is shown modally.
        /// </summary>
        private void Cancel()
        {
            txtDocumentNumber.HideKeyboard();

            DialogResult = DialogResult.Cancel;
        }

        private void ChangeView()
        {
            if (listView)
                ShowThumbnailsView();
            else
                ShowListView();
        }

        /// <summary>
        /// The button's image shows the view the next click switches to.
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
        /// PerformLayout first so the scroll range reflects the current cards. Steps up by 100, or
        /// by the whole value when it is 100 or less: 250 becomes 150, 60 becomes 0.
        /// </summary>
        private void ThumbnailsScrollUp()
        {
            thumbnailsFlowLayoutPanel.PerformLayout();

            if (thumbnailsFlowLayoutPanel.VerticalScroll.Value > thumbnailsFlowLayoutPanel.VerticalScroll.Minimum)
                thumbnailsFlowLayoutPanel.VerticalScroll.Value -=
                    thumbnailsFlowLayoutPanel.VerticalScroll.Value > 100 ? 100 : thumbnailsFlowLayoutPanel.VerticalScroll.Value;

            thumbnailsFlowLayoutPanel.Focus();
        }

        /// <summary>
        /// Handles keys from the form and from txtCustomerCode. Enter in the code box jumps to the
        /// name and looks the customer up; otherwise sender is the form and its active control
        /// decides: a filter field searches, the grid or a control named "OrderCard" accepts.
        /// Escape cancels from either sender. SuppressKeyPress keeps Enter from reaching the
        /// control.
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
                    ValidateInvoice();
            }
            if (e.KeyCode == Keys.Escape)
            {
                Cancel();
            }
        }

        /// <summary>
        /// Adds 100 unless that passes Maximum, then adds only the gap: with Maximum 500 and value
        /// 450 the step is 50, ending at 500.
        /// </summary>
        private void ThumbnailsScrollDown()
        {
            thumbnailsFlowLayoutPanel.PerformLayout();

            if (thumbnailsFlowLayoutPanel.VerticalScroll.Value >= thumbnailsFlowLayoutPanel.VerticalScroll.Minimum)
            {
                thumbnailsFlowLayoutPanel.VerticalScroll.Value +=
                    thumbnailsFlowLayoutPanel.VerticalScroll.Value + 100 <= thumbnailsFlowLayoutPanel.VerticalScroll.Maximum ?
                    100 :
                    thumbnailsFlowLayoutPanel.VerticalScroll.Maximum - thumbnailsFlowLayoutPanel.VerticalScroll.Value;
            }

            thumbnailsFlowLayoutPanel.Focus();
        }

        /// <summary>
        /// Recurses so that a click on any nested child of a card, not just the card itself,
        /// reaches InvoiceControls_Click.
        /// </summary>
        private void WireChildControls(Control control)
        {
            foreach (Control ctrl in control.Controls)
            {
                ctrl.Click += InvoiceControls_Click;
                if (ctrl.HasChildren)
                    WireChildControls(ctrl);
            }
        }

        /// <summary>
        /// Walks up at most three parents looking for the OrderCard; a click on a deeper child
        /// finds none and is ignored.
        /// </summary>
        private void InvoiceControls_Click(object sender, EventArgs e)
        {
            OrderCard orderCard = null;

            if (sender as Control is OrderCard)
                orderCard = sender as OrderCard;
            else if ((sender as Control).Parent is OrderCard)
                orderCard = (sender as Control).Parent as OrderCard;
            else if ((sender as Control).Parent.Parent is OrderCard)
                orderCard = (sender as Control).Parent.Parent as OrderCard;
            else if ((sender as Control).Parent.Parent.Parent is OrderCard)
                orderCard = (sender as Control).Parent.Parent.Parent as OrderCard;

            if (orderCard != null && orderCard.invoice != null)
                SetInvoice(orderCard.invoice);
        }

        /// <summary>
        /// A blank code returns without change; an error response leaves the name as it was; a code
        /// with no customer clears the name.
        /// </summary>
        private async void LoadCustomer()
        {
            if (string.IsNullOrEmpty(txtCustomerCode.Text.Trim()))
                return;

            var response = await CustomerRepository.Get(txtCustomerCode.Text.Trim());

            if (response.Error)
                return;

            if (response.ReturnedObject != null)
                txtCustomerName.Text = response.ReturnedObject.Name;
            else
                txtCustomerName.Text = "";
        }

        /// <summary>
        /// Seeds the search dialog with the current code; only OK with a non-null customer updates
        /// both boxes.
        /// </summary>
        private void OpenCustomerSearch()
        {
            var customerForm = new CustomerSearchForm(txtCustomerCode.Text.Trim());

            if (customerForm.ShowDialog() != DialogResult.OK)
                return;

            if (customerForm.customer == null)
                return;

            txtCustomerCode.Text = customerForm.customer.CustomerCode;
            txtCustomerName.Text = customerForm.customer.Name;
        }

        /// <summary>
        /// A double click on a cell raises this and DgData_DoubleClick; the loading flag in
        /// SetInvoice drops the second call while the first is still fetching.
        /// </summary>
        private void DgData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ValidateInvoice();
        }

        private void DgData_DoubleClick(object sender, EventArgs e)
        {
            ValidateInvoice();
        }

        #endregion

        #region Support methods

        /// <summary>
        /// MultiSelect is off in the grid, so SelectedRows[0] is the one chosen row; in card mode
        /// the focused card supplies the order.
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
                var orderCard = ActiveControl as OrderCard;
                if(orderCard != null)
                    invoice = orderCard.invoice;
            }

            SetInvoice(invoice);
        }

        /// <summary>
        /// On a detail error the flag is reset and the form stays open, so the user can pick again.
        /// </summary>
        private async void SetInvoice(Invoice invoice)
        {
            if (invoice == null)
                return;

            if (loading)
                return;

            loading = true;

            var orderDetailResponse = await OrderRepository.GetDetails(invoice);
            if (orderDetailResponse.Error)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, $"Error al consultar los detalles:\n\n{orderDetailResponse.ResponseError.Message}"
                    , DialogType.Error, orderDetailResponse.ResponseError.Exception).ShowDialog();

                loading = false;
                return;
            }

            // A null detail list leaves any existing Details untouched.
            if (orderDetailResponse.ReturnedObjectList != null)
                invoice.Details = orderDetailResponse.ReturnedObjectList;

            // An empty or "0" NcfType is replaced by the cashbox default before the header is
            // built from the invoice.
            if (string.IsNullOrEmpty(invoice.NcfType) || invoice.NcfType.Equals("0"))
                invoice.NcfType = AppRepository.cashbox.DefaultNcfTypeId.ToString();

            // Replaces the shared header that Load read the customer filter from.
            AppRepository.invoiceHeaderTemporary = new InvoiceHeaderTemporary(invoice, AppRepository.functionalCurrency);

            InvoiceTemporaryRepository.SetSaleInitialData();

            loading = false;

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Dates must parse or the search stops with an alert; amounts that fail to parse become 0
        /// because TryParse outputs zero on failure.
        /// </summary>
        private async void SearchInvoices()
        {
            if (searching)
                return;

            searching = true;

            bool fromDateValid = DateTime.TryParse(ucCFromDate.GetDateString(), out DateTime selectedFromDate);
            bool toDateValid = DateTime.TryParse(ucCToDate.GetDateString(), out DateTime selectedToDate);
            Decimal.TryParse(txtFromAmount.Text.Trim(), out decimal fromAmount);
            Decimal.TryParse(txtToAmount.Text.Trim(), out decimal toAmount);

            if (!fromDateValid || !toDateValid)
            {
                new SmallMessageDialogV1("Fecha incorrecta", $"Una de las fechas no tiene el formato correcto.",
                   DialogType.Alert).ShowDialog();

                searching = false;
                return;
            }

            pbSearch.Visible = true;

            // Dates go as yyyy-MM-dd; the current user's seller code is always sent as a filter
            // alongside the combo values.
            var invoicesResponse = await OrderRepository.GetAll(selectedFromDate.ToString("yyyy-MM-dd"), selectedToDate.ToString("yyyy-MM-dd"),
                (cbCostCenter.SelectedItem as CostCenter).CostCenterCode.Trim(), AppRepository.user.SellerCode.Trim(), txtCustomerCode.Text.Trim(), fromAmount,
                toAmount, txtDocumentNumber.Text.Trim(), (cbStatus.SelectedItem as OrderStatus).Value, (cbOrderType.SelectedItem as OrderType).Value);

            // An error and an empty result both end in FillData with an empty list, clearing old
            // results and showing a count of 0.
            if (!invoicesResponse.Error)
            {
                if (invoicesResponse.ReturnedObjectList != null && invoicesResponse.ReturnedObjectList.Count > 0)
                    FillData(invoicesResponse.ReturnedObjectList);
                else
                    FillData(new List<Invoice>());
            }
            else
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, $"Error al consultar los pedidos:\n\n{invoicesResponse.ResponseError.Message}"
                    , DialogType.Error, invoicesResponse.ResponseError.Exception).ShowDialog();
                FillData(new List<Invoice>());
            }

            pbSearch.Visible = false;
            searching = false;
        }

        /// <summary>
        /// Nulling DataSource first forces the grid to rebind even when handed a list it already
        /// shows.
        /// </summary>
        private void FillData(List<Invoice> invoices)
        {
            dgData.DataSource = null;
            thumbnailsFlowLayoutPanel.Controls.Clear();

            dgData.DataSource = invoices;

            foreach (var invoice in invoices)
            {
                // Each card gets the click handler on itself and, through WireChildControls, on
                // all its children.
                var invoiceCard = new OrderCard(invoice, true, false);

                thumbnailsFlowLayoutPanel.Controls.Add(invoiceCard);
                invoiceCard.Click += InvoiceControls_Click;

                WireChildControls(invoiceCard);
            }

            ((CurrencyManager)dgData.BindingContext[dgData.DataSource]).Refresh();

            // Focus goes to the first row or the first card of whichever view is visible, so Enter
            // can accept at once.
            if (dgData.Visible && dgData.Rows.Count > 0)
                dgData.Focus();
            else if (thumbnailsPanel.Visible && thumbnailsFlowLayoutPanel.Controls.Count > 0)
                thumbnailsFlowLayoutPanel.Controls[0].Focus();

            lblQuantity.Text = string.Format("Pedidos: {0}", invoices.Count);
        }

        private void FillStatusCombo()
        {
            cbStatus.DataSource = AppRepository.GetOrderStatusList();
            cbStatus.DisplayMember = OrderStatus.GetDisplayMember();
            cbStatus.ValueMember = OrderStatus.GetValueMember();
        }

        private async void FillCostCenterCombo()
        {
            var response = await CostCenterRepository.GetAll();

            var dataSource = response != null && response.ReturnedObjectList != null ? response.ReturnedObjectList : new List<CostCenter>();
            dataSource.Add(new CostCenter("(Todos)"));

            cbCostCenter.DataSource = dataSource;
            cbCostCenter.ValueMember = CostCenter.GetValueMember();
            cbCostCenter.DisplayMember = CostCenter.GetDisplayMember();
            cbCostCenter.SelectedItem = AppRepository.costCenter;

            // Runs here rather than in Load so SearchInvoices finds cbCostCenter already filled.
            if (!string.IsNullOrEmpty(criteria))
                SearchInvoices();
        }

        private void FillTypeCombo()
        {
            cbOrderType.DataSource = AppRepository.GetOrderTypeList();
            cbOrderType.DisplayMember = OrderType.GetDisplayMember();
            cbOrderType.ValueMember = OrderType.GetValueMember();
        }
        #endregion

        #endregion

    }
}
