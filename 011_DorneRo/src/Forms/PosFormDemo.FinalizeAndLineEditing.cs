/* System */
using System;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
/* Modules */
using DorneRo.Repository;
using CustomLibrary.Controls.Forms;
using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Dialogs;

using DorneRo.UserControls;


/* Entitites */
using Entities;
using Entities.POS;
/* Repositories */
using BusinessLayer.Repositories.POS;
using static BusinessLayer.Repositories.POS.AppRepository;


using Cashbox = Entities.POS.Cashbox;
using Currency = Entities.POS.Currency;
using Bank = Entities.POS.Bank;
using ZXing;

using static Entities.Constants;

namespace DorneRo.Forms {
    /// <summary>
    /// MAIN POS FORM
    /// </summary>
    /// <remarks>
    /// Punto de Venta
    /// </remarks>
    public partial class PosFormDemo : BaseForm
    {
        /// <summary>
        /// Finaliza el proceso de facturación y hace todas las validaciones para ejecutar la finalización
        /// </summary>
        private async void FinalizeSale()
        {
            // The payment details panel is shown before any check, so it is already on screen
            // whichever early exit below is taken.
            ShowPaymentDetailsPanelControl(true, true);

            // A missing customer is only enforced when the general settings require one. Closing
            // the customer picker without a choice ends finalization here, before the finalize
            // button has been disabled.
            if (AppRepository.generalSettings.CustomerRequiredInPos && !AppRepository.invoiceHeaderTemporary.HasCustomer)
            {
                if (await PosRepository.ChooseCustomer())
                {
                    // SetPreferencialCustomer runs only when a customer was actually chosen in the
                    // picker.
                    SetPreferencialCustomer();
                }
                else
                {
                    return;
                }
            }

            // A missing header or a sale with no lines stops here with an info dialog. The
            // finalize button is still enabled at this point, so nothing has to be restored.
            if (invoiceHeaderTemporary == null || invoiceHeaderTemporary.Details.Count == 0)
            {
                new SmallMessageDialogV2(Strings.repository.SaleInProcessNotFoundTittle, Strings.repository.SaleInProcessNotFoundMessage, DialogType.Info).ShowDialog();
                return;
            }

            /* Validar seller si es obligatorio */
            if (!PosRepository.ValidateSeller())
                return;

            /* Disable finalize button */
            paymentPanelControl.finalizePaymentBtn.Enabled = false;

            // Definir el tipo de factura
            invoiceHeaderTemporary.CheckInvoiceType();

            /* Check existence before save */
            if (!await PosRepository.CheckExistenceBeforeSaveInvoice(this))
            {
                /* Enable finalize button */
                paymentPanelControl.finalizePaymentBtn.Enabled = true;
                // The button is re-enabled before returning. The progress dialog has not been
                // shown yet, so there is nothing to hide.
                return;
            }

            // Every exit below hides the progress dialog before it shows a message or a form.
            PosRepository.ShowProgressDialog(this);

            /* Verificar la caja y el turno */
            Response<CashboxBalancing> cashboxBalancingResponse = await CashboxBalancingRepository.GetByCode();
            // From here on, each failing branch hides the progress dialog, shows its message and
            // then re-enables the finalize button, so the cashier can retry.
            if (cashboxBalancingResponse.Error)
            {
                PosRepository.HideProgressDialog();
                // A null error message is replaced by an empty string, so the dialog always gets a
                // description.
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, cashboxBalancingResponse.ResponseError.Message ?? "", DialogType.Error, cashboxBalancingResponse.ResponseError.Exception).ShowDialog();
                paymentPanelControl.finalizePaymentBtn.Enabled = true;
                return;
            }
            // A lookup that succeeds but returns no balancing means the cashier has no open shift.
            // The warning quotes the cashier code so the user knows which cashier to check.
            if (cashboxBalancingResponse.ReturnedObject is null)
            {
                PosRepository.HideProgressDialog();
                new MessageDialogV2("Ningún turno abierto", $"El cajero asociado a este usuario [{AppRepository.cashier.CashierCode}] no tiene ningún turno activo.", MessageType.Warning).ShowDialog();
                paymentPanelControl.finalizePaymentBtn.Enabled = true;
                return;
            }

