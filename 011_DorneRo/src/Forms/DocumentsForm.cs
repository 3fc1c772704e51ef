/*
 * Lets the cashier pick payment documents (return bonuses, payment advances, credit notes, loyalty
 * card bonuses or gift cards) and apply them against an invoice's pending amount. The grid is
 * bound to a BindingList copied from the temporary invoice's PaymentDocuments. A code typed in the
 * box or a result from the search dialog ends in FillDocument, which converts the document's
 * amounts into the invoice currency and shows it as the current selection. AddPaymentDocument
 * checks the typed amount and moves that selection into the list, and each list change goes
 * through RefreshGrid so the running total is recomputed. Accepting writes the whole list back to
 * the invoice and closes with DialogResult.Yes, but only when the total does not exceed the
 * pending amount; the cancel paths close with DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Dialogs;

using BusinessLayer.Repositories.POS;
using Entities;
using Entities.POS;

namespace DorneRo.Forms
{
    public partial class DocumentsForm : CustomLibrary.Controls.Forms.ToolbarForm
    {
        #region Declaration
        /// <summary>
        /// The list bound to dgData. It holds every document chosen so far, including the ones the
        /// invoice already had when the form opened.
        /// </summary>
        public BindingList<PaymentDocument> paymentDocumentsList;
        /// <summary>
        /// The upper limit for the sum of amounts to apply, checked in SetPayment. It is set once
        /// in the constructor.
        /// </summary>
        private readonly decimal pending_amount = decimal.Zero;
        /// <summary>
        /// The sum of AmountToApply over paymentDocumentsList. SetTotal recomputes it, and no other
        /// method does.
        /// </summary>
        private decimal totalAmountToApply = decimal.Zero;
        /// <summary>
        /// The transaction code sent to GetDocument. It is set by SetDocumentType for each document
        /// type.
        /// </summary>
        private string? documentTypeCode;
        /// <summary>
        /// Decides which repository lookup LoadDocument uses, and which type the search dialog
        /// opens with.
        /// </summary>
        private AppRepository.DocumentType selectedDocumentType;
        /// <summary>
        /// The document currently shown in the detail fields, waiting to be added. It is null when
        /// nothing is selected, and AddPaymentDocument does nothing then.
        /// </summary>
        private PaymentDocument selectedPaymentDocument;
        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x20000;
                return cp;
            }
        }

        /// <summary>
        /// The virtual keyboard setting is copied to both typing fields before the form is shown.
        /// FillGrid runs here, so the grid already holds the invoice's documents when Load fires.
        /// </summary>
        public DocumentsForm(decimal pending_amount)
        {
            InitializeComponent();
            documentNumberTxt.parentForm = this;
            documentNumberTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            amountToApplyTxt.parentForm = this;
            amountToApplyTxt.UseVirtualKeyboard = AppRepository.settings.VirtualKeyboard;
            this.pending_amount = pending_amount;
            FillGrid();
        }

        private async void DocumentsForm_Load(object sender, EventArgs e)
        {
            // The pending amount is formatted with the app's decimal format and prefixed with the
            // functional currency symbol.
            pendingAmountLbl.Text = $"{AppRepository.functionalCurrency.Symbol}${pending_amount.ToString(Strings.repository.AmountDecimalFormat)}";
            // This matches returnBonusesRB, which the designer checks by default, so the type in
            // use agrees with the radio shown.
            SetDocumentType(AppRepository.DocumentType.ReturnBonuses);
            // Cost centers load asynchronously. Until they arrive and one is selected, return
            // bonus and document lookups return without doing anything.
            await LoadCostCenters();
        }

        private void FillGrid()
        {
            dgData.AutoGenerateColumns = false;
            // ToList makes a new list. Rows added or removed here do not touch the invoice's own
            // collection until SetPayment hands the list back.
            List<PaymentDocument> documents = AppRepository.invoiceHeaderTemporary.PaymentDocuments.ToList();

            paymentDocumentsList = new BindingList<PaymentDocument>(documents);
            dgData.DataSource = paymentDocumentsList;
        }

        #region Events and Functions

        private void Func_Click(object sender, EventArgs e)
        {
            if (sender == exitButton)
            {
                Cancel();
            }
            else if (sender == cancelBtn)
            {
                Cancel();
            }
            else if (sender == addPaymentDocumentBtn)
            {
                AddPaymentDocument();
            }
            else if (sender == acceptBtn)
            {
                SetPayment();
            }
            else if (sender == searchDocumentBtn)
            {
                SearchDocument();
            }
        }

        /// <summary>
        /// Maps each document-type radio button to its DocumentType, so the next lookup uses the
        /// matching repository call and transaction code.
        /// </summary>
        private void Func_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == returnBonusesRB)
                SetDocumentType(AppRepository.DocumentType.ReturnBonuses);
            else if (sender == paymentAdvancesRB)
                SetDocumentType(AppRepository.DocumentType.PaymentAdvances);
            else if (sender == creditNotesRB)
                SetDocumentType(AppRepository.DocumentType.CreditNotes);
            else if (sender == loyaltyCardBonusesRB)
                SetDocumentType(AppRepository.DocumentType.LoyaltyCardBonuses);
            else if (sender == giftCardRB)
                SetDocumentType(AppRepository.DocumentType.GiftCard);
        }

        private void Func_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Enter in the document number field runs a lookup. Enter in the amount field
                // hides the on-screen keyboard and adds the selected document. SuppressKeyPress
                // stops the key from also reaching the text box.
                case Keys.Return:
                    if (sender == documentNumberTxt)
                    {
                        e.SuppressKeyPress = true;
                        LoadDocument();
                    }
                    else if (sender == amountToApplyTxt)
                    {
                        e.SuppressKeyPress = true;
                        amountToApplyTxt.HideKeyboard();

                        AddPaymentDocument();
                    }
                    break;
                case Keys.Escape:
                    // Escape cancels only when the event comes from the form itself, not from one
                    // of its child controls.
                    if (sender == this)
                    {
                        e.SuppressKeyPress = true;
                        Cancel();
                    }
                    break;
            }
        }

        public void Cancel()
        {
            // Setting DialogResult on a form shown modally closes it; the caller reads Cancel as
            // "apply nothing".
            DialogResult = DialogResult.Cancel;
        }

        private void SetDocumentType(AppRepository.DocumentType documentType)
        {
            selectedDocumentType = documentType;

            // The label is reset on every call, so only the gift card case ends with its own text.
            documentIdRadioButton.Text = "ID Trans.";

            switch (selectedDocumentType)
            {
                case AppRepository.DocumentType.ReturnBonuses:
                    documentTypeCode = "4";
                    break;
                case AppRepository.DocumentType.PaymentAdvances:
                    documentTypeCode = "RA";
                    break;
                case AppRepository.DocumentType.CreditNotes:
                    documentTypeCode = "NC";
                    break;
                case AppRepository.DocumentType.LoyaltyCardBonuses:
                    documentTypeCode = "BN";
                    break;
                // Gift cards are looked up with the same transaction code as payment advances;
                // selectedDocumentType still tells GetDocument which of the two is meant.
                case AppRepository.DocumentType.GiftCard:
                    documentTypeCode = "RA";
                    documentIdRadioButton.Text = "No. Gift Card";
                    break;
                default:
                    break;
            }
        }

        private void Func_MouseEnter(object sender, EventArgs e)
        {
            if (sender == exitButton)
            {
                (sender as Button).FlatAppearance.BorderSize = 1;
                (sender as Button).BackColor = Color.Transparent;
            }
        }

        private void Func_MouseLeave(object sender, EventArgs e)
        {
            if (sender == exitButton)
            {
                (sender as Button).FlatAppearance.BorderSize = 0;
                (sender as Button).BackColor = Color.Transparent;
            }
        }
        #endregion

        private async System.Threading.Tasks.Task LoadCostCenters()
        {
            try
            {
                Response<CostCenter> costCenterResponse = await CostCenterRepository.GetAll();

                // On an error response the dialog is shown and the combo is left without items, so
                // lookups that need a cost center stay inactive.
                if (costCenterResponse.Error)
                {
                    _ = new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, costCenterResponse.ResponseError.Message, DialogType.Error, costCenterResponse.ResponseError.Exception, null, true).ShowDialog();
                    return;
                }

                customComboCostCenter.SetItems(costCenterResponse.ReturnedObjectList, null);
            }
            catch (Exception ex)
            {
                _ = new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, ex.Message, DialogType.Error, ex, Properties.Resources.ic_error_white_96, true).ShowDialog();
            }
        }

        private void LoadDocument()
        {
            // A blank or whitespace-only code does not trigger a lookup.
            if (string.IsNullOrEmpty(documentNumberTxt.Text.Trim()))
                return;

            // Loyalty card bonuses use their own call, which needs no cost center. Payment
            // advances, credit notes and gift cards share GetDocument, and return bonuses have
            // their own call.
            if (selectedDocumentType.Equals(AppRepository.DocumentType.LoyaltyCardBonuses))
                SetLoyaltyCardBonus();
            else if (selectedDocumentType.Equals(AppRepository.DocumentType.PaymentAdvances) ||
                selectedDocumentType.Equals(AppRepository.DocumentType.CreditNotes) ||
                selectedDocumentType.Equals(AppRepository.DocumentType.GiftCard))
                SetDocument();
            else if (selectedDocumentType.Equals(AppRepository.DocumentType.ReturnBonuses))
                SetReturnBonuses();
        }

        private async void SetReturnBonuses()
        {
            // Without a selected cost center the method returns without showing any message.
            if (customComboCostCenter.SelectedItem == null)
                return;
            // The filter carries the company, the cost center picked in the combo and the trimmed
            // code typed by the cashier.
            Response<PaymentDocument> response = await PaymentDocumentsRepository.GetReturnBonus(new Filter
            {
                CompanyCode = AppRepository.company.CompanyCode,
                CostCenterCode = customComboCostCenter.SelectedItem.ValueMember,
                DocumentCode = documentNumberTxt.Text.Trim()
            });

            if (response.Error)
            {
                _ = new MessageDialogV2("Error: bono por devolución", response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception, null, true).ShowDialog();
            }
            else
            {
                // When the call succeeds but finds nothing, an info dialog repeats the searched
                // code and the current selection stays unchanged.
                if (response.ReturnedObject != null)
                    FillDocument(response.ReturnedObject);
                else
                    _ = new SmallMessageDialogV1("Sin resultado", $"Ningún bono por devolución encontrado con este criterio [{documentNumberTxt.Text.Trim()}].", DialogType.Info, true).ShowDialog();
            }
        }

        private async void SetLoyaltyCardBonus()
        {
            // Catalog codes are sent in place of a cost center, which is why this path does not
            // check the combo.
            Response<PaymentDocument> response = await PaymentDocumentsRepository.GetLoyaltyCardBonus(new Filter
            {
                CompanyCode = AppRepository.company.CompanyCode,
                CompanyCatalogCode = AppRepository.company.CompanyCatalogCode,
                CompanyCustomerCatalogCode = AppRepository.company.CompanyCustomerCatalogCode,
                DocumentCode = documentNumberTxt.Text.Trim()
            });

            if (response.Error)
            {
                _ = new MessageDialogV2("Error: tarjeta preferencial", response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception, null, true).ShowDialog();
            }
            else
            {
                if (response.ReturnedObject != null)
                    FillDocument(response.ReturnedObject);
                else
                    _ = new SmallMessageDialogV1("Sin resultado", $"Ningún bono encontrado con este criterio [{documentNumberTxt.Text.Trim()}].", DialogType.Info, true).ShowDialog();
            }
        }

        private async void SetDocument()
        {
            if (customComboCostCenter.SelectedItem == null)
                return;
            // SearchByCodeOrId is 1 when the document code radio is checked and 2 for the ID
            // option. The document type is passed alongside the transaction code.
            Response<PaymentDocument> response = await PaymentDocumentsRepository.GetDocument(new Filter
            {
                CompanyCode = AppRepository.company.CompanyCode,
                CostCenterCode = customComboCostCenter.SelectedItem.ValueMember,
                TransactionCode = documentTypeCode,
                SearchByCodeOrId = documentCodeRadioButton.Checked ? 1 : 2,
                DocumentCode = documentNumberTxt.Text.Trim()
            }, selectedDocumentType);

            if (response.Error)
            {
                _ = new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception, null, true).ShowDialog();
            }
            else
            {
                if (response.ReturnedObject != null)
                    FillDocument(response.ReturnedObject);
                else
                    _ = new SmallMessageDialogV1("Sin resultado", $"Ningún documento encontrado con este criterio [{documentNumberTxt.Text.Trim()}].", DialogType.Info, true).ShowDialog();
            }
        }

        /// <summary>
        /// Shared end point of every lookup path, whether typed code or search dialog: it checks
        /// authorization, converts amounts into the invoice currency and fills the detail fields.
        /// </summary>
        private void FillDocument(PaymentDocument paymentDocument)
        {
            bool haveAccess = true;
            // Return bonuses (transaction type "1") need an "A" authorization flag when the
            // general settings require it. Without that flag the document is not selected, and the
            // code stays in the box so the cashier can see which one was refused.
            if (paymentDocument.TransactionType.Equals("1") && AppRepository.generalSettings.AuthorizeReturnBonuses && !paymentDocument.Authorized.Equals("A"))
            {
                documentNumberTxt.Text = paymentDocument.DocumentCode;
                _ = new SmallMessageDialogV1("Autorización", "Debe autorizar este bono por devolución para poder aplicarlo.", DialogType.Alert, true).ShowDialog();
                return;
            }

            if (haveAccess)
            {
                // A document with no currency of its own (loyalty bonuses) is taken in the invoice's.
                paymentDocument.Currency = AppRepository.GetCurrency(paymentDocument.CurrencyID) ?? AppRepository.invoiceHeaderTemporary.Currency;
                // The invoice currency is always the target. When source and target have the same
                // CurrencyId, the amounts are copied as they are; for example, a balance of 75.00
                // stays 75.00 in BalanceConverted.
                paymentDocument.CurrencyConverted = AppRepository.invoiceHeaderTemporary.Currency;

                paymentDocument.AmountConverted =
                    paymentDocument.Currency.CurrencyId != paymentDocument.CurrencyConverted.CurrencyId
                        ? CurrencyRepository.CurrencyConverter(paymentDocument.Amount, paymentDocument.Currency, paymentDocument.CurrencyConverted)
                        : paymentDocument.Amount;
                paymentDocument.BalanceConverted =
                    paymentDocument.Currency.CurrencyId != paymentDocument.CurrencyConverted.CurrencyId
                        ? CurrencyRepository.CurrencyConverter(paymentDocument.Balance, paymentDocument.Currency, paymentDocument.CurrencyConverted)
                        : paymentDocument.Balance;
                // AmountToApply is converted with the same rule as Amount and Balance. A document
                // already in the list holds it in the invoice currency, so it is not converted again.
                paymentDocument.AmountToApply =
                    paymentDocument.Currency.CurrencyId != paymentDocument.CurrencyConverted.CurrencyId && !paymentDocumentsList.Contains(paymentDocument)
                        ? CurrencyRepository.CurrencyConverter(paymentDocument.AmountToApply, paymentDocument.Currency, paymentDocument.CurrencyConverted)
                        : paymentDocument.AmountToApply;

                // The displayed amounts are the converted ones, so AddPaymentDocument compares the
                // typed amount with BalanceConverted in the invoice currency.
                selectedPaymentDocument = paymentDocument;
                documentNumberTxt.Text = paymentDocument.DocumentCode;
                documentDateTxt.Text = paymentDocument.DocumentDate.ToString("yyyy-MM-dd");
                customerNameTxt.Text = paymentDocument.CustomerName;
                documentAmountTxt.Text = paymentDocument.AmountConverted.ToString(Strings.repository.AmountDecimalFormat);
                documentBalanceTxt.Text = paymentDocument.BalanceConverted.ToString(Strings.repository.AmountDecimalFormat);
                amountToApplyTxt.Text = paymentDocument.AmountToApply > 0 ? paymentDocument.AmountToApply.ToString(Strings.repository.AmountDecimalFormat) : "";
                addPaymentDocumentBtn.Enabled = true;
                // Focus moves to the amount field with its text selected, so the first keystroke
                // replaces any amount shown.
                amountToApplyTxt.Select();
                amountToApplyTxt.SelectAll();
            }
            else
                ClearSelectedPaymentDocument();
        }

        private void AddPaymentDocument()
        {
            if (selectedPaymentDocument == null)
                return;

            try
            {
                // A blank field counts as zero, and text that does not parse also becomes zero.
                // Both then fail the range check below.
                selectedPaymentDocument.AmountToApply = string.IsNullOrEmpty(amountToApplyTxt.Text.Trim()) ? 0 : decimal.Parse(amountToApplyTxt.Text.Trim());
            }
            catch (Exception)
            {
                selectedPaymentDocument.AmountToApply = decimal.Zero;
            }

            // The amount must lie in (0, BalanceConverted]. With a balance of 100.00, an entry of
            // 150 or 0 is rejected and the document stays selected, while 40 is accepted.
            if (selectedPaymentDocument.AmountToApply <= decimal.Zero || selectedPaymentDocument.AmountToApply > selectedPaymentDocument.BalanceConverted)
            {
                _ = new SmallMessageDialogV1("Monto inválido", "El monto a aplicar no puede ser menor o igual a cero ni mayor al balance del documento.", DialogType.Alert, true).ShowDialog();
                return;
            }

            // A document already in the list with the same type code and document code is sent to
            // DeletePaymentDocument before the new entry is added.
            PaymentDocument? paymentDocument = (paymentDocumentsList.Where(item => item.DocumentTypeCode.Equals(selectedPaymentDocument.DocumentTypeCode) && item.DocumentCode.Equals(selectedPaymentDocument.DocumentCode)).ToList().Count > 0) ? paymentDocumentsList.Where(item => item.DocumentTypeCode.Equals(selectedPaymentDocument.DocumentTypeCode) && item.DocumentCode.Equals(selectedPaymentDocument.DocumentCode)).FirstOrDefault() : null;

            if (paymentDocument != null)
                DeletePaymentDocument(paymentDocument);

            // The selected object itself is added, and the detail fields are then cleared so the
            // next code can be entered.
            paymentDocumentsList.Add(selectedPaymentDocument);
            ClearSelectedPaymentDocument();
            RefreshGrid();
        }

        /// <summary>
        /// Returns the form to its "nothing selected" state: it disables the add button and puts
        /// focus back in the document number field, whose text is kept.
        /// </summary>
        private void ClearSelectedPaymentDocument()
        {
            selectedPaymentDocument = null;
            documentDateTxt.Text = string.Empty;
            customerNameTxt.Text = string.Empty;
            documentAmountTxt.Text = string.Empty;
            documentBalanceTxt.Text = string.Empty;
            amountToApplyTxt.Text = string.Empty;
            addPaymentDocumentBtn.Enabled = false;
            documentNumberTxt.Select();
            documentNumberTxt.SelectAll();
        }

        private void DgData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            // Column 3 is the delete image column, the fourth one added to the grid. Clicks on
            // other columns do nothing. Header clicks have RowIndex -1 and are filtered out above.
            if (e.ColumnIndex == 3)
                DeletePaymentDocument(dgData.Rows[e.RowIndex].DataBoundItem as PaymentDocument);
        }

        private void DeletePaymentDocument(PaymentDocument paymentDocument)
        {
            // Documents marked FromLayaway are never removed, whether by a click on the grid or by
            // the replace step in AddPaymentDocument.
            if (paymentDocument == null || paymentDocument.FromLayaway)
                return;

            paymentDocumentsList.Remove(paymentDocument);
            RefreshGrid();
        }

        private void SetTotal()
        {
            totalAmountToApply = decimal.Zero;

            foreach (PaymentDocument paymentDocument in paymentDocumentsList)
            {
                totalAmountToApply += paymentDocument.AmountToApply;
            }

            // The total shown in the field is the value SetPayment compares with the pending
            // amount.
            totalAmountToApplyTxt.Text = totalAmountToApply.ToString(Strings.repository.AmountDecimalFormat);
        }

        private void RefreshGrid()
        {
            (dgData.BindingContext[dgData.DataSource] as CurrencyManager).Refresh();
            // Refreshing the CurrencyManager makes the bound grid show list changes; SetTotal then
            // keeps the total in step with the rows.
            SetTotal();
        }

        private void DgData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            FillDocument(dgData.Rows[e.RowIndex].DataBoundItem as PaymentDocument);
        }

        private void SetPayment()
        {
            // For example, with 200.00 pending and 250.00 in the list, an alert is shown and the
            // form stays open so the list can be changed.
            if (totalAmountToApply > pending_amount)
            {
                _ = new SmallMessageDialogV1("Monto inválido", "El monto total a aplicar es mayor al monto pendiente de pago.", DialogType.Alert, true).ShowDialog();
                return;
            }

            // The whole list is handed to the invoice, including documents it already had.
            // DialogResult.Yes then closes the form.
            AppRepository.invoiceHeaderTemporary.AddPaymentDocuments(paymentDocumentsList.ToList());

            DialogResult = DialogResult.Yes;
        }

        private void SearchDocument()
        {
            // The filter takes the app-wide cost center, not the one picked in the combo, and
            // turns every null code or name into an empty string.
            Filter filter = new()
            {
                CompanyCode = AppRepository.company.CompanyCode ?? string.Empty,
                CompanyCatalogCode = AppRepository.company.CompanyCatalogCode ?? string.Empty,
                CompanyCustomerCatalogCode = AppRepository.company.CompanyCustomerCatalogCode ?? string.Empty,
                CostCenterCode = AppRepository.costCenter.CostCenterCode ?? string.Empty,
                CustomerCode = AppRepository.invoiceHeaderTemporary.CustomerCode ?? string.Empty,
                CustomerName = AppRepository.invoiceHeaderTemporary.CustomerName ?? string.Empty
            };

            using (DocumentSearchForm form = new DocumentSearchForm(selectedDocumentType, filter))
            {
                // The dialog is disposed by the using block. Only an OK result that carries a
                // document changes the current selection.
                if (form.ShowDialog() != DialogResult.OK) return;

                PaymentDocument? paymentDocument = form.paymentDocument;

                if (paymentDocument != null)
                    FillDocument(paymentDocument);
            }
        }
    }
}
