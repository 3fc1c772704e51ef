/*
 * Runs an invoice search dialog. The user filters by date range, amount range, customer code and
 * document number, and SearchInvoices sends those filters to InvoiceRepository, using GetAll or
 * GetAllForReturns depending on the invoiceReturn flag. FillData shows the same results both in
 * the grid and as InvoiceCard thumbnails, and btnChangeView switches between the two views. A pick
 * from the grid, a card, the Accept button or the Enter key goes to SetInvoice, which loads the
 * invoice's details, stores it in the public invoice field and closes the dialog with OK. The
 * listView flag decides which view SetInvoice reads from, and the searching flag stops overlapping
 * searches.
 */
using DorneRo.UserControls;
using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Dialogs;
using System;

using System.Windows.Forms;
using Entities.POS;
using BusinessLayer.Repositories.POS;
using Entities;
using System.Collections.Generic;
using DorneRo.Strings;
using System.Drawing;

namespace DorneRo.Forms
{
    public partial class InvoiceSearchForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        /// <summary>
        /// Document number to search for at startup; when it is not empty, Load puts it in
        /// txtDocumentNumber and runs a search at once.
        /// </summary>
        readonly string criteria;
        /// <summary>
        /// Set by SetInvoice to the chosen invoice with its Details filled in; callers read it once
        /// ShowDialog returns OK.
        /// </summary>
        public Invoice invoice;
        ResponsiveUtils responsiveUtils;
        /// <summary>
        /// True while the grid is the visible view; ChangeView toggles it, and SetInvoice reads the
        /// selected grid row when it is true and the focused InvoiceCard when it is false.
        /// </summary>
        bool listView;
        /// <summary>
        /// Set at the start of SearchInvoices and cleared on every exit path, so a Search click or
        /// Enter press during the awaited request is ignored instead of starting a second query.
        /// </summary>
        bool searching;
        /// <summary>
        /// Chooses InvoiceRepository.GetAllForReturns instead of GetAll in SearchInvoices.
        /// </summary>
        bool invoiceReturn;

        /// <summary>
        /// Links each keyboard text box and calendar to this form and applies the VirtualKeyboard
        /// setting to the text boxes; no search happens here, because Load runs it once the
        /// controls are set up.
        /// </summary>
        public InvoiceSearchForm(string criteria = "", bool invoiceReturn = false) 
        {
            InitializeComponent();

            Text = "Consulta de Facturas";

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
            this.invoiceReturn = invoiceReturn;
        }

        /// <summary>
        /// Default filters are the cashbox balancing date through now, with both amounts at 0; the
        /// customer fields start from the temporary invoice header, and a non-empty criteria
        /// triggers an immediate search.
        /// </summary>
        private void InvoiceSearchForm_Load(object sender, EventArgs e)
        {
            SetResponsive();
            ucCFromDate.SetDate(AppRepository.cashboxBalancing.Date);
            ucCToDate.SetDate(DateTime.Now);
            SetFromAmount(0);
            SetToAmount(0);

            if (CustomLibrary.Properties.Settings.Default.GridByDefaultInSearchForms)
            {
                ShowListView();
            }
            else
            {
                // listView stays false here, so Accept and Enter act on the focused InvoiceCard.
                dgData.Visible = false;
            }

            // Only the designer columns, bound by DataPropertyName, are shown; without this,
            // binding the Invoice list in FillData would add a column for every other public
            // property.
            dgData.AutoGenerateColumns = false;

            txtCustomerCode.Text = AppRepository.invoiceHeaderTemporary.CustomerCode;
            txtCustomerName.Text = AppRepository.invoiceHeaderTemporary.CustomerName;

            if (!string.IsNullOrEmpty(criteria))
            {
                txtDocumentNumber.Text = criteria;
                SearchInvoices();
            }

        }

        /// <summary>
        /// Sizes the grid fonts to the form's current size; both the header and the rows use
        /// gridHeaderTextSize.
        /// </summary>
        private void SetResponsive()
        {
            responsiveUtils = new ResponsiveUtils(Width, Height);
            dgData.ColumnHeadersDefaultCellStyle.Font = new Font(dgData.ColumnHeadersDefaultCellStyle.Font.FontFamily, responsiveUtils.gridHeaderTextSize);
            dgData.RowsDefaultCellStyle.Font = new Font(dgData.RowsDefaultCellStyle.Font.FontFamily, responsiveUtils.gridHeaderTextSize);
        }