            // For NCF type 1, a blank RNC is refused at any amount. The RNC is trimmed first, so
            // whitespace-only values also count as blank, and the user is sent back to SetNcfType
            // without a message.
            if (invoiceHeaderTemporary.NCFTypeId == 1)
            {
                if (string.IsNullOrWhiteSpace(invoiceHeaderTemporary.Rnc?.Trim()))
                {
                    PosRepository.HideProgressDialog();
                    SetNcfType();
                    paymentPanelControl.finalizePaymentBtn.Enabled = true;
                    return;
                }
            }
            else if (invoiceHeaderTemporary.NCFTypeId == 2)
            {
                // The amount is converted to the country currency only when the sale currency
                // differs from it, so the threshold comparison is always made in country currency.
                // A sale already in country currency uses Amount unchanged.
                decimal saleAmount = invoiceHeaderTemporary.Currency.CurrencyId != AppRepository.countryCurrency.CurrencyId ?
                    CurrencyRepository.CurrencyConverter(invoiceHeaderTemporary.Amount, invoiceHeaderTemporary.Currency, AppRepository.countryCurrency) : invoiceHeaderTemporary.Amount;

                // The comparison is inclusive: an amount exactly equal to CONSUMPTION_BILL_AMOUNT
                // already requires an RNC for NCF type 2. Amounts below it finalize without one.
                if (saleAmount >= NcfRepository.CONSUMPTION_BILL_AMOUNT)
                {
                    if (string.IsNullOrWhiteSpace(invoiceHeaderTemporary.Rnc?.Trim()))
                    {
                        PosRepository.HideProgressDialog();
                        // The dialog shows the converted amount with the country currency symbol,
                        // formatted by AmountDecimalFormat.
                        new MessageDialogV2("RNC/Cédula requerido", $"El monto excede los [RD$250,000.00], por favor especifique RNC o cédula del cliente:\n\nMonto: {AppRepository.countryCurrency.Symbol}${saleAmount.ToString(Strings.repository.AmountDecimalFormat)}", MessageType.Warning).ShowDialog();
                        SetNcfType();
                        paymentPanelControl.finalizePaymentBtn.Enabled = true;
                        return;
                    }
                }
            }

            // Generar la factura
            Response<InvoiceHeaderTemporary> responseFinalize = await InvoiceTemporaryRepository.FinalizeSale(invoiceHeaderTemporary.InvoiceCode != null && invoiceHeaderTemporary.InvoiceCode.Trim().Length > 0);

            // A failed finalization hides the progress dialog and shows the repository's message
            // with its message type and exception. It then re-shows the payment panel and
            // re-enables the button. The voucher, ticket, audit and print steps below are skipped.
            if (responseFinalize.Error)
            {
                PosRepository.HideProgressDialog();
                var description = $"Ocurrió un error al finalizar la venta:\n\n{responseFinalize.ResponseError.Message}";
                new MessageDialogV2("Finalizando venta", description, responseFinalize.MessageType, responseFinalize.ResponseError.Exception).ShowDialog();

                // The payment panel is shown again after the error dialog closes, so the sale can
                // be corrected and resubmitted.
                ShowPaymentDetailsPanelControl(true, true);

                /* Enable finalize button */
                paymentPanelControl.finalizePaymentBtn.Enabled = true;

                return;
            }

            /* Update vouchers fiscal information */
            await VouchersRepository.UpdateInvoiceVouchers(invoiceHeaderTemporary.Vouchers);

            /* Generate tickets */
            await PosRepository.GenerateTickets();

