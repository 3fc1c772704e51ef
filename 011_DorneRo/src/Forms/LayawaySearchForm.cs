/*
 * Lists the layaways that match the search box in a grid and acts on the selected row. Load seeds
 * the box from the constructor's criteria and runs the first search. The search button or Enter in
 * the box searches again, and Enter in the grid bills. Billing replaces
 * AppRepository.invoiceHeaderTemporary, while paying reads the cashbox, user and date from it. The
 * busy flag is shared by searching, billing and paying, so whichever one is running makes the
 * others return at once.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Dialogs;
using DorneRo.Repository;
using DorneRo.Strings;
using Entities;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace DorneRo.Forms
{
    /// <summary>
    /// Finds the active layaways (by code or customer). "Facturar" makes the chosen layaway the
    /// sale in progress and closes with OK, so the caller reloads the sale; "Abonar" records a cash
    /// payment on it (LayawayRepository.GenerateLayawayAdvancePayment), prints the receipt and
    /// leaves the dialog open on the refreshed list.
    /// </summary>
    public partial class LayawaySearchForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        private readonly string criteria;
        /// <summary>
        /// Set while any of the three async operations is awaiting; a click in that time is
        /// ignored, not queued.
        /// </summary>
        private bool busy;

        public LayawaySearchForm(string criteria = "")
        {
            InitializeComponent();
            Text = lblTitle.Text = "Consulta de apartados";
            this.criteria = criteria;
            // Only the designer's columns are shown, each bound by its DataPropertyName.
            layawaysGrid.AutoGenerateColumns = false;
            amountCol.DefaultCellStyle.Format = repository.AmountDecimalFormat;
            pendingCol.DefaultCellStyle.Format = repository.AmountDecimalFormat;
        }

        private void LayawaySearchForm_Load(object sender, EventArgs e)
        {
            searchTxt.Text = criteria;
            SearchLayaways();
            searchTxt.Focus();
        }

        /// <summary>
        /// Null when no row is current, so billing and paying do nothing without a selection.
        /// </summary>
        private Layaway SelectedLayaway => layawaysGrid.CurrentRow?.DataBoundItem as Layaway;

        private async void SearchLayaways()
        {
            if (busy)
                return;

            busy = true;

            // Single quotes are doubled before the text goes into the filter, so A'B is sent as
            // A''B.
            string search = searchTxt.Text.Trim().Replace("'", "''");
            // Text that parses as a long, such as 1045, searches by layaway code; anything else,
            // including an empty box, goes into CustomerName.
            bool byCode = search.Length > 0 && long.TryParse(search, out _);

            // The date range runs from DateTime.MinValue to today, so a layaway's age does not
            // narrow the list.
            var response = await LayawayRepository.GetAll(new Filter
            {
                // Sales and layaways are kept under the company's catalog code.
                CompanyCode = AppRepository.company.CompanyCatalogCode,
                TransactionCode = "R",
                FromDate = DateTime.MinValue,
                ToDate = DateTime.Today,
                DocumentCode = byCode ? search : string.Empty,
                CustomerName = byCode ? string.Empty : search,
                Status = "A"
            });

            // After an error the code still binds whatever list came back, so with no list the
            // grid and the count show zero.
            if (response.Error)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, $"Error al consultar los apartados:\n\n{response.ResponseError.Message}", DialogType.Error, response.ResponseError.Exception).ShowDialog();
            }

            var layaways = response.ReturnedObjectList ?? new List<Layaway>();
            layawaysGrid.DataSource = layaways;
            quantityLbl.Text = $"Apartados: {layaways.Count}";

            // Focus on the grid lets Enter bill the current row straight away.
            if (layaways.Count > 0)
                layawaysGrid.Focus();

            busy = false;
        }

        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == searchBtn)
                SearchLayaways();
            else if (sender == billBtn)
                BillLayaway();
            else if (sender == paymentBtn)
                AddPayment();
            else if (sender == cancelBtn || sender == exitButton)
                DialogResult = DialogResult.Cancel;
        }

        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                DialogResult = DialogResult.Cancel;
            }
            else if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                // Enter does nothing on other controls, such as the payment box.
                if (ActiveControl == searchTxt)
                    SearchLayaways();
                else if (ActiveControl == layawaysGrid)
                    BillLayaway();
            }
        }

        private async void BillLayaway()
        {
            var layaway = SelectedLayaway;
            if (layaway == null || busy)
                return;

            busy = true;

            // Details are fetched only when billing; if no list comes back, the layaway keeps the
            // Details it already had.
            var detailsResponse = await LayawayRepository.GetDetails(layaway);
            if (detailsResponse.Error)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, $"Error al consultar los detalles:\n\n{detailsResponse.ResponseError.Message}", DialogType.Error, detailsResponse.ResponseError.Exception).ShowDialog();
                // Reset so the dialog stays usable and another row can be tried.
                busy = false;
                return;
            }

            if (detailsResponse.ReturnedObjectList != null)
                layaway.Details = detailsResponse.ReturnedObjectList;

            // The sale is rebuilt from the layaway before the dialog closes, so the caller finds
            // it ready when it reloads the sale.
            AppRepository.invoiceHeaderTemporary = new InvoiceHeaderTemporary(layaway, AppRepository.functionalCurrency);
            InvoiceTemporaryRepository.SetSaleInitialData();

            busy = false;
            DialogResult = DialogResult.OK;
        }

        private async void AddPayment()
        {
            var layaway = SelectedLayaway;
            if (layaway == null || busy)
                return;

            decimal.TryParse(paymentTxt.Text.Trim(), out decimal payment);

            // With 300.00 pending, a payment of 300.00 is accepted and leaves 0, while 300.01 and
            // unparsable text (read as 0) are refused.
            if (payment <= 0 || payment > layaway.PendingAmount)
            {
                new MessageDialogV2("Abono inválido", $"El abono debe ser mayor que cero y no mayor que el pendiente ({layaway.PendingAmount.ToString(repository.AmountDecimalFormat)}).", DialogType.Alert).ShowDialog();
                paymentTxt.Focus();
                paymentTxt.SelectAll();
                return;
            }

            busy = true;

            // The cashbox, balancing sequence, user, cashier and document date come from the sale
            // in progress; currency, customer and amounts come from the layaway.
            var header = AppRepository.invoiceHeaderTemporary;
            // LayawayNewBalance is computed from the listed pending amount, so 300.00 pending
            // minus a 120.00 payment gives 180.00.
            var advancePayment = new AdvancePayment
            {
                CompanyCode = layaway.CompanyCode,
                TransactionCode = "RA",
                CashboxBalancingSequence = header.CashboxBalancingSequence,
                CurrencyId = layaway.CurrencyId,
                CurrencyRate = layaway.CurrencyRate,
                DocumentDate = header.Date,
                CustomerCode = layaway.CustomerCode?.Trim() ?? string.Empty,
                CustomerName = layaway.CustomerName?.Trim() ?? string.Empty,
                CustomerAddress = layaway.CustomerAddress?.Trim() ?? string.Empty,
                CustomerPhones = layaway.CustomerPhone?.Trim() ?? string.Empty,
                CashboxCode = header.CashboxCode,
                CashboxName = AppRepository.cashbox.Name,
                // The payment goes under the layaway's own cost center, where the layaway and its
                // earlier payments are.
                CostCenterCode = layaway.LayawayCostCenterCode,
                UserId = header.UserId,
                UserLogin = header.User,
                CashierCode = header.CashierCode,
                CashierName = AppRepository.cashier.Name,
                Amount = payment,
                CashAmount = payment,
                LayawayCode = layaway.LayawayCode,
                LayawayNewBalance = layaway.PendingAmount - payment,
                Note1 = $"ABONO AL APARTADO {layaway.LayawayCode?.Trim()}"
            };

            var response = await LayawayRepository.GenerateLayawayAdvancePayment(advancePayment);

            if (response.Error)
            {
                new MessageDialogV2(repository.UnexpectedErrorTittle, $"Error al registrar el abono:\n\n{response.ResponseError.Message}", response.MessageType, response.ResponseError.Exception).ShowDialog();
                // The typed amount is kept, so the payment can be retried as entered.
                busy = false;
                return;
            }

            paymentTxt.Text = string.Empty;
            // Cleared before printing, because the thread that runs SearchLayaways after the
            // receipt would otherwise find busy set and return without refreshing. The receipt
            // uses the repository's returned payment, or the local one when none comes back.
            busy = false;

            // The list is searched again once the receipt has printed, so the new balance shows.
            await PosRepository.PrintAdvancePaymentInProcess(new Thread(() => Invoke(new Action(SearchLayaways))), this, 1, response.ReturnedObject ?? advancePayment);
        }
    }
}
