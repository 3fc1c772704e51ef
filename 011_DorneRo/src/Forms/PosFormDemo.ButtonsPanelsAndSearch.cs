/*
 * Runs the point-of-sale screen's button actions, its right-hand panels and its product search.
 * One click handler serves the toolbar, the payment panel and the other-options panel, and picks
 * the action by comparing the sender with each button. SetPaymentPanel must run before the panel
 * buttons can raise clicks, because it creates those panels once and wires their buttons to that
 * handler. The right-hand panels are shown one at a time, and the shared paying flag decides which
 * group of buttons the handler obeys. Typed criteria flow from SearchProduct through the
 * repository lookup, then a scale-barcode fallback, then unit or weight selection, and end in the
 * temporary invoice.
 */
using System;
using System.Windows.Forms;
using CustomLibrary.Controls.Forms;
using BusinessLayer.Repositories.POS;
using DorneRo.Repository;
using CustomLibrary.Controls.Dialogs;
using Entities.POS;
using CustomLibrary.Controls.User;
using CustomLibrary;
using System.Collections.Generic;
using System.Linq;

namespace DorneRo.Forms
{
    public partial class PosFormDemo : BaseForm
    {
        /// <summary>
        /// Works in two stages: the first chain handles the toolbar payment buttons whatever the
        /// state, then a second chain runs either the payment-panel buttons (when paying) or every
        /// other button (when not paying); a sender matching nothing in a chain does nothing there,
        /// and the focus rule at the end runs for every click.
        /// </summary>
        private async void Func_Click(object sender, EventArgs eventArgs)
        {
            if (sender == btnPayWithCash)
            {
                ShowCashForm();
            }
            else if (sender == btnPayWithCard)
            {
                SelectCardType();
            }
            else if (sender == payWithChequeBtn)
            {
                ShowChequeForm();
            }
            else if (sender == btnPayWithDocument)
            {
                ShowDocumentsForm();
            }
            else if (sender == btnPayWithCredit)
            {
                PayWithCredit();
            }
            else if (sender == layawayBtn)
            {
                PayWithLayaway();
            }
            else if (sender == payWithBankTransferBtn)
            {
                ShowBankTransferForm();
            }
            // The paying flag is set by ShowPaymentDetailsPanelControl and cleared by
            // ShowGeneralOptionsPanel, so payment-panel buttons take effect only while that panel
            // is the active one.
            if (paying)
            {
                if (sender == paymentPanelControl.payWithCashBtn)
                {
                    ShowCashForm();
                }
                else if (sender == paymentPanelControl.payWithCardBtn)
                {
                    SelectCardType();
                }
                else if (sender == paymentPanelControl.payWithChequeBtn)
                {
                    ShowChequeForm();
                }
                else if (sender == paymentPanelControl.payWithLayawayBtn)
                {
                    PayWithLayaway();
                }
                else if (sender == paymentPanelControl.payWithDocumentBtn)
                {
                    ShowDocumentsForm();
                }
                else if (sender == paymentPanelControl.payWithCreditBtn)
                {
                    PayWithCredit();
                }
                else if (sender == paymentPanelControl.finalizePaymentBtn && AppRepository.invoiceHeaderTemporary.DifferenceAmount == 0 && AppRepository.invoiceHeaderTemporary.Amount > 0)
                {
                    // Finalizing is reached only when the remaining difference is exactly zero and
                    // the invoice amount is positive; a finalize click with, say, a difference of
                    // 12.50 matches no branch and only moves focus.
                    FinalizeSale();
                }
                else if (sender == paymentPanelControl.payWithBtn)
                {
                    // Passing false shows the pay-with choices without the transition effect.
                    ShowPayWithPanel(false);
                }
                else if (sender == paymentPanelControl.btnCancelPayment)
                {
                    CancelPayment(true);
                }
                else if (sender == paymentPanelControl.bankTransferBtn)
                {
                    ShowBankTransferForm();
                }
            }
            else if (sender == btnMoreOptions)
            {
                // Every branch from here down sits in the else of the paying check, so while the
                // payment panel is active these toolbar and other-options buttons are ignored.
                ShowOtherOptionsPanelControl(true);
            }
            else if (sender == btnExit)
            {
                PosRepository.CloseForm(this);
            }
            else if (sender == btnQuantity)
            {
                SetEditingAction(AppRepository.ActionType.EditQuantity);
            }
            else if (sender == btnDiscount)
            {
                // With item-list mode on, the discount button edits the selected line's discount;
                // with it off, the same button asks for a promotion code instead.
                SetEditingAction(AppRepository.ActivateItemList ? AppRepository.ActionType.EditDiscount : AppRepository.ActionType.PromotionCode);
            }
            else if (sender == btnNcfType)
            {
                SetNcfType();
            }
            else if (sender == btnDelete)
            {
                ActivateDeleteDetailsAction();
            }
            else if (sender == btnNumpad)
            {
                ShowNumpadPanel(true, false);
            }
            else if (sender == otherOptionsPanelControl.printerSettingsBtn)
            {
                PosRepository.OpenPrinterSettings();
            }
            else if (sender == otherOptionsPanelControl.reprintInvoiceBtn)
            {
                PosRepository.ReprintInvoices();
            }
            else if (sender == otherOptionsPanelControl.invalidateInvoiceBtn)
            {
                PosRepository.InvalidateInvoices();
            }
            else if (sender == otherOptionsPanelControl.editInvoiceBtn)
            {
                EditInvoice();
            }
            else if (sender == otherOptionsPanelControl.layawayBtn)
            {
                ShowLayaways();
            }
            else if (sender == otherOptionsPanelControl.ordersBtn)
            {
                ShowUnbilledOrders();
            }
            else if (sender == otherOptionsPanelControl.quotationBtn)
            {
                ShowUnbilledQuotations();
            }
            else if (sender == otherOptionsPanelControl.cashierPreCashboxBalancingBtn)
            {
                PosRepository.ShowCashierPreBalancing();
            }
            else if (sender == otherOptionsPanelControl.cardReaderOperationsBtn)
            {
                PosRepository.ShowCardReaderOperations();
            }
            else if (sender == otherOptionsPanelControl.salesReturnsBtn)
            {
                PosRepository.SalesReturn();
            }
            else if (sender == btnSearchProduct)
            {
                // Both product-search buttons open the same form; only the restaurant button below
                // passes true.
                await ShowProductSearchForm(false);
            }
            else if (sender == btnProductSearch)
            {
                await ShowProductSearchForm(false);
            }
            else if (sender == btnWeightyProducts)
            {
                ShowWeightyProductsForm();
            }
            else if (sender == btnPutOnHold)
            {
                SetInvoiceOnHold();
            }
            else if (sender == btnActivateOnHold)
            {
                LoadInvoiceOnHold();
            }
            else if (sender == btnItemList)
            {
                SetItemList();
            }
            else if (sender == btnCashDrawer)
            {
                PosRepository.OpenCashDrawer(this);
            }
            else if (sender == btnCancel)
            {
                CancelSaleInProcess(false);
            }
            else if (sender == btnPrice)
            {
                SetEditingAction(AppRepository.ActionType.EditPrice);
            }
            else if (sender == addPreferentialCustomerBtn)
            {
                // Acts as a toggle: the first click opens the preferential-customer action, and a
                // second click while that action is still current hides it.
                if (actionType != AppRepository.ActionType.PreferentialCustomer)
                {                   
                    ShowAction(AppRepository.ActionType.PreferentialCustomer);
                }
                else
                {
                    HideAction();
                }
            }
            else if (sender == btnDeleteCustomer)
            {
                DeleteCustomer();
            }
            else if (sender == addCustomerBtn)
            {
                // The chosen customer is applied to the invoice only when the chooser reports
                // success; a cancelled choice leaves the current customer in place.
                if (await PosRepository.ChooseCustomer())
                {
                    SetPreferencialCustomer();
                }
            }
            else if (sender == restaurantProductsBtn)
            {
                await ShowProductSearchForm(true);
            }
            else if (sender == generateGiftcardBtn)
            {
                SaleGiftCard();
            }
            // Focus goes back to the search box after any click, except that quantity, discount
            // and price keep focus away from it when a grid row is selected, so the edit applies
            // to that row; with no selected row even those buttons return focus to the search box.
            if (sender != btnQuantity && sender != btnDiscount && sender != btnPrice)
            {
                searchTxt.Focus();
            }
            else if (dgvProducts.SelectedRows.Count == 0)
            {
                searchTxt.Focus();
            }
        }
        /// <summary>
        /// Removes both the customer and its loyalty card from the temporary invoice, then
        /// refreshes the on-screen customer data; the customer form is updated only if one exists.
        /// </summary>
        private void DeleteCustomer()
        {
            AppRepository.invoiceHeaderTemporary.DeleteCustomer();
            AppRepository.invoiceHeaderTemporary.DeleteLoyaltyCard();
            SetInvoiceTemporaryCustomer(false);
            posCustomerForm?.SetPreferentialCustomer();
        }