            /* Caluate pay back */
            if(AppRepository.invoiceHeaderTemporary.PaidWithCashAmount > 0 && AppRepository.invoiceHeaderTemporary.PaidWithCashAmount - AppRepository.invoiceHeaderTemporary.CashAmount > 0)
            {
                // Change is shown only when cash was tendered and exceeds the cash portion of the
                // sale. For example, PaidWithCashAmount 500 and CashAmount 420 shows 80 formatted
                // with AmountDecimalFormat, while 400 against 420 hides both labels.
                lblPaidBackAmount.Visible = lblPaidBack.Visible = true;
                lblPaidBackAmount.Text = (AppRepository.invoiceHeaderTemporary.PaidWithCashAmount > 0 ?
            AppRepository.invoiceHeaderTemporary.PaidWithCashAmount - AppRepository.invoiceHeaderTemporary.CashAmount : 0m).ToString(Strings.repository.AmountDecimalFormat);
            }
            else
            {
                lblPaidBackAmount.Visible = lblPaidBack.Visible = false;
            }
            
            // The label text is set again whichever branch ran above, so a hidden label still
            // holds the formatted difference. For example, 400 tendered against 420 gives -20, and
            // nothing tendered gives 0.
            lblPaidBackAmount.Text = (AppRepository.invoiceHeaderTemporary.PaidWithCashAmount > 0 ?
                AppRepository.invoiceHeaderTemporary.PaidWithCashAmount - AppRepository.invoiceHeaderTemporary.CashAmount : 0m).ToString(Strings.repository.AmountDecimalFormat);

            /* Insert into audit table */
            await AuditRepository.InsertInvoiceAudit();

            // The progress dialog is hidden after the audit insert and before printing starts.
            PosRepository.HideProgressDialog();

            /* Print with printer or create an sale invoice in pdf format */
            await PosRepository.PrintInvoiceInProcess(new Thread(() => Invoke((Action)(() => ClearSale()))), this);

            // A successful response can still carry a plain-text message in ResponseError. It is
            // shown after printing, and only when the message is non-empty.
            if (responseFinalize.MessageType.Equals(MessageType.PlainText) && !string.IsNullOrEmpty(responseFinalize.ResponseError.Message))
                new MessageDialogV2("Finalizando venta", responseFinalize.ResponseError.Message, responseFinalize.MessageType, responseFinalize.ResponseError.Exception).ShowDialog();

            /* Enable finalize button */
            paymentPanelControl.finalizePaymentBtn.Enabled = true;
        }

        /// <summary>
        /// Actualizar cantidad de atributos de productos en la lista temporal
        /// </summary>
        private async void UpdateTemporaryDetail(decimal quantity, bool checkStock = true)
        {
            // This local bool has the same name as the ExistenceRepository class used in
            // AddComboToList, and it shadows that class inside this method. It starts true, so
            // stock is checked only when a quantity edit asks for it.
            bool ExistenceRepository = true;

            // Stock is checked in base units, as quantity times the detail's Reduce factor. For
            // example, quantity 3 with Reduce 12 checks 36 units.
            if (actionType == ActionType.EditQuantity && checkStock)
                ExistenceRepository = await PosRepository.GetProductExistence(editingDetail.Reference, quantity * editingDetail.Reduce);

            // When the existence check returns false, the method returns and editingDetail is left
            // unchanged.
            if (!ExistenceRepository)
                return;

            // The new quantity is written to the in-memory detail before the repository update. It
            // stays there even if the update below fails.
            editingDetail.Quantity = quantity;

            var response = await InvoiceTemporaryRepository.UpdateDetail(editingDetail);

            // Success needs both no error and at least one affected row. An update that touches
            // zero rows is treated like an error.
            if (!response.Error && response.AffectedRows > 0)
                AfterEditDetail();
            else
            {
                // The numpad entry is cleared before the error dialog, so the rejected value is
                // not offered again.
                numpadPanelDemo.ucQuantityChange1.txtQuantity.Clear();
                new MessageDialogV2("Actualizando detalle", "No fue posible editar el detalle temporal:\n\n" + response.ResponseError.Message, DialogType.Error, response.ResponseError.Exception).ShowDialog();
            }
        }
        
        /// <summary>
        /// Cancela la venta en proceso
        /// </summary>
        private async void CancelSaleInProcess(bool forced_authorization = false)
        {
            // The sale is cleared only when the repository reports the cancellation went through.
            // forced_authorization is passed straight to it.
            if (await PosRepository.CancelSaleInProcess(forced_authorization))
                ClearSale();
        }

