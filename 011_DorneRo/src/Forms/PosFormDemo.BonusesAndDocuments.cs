/*
 * Adds bonus bundles to the sale, styles and guards the product grid, arranges option buttons from
 * saved settings, and reloads imported documents into the current sale. Most of the work reads or
 * changes the shared static AppRepository.invoiceHeaderTemporary, whose Details list backs the
 * grid. AddBonificationToList merges, stock-checks, optionally asks a supervisor, scales and then
 * inserts a bundle. The import helpers and InsertDetail receive a Thread whose body uses Invoke to
 * run LoadTemporaryInvoice or AfterEditDetail on the UI thread. LoadTemporaryInvoice then rebuilds
 * the grid, bonuses, customer and payments from that shared header.
 */
using BusinessLayer.Repositories.POS;
using Entities.POS;
using System;
using System.Linq;

using CustomLibrary.Controls.User;
using System.Data;

using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;

namespace DorneRo.Forms
{
    /// <summary>
    /// Clase que contiene los elementos del Punto de ventas.
    /// </summary>
    public partial class PosFormDemo : BaseForm
    {
        #region Constructor and dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is only created when the form holds components that need it,
            // so it may be null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion        

        #region Invoke Actions
        /// <summary>
        /// Adds a bonus bundle to the sale. It merges any existing line for the same bundle into
        /// the quantity and checks stock for every component. When stock is short it asks for
        /// supervisor approval, then scales the components and inserts the product. When
        /// bonificationQuantity is positive, it replaces quantity for the stock check and the
        /// scaling, but quantity is still what gets inserted.
        /// </summary>
        private async Task AddBonificationToList(Entities.POS.Product product = null, decimal quantity = 0, decimal bonificationQuantity = 0)
        {
            // Starts as true so that when every component has stock, no approval is requested and
            // the insert goes ahead.
            var authorized = true;

            // With summing enabled, a product scanned again is folded into its existing line
            // instead of adding a second line.
            if (BusinessLayer.Repositories.POS.AppRepository.generalSettings.SumItemsInPos)
            {
                // Matches on reference, unit and bonus code, with BonificationId 0. That selects
                // the base line rather than a bonus line, since bonus rows carry a positive
                // BonificationId. Find returns only the first match.
                Entities.POS.InvoiceDetailTemporary detail = BusinessLayer.Repositories.POS.AppRepository.invoiceHeaderTemporary.Details.ToList().Find(dd => (dd.Reference.Equals(product.Reference)
                && dd.UnitId.Equals(product.UnitId)
                    && dd.BonificationCode.Equals(product.BonificationCode)
                    && dd.BonificationId.Equals(0)
                   ));

                if (detail != null)
                {
                    // For example, an existing line of 2 plus a new quantity of 3 gives 5, and the
                    // bundle is rebuilt below as a single line of 5.
                    quantity += detail.Quantity;

                    // Removes the bonus stored in the repository first, then drops every in-memory
                    // detail sharing that bonus code, including the base line. This keeps the
                    // re-insert below from duplicating rows.
                    await BusinessLayer.Repositories.POS.InvoiceTemporaryRepository.DeleteBonification(detail.BonificationCode);

                    BusinessLayer.Repositories.POS.AppRepository.invoiceHeaderTemporary.DeleteDetails(
                        BusinessLayer.Repositories.POS.AppRepository.invoiceHeaderTemporary.Details.Where(combo => combo.BonificationCode.Equals(detail.BonificationCode)).ToList());
                }

            }

            // Nothing is added for a zero quantity. The check runs after the merge, so a matched
            // existing line has already made quantity non-zero.
            if (quantity == 0)
            {
                return;
            }
            // Collects one line per component without enough stock, for the error dialog.
            var ProductList = "";

            // Products of this format cannot be sold unless they carry at least one bonus
            // component. When the list is null or empty, an error is shown and nothing is added.
            if (product.Format.Equals((int)Entities.POS.Product.ProductFormat.BonificationTwo))
            {
                if (product.ProductBonificationDetails == null || !product.ProductBonificationDetails.Any())
                {
                    new CustomLibrary.Controls.Dialogs.MessageDialogV2(Strings.repository.UnexpectedErrorTittle, $"El producto [{product.Reference}] [{product.Name}] no puede ser vendido sin una oferta o bonificación activa.", CustomLibrary.Controls.Dialogs.DialogType.Error).ShowDialog();

                    return;
                }
            }

            foreach (var prod in product.ProductBonificationDetails)
            {
                // Asks for stock of each component at its per-bundle quantity times the sold
                // count. For example, a quantity of 4 with a component quantity of 2 checks 8
                // units. This uses p.Quantity before the scaling further down.
                var result = await BusinessLayer.Repositories.POS.ExistenceRepository.GetExistence(prod.Reference, ((bonificationQuantity > 0) ? bonificationQuantity : quantity) * prod.Quantity);

                // A non-empty message in the result is treated as insufficient stock for that
                // component.
                if (!string.IsNullOrEmpty(result.ReturnedObject.Message))
                {
                    ProductList += prod.Reference + " " + prod.Name + Environment.NewLine;
                }
            }

            if (!string.IsNullOrEmpty(ProductList))
            {
                new CustomLibrary.Controls.Dialogs.MessageDialogV2("Articulos sin existencia suficiente", "Los siguientes articulos no tienen existencia para facturar: " + Environment.NewLine + ProductList, CustomLibrary.Controls.Dialogs.DialogType.Error).ShowDialog();

                // A single approval covers the whole bundle. If it is denied, authorized becomes
                // false and the insert block is skipped, so nothing is added.
                authorized = await Repository.PosRepository.GetSupervisorAuthorization(BusinessLayer.Repositories.POS.AppRepository.ActionType.SaleWithoutStock, true);

                // Every component records the approval result. LoadTemporaryInvoice later passes
                // each detail's Authorized flag back into CheckForBonification.
                foreach (var p in product.ProductBonificationDetails)
                {
                    p.Authorized = authorized;
                }

            }
            if (authorized)
            {
                foreach (Entities.POS.ProductBonificationDetail p in product.ProductBonificationDetails)
                {
                    // Truncates to whole bundles, then scales each component's quantity by that
                    // count. For example, quantity 7 with HeaderQuantity 3 gives multiples = 2, so a
                    // component of 1 becomes 2. This overwrites p.Quantity in place, so the
                    // product's detail list now holds the scaled amounts.
                    var multiples = (int)((bonificationQuantity > 0) ? (bonificationQuantity / p.HeaderQuantity) : (quantity / p.HeaderQuantity));
                    p.Quantity = p.Quantity * System.Convert.ToDecimal(multiples);
                }

                // The progress indicator wraps the awaited insert. The Thread passed in runs
                // AfterEditDetail(true) through Invoke, so the grid refresh happens on the UI
                // thread.
                ShowProgress(true);
                await Repository.PosRepository.InsertDetail(product, quantity, new Thread(() =>
                {
                    Invoke(new Action(() =>
                    {
                        AfterEditDetail(true);
                    }));
                }), true);
                ShowProgress(false);

            }

        }
        #endregion


