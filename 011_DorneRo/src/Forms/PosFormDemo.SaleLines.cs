/*
 * Turns scanned or looked-up products into lines of the in-progress sale held in
 * AppRepository.invoiceHeaderTemporary, and keeps the product grid and totals in step with it. A
 * product is fetched by reference, or by reference and unit. It is then deleted, added with a
 * weight or quantity, or parked in weightyProduct while the numpad asks for a quantity.
 * AddProductToTemporary blocks mixing gift cards with normal products and checks stock. It then
 * routes to SumToItem, which merges with an existing line, or to CheckForBonification, which
 * either hands off to AddBonificationToList or inserts or updates the line. Successful inserts end
 * in AfterEditDetail or FillGrid, and the form fields actionType and editingDetail steer several
 * branches, so their values at call time matter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AxWMPLib;
using BusinessLayer.Repositories.POS;
using CustomLibrary.Controls.Custom;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Controls.Forms;
using DorneRo.Properties;
using DorneRo.Repository;
using DorneRo.UserControls;
using static BusinessLayer.Repositories.POS.AppRepository;

namespace DorneRo.Forms
{
    public partial class PosFormDemo : BaseForm
    {
        /// <summary>
        /// busca un producto segun la referencia codigo de barra introducida
        /// </summary>
        /// <param name="reference">codigo de barra del producto</param>
        /// <param name="weight">peso del producto</param>
        private async Task SearchProductByReference(String reference, decimal weight = 0, decimal quantity = 1)
        {
            // A zero quantity is treated as one unit, so a caller that passes no count still adds
            // one item. Negative values pass through here and are later dropped by the quantity <=
            // 0 guard in AddProductToTemporary.
            if (quantity == 0)
                quantity = 1;

            // A repository error and a missing product each show a modal dialog and end the
            // search. ShowDialog blocks, so the method returns only after the user closes it.
            var productReponse = await ProductRepository.GetByReference(reference);
            if (productReponse.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle,
                    $"Error al intentar cargar el producto:\n\n{productReponse.ResponseError.Message}",
                    DialogType.Error, productReponse.ResponseError.Exception).ShowDialog();
                return;
            }
            else if (productReponse.ReturnedObject == null)
            {
                new MessageDialogV1(Strings.repository.ProductNotFoundTittle,
                    $"{Strings.repository.ProductNotFoundMessage} [{reference}]", DialogType.Alert,
                    Resources.ic_nothing_found_white_96).ShowDialog();
                return;
            }

            // In delete mode the scanned reference picks the line to remove instead of adding one.
            // This check comes before the weight branch, so a weight passed in while deleting
            // never adds an item.
            if (actionType.Equals(ActionType.DeleteItems))
            {
                await DeleteDetail(productReponse.ReturnedObject);
            }
            else if (weight > 0)
            {
                // The weight is passed as the quantity argument, so weight and quantity share one
                // parameter downstream. For example, a weight of 2.5 adds 2.5 of the product.
                await AddProductToTemporary(productReponse.ReturnedObject, weight);
            }
            else if (productReponse.ReturnedObject.WriteQuantity.Equals(0) &&
                     productReponse.ReturnedObject.Weighty.Equals(0))
            {
                // Only products with both WriteQuantity and Weighty equal to 0 are added straight
                // away with the requested quantity. The quantity is 1 when the caller gave none or
                // gave 0.
                await AddProductToTemporary(productReponse.ReturnedObject, quantity);
            }
            else
            {
                // The product is kept in weightyProduct and actionType is set to
                // InsertingWeightyProduct, so the form state records that a quantity is still
                // pending for this product. The numpad editor starts at "0".
                weightyProduct = productReponse.ReturnedObject;
                actionType = ActionType.InsertingWeightyProduct;
                ShowNumpadPanel(true, true);
                numpadPanelDemo.ucQuantityChange1.SetEditingProduct(productReponse.ReturnedObject, "0");
                // Setting row 0 of paymentPanel to zero height collapses that row while the
                // quantity editor and its text box are shown.
                numpadPanelDemo.paymentPanel.RowStyles[0].Height = 0;
                numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = true;
            }
        }

        /// <summary>
        /// busca un producto segun la referencia codigo de barra introducida
        /// </summary>
        /// <param name="reference">codigo de barra del producto</param>
        /// <param name="weight">peso del producto</param>
        private async Task SearchProductByUnit(String reference, int unitId, decimal weight = 0,
            decimal quantity = 1)
        {
            if (quantity == 0)
                quantity = 1;

            // Unlike SearchProductByReference, this path has no delete-mode branch, and only
            // WriteQuantity decides whether the numpad opens. A product with WriteQuantity 0 is
            // added directly even if Weighty is set.
            var productReponse = await ProductRepository.GetByUnit(reference, unitId);
            if (productReponse.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle,
                    $"Error al intentar cargar el producto:\n\n{productReponse.ResponseError.Message}",
                    DialogType.Error,
                    productReponse.ResponseError.Exception).ShowDialog();
                return;
            }
            else if (productReponse.ReturnedObject == null)
            {
                new MessageDialogV1(Strings.repository.ProductNotFoundTittle,
                    $"{Strings.repository.ProductNotFoundMessage} [{reference}]", DialogType.Alert,
                    Resources.ic_nothing_found_white_96).ShowDialog();
                return;
            }

            // A positive weight wins over the quantity, the same way as in the reference search.
            if (weight > 0)
            {
                await AddProductToTemporary(productReponse.ReturnedObject, weight);
            }
            else if (productReponse.ReturnedObject.WriteQuantity.Equals(0))
            {
                await AddProductToTemporary(productReponse.ReturnedObject, quantity);
            }
            else
            {
                weightyProduct = productReponse.ReturnedObject;
                actionType = ActionType.InsertingWeightyProduct;
                ShowNumpadPanel(true, true);
                numpadPanelDemo.ucQuantityChange1.SetEditingProduct(productReponse.ReturnedObject, "0");
                numpadPanelDemo.paymentPanel.RowStyles[0].Height = 0;
                numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = true;
            }
        }

        /// <summary>
        /// obtiene el detalle de la factura temporal
        /// </summary>
        private async void SetTemporarySale()
        {
            // Declared async void, so callers cannot await it or know when loading has finished.
            // Each exit path turns the progress indicator back off.
            ShowProgress(true);
            var detailReponse = await InvoiceTemporaryRepository.GetDetails();
            if (detailReponse.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle,
                    $"Error al intentar cargar la factura temporal:\n\n{detailReponse.ResponseError.Message}",
                    DialogType.Error, detailReponse.ResponseError.Exception).ShowDialog();
                ShowProgress(false);
                return;
            }

            // When no saved details come back, Details is replaced with a new empty BindingList
            // and the grid is not refilled here. A later FillGrid needs clear set to true, or the
            // grid stays bound to the list it had before.
            if (detailReponse.ReturnedObjectList == null || detailReponse.ReturnedObjectList.Count <= 0) {
                AppRepository.invoiceHeaderTemporary.Details = new BindingList<Entities.POS.InvoiceDetailTemporary>();
                ShowProgress(false);
                return;
            }
            

            AppRepository.invoiceHeaderTemporary.AddDetails(new BindingList<Entities.POS.InvoiceDetailTemporary>(detailReponse.ReturnedObjectList), false);
            // Deals are checked one line at a time, with progress toggled around each await.
            // Recalculate runs only once, after all lines have been checked, so the totals include
            // every deal before FillGrid shows them.
            foreach (Entities.POS.InvoiceDetailTemporary denDetail in AppRepository.invoiceHeaderTemporary.Details)
            {
                ShowProgress(true);
                await PosRepository.CheckDeal(denDetail, false);
                ShowProgress(false);
            }

            AppRepository.invoiceHeaderTemporary.Recalculate();
            FillGrid();
            ShowProgress(false);

            // The gift-card check runs after the grid is filled. A restored gift-card sale
            // therefore appears briefly before CancelSaleInProcess(true) is called.
            if (AppRepository.invoiceHeaderTemporary.IsGiftCardSale)
            {
                CancelSaleInProcess(true);
            }
        }

        /// <summary>
        /// Reads the scale through PosRepository.scanner. If a positive weight is read, that weight
        /// is added as the quantity. If not, the product is parked for manual entry, but this
        /// version does not call ShowNumpadPanel. Without a scanner, one unit is added. SetWeight
        /// receives the weight that was read, or 0 on every other path.
        /// </summary>
        private async Task SetWeightyProduct(Entities.POS.Product product)
        {
            decimal weight_in_pounds = 0;

            if (PosRepository.scanner != null)
            {
                if (PosRepository.scanner.ReadWeight() && PosRepository.scanner.weight_in_pounds > 0)
                {
                    weight_in_pounds = PosRepository.scanner.weight_in_pounds;
                    await AddProductToTemporary(product, PosRepository.scanner.weight_in_pounds);
                }
                else
                {
                    weightyProduct = product;
                    actionType = ActionType.InsertingWeightyProduct;
                    numpadPanelDemo.ucQuantityChange1.SetEditingProduct(product, "0");
                    numpadPanelDemo.paymentPanel.RowStyles[0].Height = 0;
                    numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = true;
                }
            }
            else
            {
                await AddProductToTemporary(product, 1);
            }

            SetWeight(weight_in_pounds);
        }

        /// <summary>
        /// Same flow as SetWeightyProduct, with two differences: the numpad is opened through
        /// ShowNumpadPanel, and with no scanner the cashier is asked for the quantity instead of
        /// one unit being added automatically.
        /// </summary>
        private async Task SetWeightyProductNew(Entities.POS.Product product)
        {
            decimal weight_in_pounds = 0;

            if (PosRepository.scanner != null)
            {
                if (PosRepository.scanner.ReadWeight() && PosRepository.scanner.weight_in_pounds > 0)
                {
                    weight_in_pounds = PosRepository.scanner.weight_in_pounds;
                    await AddProductToTemporary(product, weight_in_pounds);
                }
                else
                {
                    weightyProduct = product;
                    actionType = ActionType.InsertingWeightyProduct;
                    ShowNumpadPanel(true, true);
                    numpadPanelDemo.ucQuantityChange1.SetEditingProduct(product, "0");
                    numpadPanelDemo.paymentPanel.RowStyles[0].Height = 0;
                    numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = true;
                }
            }
            else
            {
                weightyProduct = product;
                actionType = ActionType.InsertingWeightyProduct;
                ShowNumpadPanel(true, true);
                numpadPanelDemo.ucQuantityChange1.SetEditingProduct(product, "0");
                numpadPanelDemo.paymentPanel.RowStyles[0].Height = 0;
                numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = true;
            }

            SetWeight(weight_in_pounds);
        }

        /// <summary>
        /// añade un producto a la factura temporal
        /// </summary>
        /// <param name="product">producto a añadir</param>
        /// <param name="quantity">cantidad a añadir</param>
        private async Task AddProductToTemporary(
            Entities.POS.Product product, decimal quantity = 1)
        {
            // A zero or negative quantity adds nothing and shows no message.
            if (quantity <= 0)
                return;

            var response = true;
            // Adding or deleting a line hides the paid-back labels left over from an earlier
            // payment.
            lblPaidBackAmount.Visible = lblPaidBack.Visible = false;

            // In delete mode, response stays true, so the existence check is skipped and the
            // method goes straight to DeleteDetail below.
            if (!actionType.Equals(ActionType.DeleteItems))
            {
                // A sale holds either gift cards or normal products, judged by the header flags
                // IsGiftCardSale and IsNormalSale. A product of the other kind is refused with an
                // info dialog.
                if ((AppRepository.invoiceHeaderTemporary.IsGiftCardSale && !product.IsGiftCard) ||
                    (AppRepository.invoiceHeaderTemporary.IsNormalSale && product.IsGiftCard))
                {
                    new MessageDialogV2("Venta de certificados",
                        "No se permite productos y certificados en la misma venta.",
                        DialogType.Info).ShowDialog();
                    return;
                }

                // Gift-card products are handed to SaleGiftCard and never reach the stock check or
                // the temporary insert here.
                if (product.IsGiftCard)
                {
                    SaleGiftCard();
                    return;
                }

                // Stock is checked for the total in base units. That total is the new quantity
                // times Factor, plus Quantity times Reduce for every plain line (no kit, no
                // bonification) with the same reference in any unit. For example, 2 boxes with
                // Factor 12 plus an existing line of 5 with Reduce 1 checks existence for 29.
                var _quantity = quantity * product.Factor;
                List<Entities.POS.InvoiceDetailTemporary> repeatedItemList = AppRepository.invoiceHeaderTemporary.Details.ToList()
                    .FindAll(dd => dd.Reference.Equals(product.Reference)
                        && string.IsNullOrEmpty(dd.Kit) && dd.BonificationCode.Equals(0));

                if (repeatedItemList != null && repeatedItemList.Count > 0)
                {
                    foreach (Entities.POS.InvoiceDetailTemporary i in repeatedItemList)
                        _quantity += (i.Quantity * i.Reduce);
                }

                // The existence result gates the add and is also stored in product.Authorized,
                // which SumToItem later passes on to CheckForBonification. When it is false,
                // nothing is added and this method shows no dialog.
                response = await PosRepository.GetProductExistence(product.Reference, _quantity);
                product.Authorized = response;
            }

            if (response)
            {
                // Delete mode removes the line. If SumItemsInPos is on and the product is not
                // weighty, the quantity is merged into a matching line. Otherwise the bonification
                // check decides how a new line is inserted.
                if (actionType.Equals(ActionType.DeleteItems))
                    await DeleteDetail(product);
                else if (AppRepository.generalSettings.SumItemsInPos && product.Weighty == 0)
                    await SumToItem(product, quantity);
                else
                    await CheckForBonification(product, quantity);
            }
        }

        /// <summary>
        /// Matches a line on reference and unit, with no kit and no bonification. The quantity is
        /// added in place, and editingDetail is set, so the detail overload of CheckForBonification
        /// updates that line instead of inserting one. For example, a line of 3 plus a scan of 1 is
        /// rechecked at 4.
        /// </summary>
        private async Task SumToItem(Entities.POS.Product product, decimal quantity)
        {
            var detail = AppRepository.invoiceHeaderTemporary.Details.ToList().Find(dd => dd.Reference.Equals(product.Reference)
                && dd.UnitId.Equals(product.UnitId) && string.IsNullOrEmpty(dd.Kit) && dd.BonificationCode.Equals(0));

            if (detail != null)
            {
                editingDetail = detail;
                editingDetail.Quantity += quantity;
                await CheckForBonification(detail, editingDetail.Quantity, product.Authorized);
            }
            else
            {
                // With no plain line, it looks for a line of the same product and unit that has a
                // BonificationCode but a BonificationId of 0. That line's quantity is merged and
                // its bonification recomputed. If the bonification query returns an error, nothing
                // is added and no dialog appears.
                detail = AppRepository.invoiceHeaderTemporary.Details.ToList().Find(dd => dd.Reference.Equals(product.Reference) 
                    && dd.UnitId.Equals(product.UnitId) && string.IsNullOrEmpty(dd.Kit) && dd.BonificationCode > 0 && dd.BonificationId.Equals(0));

                if (detail != null)
                {
                    quantity += detail.Quantity;
                    var response = await ProductRepository.GetProductBonification(detail, quantity);
                    if (!response.Error) 
                    {
                        decimal qtyToBonify = 0;
                        if (response.ReturnedObject != null)
                        {
                            decimal qtyToBonifyTest = response.ReturnedObject.LimitQuantity - response.ReturnedObject.UsedQuantity;
                            // The bonified units are capped by the remaining uses (LimitQuantity
                            // minus UsedQuantity) and by whole bonification multiples that fit in
                            // the quantity. For example, with Quantity 3, Limit 10, Used 0 and
                            // quantity 7: 30 > 7, so (int)(7/3) = 2, times 3 gives 6 units. The
                            // (int) cast truncates the fraction.
                            qtyToBonify = (qtyToBonifyTest * response.ReturnedObject.Quantity) <= quantity ? qtyToBonifyTest : (int)(quantity / response.ReturnedObject.Quantity);
                            qtyToBonify *= response.ReturnedObject.Quantity;
                        }
                        await AddBonificationToList(detail, quantity, qtyToBonify);
                    }
                }
                else
                    await CheckForBonification(product, quantity);
            }
        }

        /// <summary>
        /// A null detail is ignored. Otherwise this removes one unit or the whole line.
        /// </summary>
        private async Task RestToItem(Entities.POS.InvoiceDetailTemporary detail)
        {
            if (detail == null)
                return;

            // Only merged, non-weighty lines with more than one unit are decremented in place. The
            // new quantity is then passed to EditQuantity with false.
            if (AppRepository.generalSettings.SumItemsInPos && detail.Quantity > 1 && detail.Weighty == 0)
            {
                editingDetail = detail;
                editingDetail.Quantity -= 1;
                await EditQuantity(editingDetail.Quantity, false);
            }
            else
            {
                // The delete callback is a Thread whose body uses Invoke to run the grid work on
                // the UI thread. In delete mode, HideAction is skipped unless the cashier's
                // RequestPasswordDeleteProductPos is 1. Removing the only row cancels the whole
                // sale instead of deleting the line.
                if (dgvProducts.RowCount > 1)
                {
                    await PosRepository.DeleteTemporaryDetail(detail, new System.Threading.Thread(() => {
                        Invoke(new Action(() => {
                            if (actionType != ActionType.DeleteItems || (actionType == ActionType.DeleteItems && AppRepository.cashier.RequestPasswordDeleteProductPos == 1))
                            {
                                HideAction();
                            }
                            FillGrid();
                        }));
                    }));
                }
                else
                    CancelSaleInProcess();
            }
        }

        /// <summary>
        /// Consulta el precio de un producto segun la cantidad para saber si tiene bonificaciones
        /// </summary>
        /// <param name="product">producto a consultar</param>
        private async Task CheckForBonification(Entities.POS.Product product, decimal quantity)
        {
            // A repository error shows a dialog and stops before anything is inserted.
            var response = await ProductRepository.GetProductBonification(product, quantity);
            if (response.Error)
            {
                var message = $"Error al consultar las bonificaciones:\n\n{response.ResponseError.Message}";
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, message,
                    DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }

            decimal bonificationQuantity = 0;
            if (response.ReturnedObject != null)
            {
                decimal posible = response.ReturnedObject.LimitQuantity - response.ReturnedObject.UsedQuantity;
                var newQuantity = posible * response.ReturnedObject.Quantity;
                // With Quantity 2, Limit 3 and Used 1, posible is 2 and newQuantity is 4. Scanning
                // 5 gives 4 <= 5, so 2 times 2 = 4 units. Scanning 3 gives (int)(3/2) = 1, times 2
                // = 2 units.
                bonificationQuantity = newQuantity <= quantity ? posible : (int)(quantity / response.ReturnedObject.Quantity);
                bonificationQuantity *= response.ReturnedObject.Quantity;
            }

            // The detail query uses the bonified units when there are any, and the full quantity
            // otherwise.
            var productDetailReponse = await 
                ProductRepository.GetProductBonificationDetails(product, bonificationQuantity > 0 ? bonificationQuantity : quantity);
            if (productDetailReponse.Error)
            {
                var message = $"Error al consultar las bonificaciones:\n\n{productDetailReponse.ResponseError.Message}";
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, message,
                    DialogType.Error, productDetailReponse.ResponseError.Exception).ShowDialog();
                return;
            }

            // Only details with a positive BonificationId count. They are stored on the product,
            // and the first one's BonificationCode becomes the product's code before
            // AddBonificationToList runs with the full and bonified quantities.
            if (productDetailReponse.ReturnedObjectList != null && productDetailReponse.ReturnedObjectList.Count > 0 &&
                productDetailReponse.ReturnedObjectList.Any(d => d.BonificationId > 0))
            {
                product.ProductBonificationDetails = productDetailReponse.ReturnedObjectList.Where(d => d.BonificationId > 0).ToList();
                product.BonificationCode = product.ProductBonificationDetails.First().BonificationCode;
                await AddBonificationToList(product, quantity, bonificationQuantity);
            }
            else
            {
                // With no bonification, the line is inserted through PosRepository.InsertDetail.
                // AfterEditDetail is marshalled onto the UI thread through Invoke from the
                // callback thread.
                ShowProgress(true);
                await PosRepository.InsertDetail(product, quantity, new System.Threading.Thread(() => {
                    Invoke(new Action(() => AfterEditDetail()));
                }));
                ShowProgress(false);
            }
        }

        /// <summary>
        /// Consulta el precio de un producto segun la cantidad para saber si tiene bonificaciones
        /// </summary>
        /// <param name="detail">detalle a consultar</param>
        private async Task CheckForBonification(Entities.POS.InvoiceDetailTemporary detail, decimal quantity, bool authorized)
        {
            // Uses the same bonification arithmetic as the product overload, but works on an
            // existing or prepared temporary detail.
            var response = await ProductRepository.GetProductBonification(detail, quantity);
            if (response.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle,
                    $"Error al consultar las bonificaciones:\n\n{response.ResponseError.Message}",
                    DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }

            decimal bonificationQuantity = 0;
            if (response.ReturnedObject != null)
            {
                decimal posible = response.ReturnedObject.LimitQuantity - response.ReturnedObject.UsedQuantity;
                var newQuantity = posible * response.ReturnedObject.Quantity;
                bonificationQuantity = newQuantity <= quantity ? posible : (int)(quantity / response.ReturnedObject.Quantity);
                bonificationQuantity *= response.ReturnedObject.Quantity;
            }

            var productDetailReponse = await ProductRepository.GetProductBonificationDetails(detail, bonificationQuantity > 0 ? bonificationQuantity : quantity);
            if (productDetailReponse.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle,
                    $"Error al consultar las bonificaciones:\n\n{productDetailReponse.ResponseError.Message}",
                    DialogType.Error, productDetailReponse.ResponseError.Exception).ShowDialog();
                return;
            }

            if (productDetailReponse.ReturnedObjectList != null && productDetailReponse.ReturnedObjectList.Count > 0 &&
                productDetailReponse.ReturnedObjectList.Any(d => d.BonificationId > 0))
            {
                // Only the detail's BonificationCode is set here, from the first detail with a
                // positive BonificationId.
                detail.BonificationCode = productDetailReponse.ReturnedObjectList.Where(d => d.BonificationId > 0).First().BonificationCode;
                await AddBonificationToList(detail, quantity, bonificationQuantity);    
            }
            else if (editingDetail != null)
            {
                if (actionType == ActionType.EditQuantityPassword)
                    actionType = ActionType.None;

                UpdateTemporaryDetail(quantity, !authorized);
            }
            else
            {
                // With no line being edited, the detail takes the quantity and is inserted without
                // a deal check.
                detail.Quantity = quantity;
                await AddProductToTemporary(detail, false, "", false);
            }
        }

        /// <summary>
        /// Inserts a batch of details in one repository call. An empty list returns at once.
        /// </summary>
        private async Task AddProductsToTemporary(List<Entities.POS.InvoiceDetailTemporary> details, bool checkDeal = false, string comboCode = "", bool AddToList = true, int bonificationCode = 0)
        {
            if (details.Count <= 0)
                return;

            var response = await InvoiceTemporaryRepository.InsertDetails(details, comboCode, true, bonificationCode: bonificationCode);
            if (response.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle,
                    $"Error al intentar insertar el detalle temporal:\n\n{response.ResponseError.Message}",
                    DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }

            // If nothing comes back, the method returns without calling AfterEditDetail, so the
            // grid is not refreshed.
            if (response.ReturnedObjectList == null || response.ReturnedObjectList.Count <= 0) return;

            // With AddToList false, the rows are stored by the repository but not added to the
            // in-memory Details list.
            if (AddToList)
            {
                AppRepository.invoiceHeaderTemporary.AddDetails(new BindingList<Entities.POS.InvoiceDetailTemporary>(response.ReturnedObjectList), false);
            }
            // The deal check is followed by Recalculate, so the header totals include any deal
            // before AfterEditDetail runs.
            if (checkDeal) {
                ShowProgress(true);
                await PosRepository.CheckDeal(response.ReturnedObject, false);
                ShowProgress(false);
                AppRepository.invoiceHeaderTemporary.Recalculate();
            }
            
            AfterEditDetail();
        }

        private async Task AddProductToTemporary(Entities.POS.InvoiceDetailTemporary detail, bool checkDeal = false, string comboCode = "", bool AddToList = true, int bonificationCode = 0)
        {
            if (detail == null)
                return;

            // Inserts one detail and adds the returned row, not the argument, to the in-memory
            // list.
            var response = await InvoiceTemporaryRepository.InsertDetail(detail, comboCode, true, bonificationCode: bonificationCode);
            if (response.Error)
            {
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle,
                    $"Error al intentar insertar el detalle temporal:\n\n{response.ResponseError.Message}",
                    DialogType.Error, response.ResponseError.Exception).ShowDialog();
                return;
            }

            // A missing returned row, or one with an empty Reference, counts as nothing inserted
            // and ends the method without refreshing.
            if (response.ReturnedObject == null || response.ReturnedObject.Reference.Length <= 0) return;
            
            if (AddToList)
                AppRepository.invoiceHeaderTemporary.AddDetail(response.ReturnedObject);
            
            // As in the batch version, Recalculate follows CheckDeal so the totals reflect the
            // deal.
            if (checkDeal) {
                ShowProgress(true);
                await PosRepository.CheckDeal(response.ReturnedObject, false);
                ShowProgress(false);
                AppRepository.invoiceHeaderTemporary.Recalculate();
            }
            
            AfterEditDetail();
        }


        /// <param name="clear">Whether or not to reset the grid dataSource before updating it again</param>
        private void FillGrid(bool clear = false)
        {
            // With clear set, the grid is rebound. Otherwise the DataSource is set only when it is
            // empty, and later calls just refresh the existing binding. That binding points to the
            // Details list it was first given.
            if (clear)
                dgvProducts.DataSource = null;

            if (dgvProducts.DataSource == null)
                dgvProducts.DataSource = AppRepository.invoiceHeaderTemporary.Details;

            RefreshGrid();
            SetInvoiceSummary();
            // The customer-facing form is refreshed only when it exists.
            posCustomerForm?.RefreshForm();
        }

        /// <summary>
        /// actualiza la vista del data grid
        /// </summary>
        private void RefreshGrid()
        {
            (dgvProducts.BindingContext[dgvProducts.DataSource] as CurrencyManager).Refresh();

            // After the currency manager re-reads the bound list, the last row is selected. When
            // the grid has no rows, HideAction is called.
            if (dgvProducts.RowCount > 0)
                SelectGridRow(dgvProducts.RowCount - 1);
            else
                HideAction();
        }

        /// <summary>
        /// establece los resúmenes
        /// </summary>
        private void SetInvoiceSummary()
        {
            // The payment difference is updated first, then each amount label is formatted with
            // AmountDecimalFormat. The total shows the functional currency symbol, then a literal
            // dollar sign, then the amount.
            SetPaymentDifference();
            lblSubtotalAmount.Text = AppRepository.invoiceHeaderTemporary.GrossAmount.ToString(Strings.repository.AmountDecimalFormat);
            lblDiscountAmount.Text = AppRepository.invoiceHeaderTemporary.DiscountAmount.ToString(Strings.repository.AmountDecimalFormat);
            lblTaxAmount.Text = AppRepository.invoiceHeaderTemporary.TaxAmount.ToString(Strings.repository.AmountDecimalFormat);
            totalAmountLbl.Text = $"{AppRepository.functionalCurrency.Symbol}${AppRepository.invoiceHeaderTemporary.Amount.ToString(Strings.repository.AmountDecimalFormat)}";

            // The products label counts lines, and the items label sums Quantity across lines, so
            // weighed lines add fractions. For example, lines of 2 and 1.5 show 2 products and 3.5
            // items.
            lblProductsQuantity.Text = AppRepository.invoiceHeaderTemporary.Details.Count.ToString();
            lblItemsQuantity.Text = AppRepository.invoiceHeaderTemporary.Details.Sum(item => item.Quantity).ToString();
        }
    }
}
