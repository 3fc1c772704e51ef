/*
 * Handles the non-cash payment methods of the point-of-sale screen and its keyboard shortcuts.
 * Each method opens a dialog seeded from the invoice's outstanding balance and records the result
 * on AppRepository.invoiceHeaderTemporary. It then adds a removable row to the payment panel's
 * flow layout and recalculates the balance through SetPaymentDifference. At a zero balance the
 * sale is finalized; otherwise the payment panel is shown again. Each row's delete button removes
 * both the row and the matching entry on the invoice header, and Func_KeyDown routes keys
 * according to the paying flag and the actionType field kept by ShowAction and HideAction.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using CustomLibrary.Controls.Forms;
using CustomLibrary.Controls.Dialogs;
using BusinessLayer.Repositories.POS;
using DorneRo.UserControls;
using DorneRo.Dialogos;
using DorneRo.Repository;
using DorneRo.Strings;
namespace DorneRo.Forms {
	public partial class PosFormDemo : BaseForm {
        #region PaymentMethods

        /// <summary>
        /// Opens the card dialog for the current outstanding balance and applies whatever card
        /// payments it returns. The dialog result itself is not checked: a null or empty
        /// paymentDetails list is what means nothing was entered, and in that case the invoice and
        /// the panel stay untouched.
        /// </summary>
        private void ShowCreditCardForm() {
            using (CardForm cardForm = new CardForm(AppRepository.invoiceHeaderTemporary.DifferenceAmount)) {
                cardForm.ShowDialog();
                var paymentDetails = cardForm.paymentDetails;
                if (paymentDetails == null || paymentDetails.Count == 0)
                    return;


                // The header is updated first so that SetPaymentDifference, called after the rows
                // are added, computes the new balance with these cards included.
                AppRepository.invoiceHeaderTemporary.AddCardPayments(paymentDetails);
                foreach (var paymentDetail in paymentDetails) {
                    AddCardPayment(paymentDetail);
                }

                SetPaymentDifference();

                // When the balance reaches exactly zero the sale is finalized straight away; a
                // positive balance goes back to the payment panel so another method can be chosen.
                if (AppRepository.invoiceHeaderTemporary.DifferenceAmount == decimal.Zero) {
                    FinalizeSale();
                }
                else {
                    ShowPaymentDetailsPanelControl(true, true);
                }
            }

        }
        /// <summary>
        /// Builds the visible row for one card payment and wires its delete button to
        /// BtnCard_Click.
        /// </summary>
        private void AddCardPayment(Entities.POS.PaymentDetail paymentDetail) {
            PaymentCardRow paymentCardRow = new PaymentCardRow(paymentDetail);

            paymentPanelControl.paymentDetailsListFlowLayout.Controls.Add(paymentCardRow);
            paymentPanelControl.paymentDetailsListFlowLayout.ScrollControlIntoView(paymentCardRow);

            // The index stored here is the row's position when it is added, so removing an earlier
            // row can leave it out of date. The remove handler does not rely on it: it finds the
            // row through the button's parents and asks for its current child index.
            paymentCardRow.SetIndex(paymentPanelControl.paymentDetailsListFlowLayout.Controls.GetChildIndex(paymentCardRow));
            Control cardRowBtn = paymentCardRow.cardRowBtn;
            cardRowBtn.Tag = paymentCardRow.GetIndex();
            cardRowBtn.Click += BtnCard_Click;
        }
        /// <summary>
        /// Removes one card payment after confirmation. The row is removed from the panel and its
        /// PaymentDetail is removed from the invoice header, so the two stay in step before the
        /// balance is recalculated.
        /// </summary>
        private void BtnCard_Click(object sender, EventArgs e) {
            var yesNoDialog = new YesNoDialogV1("Eliminar método de pago", "¿Desea eliminar este método de pago?", DialogColor.Red, "Cancelar", "Eliminar");
            if (yesNoDialog.ShowDialog() != DialogResult.Yes)
                return;

            // This cast chain requires the delete button to sit in a GroupBox placed directly
            // inside the PaymentCardRow. If that row layout changes, this line throws an
            // InvalidCastException.
            PaymentCardRow paymentCardRow = (PaymentCardRow)((GroupBox)((Button)sender).Parent).Parent;
            int index = paymentPanelControl.paymentDetailsListFlowLayout.Controls.GetChildIndex(paymentCardRow);
            paymentPanelControl.paymentDetailsListFlowLayout.Controls.RemoveAt(index);

            AppRepository.invoiceHeaderTemporary.RemoveCardPayment(paymentCardRow.paymentDetail);
            SetPaymentDifference(true);
        }

        /// <summary>
        /// Opens the bank transfer dialog. It does nothing when the cashbox's TransferPayment flag
        /// is set, or when no positive balance remains to be paid.
        /// </summary>
        private void ShowBankTransferForm() {
            if (AppRepository.cashbox.TransferPayment || AppRepository.invoiceHeaderTemporary.DifferenceAmount <= decimal.Zero)
                return;

            // Check if there is an already added wire transfer
            Entities.POS.PaymentDetail currentPaymentDetail = AppRepository.invoiceHeaderTemporary.PaymentDetails.FirstOrDefault(p => p.DocumentType.Equals("TB"));
            // An existing transfer, found by document type "TB", is passed to the dialog so it can
            // be edited instead of entered again. A cancelled dialog leaves the invoice as it was.
            using (BankTransferForm bankTransferForm = new BankTransferForm(AppRepository.invoiceHeaderTemporary.DifferenceAmount, currentPaymentDetail)) {
                if (bankTransferForm.ShowDialog() == DialogResult.Cancel)
                    return;
                // Every "TB" entry is removed before the dialog's result is added. Confirming the
                // dialog therefore replaces the earlier transfer on the header rather than adding
                // a second one.
                AppRepository.invoiceHeaderTemporary.PaymentDetails.RemoveAll(p => p.DocumentType.Equals("TB"));
                AppRepository.invoiceHeaderTemporary.AddBankTransferPayment(bankTransferForm.paymentDetail);
                AddBankTransferPayment(bankTransferForm.paymentDetail);

                SetPaymentDifference();

                if (AppRepository.invoiceHeaderTemporary.DifferenceAmount == decimal.Zero) {
                    FinalizeSale();
                }
                else {
                    ShowPaymentDetailsPanelControl(true, true);
                }
            }

        }
        /// <summary>
        /// The panel keeps at most one transfer row. Any existing PaymentBankTransferRow is removed
        /// before the new one is added, which mirrors the replacement done on the header.
        /// </summary>
        private void AddBankTransferPayment(Entities.POS.PaymentDetail paymentDetail) {
            // ToList takes a snapshot first, because removing controls while enumerating the live
            // ControlCollection would disturb the enumeration.
            foreach (var wireTransferPayment in paymentPanelControl.paymentDetailsListFlowLayout.Controls.OfType<PaymentBankTransferRow>().ToList()) {
                paymentPanelControl.paymentDetailsListFlowLayout.Controls.Remove(wireTransferPayment);
            }

            PaymentBankTransferRow paymentBankTransferRow = new PaymentBankTransferRow(paymentDetail);

            paymentPanelControl.paymentDetailsListFlowLayout.Controls.Add(paymentBankTransferRow);
            paymentPanelControl.paymentDetailsListFlowLayout.ScrollControlIntoView(paymentBankTransferRow);

            paymentBankTransferRow.SetIndex(paymentPanelControl.paymentDetailsListFlowLayout.Controls.GetChildIndex(paymentBankTransferRow));
            Control bankTransferRowBtn = paymentBankTransferRow.bankTransferRowBtn;
            bankTransferRowBtn.Tag = paymentBankTransferRow.GetIndex();
            bankTransferRowBtn.Click += BtnBankTransfer_Click;
        }

        /// <summary>
        /// Deletes the transfer after confirmation. The row is found through the button's GroupBox
        /// parent, as for card rows, and the header's transfer entry is removed before the balance
        /// is recalculated.
        /// </summary>
        private void BtnBankTransfer_Click(object sender, EventArgs e) {
            var yesNoDialog = new YesNoDialogV1("Eliminar método de pago", "¿Desea eliminar este método de pago?", DialogColor.Red, "Cancelar", "Eliminar");
            if (yesNoDialog.ShowDialog() != DialogResult.Yes)
                return;

            PaymentBankTransferRow paymentBankTransferRow = (PaymentBankTransferRow)((GroupBox)((Button)sender).Parent).Parent;
            int index = paymentPanelControl.paymentDetailsListFlowLayout.Controls.GetChildIndex(paymentBankTransferRow);
            paymentPanelControl.paymentDetailsListFlowLayout.Controls.RemoveAt(index);

            AppRepository.invoiceHeaderTemporary.RemoveBankTransferPayment(paymentBankTransferRow.paymentDetail);
            SetPaymentDifference(true);
        }

        /// <summary>
        /// Applies a business bonus against the outstanding balance. The method returns at once
        /// while restaurantProductsBtn is disabled, or when nothing is left to pay.
        /// </summary>
        private void ShowBonusForm() {
            if (!restaurantProductsBtn.Enabled)
                return;

            if (AppRepository.invoiceHeaderTemporary.DifferenceAmount <= decimal.Zero)
                return;

            using (BonusForm bonusForm = new BonusForm(AppRepository.invoiceHeaderTemporary.DifferenceAmount)) {
                if (bonusForm.ShowDialog() != DialogResult.Yes)
                    return;
                // The bonus is a single amount on the header: setting it replaces the previous
                // one. The remove handler clears it by passing zero to this same call.
                AppRepository.invoiceHeaderTemporary.AddBussinessBonusPayment(bonusForm.GetBonusAmount());
                AddBonusPayment();

                SetPaymentDifference();

                if (AppRepository.invoiceHeaderTemporary.DifferenceAmount == decimal.Zero) {
                    FinalizeSale();
                }
                else {
                    ShowPaymentDetailsPanelControl(true, true);
                }
            }
        }
        /// <summary>
        /// Rebuilds the single bonus row. The row is built from the whole invoice header instead of
        /// a PaymentDetail, so it shows the header's current bonus values.
        /// </summary>
        private void AddBonusPayment() {
            foreach (var bonusPayment in paymentPanelControl.paymentDetailsListFlowLayout.Controls.OfType<PaymentBonusRow>().ToList()) {
                paymentPanelControl.paymentDetailsListFlowLayout.Controls.Remove(bonusPayment);
            }

            PaymentBonusRow paymentBonusRow = new PaymentBonusRow(AppRepository.invoiceHeaderTemporary);

            paymentPanelControl.paymentDetailsListFlowLayout.Controls.Add(paymentBonusRow);
            paymentPanelControl.paymentDetailsListFlowLayout.ScrollControlIntoView(paymentBonusRow);

            paymentBonusRow.SetIndex(paymentPanelControl.paymentDetailsListFlowLayout.Controls.GetChildIndex(paymentBonusRow));
            Control bonusRowBtn = paymentBonusRow.btnBonusRow;
            bonusRowBtn.Tag = paymentBonusRow.GetIndex();
            bonusRowBtn.Click += BtnBonus_Click;
        }
        /// <summary>
        /// Removes the bonus row after confirmation and sets the header's bonus amount to zero.
        /// SetPaymentDifference then raises the balance again by the removed amount.
        /// </summary>
        private void BtnBonus_Click(object sender, EventArgs e) {
            var yesNoDialog = new YesNoDialogV1("Eliminar método de pago", "¿Desea eliminar este método de pago?", DialogColor.Red, "Cancelar", "Eliminar");
            if (yesNoDialog.ShowDialog() != DialogResult.Yes)
                return;

            Button removeBonus = (Button)sender;
            PaymentBonusRow paymentBonusRow = (PaymentBonusRow)((GroupBox)removeBonus.Parent).Parent;
            int index = paymentPanelControl.paymentDetailsListFlowLayout.Controls.GetChildIndex(paymentBonusRow);
            paymentPanelControl.paymentDetailsListFlowLayout.Controls.RemoveAt(index);

            AppRepository.invoiceHeaderTemporary.AddBussinessBonusPayment(0);
            SetPaymentDifference(true);
        }

        /// <summary>
        /// Opens the documents dialog. It is skipped when the cashbox's DocumentPayment flag is
        /// set, or when no positive balance remains.
        /// </summary>
        private void ShowDocumentsForm() {
            if (AppRepository.cashbox.DocumentPayment || AppRepository.invoiceHeaderTemporary.DifferenceAmount <= decimal.Zero)
                return;

            // The amount passed adds the documents already applied back onto the open balance. For
            // example, a difference of 300 with 200 already in documents gives the dialog 500.
            using (DocumentsForm documentsForm = new DocumentsForm(AppRepository.invoiceHeaderTemporary.DifferenceAmount + AppRepository.invoiceHeaderTemporary.DocumentsAmount)) {
                if (documentsForm.ShowDialog() == DialogResult.Yes) {
                    // Only a Yes result refreshes anything. The rows are then rebuilt from the
                    // header's PaymentDocuments list, so the panel shows whatever set of documents
                    // that list holds after the dialog closes.
                    AddDocumentPayments();

                    SetPaymentDifference();

                    if (AppRepository.invoiceHeaderTemporary.DifferenceAmount == decimal.Zero) {
                        FinalizeSale();
                    }
                    else {
                        ShowPaymentDetailsPanelControl(true, true);
                    }
                }
            }

        }
        /// <summary>
        /// Replaces every document row in the panel with one row per entry in PaymentDocuments.
        /// Each new row's delete button is wired to BtnDocument_Click.
        /// </summary>
        private void AddDocumentPayments() {
            // The rows are gathered into a separate list first, so the ControlCollection is not
            // changed while it is being enumerated.
            List<Control> documentsToRemove = new List<Control>();
            foreach (var control in paymentPanelControl.paymentDetailsListFlowLayout.Controls) {
                if (control is PaymentDocumentRow) {
                    documentsToRemove.Add((Control)control);
                }
            }
            foreach (var document in documentsToRemove) {
                paymentPanelControl.paymentDetailsListFlowLayout.Controls.Remove(document);
                // Removed document rows are disposed here, since once they leave the collection
                // the panel no longer owns them.
                document.Dispose(); 
            }

            foreach (var paymentDocument in AppRepository.invoiceHeaderTemporary.PaymentDocuments) {
                PaymentDocumentRow paymentDocumentRow = new PaymentDocumentRow(paymentDocument);

                paymentPanelControl.paymentDetailsListFlowLayout.Controls.Add(paymentDocumentRow);
                paymentPanelControl.paymentDetailsListFlowLayout.ScrollControlIntoView(paymentDocumentRow);

                paymentDocumentRow.SetIndex(paymentPanelControl.paymentDetailsListFlowLayout.Controls.GetChildIndex(paymentDocumentRow));
                Control documentRowBtn = paymentDocumentRow.btnDocumentRow;
                documentRowBtn.Tag = paymentDocumentRow.GetIndex();
                documentRowBtn.Click += BtnDocument_Click;
            }
        }
        /// <summary>
        /// Deletes a single payment document after confirmation. The row carries the
        /// paymentDocument it was built from, and that same object is handed to
        /// DeletePaymentDocument.
        /// </summary>
        private void BtnDocument_Click(object sender, EventArgs e) {
            var yesNoDialog = new YesNoDialogV1("Eliminar método de pago", "¿Desea eliminar este método de pago?", DialogColor.Red, "Cancelar", "Eliminar");
            if (yesNoDialog.ShowDialog() != DialogResult.Yes)
                return;

            Button removeDocumentRow = (Button)sender;
            PaymentDocumentRow paymentDocumentRow = (PaymentDocumentRow)((GroupBox)removeDocumentRow.Parent).Parent;
            int index = paymentPanelControl.paymentDetailsListFlowLayout.Controls.GetChildIndex(paymentDocumentRow);
            paymentPanelControl.paymentDetailsListFlowLayout.Controls.RemoveAt(index);

            AppRepository.invoiceHeaderTemporary.DeletePaymentDocument(paymentDocumentRow.paymentDocument);
            SetPaymentDifference(true);
        }

        /// <summary>
        /// Shared Enter handler for several controls. The search box selects its text so the next
        /// scan or typed entry overwrites it. The payment buttons and Cancel keep focus unchanged.
        /// </summary>
        private void Func_Enter(object sender, EventArgs e) {
            if (sender == searchTxt) {
                searchTxt.SelectAll();
                return;
            }

            if (sender == btnCancel ||
                sender == paymentPanelControl.payWithCashBtn ||
                sender == paymentPanelControl.payWithCardBtn ||
                sender == paymentPanelControl.payWithChequeBtn ||
                sender == paymentPanelControl.payWithLayawayBtn ||
                sender == paymentPanelControl.finalizePaymentBtn ||
                sender == paymentPanelControl.payWithBtn ||
                sender == paymentPanelControl.payWithDocumentBtn ||
                sender == paymentPanelControl.payWithCreditBtn ||
                sender == paymentPanelControl.bankTransferBtn)
                return;
            else if (sender == dgvProducts) {
                // When the product grid gets focus, the last row is selected and focus goes
                // straight back to the search box. The grid therefore never keeps focus through
                // this handler.
                if (this.dgvProducts.RowCount > 0) {
                    SelectGridRow(this.dgvProducts.RowCount - 1);
                }
                searchTxt.Focus();
                searchTxt.SelectAll();
            }
        }
        #endregion
        /// <summary>
        /// Looks up a preferential customer by loyalty card code or card id. Nothing happens when
        /// both are empty or zero. A failed call shows the error dialog, and an empty result shows
        /// a no-match message; neither case changes the invoice.
        /// </summary>
        async void SearchPreferencialCustomer(string loyaltyCardCode = "", int loyaltyCardId = 0) {
            if (loyaltyCardCode.Length == 0 && loyaltyCardId == 0)
                return;

            var res = await BusinessLayer.Repositories.POS.CustomerRepository.GetCustomerByLoyaltyCardCode(loyaltyCardCode, loyaltyCardId);
            if (res.Error) {
                var error = new MessageDialogV2(repository.UnexpectedErrorTittle, "Error al leer cliente preferencial:\n\n" + res.ResponseError.Message, CustomLibrary.Controls.Dialogs.DialogType.Error, res.ResponseError.Exception);
                error.ShowDialog();
                return;
            }

            if (res.ReturnedObject == null) {
                var noMatches = new MessageDialogV2("Sin coincidencias", "Ningún cliente preferencial coincide con el criterio de búsqueda especificado [" + loyaltyCardCode + "]", CustomLibrary.Controls.Dialogs.DialogType.Info);
                noMatches.ShowDialog();
                return;
            }

            // On a match the customer and loyalty card are stored on the header. The labels and
            // grid are refreshed, the search box is cleared, and the action mode is reset to None
            // through HideAction.
            AppRepository.invoiceHeaderTemporary.SetPreferencialCustomer(res.ReturnedObject, res.ReturnedObject.LoyaltyCard);

            SetPreferencialCustomer();
            searchTxt.Clear();
            HideAction();
            AfterEditDetail(true);
        }
        /// <summary>
        /// Copies the customer fields from the invoice header into the customer panel and swaps the
        /// add-customer panel for the info panel. Nullable strings are trimmed with ?., so a
        /// missing value adds nothing to the text.
        /// </summary>
        void SetPreferencialCustomer() {
            lblCustomerName.Text = "[" + AppRepository.invoiceHeaderTemporary.CustomerCode?.Trim() + "] " + AppRepository.invoiceHeaderTemporary.CustomerName?.Trim();
            lblCustomerDocument.Text = AppRepository.invoiceHeaderTemporary.CustomerIdCard?.Trim();
            // The discount is shown with a trailing percent sign, so a value of 10 appears as "10
            // %".
            lblCustomerDiscount.Text = string.Format("{0} %", AppRepository.invoiceHeaderTemporary.CustomerDiscountPercent);
            lblCustomerAddress.Text = AppRepository.invoiceHeaderTemporary.CustomerAddress?.Trim();
            lblCustomerPhone.Text = AppRepository.invoiceHeaderTemporary.CustomerPhone?.Trim();
            lblAccumulatedPointsQuantity.Text = AppRepository.invoiceHeaderTemporary.AccumulatedPoints.ToString();
            lblAvailablePointsQuantity.Text = AppRepository.invoiceHeaderTemporary.AvailablePoints.ToString();
            lblAvailabeBonusQuantity.Text = AppRepository.invoiceHeaderTemporary.AvailableBonus.ToString();
            lblSocialReason.Text = "[" + AppRepository.invoiceHeaderTemporary.Rnc + "] " + AppRepository.invoiceHeaderTemporary.SocialReason;
            lblNcfTypeMessage.Text = AppRepository.invoiceHeaderTemporary.NcfMessage;

            panelAddCustomer.Visible = false;
            panelCustomerInfo.Visible = true;
            // The customer can't be removed from an invoice that came from an order, a quotation
            // or a layaway; the delete button is hidden in each of those cases.
            btnDeleteCustomer.Visible = !AppRepository.invoiceHeaderTemporary.FromOrder && !AppRepository.invoiceHeaderTemporary.FromQuotation && !AppRepository.invoiceHeaderTemporary.FromLayaway;
            FillGrid();
            // The customer form is refreshed only when one is currently open.
            posCustomerForm?.SetPreferentialCustomer();
        }
        /// <summary>
        /// Cancels the payment stage. If no payment has been applied, it simply returns to the
        /// general options panel. With ask set to false the confirmation is skipped and treated as
        /// Yes.
        /// </summary>
        private void CancelPayment(bool ask = true) {
            if (!AppRepository.invoiceHeaderTemporary.IsPaymentApplied) {
                ShowGeneralOptionsPanel(true);
                return;
            }

            DialogResult result = ask ? new YesNoDialogV1("Cancelar pago", "¿Desea cancelar el pago?", DialogColor.Red, "No", "Sí").ShowDialog() : DialogResult.Yes;
            if (result != DialogResult.Yes)
                return;

            // The header's payments are cleared before the rows, and the balance is recalculated
            // afterward, so the displayed difference goes back to the full invoice amount.
            AppRepository.invoiceHeaderTemporary.ClearPayments();

            paymentPanelControl.paymentDetailsListFlowLayout.Controls.Clear();

            SetPaymentDifference(true);

            ShowGeneralOptionsPanel(true);
        }

        /// <summary>
        /// Keyboard router with three tiers. While paying, only the Alt payment shortcuts and
        /// Escape, End and F7 are handled; the method then returns, so the sale-editing keys below
        /// can't fire during payment. Otherwise the Alt combinations, then Ctrl combinations, then
        /// plain keys are checked, and each tier returns after its switch.
        /// </summary>
        private async void Func_KeyDown(object sender, KeyEventArgs e) {
            if (paying) {
                if (e.Alt) {
                    switch (e.KeyCode) {
                        case Keys.F:
                            break;
                        case Keys.G:
                            break;
                        case Keys.E:
                            e.SuppressKeyPress = true;
                            ShowCashForm();
                            break;
                        case Keys.T:
                            e.SuppressKeyPress = true;
                            SelectCardType();
                            break;
                        case Keys.B:
                            e.SuppressKeyPress = true;
                            PayWithLayaway();
                            break;
                        case Keys.D:
                            e.SuppressKeyPress = true;
                            ShowDocumentsForm();
                            break;
                        case Keys.H:
                            e.SuppressKeyPress = true;
                            ShowChequeForm();
                            break;
                        case Keys.P:
                            e.SuppressKeyPress = true;
                            PayWithCredit();
                            break;
                        case Keys.C:
                            e.SuppressKeyPress = true;
                            // While paying, Alt+C opens the bank transfer form. Outside the
                            // payment stage the same combination toggles the preferential customer
                            // search.
                            ShowBankTransferForm();
                            break;
                        case Keys.O:
                            e.SuppressKeyPress = true;
                            ShowBonusForm();
                            break;
                    }
                    return;
                }

                switch (e.KeyCode) {
                    case Keys.Escape:
                        e.SuppressKeyPress = true;
                        CancelPayment(true);
                        break;
                    case Keys.End:
                        e.SuppressKeyPress = true;
                        // Finalizing needs both a zero balance and a positive invoice amount, so
                        // an empty invoice of 0 never finalizes even though its difference is
                        // zero.
                        if (AppRepository.invoiceHeaderTemporary.DifferenceAmount == decimal.Zero && AppRepository.invoiceHeaderTemporary.Amount > 0) {
                            FinalizeSale();
                        }
                        break;
                    case Keys.F7:
                        e.SuppressKeyPress = true;
                        ShowPayWithPanel(false);
                        break;
                }
                return;
            }

            if (e.Alt) {
                switch (e.KeyCode) {
                    case Keys.C:
                        e.SuppressKeyPress = true;
                        // Alt+C toggles the preferential customer mode. Pressing it once makes
                        // Enter in the search box look up customers, and pressing it again returns
                        // to product search.
                        if (actionType != AppRepository.ActionType.PreferentialCustomer) {
                            ShowAction(AppRepository.ActionType.PreferentialCustomer);
                        }
                        else {
                            HideAction();
                        }
                        break;
                    case Keys.S:
                        e.SuppressKeyPress = true;
                        ShowWeightyProductsForm();
                        break;
                    case Keys.K:
                        e.SuppressKeyPress = true;
                        ShowNumpadPanel(true);
                        break;
                    case Keys.I:
                        e.SuppressKeyPress = true;
                        PosRepository.OpenPrinterSettings();
                        break;
                    case Keys.R:
                        e.SuppressKeyPress = true;
                        PosRepository.ReprintInvoices();
                        break;
                    case Keys.A:
                        e.SuppressKeyPress = true;
                        PosRepository.InvalidateInvoices();
                        break;
                    case Keys.E:
                        e.SuppressKeyPress = true;
                        ShowCashForm();
                        break;
                    case Keys.T:
                        e.SuppressKeyPress = true;
                        SelectCardType();
                        break;
                    case Keys.B:
                        e.SuppressKeyPress = true;
                        PayWithLayaway();
                        break;
                    case Keys.D:
                        e.SuppressKeyPress = true;
                        ShowDocumentsForm();
                        break;
                    case Keys.H:
                        e.SuppressKeyPress = true;
                        ShowChequeForm();
                        break;
                    case Keys.P:
                        e.SuppressKeyPress = true;
                        PayWithCredit();
                        break;
                    case Keys.O:
                        e.SuppressKeyPress = true;
                        ShowBonusForm();
                        break;
                    case Keys.Y:
                        e.SuppressKeyPress = true;
                        ShowComboList();
                        break;
                }

                return;
            }

            if (e.Control) {
                switch (e.KeyCode) {
                    case Keys.F3:
                        e.SuppressKeyPress = true;
                        PayWithLayaway();
                        break;
                    case Keys.F4:
                        e.SuppressKeyPress = true;
                        ShowBankTransferForm();
                        break;
                }
                return;
            }

            switch (e.KeyCode) {
                // Enter is acted on, and suppressed, only when it comes from the search box. The
                // current actionType decides whether the trimmed text searches customers or
                // products.
                case Keys.Return:
                    if (sender == searchTxt) {
                        e.SuppressKeyPress = true;
                        searchTxt.Text = searchTxt.Text.Trim().Replace("'", string.Empty); //Evitar inyección SQL
                        if (actionType.Equals(AppRepository.ActionType.PreferentialCustomer)) {
                            SearchPreferencialCustomer(searchTxt.Text.Trim());
                        }
                        else
                            SearchProduct(searchTxt.Text.Trim());
                    }
                    break;
                case Keys.Escape:
                    e.SuppressKeyPress = true;
                    PosRepository.CloseForm(this);
                    break;
                case Keys.Down:
                    e.SuppressKeyPress = true;
                    // The arrow keys move the grid selection only when ActivateItemList is on.
                    // SelectGridRow ignores indexes past either end, so pressing Down on the last
                    // row leaves it selected.
                    if (AppRepository.ActivateItemList && this.dgvProducts.RowCount > 0) {
                        SelectGridRow(dgvProducts.SelectedRows[0].Index + 1);
                    }
                    break;
                case Keys.Up:
                    e.SuppressKeyPress = true;
                    if (AppRepository.ActivateItemList && this.dgvProducts.RowCount > 0) {
                        SelectGridRow(dgvProducts.SelectedRows[0].Index - 1);
                    }
                    break;
                case Keys.F1:
                    e.SuppressKeyPress = true;
                    // The handler is async void so it can await the product search form; any
                    // exception from it is raised on the UI synchronization context.
                    await ShowProductSearchForm(false);
                    break;
                case Keys.F2:
                    e.SuppressKeyPress = true;
                    ActivateDeleteDetailsAction();
                    break;
                case Keys.F3:
                    e.SuppressKeyPress = true;
                    SetEditingAction(AppRepository.ActionType.EditQuantity);
                    break;
                case Keys.F4:
                    e.SuppressKeyPress = true;
                    // F4 edits the price when the item list is active, and the order
                    // specifications otherwise.
                    SetEditingAction(AppRepository.ActivateItemList ? AppRepository.ActionType.EditPrice : AppRepository.ActionType.EditOrderSpecifications);
                    break;
                case Keys.F5:
                    e.SuppressKeyPress = true;
                    SetNcfType();
                    break;
                case Keys.F6:
                    e.SuppressKeyPress = true;
                    SetInvoiceOnHold();
                    break;
                case Keys.F7:
                    e.SuppressKeyPress = true;
                    LoadInvoiceOnHold();
                    break;
                case Keys.F8:
                    e.SuppressKeyPress = true;
                    CancelSaleInProcess(false);
                    break;
                case Keys.F9:
                    e.SuppressKeyPress = true;
                    PosRepository.OpenCashDrawer(this);
                    break;
                case Keys.F10:
                    e.SuppressKeyPress = true;
                    SetEditingAction(AppRepository.ActionType.GlobalDiscount);
                    break;
                case Keys.F11:
                    e.SuppressKeyPress = true;
                    ShowOtherOptionsPanelControl(true);
                    break;
                case Keys.F12:
                    e.SuppressKeyPress = true;
                    SetItemList();
                    break;
                case Keys.Delete:
                    // Delete is suppressed only in the DeleteItems action. In any other mode the
                    // key passes through, so the search box can still delete text.
                    if (actionType.Equals(AppRepository.ActionType.DeleteItems)) {
                        e.SuppressKeyPress = true;
                        DeleteDetail();
                    }
                    break;
                case Keys.End:
                    e.SuppressKeyPress = true;
                    // The payment panel opens only for a positive total; pressing End again while it is
                    // shown closes it.
                    if (AppRepository.invoiceHeaderTemporary.Amount > 0) {
                        ShowPaymentDetailsPanelControl(true, false);
                    }
                    break;
            }
        }

        /// <summary>
        /// Selects and scrolls to one grid row. Indexes outside 0 to Count-1 are ignored, so with 5
        /// rows a request for 5 or for -1 changes nothing.
        /// </summary>
        public void SelectGridRow(int rowIndex) {
            if (this.dgvProducts.Rows.Count > rowIndex && rowIndex >= 0) {
                this.dgvProducts.ClearSelection();
                this.dgvProducts.Rows[rowIndex].Selected = true;
                // Scrolling puts the selected row at the top of the visible area, so the selection
                // stays in view after keyboard moves.
                this.dgvProducts.FirstDisplayedScrollingRowIndex = rowIndex;
            }
        }

        /// <summary>
        /// Sets the current action mode, which Func_KeyDown reads for Enter and Delete, and shows
        /// its message in the action label.
        /// </summary>
        private void ShowAction(AppRepository.ActionType actionType) {
            this.actionType = actionType;
            actionLabel.Text = AppRepository.GetActionMessage(actionType);
            this.actionLabel.Visible = true;
        }
        /// <summary>
        /// Resets the mode to None, so Enter searches products again. Focus goes back to the search
        /// box so typing can resume at once.
        /// </summary>
        private void HideAction() {
            this.actionType = AppRepository.ActionType.None;
            actionLabel.Text = "";
            this.actionLabel.Visible = false;
            this.searchTxt.Focus();
        }
    }
}