        /// <summary>
        /// Toggles item-list mode only when the grid has lines, and then selects the last line and
        /// gives the grid focus so editing starts there; with an empty grid the mode is forced off.
        /// The label always mirrors the final state.
        /// </summary>
        private void SetItemList()
        {
            if (dgvProducts.RowCount > 0)
            {
                AppRepository.ActivateItemList = !AppRepository.ActivateItemList;
                SelectGridRow(dgvProducts.RowCount - 1);
                dgvProducts.Select();
            }
            else
            {
                AppRepository.ActivateItemList = false;
            }
            activateItemListLabel.Visible = AppRepository.ActivateItemList;
        }
        /// <summary>
        /// Only the promo timer updates the clock, shown as 12-hour time with an upper-case marker,
        /// for example 03:45 PM.
        /// </summary>
        private void Func_Tick(object sender, EventArgs e)
        {
            if (sender == timerPromo)
            {
                lblTime.Text = DateTime.Now.ToString("hh:mm tt", System.Globalization.CultureInfo.InvariantCulture).ToUpper();
            }
        }
        /// <summary>
        /// Recomputes the unpaid difference on the temporary invoice and refreshes the labels.
        /// Finalize is enabled only at a zero difference and pay-with only at a nonzero one, so
        /// exactly one of the two is enabled.
        /// </summary>
        private void SetPaymentDifference(bool showPanel = true)
        {
            AppRepository.invoiceHeaderTemporary.SetDifferenceAmount();
            paymentPanelControl.lblDifferenceAmount.Text = AppRepository.invoiceHeaderTemporary.DifferenceAmount.ToString(Strings.repository.AmountDecimalFormat);
            paymentPanelControl.lblPaymentsAmount.Text = AppRepository.invoiceHeaderTemporary.PaymentsAmount.ToString(Strings.repository.AmountDecimalFormat);
            paymentPanelControl.finalizePaymentBtn.Enabled = AppRepository.invoiceHeaderTemporary.DifferenceAmount == 0;
            paymentPanelControl.payWithBtn.Enabled = AppRepository.invoiceHeaderTemporary.DifferenceAmount != 0;
            // With showPanel false the pay-with choices stay open while money is still owed; once
            // the difference reaches zero the payment list is shown anyway.
            if (showPanel || AppRepository.invoiceHeaderTemporary.DifferenceAmount == 0)
            {
                paymentPanelControl.payWithPanel.Hide();
                paymentPanelControl.paymentDetailsListFlowLayout.Show();
            }
        }
        /// <summary>
        /// Toggles the progress bar that marks an ongoing product search.
        /// </summary>
        private void ShowProgress(bool show)
        {
            progressbarProductSearch.Visible = show;
        }
        /// <summary>
        /// Fills the header with cashbox, cashier and balancing date. A missing cashbox or cashier
        /// shows an error dialog but does not stop the remaining steps, and a missing balancing
        /// leaves the date label unchanged.
        /// </summary>
        private void SetCashbox()
        {
            if (AppRepository.cashbox != null)
            {
                cashboxTxt.Text = "Caja " + AppRepository.cashbox.CashboxCode;
            }
            else
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, "No se encontró ninguna caja asociada.", DialogType.Error, null, null, true).ShowDialog();
            }
            if (AppRepository.cashier != null)
            {
                cashierTxt.Text = AppRepository.cashier.Name;
            }
            else
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, "No se encontró ningún cajero.", DialogType.Error, null, null, true).ShowDialog();
            }
            if (AppRepository.cashboxBalancing != null)
            {
                // The date is formatted with the es-MX culture and upper-cased, so month names
                // appear as Spanish abbreviations.
                dateLabel.Text = AppRepository.cashboxBalancing.Date.ToString("dd MMM yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("ES-MX")).ToUpper();
            }
        }
        /// <summary>
        /// Builds each right-hand panel only while its field is null, so calling this again neither
        /// adds the panels to the container twice nor attaches the click handlers twice.
        /// </summary>
        private void SetPaymentPanel()
        {
            if (numpadPanelDemo == null)
            {
                numpadPanelDemo = new UserControls.NumpadPanelDemo(this)
                {
                    Dock = DockStyle.Top
                };
                // The numpad's quantity box keeps its key handler but is disabled and hidden, and
                // the two rows are collapsed to zero height so they take no space.
                numpadPanelDemo.ucQuantityChange1.txtQuantity.KeyDown += QuantityTxt_KeyDown;
                numpadPanelDemo.ucQuantityChange1.txtQuantity.Enabled = false;
                numpadPanelDemo.discountTypeGB.Enabled = false;
                numpadPanelDemo.paymentPanel.RowStyles[0].Height = 0;
                numpadPanelDemo.ucQuantityChange1.tlpBase.RowStyles[1].Height = 0;
                numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = false;
                panelRightSide.Controls.Add(numpadPanelDemo);
                numpadPanelDemo.Hide();
            }
            if (otherOptionsPanelControl == null)
            {
                otherOptionsPanelControl = new OtherOptionsPanelControl()
                {
                    Dock = DockStyle.Fill
                };
                panelRightSide.Controls.Add(otherOptionsPanelControl);
                otherOptionsPanelControl.Hide();
                // Every other-options button is routed to the shared click handler, which tells
                // them apart by sender.
                otherOptionsPanelControl.printerSettingsBtn.Click += Func_Click;
                otherOptionsPanelControl.reprintInvoiceBtn.Click += Func_Click;
                otherOptionsPanelControl.invalidateInvoiceBtn.Click += Func_Click;
                otherOptionsPanelControl.editInvoiceBtn.Click += Func_Click;
                otherOptionsPanelControl.layawayBtn.Click += Func_Click;
                otherOptionsPanelControl.ordersBtn.Click += Func_Click;
                otherOptionsPanelControl.quotationBtn.Click += Func_Click;
                otherOptionsPanelControl.cashierPreCashboxBalancingBtn.Click += Func_Click;
                otherOptionsPanelControl.cardReaderOperationsBtn.Click += Func_Click;
                otherOptionsPanelControl.salesReturnsBtn.Click += Func_Click;
            }
            if (paymentPanelControl == null)
            {
                paymentPanelControl = new UserControls.PaymentPanelControlDemo()
                {
                    Dock = DockStyle.Fill
                };
                panelRightSide.Controls.Add(paymentPanelControl);
                paymentPanelControl.Hide();
                // The payment buttons use the same shared click handler, and their Enter (focus)
                // events go to a separate shared handler.
                paymentPanelControl.payWithCashBtn.Click += Func_Click;
                paymentPanelControl.payWithCardBtn.Click += Func_Click;
                paymentPanelControl.payWithChequeBtn.Click += Func_Click;
                paymentPanelControl.payWithLayawayBtn.Click += Func_Click;
                paymentPanelControl.payWithDocumentBtn.Click += Func_Click;
                paymentPanelControl.payWithCreditBtn.Click += Func_Click;
                paymentPanelControl.payWithBtn.Click += Func_Click;
                paymentPanelControl.finalizePaymentBtn.Click += Func_Click;
                paymentPanelControl.btnCancelPayment.Click += Func_Click;
                paymentPanelControl.bankTransferBtn.Click += Func_Click;
                paymentPanelControl.payWithCashBtn.Enter += Func_Enter;
                paymentPanelControl.payWithCardBtn.Enter += Func_Enter;
                paymentPanelControl.payWithChequeBtn.Enter += Func_Enter;
                paymentPanelControl.payWithLayawayBtn.Enter += Func_Enter;
                paymentPanelControl.payWithDocumentBtn.Enter += Func_Enter;
                paymentPanelControl.payWithCreditBtn.Enter += Func_Enter;
                paymentPanelControl.payWithBtn.Enter += Func_Enter;
                paymentPanelControl.finalizePaymentBtn.Enter += Func_Enter;
                paymentPanelControl.btnCancelPayment.Enter += Func_Enter;
                paymentPanelControl.bankTransferBtn.Enter += Func_Enter;
            }
            // Ends on the general options panel without transition, which also clears the paying
            // flag.
            ShowGeneralOptionsPanel(false);
        }
        /// <summary>
        /// Works as a toggle. If the numpad is hidden, every sibling panel is hidden and the numpad
        /// shows the message for the current action. If the numpad is already visible, the general
        /// options return unless only is true, in which case it stays as it is.
        /// </summary>
        private void ShowNumpadPanel(bool transition, bool only = false)
        {
            if (!numpadPanelDemo.Visible)
            {
                foreach (Control c in panelRightSide.Controls)
                {
                    c.Hide();
                }
                numpadPanelDemo.ucQuantityChange1.SetActionType(AppRepository.GetActionMessage(actionType));
                if (transition)
                {
                    transitionOtherOptions.ShowSync(numpadPanelDemo, true);
                }
                else
                {
                    numpadPanelDemo.Show();
                }
            }
            else if (!only)
            {
                ShowGeneralOptionsPanel(true);
            }
        }
        /// <summary>
        /// Clears paying before the visibility check, so the flag is reset even when the general
        /// panel is already showing and nothing else changes.
        /// </summary>
        private void ShowGeneralOptionsPanel(bool transition)
        {
            paying = false;            
            if (tlpGeneralOptions.Visible)
            {
                return;
            }
            foreach (Control c in panelRightSide.Controls)
            {
                c.Hide();
            }
            if (transition)
            {
                transitionOtherOptions.ShowSync(tlpGeneralOptions, true);
            }
            else
            {
                tlpGeneralOptions.Show();
            }
        }
        /// <summary>
        /// Also a toggle. When the payment panel is hidden it hides the siblings, shows the panel
        /// and opens the pay-with choices. When it is already visible, onlyShow leaves it open;
        /// otherwise the general options return, and that call clears the paying flag set at the
        /// top.
        /// </summary>
        private void ShowPaymentDetailsPanelControl(bool transition, bool onlyShow = false)
        {
            paying = true;
            if (paymentPanelControl.Visible)
            {
                if (onlyShow)
                {
                    return;
                }
                ShowGeneralOptionsPanel(true);
            }
            else
            {
                foreach (Control c in panelRightSide.Controls)
                {
                    c.Hide();
                }
                if (transition)
                {
                    transitionOtherOptions.ShowSync(paymentPanelControl, true);
                }
                else
                {
                    paymentPanelControl.Show();
                }
                ShowPayWithPanel(true);
            }
        }
        /// <summary>
        /// Shows the other-options panel alone or, if it is already visible, returns to the general
        /// options.
        /// </summary>
        private void ShowOtherOptionsPanelControl(bool transition)
        {
            if (!otherOptionsPanelControl.Visible)
            {
                foreach (Control c in panelRightSide.Controls)
                {
                    c.Hide();
                }
                if (transition)
                {
                    transitionOtherOptions.ShowSync(otherOptionsPanelControl, true);
                }
                else
                {
                    otherOptionsPanelControl.Show();
                }
            }
            else
            {
                ShowGeneralOptionsPanel(true);
            }
        }
        /// <summary>
        /// Ignores new input while a search is running. Criteria must be non-empty and a seller
        /// must be chosen successfully before anything happens. The box is cleared first, so the
        /// text is consumed even if the lookup then fails.
        /// </summary>
        private async void SearchProduct(string criteria)
        {
            if (isSearching)
            {
                return;
            }
            if (criteria.Length > 0 && PosRepository.ChooseSeller())
            {
                searchTxt.Clear();
                // The search box placeholder text is never searched.
                if (criteria != "BUSCAR PRODUCTO...")
                {
                    // Input such as +3 adds 3 to the selected line's quantity instead of
                    // searching, unless the general settings turn the plus-key behaviour off.
                    if (criteria.StartsWith("+") && !AppRepository.generalSettings.NotUseKeyPlus)
                    {
                        AddToDetail(criteria);
                    }
                    else
                    {
                        await SearchProductAsync(criteria);
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing without a selected grid row. Text after the plus sign that does not parse,
        /// including a bare +, gives 0. Example: +2 on a line of quantity 5 checks 7 against the
        /// maximum; if 7 is over it, an error is shown and 0 is added.
        /// </summary>
        private async void AddToDetail(string value)
        {
            if (dgvProducts.SelectedRows.Count > 0)
            {
                decimal quantity;
                try
                {
                    quantity = decimal.Parse(value.Substring(1));
                }
                catch
                {
                    quantity = 0;
                }
                editingDetail = dgvProducts.SelectedRows[0].DataBoundItem as InvoiceDetailTemporary;
                if (editingDetail != null && editingDetail.Quantity + quantity > AppRepository.QUANTITY_MAX)
                {
                    new SmallMessageDialogV1("Cantidad inválida", "Cantidad inválida [" + (editingDetail.Quantity + quantity).ToString() + "].", DialogType.Error, true).ShowDialog();
                    quantity = 0;
                }
                await EditQuantity(quantity, true);
            }
        }
        /// <summary>
        /// isSearching is set first and is cleared on every exit path, including the exception
        /// path, so SearchProduct accepts input again afterwards.
        /// </summary>
        private async System.Threading.Tasks.Task SearchProductAsync(string criteria)
        {
            try
            {
                isSearching = true;
                ShowProgress(true);
                // The price column name takes the cashbox's express sale price suffix, for example
                // 2 gives p.prod_precio2; an empty suffix falls back to p.prod_precio4.
                string salePrice = AppRepository.cashbox.ExpressSalePrice != "" ? $"p.prod_precio{AppRepository.cashbox.ExpressSalePrice}" : "p.prod_precio4";
                var response = await ProductRepository.Get(criteria, salePrice).ConfigureAwait(true);
                if (response.Error)
                {
                    isSearching = false;
                    new MessageDialogV2(DorneRo.Strings.repository.UnexpectedErrorTittle, "Error al intentar cargar el producto:\n\n" + response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception, null, true).ShowDialog();
                    ShowProgress(false);
                }
                else if (response.ReturnedObjectList != null && response.ReturnedObjectList.Count > 0)
                {
                    // The flag and progress bar are reset only after the products are added, so a
                    // second search cannot start while a selection dialog is open.
                    await AddProducts(response.ReturnedObjectList);
                    isSearching = false;
                    ShowProgress(false);
                }
                else
                {
                    var founded = false;
                    // With no matches, only criteria longer than 11 characters are tried as scale
                    // barcodes, which carry a product reference and a weight in one code.
                    if (criteria.Length > 11)
                    {
                        // When scale settings are in use, the first setting whose identifier
                        // prefixes the code decides how reference and weight are extracted, and
                        // the company-level identifier is never consulted. The else branch applies
                        // only when scale settings are off.
                        if (AppRepository.settings.UseScaleSettings && !founded)
                        {
                            var scaleSetting = AppRepository.settings.ScaleSettings
                                .FirstOrDefault(x => !string.IsNullOrEmpty(x.ElectronicWeightIdentifier)
                                    && criteria.StartsWith(x.ElectronicWeightIdentifier));
                            if (scaleSetting != null)
                            {
                                // The extracted reference is searched with the extracted weight
                                // and a quantity of 1.
                                await SearchProductByReference(PosRepository.GetProductReference(scaleSetting, criteria), PosRepository.GetProductWeight(scaleSetting, criteria), 1);
                                founded = true;
                            }
                        }
                        else if (AppRepository.companySettings.UseElectronicWeight == (int)YesNo.Yes && !founded)
                        {
                            var idElectronicWeight = AppRepository.companySettings.ElectronicWeightIdentifier?.Trim();
                            // The company identifier is trimmed, and an empty one matches nothing,
                            // so no code is taken as a weight code then.
                            if (!string.IsNullOrEmpty(idElectronicWeight) && criteria.StartsWith(idElectronicWeight))
                            {
                                await SearchProductByReference(PosRepository.GetProductReference(criteria), PosRepository.GetProductWeight(criteria), 1);
                                founded = true;
                            }
                        }
                    }
                    if (!founded)
                    {
                        // Reached when neither a direct match nor a weight-code match was found;
                        // the dialog repeats the criteria in brackets.
                        new MessageDialogV1(Strings.repository.ProductNotFoundTittle, Strings.repository.ProductNotFoundMessage + " [" + criteria + "]", DialogType.Alert, Properties.Resources.ic_nothing_found_white_96, true).ShowDialog();
                    }
                    isSearching = false;
                    ShowProgress(false);
                }
            }
            catch (Exception e)
            {
                isSearching = false;
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, e.Message ?? "", DialogType.Error, e, null, true).ShowDialog();
            }
        }
        /// <summary>
        /// Expects at least one product, which SearchProductAsync guarantees. Several matches open
        /// a picker. A single match goes to unit choice when units are enabled, unit choosing is on
        /// and the match came by reference; otherwise weighty items go through weighing unless the
        /// current action is already Weight. All others reset the weight to 0 and add quantity 1.
        /// </summary>
        private async System.Threading.Tasks.Task AddProducts(List<Product> products)
        {
            if (products.Count > 1)
            {
                await SelectProductToAdd(products);
            }
            else
            {                
                if (AppRepository.generalSettings.UseUnitsInPos && AppRepository.generalSettings.ChooseUnitInPos && products[0].SearchedByReference)
                {
                    await SelectProductUnit(products[0]);
                }
                else if (products[0].Weighty == (int)YesNo.Yes && actionType != AppRepository.ActionType.Weight)
                {
                    await SetWeightyProductNew(products[0]);
                }
                else
                {
                    SetWeight(0);
                    await AddProductToTemporary(products[0], 1);
                }
            }
        }
        /// <summary>
        /// Lists the candidates in a modal picker and reads the chosen id back from the shared
        /// result holder, matching it on ProductId. Cancelling adds nothing. Weighty picks go to
        /// SetWeightyProduct; others reset the weight and add one unit.
        /// </summary>
        private async System.Threading.Tasks.Task SelectProductToAdd(List<Product> products)
        {
            using (var genericSearchForm = new GenericSearchForm(AppRepository.settings.VirtualKeyboard))
            {
                genericSearchForm.Title = "Seleccionar producto";
                genericSearchForm.Size = new System.Drawing.Size(700, 400);
                genericSearchForm.SetData(products
                        .Select(product => new { Id = product.ProductId, Code = product.ProductCode, product.Reference, Name = product.Name, product.Unit, Stock = product.Existence, product.PriceFour}), 3);
                if (genericSearchForm.ShowDialog() == DialogResult.OK)
                {
                    int productId = Result<int>._Return;
                    Product selectedProduct = products.FirstOrDefault(p => p.ProductId == productId);
                    if (selectedProduct.Weighty == (int)YesNo.Yes)
                    {
                        await SetWeightyProduct(selectedProduct);
                    }
                    else
                    {
                        SetWeight(0);
                        await AddProductToTemporary(selectedProduct, 1);
                    }
                }
            }
        }
        /// <summary>
        /// Loads the product's alternative units by reference using the matching unit price column,
        /// built the same way as in SearchProductAsync. An error shows a dialog, and a null list
        /// does nothing.
        /// </summary>
        private async System.Threading.Tasks.Task SelectProductUnit(Product product)
        {
            string salePrice = AppRepository.cashbox.ExpressSalePrice != "" ? $"unid_precio{AppRepository.cashbox.ExpressSalePrice}" : $"unid_precio4";
            var response = await ProductUnitRepository.Get(product.Reference, salePrice);
            if (response.Error)
            {
                new MessageDialogV2(DorneRo.Strings.repository.UnexpectedErrorTittle, "Error al intentar cargar las unidades:\n\n" + response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception, null, true).ShowDialog();
            }
            else if (response.ReturnedObjectList != null)
            {
                if (response.ReturnedObjectList.Count > 0)
                {
                    // The product's own base unit is put at the top so it stays selectable next to
                    // the alternatives.
                    response.ReturnedObjectList.Insert(0, product.GetBaseUnit());
                    using (var genericSearchForm = new GenericSearchForm(AppRepository.settings.VirtualKeyboard))
                    {
                        genericSearchForm.Title = "Seleccionar unidad";
                        genericSearchForm.Size = new System.Drawing.Size(700, 400);
                        // A unit with factor 12 appears as its name followed by " [12]", while
                        // factor 1 gets no suffix; names and references are trimmed for display.
                        genericSearchForm.SetData(response.ReturnedObjectList
                                .Select(productUnit => new {
                                    Id = productUnit.UnitId,
                                    Reference = productUnit.Reference.Trim(),
                                    Name = product.Name.Trim(),
                                    Unit = productUnit.Unit.Trim() + (productUnit.Factor > 1 ? " [" + productUnit.Factor.ToString() + "]" : ""),
                                    Price = productUnit.Price
                                }), 2);
                        if (genericSearchForm.ShowDialog() == DialogResult.OK)
                        {
                            int productUnitId = Result<int>._Return;
                            ProductUnit selectedProductUnit = response.ReturnedObjectList.FirstOrDefault(pu => pu.UnitId == productUnitId);
                            // The chosen unit replaces the product's base unit before it is
                            // weighed or added, so the line uses that unit's data.
                            product.SetBaseUnit(selectedProductUnit);
                            if (product.Weighty == (int)YesNo.Yes)
                            {
                                await SetWeightyProduct(product);
                            }
                            else
                            {
                                SetWeight(0);
                                await AddProductToTemporary(product, 1);
                            }
                        }
                    }
                }
                else
                {
                    // With no alternative units, the product is weighed or added as it was found,
                    // without a picker.
                    if (product.Weighty == (int)YesNo.Yes)
                    {
                        await SetWeightyProduct(product);
                    }
                    else
                    {
                        SetWeight(0);
                        await AddProductToTemporary(product, 1);
                    }
                }
            }
        }
    }
}