        /// <summary>
        /// Written with AmountDecimalFormat; SearchInvoices reads it back with double.TryParse, and
        /// text that fails to parse counts as 0.
        /// </summary>
        private void SetFromAmount(double amount)
        {
            txtFromAmount.Text = amount.ToString(repository.AmountDecimalFormat).ToString();
        }

        private void SetToAmount(double amount)
        {
            txtToAmount.Text = amount.ToString(repository.AmountDecimalFormat).ToString();
        }

        /// <summary>
        /// Shared Click handler for every button, including the toolbar exit button; it dispatches
        /// on the sender's reference.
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
                SetInvoice();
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
        /// Closes the keyboard tied to txtDocumentNumber, then closes the modal form with Cancel,
        /// so invoice is not meant to be read by the caller.
        /// </summary>
        private void Cancel()
        {
            txtDocumentNumber.HideKeyboard();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Switches to whichever view is not showing.
        /// </summary>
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
        /// Focus moves to the grid only when it has rows, so Enter then reaches the grid branch of
        /// Func_KeyDown.
        /// </summary>
        private void ShowListView()
        {
            listView = true;
            btnChangeView.Image = Properties.Resources.ic_thumbnails_gray_24;
            dgData.Visible = true;
            thumbnailsPanel.Visible = false;

            if (dgData.Rows.Count > 0)
            {
                dgData.Focus();
            }
        }

        private void ShowThumbnailsView()
        {
            listView = false;
            btnChangeView.Image = Properties.Resources.ic_list_view_gray_24;
            thumbnailsPanel.Visible = true;
            dgData.Visible = false;

            if (thumbnailsFlowLayoutPanel.Controls.Count > 0)
            {
                thumbnailsFlowLayoutPanel.Controls[0].Focus();
            }

        }

        /// <summary>
        /// PerformLayout brings the scroll range up to date first. The step is 100, capped at the
        /// current value so it never goes below zero: a value of 250 becomes 150, and a value of 60
        /// becomes 0.
        /// </summary>
        private void ThumbnailsScrollUp()
        {
            thumbnailsFlowLayoutPanel.PerformLayout();

            if (thumbnailsFlowLayoutPanel.VerticalScroll.Value > thumbnailsFlowLayoutPanel.VerticalScroll.Minimum)
            {
                thumbnailsFlowLayoutPanel.VerticalScroll.Value -= thumbnailsFlowLayoutPanel.VerticalScroll.Value > 100 ? 100 : thumbnailsFlowLayoutPanel.VerticalScroll.Value;
            }

            thumbnailsFlowLayoutPanel.Focus();
        }

        /// <summary>
        /// Handles keys for both the form and txtCustomerCode. Enter in the customer code loads
        /// that customer's name. Enter in any filter field runs a search, and Enter in the grid or
        /// on a control named "InvoiceCard" takes that invoice. Matching is by the active control's
        /// Name.
        /// </summary>
        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (sender == txtCustomerCode)
                {
                    // The key press is suppressed so the text box does not also handle Enter, and
                    // focus moves on before the async lookup starts.
                    e.SuppressKeyPress = true;
                    txtCustomerName.Focus();
                    LoadCustomer();
                }
                else if (ActiveControl.Name == txtDocumentNumber.Name ||
                    ActiveControl.Name == ucCFromDate.Name ||
                    ActiveControl.Name == ucCToDate.Name ||
                    ActiveControl.Name == txtFromAmount.Name ||
                    ActiveControl.Name == txtToAmount.Name)
                {
                    e.SuppressKeyPress = true;
                    SearchInvoices();
                }
                else if (ActiveControl.Name == dgData.Name || ActiveControl.Name == "InvoiceCard")
                {
                    SetInvoice();
                }
            }
            // Checked apart from the Enter branch, so Escape cancels from any control that sends
            // its keys here.
            if (e.KeyCode == Keys.Escape)
            {
                Cancel();
            }

        }

        /// <summary>
        /// The step is 100, capped so the value does not pass Maximum: at 850 with a Maximum of
        /// 900, it moves by 50 to 900.
        /// </summary>
        private void ThumbnailsScrollDown()
        {
            thumbnailsFlowLayoutPanel.PerformLayout();

            if (thumbnailsFlowLayoutPanel.VerticalScroll.Value >= thumbnailsFlowLayoutPanel.VerticalScroll.Minimum)
            {
                thumbnailsFlowLayoutPanel.VerticalScroll.Value += thumbnailsFlowLayoutPanel.VerticalScroll.Value + 100 <= thumbnailsFlowLayoutPanel.VerticalScroll.Maximum ? 100 : thumbnailsFlowLayoutPanel.VerticalScroll.Maximum - thumbnailsFlowLayoutPanel.VerticalScroll.Value;
            }

            thumbnailsFlowLayoutPanel.Focus();
        }

        /// <summary>
        /// Walks the whole control tree of a card and attaches the card click handler to every
        /// descendant, so a click on any label or image inside a card selects that card.
        /// </summary>
        private void WireChildControls(Control control)
        {
            foreach (Control childControl in control.Controls)
            {
                childControl.Click += InvoiceControls_Click;
                if (childControl.HasChildren)
                {
                    WireChildControls(childControl);
                }
            }
        }


        /// <summary>
        /// Climbs up to three parent levels from the clicked control to find its InvoiceCard; for
        /// example, a label inside a panel on the card matches at Parent.Parent. Controls nested
        /// deeper than that match no card and do nothing.
        /// </summary>
        private void InvoiceControls_Click(object sender, EventArgs e)
        {
            InvoiceCard obj = null;

            if (sender as Control is InvoiceCard)
            {
                obj = sender as InvoiceCard;
            }
            else if((sender as Control).Parent is InvoiceCard)
            {
                obj = (sender as Control).Parent as InvoiceCard;
            }
            else if ((sender as Control).Parent.Parent is InvoiceCard)
            {
                obj = (sender as Control).Parent.Parent as InvoiceCard;
            }
            else if ((sender as Control).Parent.Parent.Parent is InvoiceCard)
            {
                obj = (sender as Control).Parent.Parent.Parent as InvoiceCard;
            }


            if (obj != null)
            {
                // A card click takes the card's invoice with its lines, as Accept does.
                ActiveControl = obj;
                SetInvoice();
            }

        }

        /// <summary>
        /// A blank code returns early and leaves the name as it is, an error shows a dialog and
        /// also keeps the name, and a code that finds no customer clears the name. Because this
        /// method is async void, Func_KeyDown goes on without waiting for it.
        /// </summary>
        private async void LoadCustomer()
        {
            if (string.IsNullOrEmpty(txtCustomerCode.Text.Trim())) { return; }
            var result = await CustomerRepository.Get(txtCustomerCode.Text.Trim());

            if (result.Error)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, result.ResponseError.Message, DialogType.Alert, result.ResponseError.Exception).ShowDialog();
                return;
            }

            if (result.ReturnedObject != null)
            {
                txtCustomerName.Text = result.ReturnedObject.Name;
            }
            else
            {
                txtCustomerName.Text = string.Empty;

            }
        }

        /// <summary>
        /// The search dialog opens with the current code; both customer fields are overwritten only
        /// when it returns OK with a customer.
        /// </summary>
        private void OpenCustomerSearch()
        {
            var form = new CustomerSearchForm(txtCustomerCode.Text.Trim());

            if (form.ShowDialog() != DialogResult.OK) { return; }

            if (form.customer == null) { return; }

            txtCustomerCode.Text = form.customer.CustomerCode;
            txtCustomerName.Text = form.customer.Name;
        }

        /// <summary>
        /// Dates are parsed from the calendars' strings and sent as yyyy-MM-dd, so the time of day
        /// is dropped; a failed parse shows a message and stops before any request. Amounts that
        /// fail to parse are sent as 0. The spinner stays visible for the whole request.
        /// </summary>
        private async void SearchInvoices()
        {
            if (searching) { return; }
            searching = true;
            bool isValidFromDate = DateTime.TryParse(ucCFromDate.GetDateString(), out DateTime fromDate);
            bool isValidToDate = DateTime.TryParse(ucCToDate.GetDateString(), out DateTime toDate);
            double fromAmount = 0;
            double toAmount = 0;
            double.TryParse(txtFromAmount.Text.Trim(), out fromAmount);
            double.TryParse(txtToAmount.Text.Trim(), out toAmount);

            if (!isValidFromDate || !isValidToDate)
            {
                new SmallMessageDialogV1("Fecha incorrecta", "Una de las fechas no tiene el formato correcto.", DialogType.Info).ShowDialog();
                searching = false;
                return;
            }

            pbSearch.Visible = true;
            Response<Invoice> response;

            if (invoiceReturn)
            {
                response = await InvoiceRepository.GetAllForReturns(fromDate.ToString("yyyy-MM-dd"), toDate.ToString("yyyy-MM-dd"), txtCustomerCode.Text.Trim(), fromAmount, toAmount, txtDocumentNumber.Text.Trim());
            }
            else
            {
                response = await InvoiceRepository.GetAll(fromDate.ToString("yyyy-MM-dd"), toDate.ToString("yyyy-MM-dd"), txtCustomerCode.Text.Trim(), fromAmount, toAmount, txtDocumentNumber.Text.Trim());
            }
            

            // A null response and an error both bind an empty list, so the results of an earlier
            // search are cleared instead of left on screen.
            if (response == null)
            {
                FillData(new List<Invoice>());
                pbSearch.Visible = false;
                searching = false;
                return;
            }

            if (!response.Error)
            {
                if (response.ReturnedObjectList != null)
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
                var msg = "Error al intentar cargar las facturas:\n\n" + response.ResponseError.Message;
                new MessageDialogV2(repository.UnexpectedErrorTittle, msg, DialogType.Alert, response.ResponseError.Exception).ShowDialog();
                FillData(new List<Invoice>());
            }

            pbSearch.Visible = false;
            searching = false;
        }

        /// <summary>
        /// Clears the DataSource before clearing the cards, then binds the new list and builds one
        /// click-wired InvoiceCard per invoice. After that it refreshes the binding, focuses
        /// whichever view is visible and has items, and updates the count label.
        /// </summary>
        private void FillData(List<Invoice> invoices)
        {
            dgData.DataSource = null;
            thumbnailsFlowLayoutPanel.Controls.Clear();
            dgData.DataSource = invoices;
            foreach (var inv in invoices)
            {
                var invC = new InvoiceCard(inv);
                thumbnailsFlowLayoutPanel.Controls.Add(invC);
                invC.Click += InvoiceControls_Click;
                WireChildControls(invC);
            }

            (dgData.BindingContext[dgData.DataSource] as CurrencyManager).Refresh();

            if (dgData.Visible && dgData.Rows.Count > 0)
            {
                dgData.Focus();
            }
            else if (thumbnailsPanel.Visible && thumbnailsFlowLayoutPanel.Controls.Count > 0)
            {
                thumbnailsFlowLayoutPanel.Controls[0].Focus();
            }

            // The count comes from the list passed in, so an empty or failed search shows zero.
            lblQuantity.Text = string.Format("Facturas: {0}", invoices.Count);
        }

        private void DgData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            SetInvoice();
        }

        /// <summary>
        /// In list view it takes the highlighted grid row; with MultiSelect off and full-row
        /// selection, at most one row is selected. In thumbnail view it takes the focused card. It
        /// then loads the details; on an error it shows a dialog and the form stays open. Details
        /// are replaced only when the response has a list, and then the dialog closes with OK.
        /// </summary>
        private async void SetInvoice()
        {
            if (listView && dgData.Rows.Count > 0)
            {
                invoice = dgData.SelectedRows[0].DataBoundItem as Invoice;
            }
            else
            {
                var activeIItem = ActiveControl as InvoiceCard;

                if (activeIItem != null)
                {
                    invoice = activeIItem.invoice;
                }

            }

            if (invoice == null) { return; }

            var response = await InvoiceRepository.GetDetails(invoice);

            if (response.Error)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle,response.ResponseError.Message, 
                    DialogType.Alert, response.ResponseError.Exception).ShowDialog();
                return;
            }

            if (response.ReturnedObjectList != null)
            {
                invoice.Details = response.ReturnedObjectList;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