        /// <summary>
        /// Activa modo eliminar detalle
        /// </summary>
        private async void ActivateDeleteDetailsAction()
        {
            // Sales loaded from a layaway cannot enter delete mode unless the general settings
            // allow layaway changes.
            if (AppRepository.invoiceHeaderTemporary.FromLayaway && !AppRepository.generalSettings.LayawayChanges)
            {
                new SmallMessageDialogV1("Apartado", "No está permitido realizar cambios a apartados.", DialogType.Alert).ShowDialog();
                return;
            }
            // Calling this while delete mode is already active works as a toggle and hides it. An
            // empty sale also just hides the action.
            if (actionType.Equals(ActionType.DeleteItems) || AppRepository.invoiceHeaderTemporary.Details.Count <= 0)
            {
                HideAction();
                return;
            }

            var authorized = false;

            // A supervisor is asked for only when RequestPasswordDeleteProductPos equals 1. Any
            // other value authorizes directly.
            if (AppRepository.cashier.RequestPasswordDeleteProductPos != 1)
                authorized = true;
            else
                authorized = authorized  || await PosRepository.GetSupervisorAuthorization(ActionType.DeleteItems, true);

            // Delete mode is shown only after authorization. A refused supervisor prompt leaves
            // the current action unchanged.
            if (authorized)
                ShowAction(ActionType.DeleteItems);
        }

        /// <summary>
        /// Eliminar articulo que se passe por parametro
        /// </summary>
        private async Task DeleteDetail(Product product)
        {
            // With no lines in the sale, any active action is hidden and nothing is searched.
            if (AppRepository.invoiceHeaderTemporary.Details.Count <= 0)
            {
                HideAction();
                return;
            }

            // A line matches on trimmed Reference and on UnitId, so the same product in another
            // unit is not touched. Find works on a copied list and returns the first match.
            var detail = AppRepository.invoiceHeaderTemporary.Details.ToList().Find(
                dd => dd.Reference.Trim().Equals(product.Reference.Trim()) && dd.UnitId.Equals(product.UnitId));

            if (detail != null)
            {
                // RestToItem runs only when PosRepository.DeleteDetail returns true.
                if (PosRepository.DeleteDetail(detail))
                    await RestToItem(detail);
            }
            else
                new MessageDialogV2("Eliminando detalle", "No se encontró el detalle a eliminar", DialogType.Alert).ShowDialog();
        }

        /// <summary>
        /// Eliminar detalle del temporal
        /// </summary>
        private async void DeleteDetail()
        {
            // An empty sale just hides the action, as in the product overload.
            if (AppRepository.invoiceHeaderTemporary.Details.Count <= 0)
            {
                HideAction();
                return;
            }

            // Deletion defaults to true, so an ordinary line with no combo and no bonification is
            // removed without any prompt.
            bool delete = true;

            // A selected grid row is required. SelectedRows[0] throws when no row is selected, and
            // a row not bound to an InvoiceDetailTemporary gives null.
            var detail = dgvProducts.SelectedRows[0].DataBoundItem as InvoiceDetailTemporary;

            if (detail != null)
            {
                // For a combo line, the prompt decides whether deletion goes ahead.
                if (!string.IsNullOrEmpty(detail.Kit))
                {
                    if (new YesNoDialogV1(
                            "Producto en combo",
                            "Este producto pertenece a un combo. ¿Desea eliminar todo el combo?",
                            DialogColor.Red,
                            "Cancelar",
                            "Eliminar").ShowDialog() == DialogResult.Yes)
                        delete = true;
                    else
                        delete = false;
                }

                // The bonification prompt is asked independently. For a line with both a Kit and a
                // BonificationCode, this second answer replaces the first.
                if (detail.BonificationCode > 0)
                {
                    if (new YesNoDialogV1(
                            "Producto en bonifiación",
                            "Este producto pertenece a una bonifiación. ¿Desea eliminar toda la bonifiación?",
                            DialogColor.Red,
                            "Cancelar",
                            "Eliminar").ShowDialog() == DialogResult.Yes)
                        delete = true;
                    else
                        delete = false;
                }

                // RestToItem runs only when the last prompt asked agreed, or when no prompt was
                // shown.
                if (delete)
                    await RestToItem(detail);
            }
            else
                new MessageDialogV2("Eliminando detalle", "No se encontró el detalle a eliminar", DialogType.Alert).ShowDialog();
        }