        #region Dgv
        /// <summary>
        /// Paints rows bound to bonus lines (BonificationId greater than 0) light green so they
        /// stand apart from normal product lines. Each row is expected to be bound to an
        /// InvoiceDetailTemporary.
        /// </summary>
        private void ProductsGrid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if ((dgvProducts.Rows[e.RowIndex].DataBoundItem as Entities.POS.InvoiceDetailTemporary).BonificationId > 0)
            {
                dgvProducts.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(200, 230, 201);
            }
        }
        /// <summary>
        /// While the item list mode is off, any click moves the selection back to the last row,
        /// keeping the newest line selected. An empty grid is skipped so that no row index of -1 is
        /// used.
        /// </summary>
        private void DgvProducts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!BusinessLayer.Repositories.POS.AppRepository.ActivateItemList)
            {
                if (dgvProducts.RowCount > 0)
                {
                    SelectGridRow(dgvProducts.RowCount - 1);
                }
            }
        }
        /// <summary>
        /// Same rule as single click: a double click also snaps the selection to the last row
        /// unless item list mode is active.
        /// </summary>
        private void DgvProducts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!BusinessLayer.Repositories.POS.AppRepository.ActivateItemList)
            {
                if (dgvProducts.RowCount > 0)
                {
                    SelectGridRow(dgvProducts.RowCount - 1);
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Each payment and editing button is placed in the general options panel at the position
        /// stored for it in the user settings.
        /// </summary>
        private void OrderGeneralOptionsPanel()
        {
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpGeneralOptions, btnDelete, CustomLibrary.Properties.Settings.Default.GeneralOptionsDeleteButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpGeneralOptions, btnQuantity, CustomLibrary.Properties.Settings.Default.GeneralOptionsQuantityButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpGeneralOptions, btnDiscount, CustomLibrary.Properties.Settings.Default.GeneralOptionsDiscountButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpGeneralOptions, btnNcfType, CustomLibrary.Properties.Settings.Default.GeneralOptionsNcfTypeButtonOrder);

            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpGeneralOptions, btnPayWithCash, CustomLibrary.Properties.Settings.Default.GeneralOptionsCashButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpGeneralOptions, btnPayWithCard, CustomLibrary.Properties.Settings.Default.GeneralOptionsCardButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpGeneralOptions, payWithChequeBtn, CustomLibrary.Properties.Settings.Default.GeneralOptionsChequeButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpGeneralOptions, layawayBtn, CustomLibrary.Properties.Settings.Default.GeneralOptionsLayawayButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpGeneralOptions, btnPayWithDocument, CustomLibrary.Properties.Settings.Default.GeneralOptionsDocumentButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpGeneralOptions, btnPayWithCredit, CustomLibrary.Properties.Settings.Default.GeneralOptionsCreditButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpGeneralOptions, payWithBankTransferBtn, CustomLibrary.Properties.Settings.Default.GeneralOptionsBankTransferButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpGeneralOptions, generateGiftcardBtn, CustomLibrary.Properties.Settings.Default.GeneralOptionsGiftcardButtonOrder);
        }

        /// <summary>
        /// Places each right-side button (search, numpad, hold, cancel, exit and the others) in its
        /// panel using its stored settings position.
        /// </summary>
        private void OrderRightSideOptionsPanel()
        {
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpRightSideOptions, btnMoreOptions, CustomLibrary.Properties.Settings.Default.RightSideOptionsMoreOptionsButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpRightSideOptions, btnProductSearch, CustomLibrary.Properties.Settings.Default.RightSideOptionsProductsButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpRightSideOptions, btnNumpad, CustomLibrary.Properties.Settings.Default.RightSideOptionsNumpadButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpRightSideOptions, btnWeightyProducts, CustomLibrary.Properties.Settings.Default.RightSideOptionsWeightButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpRightSideOptions, btnPutOnHold, CustomLibrary.Properties.Settings.Default.RightSideOptionsPutOnHoldButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpRightSideOptions, btnActivateOnHold, CustomLibrary.Properties.Settings.Default.RightSideOptionsActivateOnHoldButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpRightSideOptions, btnCancel, CustomLibrary.Properties.Settings.Default.RightSideOptionsCancelButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpRightSideOptions, btnCashDrawer, CustomLibrary.Properties.Settings.Default.RightSideOptionsCashDrawerButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpRightSideOptions, btnPrice, CustomLibrary.Properties.Settings.Default.RightSideOptionsPriceButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpRightSideOptions, restaurantProductsBtn, CustomLibrary.Properties.Settings.Default.RightSideOptionsRestaurantButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpRightSideOptions, addCustomerBtn, CustomLibrary.Properties.Settings.Default.RightSideOptionsCustomerButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpRightSideOptions, btnItemList, CustomLibrary.Properties.Settings.Default.RightSideOptionsItemsListButtonOrder);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(tlpRightSideOptions, btnExit, CustomLibrary.Properties.Settings.Default.RightSideOptionsExitButtonOrder);
        }

        /// <summary>
        /// Places each button of the other-options control inside that control's base panel, using
        /// the matching settings value as its position.
        /// </summary>
        private void OrderOtherOptionsPanel()
        {
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(otherOptionsPanelControl.tlpBase, otherOptionsPanelControl.cashierPreCashboxBalancingBtn, CustomLibrary.Properties.Settings.Default.OtherOptionsPreCashboxBalancing);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(otherOptionsPanelControl.tlpBase, otherOptionsPanelControl.quotationBtn, CustomLibrary.Properties.Settings.Default.OtherOptionsQuotation);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(otherOptionsPanelControl.tlpBase, otherOptionsPanelControl.reprintInvoiceBtn, CustomLibrary.Properties.Settings.Default.OtherOptionsReprintInvoice);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(otherOptionsPanelControl.tlpBase, otherOptionsPanelControl.invalidateInvoiceBtn, CustomLibrary.Properties.Settings.Default.OtherOptionsInvalidateInvoice);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(otherOptionsPanelControl.tlpBase, otherOptionsPanelControl.editInvoiceBtn, CustomLibrary.Properties.Settings.Default.OtherOptionsEditInvoice);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(otherOptionsPanelControl.tlpBase, otherOptionsPanelControl.printerSettingsBtn, CustomLibrary.Properties.Settings.Default.OtherOptionsPrinterSettings);

            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(otherOptionsPanelControl.tlpBase, otherOptionsPanelControl.salesReturnsBtn, CustomLibrary.Properties.Settings.Default.OtherOptionsSalesReturns);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(otherOptionsPanelControl.tlpBase, otherOptionsPanelControl.layawayBtn, CustomLibrary.Properties.Settings.Default.OtherOptionsLayaways);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(otherOptionsPanelControl.tlpBase, otherOptionsPanelControl.ordersBtn, CustomLibrary.Properties.Settings.Default.OtherOptionsOrders);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(otherOptionsPanelControl.tlpBase, otherOptionsPanelControl.collectReceiptBtn, CustomLibrary.Properties.Settings.Default.OtherOptionsCollectReceipt);
            BusinessLayer.Repositories.POS.AppRepository.PutControlInPanel(otherOptionsPanelControl.tlpBase, otherOptionsPanelControl.cardReaderOperationsBtn, CustomLibrary.Properties.Settings.Default.OtherOptionsCardReaderOperations);
        }

        /// <summary>
        /// Imports a saved invoice for editing. The four import helpers differ only in the
        /// SourceDocument passed. Each callback reloads the sale with addToTemporary false, so the
        /// imported details are not copied into temporary storage again.
        /// </summary>
        private void EditInvoice()
        {
            Repository.ImportRepository.ImportInvoice(Repository.ImportRepository.SourceDocument.Invoice, new Thread(() =>
            {
                Invoke(new Action(() =>
                {
                    LoadTemporaryInvoice(false);
                }));
            }));
        }

        /// <summary>
        /// Imports a layaway and reloads the sale from the shared header once the callback runs on
        /// the UI thread.
        /// </summary>
        private void ShowLayaways()
        {
            Repository.ImportRepository.ImportInvoice(Repository.ImportRepository.SourceDocument.Layaway, new Thread(() =>
            {
                this.Invoke(new Action(() =>
                {
                    LoadTemporaryInvoice(false);
                }));
            }));
        }

        /// <summary>
        /// Imports an unbilled order. Its Thread callback reloads the sale on the UI thread through
        /// Invoke.
        /// </summary>
        private void ShowUnbilledOrders()
        {
            Repository.ImportRepository.ImportInvoice(Repository.ImportRepository.SourceDocument.Order, new Thread(() =>
            {
                this.Invoke(new Action(() =>
                {
                    LoadTemporaryInvoice(false);
                }));
            }));
        }

        /// <summary>
        /// Imports an unbilled quotation into the current sale and then reloads it, the same way as
        /// the other import helpers.
        /// </summary>
        private void ShowUnbilledQuotations()
        {
            Repository.ImportRepository.ImportInvoice(Repository.ImportRepository.SourceDocument.Quotation, new Thread(() =>
            {
                this.Invoke(new Action(() =>
                {
                    LoadTemporaryInvoice(false);
                }));
            }));
        }

        /// <summary>
        /// Rebuilds the screen from invoiceHeaderTemporary. This is async void, so callers cannot
        /// await it, and its exceptions do not reach the caller.
        /// </summary>
        private async void LoadTemporaryInvoice(bool addToTemporary)
        {

            // The grid is refreshed before details are re-checked, so it reflects the imported
            // lines first.
            FillGrid(true);

            if (addToTemporary)
            {
                await AddProductsToTemporary(BusinessLayer.Repositories.POS.AppRepository.invoiceHeaderTemporary.Details.ToList());
            }

            // Loops over a copy of Details, so changes made to the list during a bonus check do
            // not break the enumeration. Each line's quantity and stored approval flag are passed
            // back in.
            foreach (var detail in BusinessLayer.Repositories.POS.AppRepository.invoiceHeaderTemporary.Details.ToList())
            {
                await CheckForBonification(detail, detail.Quantity, detail.Authorized);
            }

            // A loyalty card marks a preferred customer. A non-blank customer code and name also
            // does, so both conditions can call SetPreferencialCustomer for the same sale.
            if (BusinessLayer.Repositories.POS.AppRepository.invoiceHeaderTemporary.LoyaltyCardId > 0)
            {
                SetPreferencialCustomer();
            }

            if (!string.IsNullOrEmpty(BusinessLayer.Repositories.POS.AppRepository.invoiceHeaderTemporary.CustomerCode?.Trim()))
            {
                if (!string.IsNullOrEmpty(BusinessLayer.Repositories.POS.AppRepository.invoiceHeaderTemporary.CustomerName?.Trim()))
                {
                    SetPreferencialCustomer();
                }
            }

            // Each payment already stored on the header is re-added to the payment view, and then
            // the remaining difference is recalculated.
            foreach (Entities.POS.PaymentDetail payment in BusinessLayer.Repositories.POS.AppRepository.invoiceHeaderTemporary.PaymentDetails)
            {
                AddCardPayment(payment);
            }

            SetPaymentDifference();
        }

        /// <summary>
        /// Finalizes the sale only when the customer credit form reports success.
        /// </summary>
        private async void PayWithCredit()
        {
            if (await Repository.PosRepository.ShowCustomerCreditForm())
            {
                FinalizeSale();
            }
        }

        /// <summary>
        /// A layaway that is saved through its form clears the current sale. Otherwise the sale is
        /// left untouched.
        /// </summary>
        private void PayWithLayaway()
        {
            if (Repository.PosRepository.ShowLayawayForm())
            {
                ClearSale();
            }
        }

        /// <summary>
        /// Sells a gift card as its own sale. If a customer is required and none is set, it first
        /// asks for one, then opens the gift-card flow and shows payment on success.
        /// </summary>
        private async void SaleGiftCard()
        {

            // Gift cards cannot be mixed with products, so a sale already marked as normal is
            // rejected with an error.
            if (BusinessLayer.Repositories.POS.AppRepository.invoiceHeaderTemporary.IsNormalSale)
            {
                new CustomLibrary.Controls.Dialogs.MessageDialogV2("Venta de certificados", "No se permite productos y certificados en la misma venta.", CustomLibrary.Controls.Dialogs.DialogType.Error).ShowDialog();

                return;
            }

            if (BusinessLayer.Repositories.POS.AppRepository.generalSettings.CustomerRequiredInPos && !BusinessLayer.Repositories.POS.AppRepository.invoiceHeaderTemporary.HasCustomer)
            {
                // The preferred-customer display is updated only when a customer was actually
                // chosen.
                if (await Repository.PosRepository.ChooseCustomer())
                {
                    SetPreferencialCustomer();
                }
            }

            // On success the details are refreshed with AfterEditDetail(false), and the payment
            // panel opens so the card can be paid.
            if (await Repository.PosRepository.SaleGiftCard())
            {
                AfterEditDetail(false);
                ShowPaymentDetailsPanelControl(true, true);
            }
        }
        #endregion
    }
}
