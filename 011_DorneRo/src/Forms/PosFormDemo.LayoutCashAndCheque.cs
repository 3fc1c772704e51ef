/*
 * Prepares the point-of-sale form's product grid and buttons for the current screen, and runs the
 * cash, cheque and card payment dialogs for the sale held in AppRepository.invoiceHeaderTemporary.
 * Each payment path works the same way: it stops when the cashbox flag for that method is set or
 * nothing is owed, and it shows a modal dialog. On acceptance it records the payment on the header
 * and adds a removable row to paymentDetailsListFlowLayout. It then calls SetPaymentDifference and
 * either finalizes the sale when the difference is exactly zero or shows the payment details
 * panel. Row delete handlers undo the header change and recompute the difference.
 */
namespace DorneRo.Forms
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using Bunifu.Framework.UI;
    using BusinessLayer.Repositories.POS;
    using CustomLibrary.Controls.Custom;
    using CustomLibrary.Controls.Dialogs;
    using CustomLibrary.Controls.Forms;
    using Entities;
    using Entities.POS;
    using DorneRo.UserControls;
    using CrystalDecisions.Shared;
    using CustomLibrary.Controls.User;
    using CustomLibrary;
    using Newtonsoft.Json;
    using DorneRo.Strings;

    public partial class PosFormDemo : BaseForm
    {
        /// <summary>
        /// Sets the products grid's minimum column widths from the screen resolution, then resizes
        /// fonts and enables the option buttons from the cashbox flags.
        /// </summary>
        private void SetResponsive()
        {
            try
            {
                // Only this first branch is a range test, so 2560x1440 also lands here. The
                // branches after it match exact sizes only, and any other resolution, such as
                // 1440x900, keeps the grid's current minimum widths. 1600x1200 fails this test
                // because X is below 1920, and falls to the next branch.
                if (responsiveUtils.resolucion.X >= 1920 && responsiveUtils.resolucion.Y >= 1080)
                {
                    dgvProducts.Columns[repository.ColumnItem].MinimumWidth = 80;
                    dgvProducts.Columns[repository.ColumnReference].MinimumWidth = 200;
                    dgvProducts.Columns[repository.ColumnProduct].MinimumWidth = 440;
                    dgvProducts.Columns[repository.ColumnUnit].MinimumWidth = 140;
                    dgvProducts.Columns[repository.ColumnPrice].MinimumWidth = 150;
                    dgvProducts.Columns[repository.ColumnQuantity].MinimumWidth = 100;
                    dgvProducts.Columns[repository.ColumnDiscount].MinimumWidth = 80;
                    dgvProducts.Columns[repository.ColumnAmount].MinimumWidth = 180;
                }
                else if ((responsiveUtils.resolucion.X == 1600
                    && (responsiveUtils.resolucion.Y == 900
                    || responsiveUtils.resolucion.Y == 1200)))
                {
                    dgvProducts.Columns[repository.ColumnItem].MinimumWidth = 60;
                    dgvProducts.Columns[repository.ColumnReference].MinimumWidth = 100;
                    dgvProducts.Columns[repository.ColumnProduct].MinimumWidth = 390;
                    dgvProducts.Columns[repository.ColumnUnit].MinimumWidth = 100;
                    dgvProducts.Columns[repository.ColumnPrice].MinimumWidth = 130;
                    dgvProducts.Columns[repository.ColumnQuantity].MinimumWidth = 130;
                    dgvProducts.Columns[repository.ColumnDiscount].MinimumWidth = 60;
                    dgvProducts.Columns[repository.ColumnAmount].MinimumWidth = 140;
                }
                else if ((responsiveUtils.resolucion.X == 1360 || responsiveUtils.resolucion.X == 1366)
                    && (responsiveUtils.resolucion.Y == 1024 || responsiveUtils.resolucion.Y == 768))
                {
                    dgvProducts.Columns[repository.ColumnItem].MinimumWidth = 60;
                    dgvProducts.Columns[repository.ColumnReference].MinimumWidth = 100;
                    dgvProducts.Columns[repository.ColumnProduct].MinimumWidth = 330;
                    dgvProducts.Columns[repository.ColumnUnit].MinimumWidth = 60;
                    dgvProducts.Columns[repository.ColumnPrice].MinimumWidth = 110;
                    dgvProducts.Columns[repository.ColumnQuantity].MinimumWidth = 110;
                    dgvProducts.Columns[repository.ColumnDiscount].MinimumWidth = 50;
                    dgvProducts.Columns[repository.ColumnAmount].MinimumWidth = 130;
                }
                else if ((responsiveUtils.resolucion.X == 1280)
                    && (responsiveUtils.resolucion.Y == 1024
                    || responsiveUtils.resolucion.Y == 960
                    || responsiveUtils.resolucion.Y == 800
                    || responsiveUtils.resolucion.Y == 768
                    || responsiveUtils.resolucion.Y == 720))
                {
                    dgvProducts.Columns[repository.ColumnItem].MinimumWidth = 30;
                    dgvProducts.Columns[repository.ColumnReference].MinimumWidth = 100;
                    dgvProducts.Columns[repository.ColumnProduct].MinimumWidth = 270;
                    dgvProducts.Columns[repository.ColumnUnit].MinimumWidth = 50;
                    dgvProducts.Columns[repository.ColumnPrice].MinimumWidth = 90;
                    dgvProducts.Columns[repository.ColumnQuantity].MinimumWidth = 90;
                    dgvProducts.Columns[repository.ColumnDiscount].MinimumWidth = 40;
                    dgvProducts.Columns[repository.ColumnAmount].MinimumWidth = 110;
                }
                else if ((responsiveUtils.resolucion.X == 1152)
                    && (responsiveUtils.resolucion.Y == 864))
                {
                    dgvProducts.Columns[repository.ColumnItem].MinimumWidth = 30;
                    dgvProducts.Columns[repository.ColumnReference].MinimumWidth = 100;
                    dgvProducts.Columns[repository.ColumnProduct].MinimumWidth = 260;
                    dgvProducts.Columns[repository.ColumnUnit].MinimumWidth = 60;
                    dgvProducts.Columns[repository.ColumnPrice].MinimumWidth = 90;
                    dgvProducts.Columns[repository.ColumnQuantity].MinimumWidth = 90;
                    dgvProducts.Columns[repository.ColumnDiscount].MinimumWidth = 40;
                    dgvProducts.Columns[repository.ColumnAmount].MinimumWidth = 110;
                }
                else if ((responsiveUtils.resolucion.X == 800)
                    && (responsiveUtils.resolucion.Y == 600))
                {
                    dgvProducts.Columns[repository.ColumnItem].MinimumWidth = 20;
                    dgvProducts.Columns[repository.ColumnReference].MinimumWidth = 80;
                    dgvProducts.Columns[repository.ColumnProduct].MinimumWidth = 160;
                    dgvProducts.Columns[repository.ColumnUnit].MinimumWidth = 60;
                    dgvProducts.Columns[repository.ColumnPrice].MinimumWidth = 70;
                    dgvProducts.Columns[repository.ColumnQuantity].MinimumWidth = 70;
                    dgvProducts.Columns[repository.ColumnDiscount].MinimumWidth = 20;
                    dgvProducts.Columns[repository.ColumnAmount].MinimumWidth = 80;
                }
                else if ((responsiveUtils.resolucion.X == 1024)
                    && (responsiveUtils.resolucion.Y == 768))
                {
                    dgvProducts.Columns[repository.ColumnItem].MinimumWidth = 20;
                    dgvProducts.Columns[repository.ColumnReference].MinimumWidth = 90;
                    dgvProducts.Columns[repository.ColumnProduct].MinimumWidth = 220;
                    dgvProducts.Columns[repository.ColumnUnit].MinimumWidth = 40;
                    dgvProducts.Columns[repository.ColumnPrice].MinimumWidth = 60;
                    dgvProducts.Columns[repository.ColumnQuantity].MinimumWidth = 50;
                    dgvProducts.Columns[repository.ColumnDiscount].MinimumWidth = 20;
                    dgvProducts.Columns[repository.ColumnAmount].MinimumWidth = 70;
                }
            }
            catch (Exception ex)
            {
                // A failed column lookup shows an error dialog, but the font and button setup
                // after the catch still runs.
                _ = new MessageDialogV2("Error inesperado", "\nError en set responsive", DialogType.Error, ex, null, true).ShowDialog();
            }

            // Each new Font keeps only the old font's family and takes its size from
            // responsiveUtils, so it uses that constructor's default style.
            btnDelete.Font = new Font(btnDelete.Font.FontFamily, responsiveUtils.buttonTextSize);
            btnQuantity.Font = new Font(btnQuantity.Font.FontFamily, responsiveUtils.buttonTextSize);
            btnDiscount.Font = new Font(btnDiscount.Font.FontFamily, responsiveUtils.buttonTextSize);
            btnNcfType.Font = new Font(btnNcfType.Font.FontFamily, responsiveUtils.buttonTextSize);
            // A zero-height first row collapses whatever sits in the payment panel's top row.
            numpadPanelDemo.paymentPanel.RowStyles[0].Height = 0;
            numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = false;
            // The weight label is drawn two points larger than the other summary labels.
            lblWeight.Font = new Font(lblWeight.Font.FontFamily, responsiveUtils.summaryLabelTextSize + 2);
            paymentPanelControl.payWithCashBtn.Font = new Font(paymentPanelControl.payWithCashBtn.Font.FontFamily, responsiveUtils.buttonTextSize);
            paymentPanelControl.payWithCardBtn.Font = new Font(paymentPanelControl.payWithCardBtn.Font.FontFamily, responsiveUtils.buttonTextSize);
            paymentPanelControl.payWithChequeBtn.Font = new Font(paymentPanelControl.payWithChequeBtn.Font.FontFamily, responsiveUtils.buttonTextSize);
            paymentPanelControl.payWithLayawayBtn.Font = new Font(paymentPanelControl.payWithLayawayBtn.Font.FontFamily, responsiveUtils.buttonTextSize);
            paymentPanelControl.payWithDocumentBtn.Font = new Font(paymentPanelControl.payWithDocumentBtn.Font.FontFamily, responsiveUtils.buttonTextSize);
            paymentPanelControl.payWithCreditBtn.Font = new Font(paymentPanelControl.payWithCreditBtn.Font.FontFamily, responsiveUtils.buttonTextSize);
            paymentPanelControl.bankTransferBtn.Font = new Font(paymentPanelControl.bankTransferBtn.Font.FontFamily, responsiveUtils.buttonTextSize);
            dgvProducts.ColumnHeadersDefaultCellStyle.Font = new Font(dgvProducts.ColumnHeadersDefaultCellStyle.Font.FontFamily, responsiveUtils.gridHeaderTextSize);
            dgvProducts.RowsDefaultCellStyle.Font = new Font(dgvProducts.RowsDefaultCellStyle.Font.FontFamily, responsiveUtils.gridHeaderTextSize);
            otherOptionsPanelControl.ChangeButtonsFont(responsiveUtils.buttonTextSize);
            // The cashbox flags work in reverse: a true flag disables its button. For example,
            // Orders = true leaves ordersBtn disabled.
            otherOptionsPanelControl.ordersBtn.Enabled = !AppRepository.cashbox.Orders;
            otherOptionsPanelControl.quotationBtn.Enabled = !AppRepository.cashbox.Quotation;
            otherOptionsPanelControl.cashierPreCashboxBalancingBtn.Enabled = !AppRepository.cashbox.CashierPreBalancing;
            otherOptionsPanelControl.reprintInvoiceBtn.Enabled = !AppRepository.cashbox.ReprintInvoice;
            otherOptionsPanelControl.invalidateInvoiceBtn.Enabled = !AppRepository.cashbox.AnullInvoice;
            otherOptionsPanelControl.editInvoiceBtn.Enabled = !AppRepository.cashbox.EditInvoice;
            // This is the one positive test: printer settings are enabled only when the cashbox is
            // set to the Fiscal printer mode.
            otherOptionsPanelControl.printerSettingsBtn.Enabled = AppRepository.cashbox.Fiscal == (int)Entities.POS.Cashbox.FiscalPrinter.Fiscal;
            otherOptionsPanelControl.salesReturnsBtn.Enabled = !AppRepository.cashbox.SaleReturns;
            otherOptionsPanelControl.layawayBtn.Enabled = !AppRepository.cashbox.SetAsideInquiry;
            otherOptionsPanelControl.collectReceiptBtn.Enabled = !AppRepository.cashbox.IncomeReceipt;
            otherOptionsPanelControl.cardReaderOperationsBtn.Enabled = !AppRepository.cashbox.CardReaderOperations;
        }

        /// <summary>
        /// Switches the payment area between the payment details list and the pay-with buttons.
        /// With onlyShow true, it can only reveal the pay-with panel and never hides it, so a call
        /// while the buttons are already showing does nothing.
        /// </summary>
        private void ShowPayWithPanel(bool onlyShow = false)
        {
            if (paymentPanelControl.paymentDetailsListFlowLayout.Visible)
            {
                paymentPanelControl.paymentDetailsListFlowLayout.Hide();
                paymentPanelControl.payWithPanel.Show();
            }
            else
            {
                if (!onlyShow)
                {
                    paymentPanelControl.payWithPanel.Hide();
                    paymentPanelControl.paymentDetailsListFlowLayout.Show();
                }
            }
        }


        /// <summary>
        /// Sets header alignment and per-column visibility from the user settings, and hooks the
        /// one-row wheel scrolling. The empty catch drops any error, such as a column name that is
        /// missing from the grid, and every step after the failing one is skipped.
        /// </summary>
        private void SetGrid()
        {
            try
            {
                // Without this, binding a data source would add a column for each property next to
                // the designed columns.
                dgvProducts.AutoGenerateColumns = false;
                dgvProducts.Columns[repository.ColumnItem].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvProducts.Columns[repository.ColumnReference].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvProducts.Columns[repository.ColumnUnit].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvProducts.Columns[repository.ColumnPrice].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvProducts.Columns[repository.ColumnQuantity].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvProducts.Columns[repository.ColumnDiscount].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvProducts.Columns[repository.ColumnAmount].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvProducts.Columns[repository.ColumnPrograms].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvProducts.Columns[repository.ColumnItem].Visible = CustomLibrary.Properties.Settings.Default.ProductsGridItemNumberColumn;
                dgvProducts.Columns[repository.ColumnReference].Visible = CustomLibrary.Properties.Settings.Default.ProductsGridReferenceColumn;
                dgvProducts.Columns[repository.ColumnProduct].Visible = CustomLibrary.Properties.Settings.Default.ProductsGridNameColumn;
                dgvProducts.Columns[repository.ColumnUnit].Visible = CustomLibrary.Properties.Settings.Default.ProductsGridUnitColumn;
                dgvProducts.Columns[repository.ColumnPrice].Visible = CustomLibrary.Properties.Settings.Default.ProductsGridPriceColumn;
                dgvProducts.Columns[repository.ColumnQuantity].Visible = CustomLibrary.Properties.Settings.Default.ProductsGridQuantityColumn;
                dgvProducts.Columns[repository.ColumnDiscount].Visible = CustomLibrary.Properties.Settings.Default.ProductsGridDiscountColumn;
                dgvProducts.Columns[repository.ColumnAmount].Visible = CustomLibrary.Properties.Settings.Default.ProductsGridAmountColumn;
                dgvProducts.Columns[repository.ColumnExempt].Visible = CustomLibrary.Properties.Settings.Default.ProductsGridExemptColumn;
                dgvProducts.Columns[repository.ColumnPrograms].Visible = CustomLibrary.Properties.Settings.Default.ProductsGridProgramsColumn;

                // Each call adds another handler, and each handler moves the grid one row per
                // wheel event.
                dgvProducts.MouseWheel += MouseWheelEvent;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Scrolls exactly one row per wheel event, whatever the size of e.Delta. Positive Delta
        /// moves up and negative Delta moves down.
        /// </summary>
        private void MouseWheelEvent(object sender, MouseEventArgs e)
        {
            // This only passes while at least one row sits below the first displayed one. With 10
            // rows, first index 8 passes and a downward turn sets it to 9. At index 9 the test is
            // 10 > 10, which is false, so neither direction scrolls from there.
            if (dgvProducts.RowCount > dgvProducts.FirstDisplayedScrollingRowIndex + 1)
            {
                if (e.Delta > 0 && dgvProducts.FirstDisplayedScrollingRowIndex > 0)
                {
                    dgvProducts.FirstDisplayedScrollingRowIndex -= 1;
                }
                else if (e.Delta < 0)
                {
                    dgvProducts.FirstDisplayedScrollingRowIndex += 1;
                }
            }
            return;
        }

        /// <summary>
        /// Opens the cash dialog for the amount still owed and records the cash on the sale header.
        /// </summary>
        private void ShowCashForm()
        {
            // The CashPayment flag blocks cash payments. A difference of zero or less means the
            // sale is already covered.
            if (AppRepository.cashbox.CashPayment || AppRepository.invoiceHeaderTemporary.DifferenceAmount <= 0)
            {
                return;
            }

            // The dialog receives the outstanding difference and the cash already recorded on the
            // header.
            using (CashFormV2 cashForm = new CashFormV2(AppRepository.invoiceHeaderTemporary.DifferenceAmount, AppRepository.invoiceHeaderTemporary.CashAmount))
            {
                // Only Yes counts as acceptance; any other result leaves the header and the rows
                // unchanged.
                if (cashForm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                {
                    AppRepository.invoiceHeaderTemporary.AddCashPayment(cashForm.cash_total);
                    // The currency breakdown from the dialog replaces the header's list instead of
                    // being merged with it.
                    AppRepository.invoiceHeaderTemporary.Currencies = cashForm.GetCurrencies();

                    AddCashPayment();

                    SetPaymentDifference();

                    // An exact zero finalizes the sale. Any other value, including a negative one
                    // from overpayment, opens the details panel instead.
                    if (AppRepository.invoiceHeaderTemporary.DifferenceAmount == 0)
                    {
                        FinalizeSale();
                    }
                    else
                    {
                        ShowPaymentDetailsPanelControl(true, true);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps a single cash row in the list, built from the header's current cash state.
        /// </summary>
        private void AddCashPayment()
        {
            // ToList copies the matches first, so removing controls does not change the collection
            // while it is being enumerated.
            foreach (PaymentCashRow paymentCashRow in paymentPanelControl.paymentDetailsListFlowLayout.Controls.OfType<PaymentCashRow>().ToList())
            {
                paymentPanelControl.paymentDetailsListFlowLayout.Controls.Remove(paymentCashRow);
            }

            PaymentCashRow cashRow = new PaymentCashRow(AppRepository.invoiceHeaderTemporary);

            paymentPanelControl.paymentDetailsListFlowLayout.Controls.Add(cashRow);
            paymentPanelControl.paymentDetailsListFlowLayout.ScrollControlIntoView(cashRow);
            // The stored index is the row's position at the moment it is added, and it goes stale
            // when earlier rows are removed. The delete handler finds the row through its parent
            // controls instead of this value.
            cashRow.SetIndex(paymentPanelControl.paymentDetailsListFlowLayout.Controls.GetChildIndex(cashRow));
            cashRow.btnCashRow.Tag = cashRow.GetIndex();
            // Each new cash row gets its own Click subscription to BtnCash_Click.
            cashRow.btnCashRow.Click += BtnCash_Click;
        }

        /// <summary>
        /// Deletes the cash row after the user confirms in the dialog.
        /// </summary>
        private void BtnCash_Click(object sender, EventArgs e)
        {
            if (new YesNoDialogV1(
                    "Eliminar método de pago",
                    "¿Desea eliminar este método de pago?",
                    DialogColor.Red,
                    "Cancelar",
                    "Eliminar").ShowDialog() == DialogResult.Yes)
            {
                // The casts need this layout: the button sits in a GroupBox, which sits in a
                // PaymentCashRow. Any other parent chain throws InvalidCastException.
                var button = (Button)sender;
                var parent = (GroupBox)button.Parent;
                var grand = (PaymentCashRow)parent.Parent;
                var index = paymentPanelControl.paymentDetailsListFlowLayout.Controls.GetChildIndex(grand);
                paymentPanelControl.paymentDetailsListFlowLayout.Controls.RemoveAt(index);
                // Passing 0 is how the cash amount is cleared on the header, since only one cash
                // row can exist.
                AppRepository.invoiceHeaderTemporary.AddCashPayment(0);
                // The true argument is passed on each removal path, here and in the cheque
                // handler. Its effect is inside SetPaymentDifference.
                SetPaymentDifference(true);
            }
        }

        /// <summary>
        /// Opens the cheque dialog for the outstanding difference and records the cheque as a
        /// PaymentDetail. Unlike cash, several cheque rows can exist at once.
        /// </summary>
        private void ShowChequeForm()
        {
            // The ChequePayment flag blocks cheques, and nothing happens when no balance is owed.
            if (AppRepository.cashbox.ChequePayment || AppRepository.invoiceHeaderTemporary.DifferenceAmount <= 0)
            {
                return;
            }

            using (var chequeForm = new DorneRo.Dialogos.ChequeForm(AppRepository.invoiceHeaderTemporary.DifferenceAmount))
            {
                if (chequeForm.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                {
                    // The "CH" code marks the detail as a cheque. The dialog supplies the number,
                    // amount, bank and reference, and the other fields are filled with null, empty
                    // strings or zero.
                    var paymentDetail = new PaymentDetail(
                        "CH",
                        chequeForm.GetChequeNumber(),
                        chequeForm.GetAmount(),
                        chequeForm.GetBank(),
                        null,
                        "",
                        "",
                        chequeForm.GetReference(),
                        "",
                        0,
                        "");
                    // The same PaymentDetail instance goes to the header and to the row, so the
                    // delete handler can remove it from the header by reference.
                    AppRepository.invoiceHeaderTemporary.AddChequePayment(paymentDetail);

                    AddChequePayment(paymentDetail);

                    SetPaymentDifference();

                    if (AppRepository.invoiceHeaderTemporary.DifferenceAmount == 0)
                    {
                        FinalizeSale();
                    }
                    else
                    {
                        ShowPaymentDetailsPanelControl(true, true);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a cheque row bound to its PaymentDetail and wires its transparent overlay to the
        /// delete handler. Earlier cheque rows are left in place.
        /// </summary>
        private void AddChequePayment(PaymentDetail paymentDetail)
        {
            var paymentChequeRow = new PaymentChequeRow(paymentDetail);
            paymentPanelControl.paymentDetailsListFlowLayout.Controls.Add(paymentChequeRow);
            paymentPanelControl.paymentDetailsListFlowLayout.ScrollControlIntoView(paymentChequeRow);
            paymentChequeRow.SetIndex(paymentPanelControl.paymentDetailsListFlowLayout.Controls.GetChildIndex(paymentChequeRow));
            paymentChequeRow.transparent.Tag = paymentChequeRow.GetIndex();
            paymentChequeRow.transparent.Click += BtnCheque_Click;
            return;
        }

        /// <summary>
        /// Removes the clicked cheque row and its exact PaymentDetail from the header after the
        /// user confirms.
        /// </summary>
        private void BtnCheque_Click(object sender, EventArgs e)
        {
            if (new YesNoDialogV1(
                    "Eliminar método de pago",
                    "¿Desea eliminar este método de pago?",
                    DialogColor.Red,
                    "Cancelar",
                    "Eliminar").ShowDialog() == DialogResult.Yes)
            {
                // The overlay that raised the click is cast to Button, and its parent chain must
                // be a GroupBox inside a PaymentChequeRow or the cast throws.
                var button = (Button)sender;
                var parent = (GroupBox)button.Parent;
                var grand = (PaymentChequeRow)parent.Parent;
                var index = paymentPanelControl.paymentDetailsListFlowLayout.Controls.GetChildIndex(grand);
                paymentPanelControl.paymentDetailsListFlowLayout.Controls.RemoveAt(index);
                // This removes only the PaymentDetail that the row holds, so other cheques with
                // equal amounts stay on the header.
                AppRepository.invoiceHeaderTemporary.RemoveChequePayment(grand.paymentDetail);
                SetPaymentDifference(true);
            }
        }

        /// <summary>
        /// Chooses the card flow. A sale with no EBT or WIC product goes straight to the credit
        /// card form; otherwise the user picks a card type.
        /// </summary>
        private void SelectCardType()
        {
            // The CardPayment flag blocks every card flow, and nothing opens when nothing is owed.
            if (AppRepository.cashbox.CardPayment || AppRepository.invoiceHeaderTemporary.DifferenceAmount <= 0)
            {
                return;
            }

            if (!AppRepository.invoiceHeaderTemporary.HasEbtProduct && !AppRepository.invoiceHeaderTemporary.HasWicProduct)
            {
                ShowCreditCardForm();
            }
            else
            {
                // The true argument together with the header's EBT and WIC flags decide which
                // choices the selection dialog offers.
                using (var selectCardTypeForm = new SelectCardTypeForm(true, AppRepository.invoiceHeaderTemporary.HasEbtProduct, AppRepository.invoiceHeaderTemporary.HasWicProduct))
                {
                    if (selectCardTypeForm.ShowDialog() != DialogResult.Cancel)
                    {
                        // Credit is checked first. If the dialog returns without Cancel but with
                        // neither credit nor ebt set, no payment form opens.
                        if (selectCardTypeForm.credit)
                        {
                            ShowCreditCardForm();
                        }
                        else if (selectCardTypeForm.ebt)
                        {
                            ShowSnapEbtCardForm();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the SNAP/EBT dialog and records its payment. It then recalculates the invoice and
        /// refills the grid before it checks whether the sale is settled.
        /// </summary>
        private void ShowSnapEbtCardForm()
        {
            using (var snapEbtForm = new SnapEbtForm())
            {
                // Here any result other than Cancel counts as acceptance, while the cash and
                // cheque dialogs require Yes.
                if (snapEbtForm.ShowDialog() != DialogResult.Cancel)
                {
                    AppRepository.invoiceHeaderTemporary.AddCardPayment(snapEbtForm.paymentDetail);
                    AddCardPayment(snapEbtForm.paymentDetail);
                    SetPaymentDifference();
                    // Recalculate runs after the difference has been set, so the zero check below
                    // reads the header as it stands after recalculation, not the value
                    // SetPaymentDifference saw.
                    AppRepository.invoiceHeaderTemporary.Recalculate(null);
                    // The grid is refilled from the recalculated header so the product rows match
                    // it.
                    FillGrid(false);

                    // As with cash and cheque, only an exact zero finalizes the sale. Any
                    // remaining balance opens the payment details panel.
                    if (AppRepository.invoiceHeaderTemporary.DifferenceAmount == 0)
                    {
                        FinalizeSale();
                    }
                    else
                    {
                        ShowPaymentDetailsPanelControl(true, true);
                    }
                }
            }
        }
    }
}