        /// <summary>
        /// Mostrar listado de combos
        /// </summary>
        private async void ShowComboList()
        {
            // The combo list is fetched with an empty filter string before the search form opens.
            var response = await CombosRepository.Get("");

            using (var form = new GenericSearchForm(AppRepository.settings.VirtualKeyboard))
            {
                form.Title = "Consulta de Combos";
                // KitCode fills both Campo0 and Campo1, followed by name, date and price, and the
                // SetData call takes 2 as its second argument.
                form.SetData(response.ReturnedObjectList.Select(combos => new { Campo0 = combos.KitCode, Campo1 = combos.KitCode, combos.KitName, combos.KitDate, Campo2 = combos.KitPrice }), 2);

                if (form.ShowDialog() != DialogResult.OK)
                    return;

                // After OK, the chosen combo code is read from
                // CustomLibrary.Result<string>._Return rather than from the form.
                var comboCode = CustomLibrary.Result<string>._Return;

                // A combo picked from the list is always added with quantity 1.
                await AddComboToList(comboCode, 1);
            }
        }

        /// <summary>
        /// Añadir articulos del combo al gridview
        /// </summary>
        private async Task AddComboToList(string comboCode, int quantity)
        {
            var authorized = true;

            // The combo's existing lines are collected before any change. They are deleted later,
            // either for quantity 0 or just before the rebuilt lines are added.
            List<InvoiceDetailTemporary> selectedItems = AppRepository.invoiceHeaderTemporary.Details.ToList().Where(combo => combo.Kit.Equals(comboCode)).ToList();

            // Existing lines of this combo are removed before its components are re-added, once
            // the new count is allowed. A quantity of 0 therefore removes the combo completely,
            // and any other quantity replaces it rather than adding to it.
            if (quantity == 0)
            {
                AppRepository.invoiceHeaderTemporary.DeleteDetails(selectedItems);
                return;
            }

            var ProductList = "";

            // The combo's component lines are loaded fresh for each call, and their Quantity is
            // the per-combo amount.
            var combos = await InvoiceTemporaryRepository.GetComboList(comboCode);
            
            foreach (InvoiceDetailTemporary comboitem in combos.ReturnedObjectList)
            {
                // Each component is checked for stock at combo quantity times its own quantity.
                // For example, 2 combos of a component with Quantity 3 checks 6 units.
                var response = await ExistenceRepository.GetExistence(comboitem.Reference, quantity * comboitem.Quantity);

                // A non-empty Message in the existence result marks the component as short of
                // stock. Its reference and name are appended to the list shown below.
                if (!string.IsNullOrEmpty(response.ReturnedObject.Message))
                {
                    ProductList = ProductList + comboitem.Reference + " " + comboitem.Name + Environment.NewLine;
                }
            }

            if (!string.IsNullOrEmpty(ProductList))
            {
                new MessageDialogV2("Articulos sin existencia suficiente", $"Los siguientes articulos no tienen existencia para facturar: {Environment.NewLine}" + ProductList, DialogType.Alert).ShowDialog();
                // A single supervisor authorization covers all short components. Its result is
                // stamped on every component line, including those that had enough stock.
                authorized = await PosRepository.GetSupervisorAuthorization(ActionType.SaleWithoutStock, true);
                foreach (InvoiceDetailTemporary items in combos.ReturnedObjectList)
                {
                    items.Authorized = authorized;
                }
            }

            // When authorization is refused, the method returns before anything is deleted, so the
            // combo already in the sale stays as it was.
            if (!authorized)
            {
                return;
            }

            // The old combo lines are removed only once the new quantity is allowed.
            AppRepository.invoiceHeaderTemporary.DeleteDetails(selectedItems);

            foreach (InvoiceDetailTemporary items in combos.ReturnedObjectList)
            {
                // ComboQuantity records the number of combos, and Quantity is scaled from
                // per-combo to total. For example, 3 per combo times 2 combos gives 6.
                items.ComboQuantity = quantity;
                items.Quantity *= quantity;
                // Every component takes the cashbox's warehouse, whatever warehouse the combo list
                // returned.
                items.WarehouseCode = AppRepository.cashbox.WarehouseCode;
            }

            // The scaled components are added under the combo code through AddProductsToTemporary.
            await AddProductsToTemporary(combos.ReturnedObjectList, false, comboCode, true);
        }

        /// <summary>
        /// Evento para editar la cantidad de un producto en el datagridview cuando se presione Enter
        /// </summary>
        private void QuantityTxt_KeyDown(object sender, KeyEventArgs eventArgs)
        {
            if (eventArgs.KeyCode == Keys.Return)
            {
                // This is the same condition as in EditDetail_Click. Enter is acted on only while
                // a detail is being edited, a weighty product is being entered, or a global
                // discount is active.
                if ((actionType != ActionType.None && editingDetail != null) || (weightyProduct != null && actionType.Equals(ActionType.InsertingWeightyProduct)) || actionType.Equals(ActionType.GlobalDiscount))
                {
                    // SuppressKeyPress stops the Enter key from reaching the text box as a key
                    // press once it has been handled here.
                    eventArgs.SuppressKeyPress = true;
                    EditDetailEvent();
                }
            }
        }

        /// <summary>
        /// Evento para editar un detalle al hacerle click al btn
        /// </summary>
        private void EditDetail_Click(object sender, EventArgs eventArgs)
        {
            if ((actionType != ActionType.None && editingDetail != null) || (weightyProduct != null && actionType.Equals(ActionType.InsertingWeightyProduct)) || actionType.Equals(ActionType.GlobalDiscount))
            {
                EditDetailEvent();
            }
        }

        /// <summary>
        /// Evento de editar detalle dependiendo de la acción a ejecutar
        /// </summary>
        private async void EditDetailEvent()
        {
            decimal value;
            try
            {
                // Empty or unparsable text becomes 0 instead of raising an error. decimal.Parse
                // uses the current culture's number format.
                value = string.IsNullOrEmpty(numpadPanelDemo.ucQuantityChange1.txtQuantity.Text.ToString()) ? 0 : decimal.Parse(numpadPanelDemo.ucQuantityChange1.txtQuantity.Text.ToString());
            }
            catch
            {
                value = 0;
            }

            switch (actionType)
            {
                case ActionType.EditQuantity:
                    // Quantities above QUANTITY_MAX are rejected with a dialog. A zero value
                    // reaches EditQuantity, which ignores it.
                    if (value > QUANTITY_MAX)
                        new SmallMessageDialogV1("Cantidad inválida", $"Cantidad inválida [{value.ToString()}].", DialogType.Alert).ShowDialog();
                    else
                        await EditQuantity(value);
                    break;
                case ActionType.EditPrice:
                    // Prices above PRICE_MAX are rejected. Any other value, including 0, is passed
                    // to EditPrice.
                    if (value > PRICE_MAX)
                        new SmallMessageDialogV1("Precio inválido", $"Precio inválido [{value.ToString()}].", DialogType.Alert).ShowDialog();
                    else
                        EditPrice(value);
                    break;
                case ActionType.EditDiscount:
                    EditDiscount(value);
                    break;
                case ActionType.InsertingWeightyProduct:
                    // For a weighty product, the entered value is used as the quantity when the
                    // pending product is added.
                    await AddProductToTemporary(weightyProduct, value);
                    break;
                case ActionType.GlobalDiscount:
                    EditGlobalDiscount(value);
                    break;
            }
        }

        /// <summary>
        /// Establecer el detalle que se va a editar en el gridview
        /// </summary>
        private void SetEditingAction(ActionType actionType)
        {
            // Every edit mode, including global discount, needs at least one selected grid row.
            if (!(dgvProducts.SelectedRows.Count > 0))
                return;

            // Choosing the mode that is already active works as a toggle and hides it.
            if (actionType.Equals(this.actionType))
            {
                HideAction();
                return;
            }

            // Any supervisor recorded earlier is cleared before the mode changes, even when the
            // layaway check below then rejects the edit.
            SupervisorRepository.supervisor = null;

            if (AppRepository.invoiceHeaderTemporary.FromLayaway && !AppRepository.generalSettings.LayawayChanges)
            {
                new SmallMessageDialogV1("Apartado", "No está permitido realizar cambios a apartados.", DialogType.Alert).ShowDialog();
                return;
            }

            // The first selected row is passed to the setup method. A row that is not an
            // InvoiceDetailTemporary gives null, which those methods ignore.
            switch (actionType)
            {
                case ActionType.EditQuantity:
                    SetDetailToEditQuantity(dgvProducts.SelectedRows[0].DataBoundItem as InvoiceDetailTemporary);
                    break;
                case ActionType.EditPrice:
                    SetDetailToEditPrice(dgvProducts.SelectedRows[0].DataBoundItem as InvoiceDetailTemporary);
                    break;
                case ActionType.EditDiscount:
                    SetDetailToEditDiscount(dgvProducts.SelectedRows[0].DataBoundItem as InvoiceDetailTemporary);
                    break;
                case ActionType.GlobalDiscount:
                    SetGlobalDiscount();
                    break;
            }
        }

        /// <summary>
        ///  Seleccionar el detalle a editar
        /// </summary>
        private void SetEditingDetail(InvoiceDetailTemporary detail, string value = "", bool useDecimal = true)
        {
            // editingDetail is the shared target that EditDetailEvent, EditQuantity and
            // UpdateTemporaryDetail read later.
            editingDetail = detail;
            ShowNumpadPanel(true, true);
            // useDecimal controls whether the numpad accepts decimals. Combo quantities pass
            // false.
            numpadPanelDemo.ucQuantityChange1.SetEditingDetail(detail, value, useDecimal);
        }

        /// <summary>
        ///  Después de haber editado el detalle
        /// </summary>
        private void AfterEditDetail(bool showGeneralOptionsPanel = true)
        {
            // Lines are reordered and totals recalculated before the grid is refilled, so the grid
            // shows updated amounts.
            AppRepository.invoiceHeaderTemporary.ReorderDetails();
            AppRepository.invoiceHeaderTemporary.Recalculate();
            FillGrid(false);

            // The action is hidden unless delete mode is active and ActivateItemList is set. In
            // that case delete mode stays open for further deletions.
            if (actionType != ActionType.DeleteItems || (actionType == ActionType.DeleteItems && !AppRepository.ActivateItemList)) 
                HideAction();

            numpadPanelDemo.ucQuantityChange1.Clear();

            // The first row of the payment panel is collapsed to zero height, and the quantity box
            // is hidden.
            numpadPanelDemo.paymentPanel.RowStyles[0].Height = 0;
            numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = false;

            if (showGeneralOptionsPanel)
                ShowGeneralOptionsPanel(true);
        }

        /// <summary>
        ///  Establecer detalle a editar en la cantidad
        /// </summary>
        private async void SetDetailToEditQuantity(InvoiceDetailTemporary detail)
        {
            if (detail == null)
                return;

            // The cashier's EditQuantity flag works as a restriction: when it is true, a
            // supervisor must authorize the edit.
            var authorized = !AppRepository.cashier.EditQuantity;
            if (!authorized)
                authorized = await PosRepository.GetSupervisorAuthorization(ActionType.EditQuantity, true);

            if (!authorized)
                return;

            // For a combo line, the numpad is prefilled with ComboQuantity and accepts whole
            // numbers only. The method returns whether or not the change was confirmed.
            if (!string.IsNullOrEmpty(detail.Kit))
            {
                if (new YesNoDialogV1(
                            "Producto en combo",
                            "Este producto pertenece a un combo. ¿Desea cambiarle la cantidad al combo?",
                            DialogColor.Yellow,
                            "Cancelar",
                            "Cambiar").ShowDialog() == DialogResult.Yes)
                {
                    ShowAction(ActionType.EditQuantity);
                    SetEditingDetail(detail, value: detail.ComboQuantity.ToString(), false);
                }
                return;
            }

            // Bonification lines, identified here by BonificationId, cannot have their quantity
            // edited.
            if (detail.BonificationId > 0)
            {
                new MessageDialogV2("Producto en bonificación", "Este producto pertenece a una bonificación y no puede modificarse", DialogType.Alert).ShowDialog();
                return;
            }

            ShowAction(ActionType.EditQuantity);
            // Decimals are accepted only for fractionated products or when Weighty equals 1.
            SetEditingDetail(detail, detail.Quantity.ToString(), detail.Fractionated || detail.Weighty == 1);
        }

        /// <summary>
        /// Editar cantidad de atributos del detalle seleccionado
        /// </summary>
        private async Task EditQuantity(decimal newQuantity, bool addingQuantity = false)
        {
            // Missing targets and quantities of zero or less are ignored. This also covers the 0
            // produced by unparsable input.
            if (editingDetail == null || newQuantity <= 0)
                return;

            // Combo lines are rebuilt through AddComboToList with the quantity truncated to an
            // integer, since combos are counted in whole units. The rebuild replaces the edited
            // line, so nothing is left to update here.
            if (!string.IsNullOrEmpty(editingDetail.Kit))
            {
                await AddComboToList(editingDetail.Kit, Convert.ToInt32(newQuantity));
                return;
            }

            if (editingDetail.BonificationCode > 0)
            {
                // For a bonification line, the repository returns the bonification rule for the
                // new quantity.
                var productBonification = await ProductRepository.GetProductBonification(editingDetail, newQuantity);

                if (!productBonification.Error)
                {
                    decimal maxQuantity = 0;

                    if (productBonification.ReturnedObject != null)
                    {
                        var limitQuantity = productBonification.ReturnedObject.LimitQuantity - productBonification.ReturnedObject.UsedQuantity;
                        // The remaining bonification count is capped by the new quantity. For
                        // example, limit 10, used 4 and Quantity 2 give 6 remaining: a new
                        // quantity of 15 keeps 6 and ends at 12, while 7 gives 3 and ends at 6.
                        maxQuantity = limitQuantity * productBonification.ReturnedObject.Quantity <= newQuantity ? limitQuantity : (int)(newQuantity / productBonification.ReturnedObject.Quantity);
                        maxQuantity *= productBonification.ReturnedObject.Quantity;
                    }

                    // When the bonification lookup fails, nothing is changed and no message is
                    // shown. A null rule gives a maximum of 0.
                    await AddBonificationToList(editingDetail, newQuantity, maxQuantity);
                }
            }
            else
            {
                // With addingQuantity set, the value is added to the current quantity. For
                // example, 5 plus 2 gives 7.
                newQuantity = addingQuantity ? editingDetail.Quantity + newQuantity : newQuantity;
                await CheckForBonification(editingDetail, newQuantity, false);
            }
        }

        /// <summary>
        /// Establecer detalle a editar en el precio
        /// </summary>
        private async void SetDetailToEditPrice(InvoiceDetailTemporary detail)
        {
            if (detail == null)
                return;

            // Combo lines marked as not modifiable are refused before any authorization is asked.
            if (!string.IsNullOrEmpty(detail.Kit) && !detail.AllowModify)
            {
                new MessageDialogV2("Producto en combo", "Este producto pertenece a un combo y está configurado para no modificarse", DialogType.Alert).ShowDialog();
                return;
            }

            // As with quantity, the cashier's EditPrice flag being true means a supervisor must
            // authorize the edit.
            var authorized = !AppRepository.cashier.EditPrice;
            if (!authorized)
                authorized = await PosRepository.GetSupervisorAuthorization(ActionType.EditPrice, true);

            if (!authorized)
                return;

            ShowAction(ActionType.EditPrice);
            // The numpad is prefilled with ListPrice and accepts decimals by default.
            SetEditingDetail(detail, detail.ListPrice.ToString());
        }
    }
}
