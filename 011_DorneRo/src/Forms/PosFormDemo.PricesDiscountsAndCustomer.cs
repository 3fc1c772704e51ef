/*
 * Handles the point-of-sale form's edits to a sale held in AppRepository.invoiceHeaderTemporary:
 * line prices, per-line and global discounts, held orders, product search, customer and NCF
 * display, weighed products and bonification lines. Most edits first check business rules or
 * supervisor rights, then change the temporary header or the detail in editingDetail. They finish
 * by calling UpdateTemporaryDetail, AfterEditDetail, FillGrid or AddProductsToTemporary to store
 * the change and redraw. Discount edits come in two steps: SetDetailToEditDiscount or
 * SetGlobalDiscount opens the discount section of numpadPanelDemo, then EditDiscount or
 * EditGlobalDiscount applies the number typed there and closes the section again.
 * SupervisorRepository.supervisor is shared state: an authorization given in one step is reused by
 * later checks.
 */
using BusinessLayer.Repositories.POS;
using Entities.POS;
using System.Windows.Forms;
using CustomLibrary.Controls.Dialogs;
using Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using DorneRo.Repository;
using Strings = DorneRo.Strings;
using System.Collections.Generic;
using System.Linq;
using Entities;
using System.Threading.Tasks;
using CustomLibrary.Controls.Dialogs;
using System.ComponentModel;
using BusinessLayer.Repositories.POS;

namespace DorneRo.Forms
{
    public partial class PosFormDemo
    {
        #region Editar precio

        /// <summary>
        /// Applies a new list price to editingDetail after three checks: the price against cost,
        /// against the product's minimum price, and against the minimum profit percent. The detail
        /// is changed only when every check passes.
        /// </summary>
        private async void EditPrice(decimal newPrice = 0)
        {
            // With no detail in edition, or a price of zero or less (the default is 0), the call
            // ends silently.
            if (editingDetail == null || newPrice <= 0)
                return;

            //Verifica si el precio es menor que el costo
            Response<Product> productResponse = await ProductRepository.GetProduct(editingDetail);
            // The product is read again so the checks use its current cost, minimum price and
            // sell-below-cost flag.
            if (productResponse.Error)
            {
                new MessageDialogV2("Error al obtener el producto para editar precio",
                                    productResponse.ResponseError.Message ?? "",
                                    DialogType.Error,
                                    productResponse.ResponseError.Exception).ShowDialog();
                return;
            }

            // Uses <=, so a price equal to the cost also counts as below cost: with cost 50, a
            // price of 50 is blocked. The check is skipped when the cost is 0 or the product
            // allows selling below cost.
            if (newPrice <= productResponse.ReturnedObject.CalculatedCost && productResponse.ReturnedObject.CalculatedCost > 0 && productResponse.ReturnedObject.SellBelowCost == 0)
            {
                // A supervisor already stored from an earlier authorization is reused, and no new
                // authorization is requested.
                if (SupervisorRepository.supervisor == null)
                    await DorneRo.Repository.PosRepository.GetSupervisorAuthorization(AppRepository.ActionType.EditPrice, true);

                // Even with a supervisor present, the price is rejected unless that supervisor has
                // the PriceBelowCost right.
                if (SupervisorRepository.supervisor == null || (SupervisorRepository.supervisor != null && !SupervisorRepository.supervisor.PriceBelowCost))
                {
                    new MessageDialogV1("Precio menor al costo", "El precio debe ser mayor al costo", DialogType.Alert).ShowDialog();
                    return;
                }
            }

            //Verifica que el precio sea mayor o igual al precio mínimo.
            if (newPrice < productResponse.ReturnedObject.MinimumPrice)
            {
                // Same pattern as the cost check, but with the PriceBelowMinimum right. The
                // comparison above is strict, so a price equal to the minimum passes without a
                // supervisor.
                if (SupervisorRepository.supervisor == null)
                    await DorneRo.Repository.PosRepository.GetSupervisorAuthorization(AppRepository.ActionType.EditPrice, true);

                if (SupervisorRepository.supervisor == null || (SupervisorRepository.supervisor != null && !SupervisorRepository.supervisor.PriceBelowMinimum))
                {
                    new MessageDialogV1("Precio del producto no pueder ser menor al precio mínimo", "Debe cambiar el precio o colocar una clave de supervisor con autorización para cambiar precio menor al mínimo", DialogType.Alert).ShowDialog();
                    return;
                }
            }

            // The margin rule applies only when the company percent is above 0, the cost is above
            // 0 (which also prevents division by zero) and the general setting holds the string
            // "1". No supervisor can waive it.
            if (AppRepository.companySettings.PercentBenefitInSalesBelowMinimumPrice > 0 && productResponse.ReturnedObject.CalculatedCost > 0 && AppRepository.generalSettings.ControlPricesUnderMinimun.Equals("1"))
            {
                // The margin is computed over cost. With cost 100 and a new price of 108 the
                // margin is 8%, so a required percent of 10 rejects the price.
                if (((newPrice - productResponse.ReturnedObject.CalculatedCost) / productResponse.ReturnedObject.CalculatedCost * 100) < AppRepository.companySettings.PercentBenefitInSalesBelowMinimumPrice)
                {
                    new MessageDialogV1("Precio menor al porciento permitido", "El precio del producto no puede ser menor al porciento mínimo permitido", DialogType.Alert).ShowDialog();
                    return;
                }
            }

            // The gross price is worked out and checked before anything is assigned. A price above
            // GROSS_PRICE_MAX therefore leaves the detail unchanged.
            decimal grossPrice = editingDetail.GetGrossPrice(newPrice, AppRepository.generalSettings.ApplyTax);
            if (grossPrice > AppRepository.GROSS_PRICE_MAX)
            {
                new SmallMessageDialogV1("Precio inválido", $"Precio bruto inválido [{grossPrice}].", DialogType.Alert, true).ShowDialog();
                return;
            }

            editingDetail.ListPrice = newPrice;
            editingDetail.GrossPrice = grossPrice;

            // The current quantity is passed back unchanged, so only the price-related values of
            // the line are recalculated and stored.
            UpdateTemporaryDetail(editingDetail.Quantity, true);
        }
        #endregion

        #region Aplicar descuento item

        /// <summary>
        /// First step of a line discount. It rejects lines that cannot take a discount, asks for
        /// supervisor authorization, then opens the discount section for EditDiscount.
        /// </summary>
        private async void SetDetailToEditDiscount(InvoiceDetailTemporary detail)
        {
            if (detail == null)
                return;

            // The checks run in order (Net value "N", kit, deal), and the first one that matches
            // decides the message shown.
            if (detail.Net.Equals("N"))
            {
                new MessageDialogV2("Producto NETO", "Este producto es NETO, no acepta descuento.", DialogType.Alert).ShowDialog();
                return;
            }

            if (!string.IsNullOrEmpty(detail.Kit))
            {
                new MessageDialogV2("Producto en combo", "Este producto pertenece a un combo, no se puede aplicar descuento.", DialogType.Alert).ShowDialog();
                return;
            }

            if (detail.DealId > 0)
            {
                new MessageDialogV2("Producto en oferta", "Este producto pertenece a una oferta, no se puede aplicar descuento.", DialogType.Alert).ShowDialog();
                return;
            }

            //Verifica la autorizacion del supervisor para permitir el descuento
            var authorized = await DorneRo.Repository.PosRepository.GetSupervisorAuthorization(AppRepository.ActionType.EditDiscount, true);
            // When authorization is refused, the discount section is never opened and
            // editingDetail is not changed.
            if (!authorized) return;

            //Muestra la sección para ingresar el descuento
            numpadPanelDemo.discountTypeGB.Enabled = true;
            // A height of 12 makes the first row of the payment panel, which holds the discount
            // type choice, visible. EditDiscount sets it back to 0.
            numpadPanelDemo.paymentPanel.RowStyles[0].Height = 12f;
            numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = true;

            //Establece la accion y el detalle en edición
            ShowAction(AppRepository.ActionType.EditDiscount);
            // The line's current discount percent is placed in the input as its starting text.
            SetEditingDetail(detail, detail.DiscountPercent.ToString(), true);
        }

        /// <summary>
        /// Second step of a line discount: it turns the typed value into a percent, checks it
        /// against the supervisor limit and stores it on editingDetail.
        /// </summary>
        private void EditDiscount(decimal newDiscount = 0)
        {
            // The discount is stored as a percent, so an amount is converted first: with a
            // ListPrice of 200, an amount of 30 becomes 15%.
            if (editingDetail == null)
                return;

            //Si el descuento es en porciento se calcula el valor del descuento en porciento
            if (numpadPanelDemo.discountAmountRB.Checked)
                newDiscount = Math.Round((newDiscount / editingDetail.ListPrice) * 100, 2, MidpointRounding.AwayFromZero);

            // Compares against the limit of the supervisor stored by the authorization in
            // SetDetailToEditDiscount. On rejection the section stays open so another value can be
            // typed.
            if (newDiscount > SupervisorRepository.supervisor.DiscountPercent)
            {
                new MessageDialogV2("Descuento inválido", $"Descuento [{newDiscount}%] mayor al descuento máximo permitido" + $" [{SupervisorRepository.supervisor.DiscountPercent}%].", DialogType.Alert).ShowDialog();
                return;
            }

            //Selecciona en porciento
            numpadPanelDemo.discountPercentRB.Checked = true;

            //Esconde la sección para calcular descuentos
            numpadPanelDemo.discountTypeGB.Enabled = false;
            // Collapses the discount row again, reversing the layout set when the discount section
            // was opened.
            numpadPanelDemo.paymentPanel.RowStyles[0].Height = 0;
            numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = true;

            // The value stored is always a percent, whichever radio button was selected when it
            // was typed.
            editingDetail.DiscountPercent = newDiscount;
            UpdateTemporaryDetail(editingDetail.Quantity, true);
        }

        #endregion

        #region Aplicar descuento global

        /// <summary>
        /// Opens the numpad for a discount on the whole invoice, prefilled with the header's
        /// current global percent, and shows the discount type choice.
        /// </summary>
        private void SetGlobalDiscount()
        {
            ShowAction(AppRepository.ActionType.GlobalDiscount);
            ShowNumpadPanel(true, true);
            numpadPanelDemo.ucQuantityChange1.EnableEditing(AppRepository.invoiceHeaderTemporary.GlobalDiscountPercent.ToString());
            numpadPanelDemo.discountTypeGB.Enabled = true;
            numpadPanelDemo.paymentPanel.RowStyles[0].Height = 12f;
            // Hides the second row of the quantity control, so only the input box is shown for
            // this action.
            numpadPanelDemo.ucQuantityChange1.tlpBase.RowStyles[1].Height = 0;
            numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = true;
        }

        /// <summary>
        /// Applies a global discount. The input is validated before supervisor authorization is
        /// requested, so a value that is out of range never prompts for a supervisor.
        /// </summary>
        private async void EditGlobalDiscount(decimal newDiscount = 0)
        {
            //Verifica si el descuento escrito supera el subtotal.
            if (numpadPanelDemo.discountAmountRB.Checked && newDiscount > AppRepository.invoiceHeaderTemporary.GrossAmount)
            {
                // An amount may equal the subtotal (GrossAmount) but not exceed it. A percent is
                // limited to 100 in the next check.
                new MessageDialogV2("Descuento inválido", "El descuento debe ser menor o igual al subtotal.", DialogType.Alert).ShowDialog();
                return;
            }

            if (numpadPanelDemo.discountPercentRB.Checked && newDiscount > 100)
            {
                new MessageDialogV2("Descuento inválido", $"El descuento [{newDiscount}%] no puede ser mayor al 100%.", DialogType.Alert).ShowDialog();
                return;
            }

            //Verifica la autorizacion del supervisor para permitir el descuento
            var authorized = await DorneRo.Repository.PosRepository.GetSupervisorAuthorization(AppRepository.ActionType.EditDiscount, true);
            // When authorization is refused, the discount section stays open and the invoice is
            // not changed.
            if (!authorized)
                return;

            //Si el descuento es en porciento se calcula el valor del descuento en porciento
            if (numpadPanelDemo.discountAmountRB.Checked)
                newDiscount = Math.Round((newDiscount / AppRepository.invoiceHeaderTemporary.GrossAmount) * 100, 2, MidpointRounding.AwayFromZero);

            // After conversion, an amount of 50 on a GrossAmount of 500 is compared as 10% against
            // the supervisor's DiscountPercent.
            if (SupervisorRepository.supervisor != null && newDiscount > SupervisorRepository.supervisor.DiscountPercent)
            {
                new MessageDialogV2("Descuento inválido", "Descuento mayor al descuento máximo permitido al supervisor" + $" [{SupervisorRepository.supervisor.DiscountPercent}%].", DialogType.Alert).ShowDialog();
                return;
            }

            //Establece el descuento global en la factura temporal
            AppRepository.invoiceHeaderTemporary.SetGlobalDiscount(newDiscount, numpadPanelDemo.discountAmountRB.Checked);

            //Selecciona en porciento
            numpadPanelDemo.discountPercentRB.Checked = true;

            //Esconde la sección para calcular descuentos
            numpadPanelDemo.discountTypeGB.Enabled = false;
            // The amount flag was already passed to SetGlobalDiscount before the radio button was
            // reset to percent. Moving that reset above the call would make the flag always false.
            numpadPanelDemo.paymentPanel.RowStyles[0].Height = 0;
            numpadPanelDemo.ucQuantityChange1.txtQuantity.Visible = true;

            // Refreshes the sale after the header change. The true argument matches the one that
            // line edits pass to UpdateTemporaryDetail.
            AfterEditDetail(true);
        }
        #endregion

        #region Ordenes en espera

        /// <summary>
        /// The current sale is cleared only when saving the held order reports success. On failure
        /// the sale stays on screen.
        /// </summary>
        private async void SetInvoiceOnHold()
        {
            //Si la factura se guarda ok, limpia la venta
            if (await DorneRo.Repository.PosRepository.SetInvoiceOnHold())
                ClearSale();
        }

        /// <summary>
        /// Replaces the current sale with a held order and its lines, then runs them through the
        /// normal add path.
        /// </summary>
        private async void LoadInvoiceOnHold()
        {
            //Busca la orden en espera según código
            InvoiceHeaderTemporary invoiceOnHold = await DorneRo.Repository.PosRepository.ShowInvoicesOnHold();

            // A null result means no held order was chosen, and the current sale stays as it is.
            if (invoiceOnHold == null)
                return;

            // The lines are read before the header is replaced. A read error therefore leaves the
            // current sale untouched.
            Response<InvoiceDetailTemporary> res = await InvoiceOnHoldRepository.GetDetails(invoiceOnHold.InvoiceOnHoldCode);

            if (res.Error)
                return;

            // The lines are wrapped in a BindingList so that later changes to Details can notify
            // bound controls.
            invoiceOnHold.Details = new BindingList<InvoiceDetailTemporary>(res.ReturnedObjectList);

            //Llena los datos de la factura temporal con los datos de la orden en espera
            AppRepository.invoiceHeaderTemporary = invoiceOnHold;

            /*
             * Se llena la venta con los productos de la orden en espera, para que seible el proceso, 
             * pero al final se salta la búsqueda de existencia y tickets porque ya pertenecen a una factura en espera.
             */

            //Establece los datos inciales de la factura temporal
            InvoiceTemporaryRepository.SetSaleInitialData();

            // The grid is filled before the lines are added, so it starts from the header that was
            // just loaded.
            FillGrid(true);
            // Passing false skips the stock and ticket steps, because these lines already belong
            // to the held order; they are already the sale's lines, so they are only stored.
            await AddProductsToTemporary(invoiceOnHold.Details.ToList(),false, "", false);
        }
        #endregion

        #region Buscar productos

        /// <summary>
        /// Asks for search rights, makes sure a customer is set when the settings require one,
        /// shows a search dialog, then adds each chosen product.
        /// </summary>
        private async Task ShowProductSearchForm(bool restaurant = false)
        {
            var authorized = await DorneRo.Repository.PosRepository.AuthorizeProductSearch();

            // A refused authorization ends the search before any panel or dialog changes.
            if (!authorized)
            {
                return;
            }

            ShowGeneralOptionsPanel(true);

            //Verifica el cliente
            if (AppRepository.generalSettings.CustomerRequiredInPos && !AppRepository.invoiceHeaderTemporary.HasCustomer)
            {
                // The preferential customer data is applied only when a customer was actually
                // chosen.
                if (await DorneRo.Repository.PosRepository.ChooseCustomer()) SetPreferencialCustomer();
            }

            // Single quotes are removed and the trimmed text is written back to the box, so the
            // dialog and the screen show the same search text.
            searchTxt.Text = searchTxt.Text.Trim().Replace("'", string.Empty);

            List<POSProductSearch> ProductList = new List<POSProductSearch>();

            // The restaurant search can return several products, while the regular search returns
            // one product. Both are gathered in ProductList so one loop handles them.
            if (restaurant)
            {
                using (var form = new ProductSearchForm(searchTxt.Text.Trim(), restaurant))
                {
                    if (form.ShowDialog() != DialogResult.OK) 
                        return;

                    // An OK result with nothing selected is treated as a cancel.
                    if (form.SelectedProducts == null || form.SelectedProducts.Count == 0) 
                        return;

                    ProductList.AddRange(form.SelectedProducts);
                }
            }
            else
            {
                using (PosProductSearchForm form = new PosProductSearchForm(searchTxt.Text.Trim(), restaurant))
                {
                    if (form.ShowDialog() != DialogResult.OK) 
                        return;
                    if (form.product == null) 
                        return;

                    ProductList.Add(form.product);
                }
            }
                                   
            // Clears any weight shown from an earlier weighing: the weight label is hidden and the
            // logo is shown.
            SetWeight(0);

            //Verificar si se está cambiando un apartado.
            if (AppRepository.invoiceHeaderTemporary.FromLayaway && !AppRepository.generalSettings.LayawayChanges)
            {
                // This check runs after the dialog, so anything chosen for a layaway that cannot
                // be changed is discarded.
                new SmallMessageDialogV1("Apartado", "No está permitido realizar cambios a apartados.", DialogType.Alert, true).ShowDialog();
                return;
            }

            //Si la factura es normal y la busqueda de certificado no se permite continuar con el producto
            //y viceversa si la venta es de certificado y el producto no es certificado no se permite.

            //Si la venta es un certificado y el producto que se busca no es certificado 
            //no se puede añadir a los detalles.

            bool Result = ProductList.Any(p => p.IsGiftCard);

            //Si la venta y el producto son distintos, no se puede continuar.
            if (AppRepository.invoiceHeaderTemporary.IsGiftCardSale && !Result || (AppRepository.invoiceHeaderTemporary.IsNormalSale & Result))
            {
                // A gift card sale must include at least one gift card, and a normal sale may
                // include none. For example, picking a gift card during a normal sale stops here
                // without adding anything.
                new MessageDialogV2("Venta de certificados", "No se permite productos y certificados en la misma venta.", DialogType.Alert).ShowDialog();
                return;
            }

            // Products are added one at a time, and each add is awaited before the next begins, so
            // lines enter the sale in the order they were selected.
            foreach (POSProductSearch product in ProductList)
            {
                if (product.IsGiftCard)
                {
                    // Gift cards go to the gift card flow, and the selected product's data is not
                    // passed to it.
                    SaleGiftCard();
                    continue;
                }

                if (product.SecondaryUnit)
                {
                    // Products sold in a secondary unit are looked up by reference and unit so
                    // that unit's quantity applies. All other products are looked up by reference
                    // alone.
                    await SearchProductByUnit(product.Reference, product.UnitId, quantity: product.Quantity);
                    continue;
                }

                await SearchProductByReference(product.Reference, 0, quantity: product.Quantity);
            }
        }

        #endregion

        #region Cliente

        /// <summary>
        /// Shows the customer and fiscal data of the temporary invoice on the form's labels.
        /// </summary>
        private void SetInvoiceTemporaryCustomer(bool search)
        {
            // Without a loyalty card, the labels come straight from the header. With a card, they
            // are updated only when search is true, through the preferential customer lookup.
            if (AppRepository.invoiceHeaderTemporary.LoyaltyCardId == 0)
            {
                lblCustomerName.Text = "[" + AppRepository.invoiceHeaderTemporary.CustomerCode + "] " + AppRepository.invoiceHeaderTemporary.CustomerName;
                lblCustomerDocument.Text = AppRepository.invoiceHeaderTemporary.CustomerIdCard;
                lblCustomerDiscount.Text = string.Format("{0} %", AppRepository.invoiceHeaderTemporary.CustomerDiscountPercent);
            }
            else
            {
                if (search)
                    SearchPreferencialCustomer("", AppRepository.invoiceHeaderTemporary.LoyaltyCardId);
            }

            lblSocialReason.Text = AppRepository.invoiceHeaderTemporary.SocialReason;
            // Shows the message for the invoice's NCF type id, in upper case.
            lblNcfTypeMessage.Text = DorneRo.Repository.PosRepository.GetNcfTypeMessage(AppRepository.invoiceHeaderTemporary.NCFTypeId).ToUpper();
                                                
            // The two panels are exact opposites: the add-customer panel shows only when both the
            // customer code and the social reason are empty, otherwise the customer info panel
            // shows.
            panelAddCustomer.Visible = string.IsNullOrEmpty(AppRepository.invoiceHeaderTemporary.CustomerCode) && string.IsNullOrEmpty(AppRepository.invoiceHeaderTemporary.SocialReason);
            panelCustomerInfo.Visible = !(string.IsNullOrEmpty(AppRepository.invoiceHeaderTemporary.CustomerCode) && string.IsNullOrEmpty(AppRepository.invoiceHeaderTemporary.SocialReason));
        }
        /// <summary>
        /// Opens the NCF type dialog with the invoice's current RNC, social reason, phone and NCF
        /// type.
        /// </summary>
        private void SetNcfType()
        {
            using (var t = new NcfTypeForm("Cambiar Tipo NCF", AppRepository.invoiceHeaderTemporary.Rnc, AppRepository.invoiceHeaderTemporary.SocialReason, AppRepository.invoiceHeaderTemporary.CustomerPhone, AppRepository.invoiceHeaderTemporary.NCFTypeId, true))
            {
                // A cancel, or a dialog that returns no RNC record, leaves the invoice as it was.
                if (t.ShowDialog() == DialogResult.Cancel) return;
                if (t.customerRnc != null) SetRncToInvoice(t.customerRnc);
            }
        }

        /// <summary>
        /// Copies the RNC data into the header, shows it as "[RNC] social reason", switches to the
        /// customer info panel and redraws the grid.
        /// </summary>
        private void SetRncToInvoice(CustomerRnc customerRnc)
        {
            AppRepository.invoiceHeaderTemporary.SetCustomerRnc(customerRnc);
            lblSocialReason.Text = "[" + AppRepository.invoiceHeaderTemporary.Rnc + "] " + AppRepository.invoiceHeaderTemporary.SocialReason;

            //Setea el mensaje del tipo de NCF
            lblNcfTypeMessage.Text = AppRepository.invoiceHeaderTemporary.NcfMessage;

            panelAddCustomer.Visible = false;
            panelCustomerInfo.Visible = true;
            FillGrid(false);
        }
        #endregion

        #region Productos pesados

        /// <summary>
        /// Reads the scale weight, shows it, and lets the user pick a weighed product, which is
        /// then searched by reference.
        /// </summary>
        private async void ShowWeightyProductsForm()
        {
            //Verificar si se está cambiando un apartado.
            if (AppRepository.invoiceHeaderTemporary.FromLayaway && !AppRepository.generalSettings.LayawayChanges)
            {
                // A layaway that cannot be changed is rejected before the scale is read.
                new SmallMessageDialogV1("Apartado", "No está permitido realizar cambios a apartados.", DialogType.Alert, true).ShowDialog();
                return;
            }

            decimal weight = DorneRo.Repository.PosRepository.GetScannerWeight();
            SetWeight(weight);

            // The using declaration keeps the dialog alive until the method ends, which includes
            // the awaited search below.
            using var posWeightyForm = new PosWeghtyProductsForm(weight);

            if (posWeightyForm.ShowDialog().Equals(DialogResult.OK) && posWeightyForm.productSearch != null)
            {
                // Only an OK result with a product triggers the search. In every other case the
                // weight display is reset below.
                await SearchProductAsync(posWeightyForm.productSearch.Reference);
            }
            else
            {
                lblWeight.Visible = false;
                pbLogo.Visible = true;
            }
        }

        /// <summary>
        /// Shows the weight in pounds and swaps it with the logo: 0 hides the label and shows the
        /// logo, while 2.5 shows "Peso: 2.5 LB".
        /// </summary>
        private void SetWeight(decimal weight_in_pounds)
        {
            lblWeight.Text = $"Peso: {weight_in_pounds} LB";
            lblWeight.Visible = weight_in_pounds > 0;
            pbLogo.Visible = weight_in_pounds <= 0;

            // The weight is also sent to the customer-facing form when one is open.
            posCustomerForm?.SetWeight(weight_in_pounds);
        }
        #endregion

        private void PosFormDemo_Deactivate(object sender, EventArgs e)
        {
            // Closes the on-screen keyboard when the form stops being the active window.
            DorneRo.Repository.PosRepository.CloseKeyboard();
        }

        /// <summary>
        /// Re-adds a line with a new quantity, together with the lines its active bonification
        /// gives. When the product has no bonification, the line alone is re-added, unless its
        /// Format is 3.
        /// </summary>
        private async Task AddBonificationToList(InvoiceDetailTemporary detail, decimal quantity = 0, decimal bonificationQuantity = 0)
        {
            bool authorized = true;

            // A quantity of 0 leaves the sale unchanged.
            if (quantity == 0)
                return;

            //Valida si tiene bonificacion
            //Si tiene bonificacion se le asigna codigo de bonificacion y se añade
            string ProductList = "";
            // When bonificationQuantity is above 0 it is used instead of quantity for the lookup,
            // for the stock check and for the multiples below.
            Response<ProductBonificationDetail> responseBonificationDetail = await ProductRepository.GetProductBonificationDetails(detail, bonificationQuantity > 0 ? bonificationQuantity : quantity);

            if (responseBonificationDetail.Error)
                return;

            //Si el producto tiene una bonificación activa, se verifican las existencias de los productos de la bonificación.
            if (responseBonificationDetail.ReturnedObjectList is { Count: > 0 } && responseBonificationDetail.ReturnedObjectList.Any(d => d.BonificationId > 0))
            {
                // Only entries with a BonificationId above 0 are kept, so entries without an
                // active bonification play no part in the steps below.
                responseBonificationDetail.ReturnedObjectList =
                responseBonificationDetail.ReturnedObjectList
                .Where(d => d.BonificationId > 0)
                .ToList();

                foreach (var bonificationDetail in responseBonificationDetail.ReturnedObjectList)
                {
                    // Stock is checked for the effective quantity times the entry's quantity. With
                    // an effective quantity 4 and an entry quantity 1, stock for 4 units is
                    // checked.
                    var ExistenceResponse = await ExistenceRepository.GetExistence(bonificationDetail.Reference, (bonificationQuantity > 0 ? bonificationQuantity : quantity) * bonificationDetail.Quantity);
                    // A non-empty Message in the existence response marks the item as short, and
                    // it is added to the list shown to the user.
                    if (!string.IsNullOrEmpty(ExistenceResponse.ReturnedObject.Message))
                    {
                        ProductList += bonificationDetail.Reference + " " + bonificationDetail.Name + Environment.NewLine;
                    }
                }

                //Si existen productos con existencias insuficientes
                if (!string.IsNullOrEmpty(ProductList))
                {
                    new MessageDialogV2("Articulos sin existencia suficiente", $"Los siguientes articulos no tienen existencia para facturar: {Environment.NewLine}" + ProductList, DialogType.Alert).ShowDialog();
                    // The supervisor's answer is stored on every bonification entry, not only on
                    // the short ones.
                    authorized = await DorneRo.Repository.PosRepository.GetSupervisorAuthorization(AppRepository.ActionType.SaleWithoutStock, true);

                    foreach (var bonificationDetail in responseBonificationDetail.ReturnedObjectList)
                    {
                        bonificationDetail.Authorized = authorized;
                    }
                }

                // Without authorization, nothing in the sale is changed.
                if (authorized)
                {
                    //Multiplica la cantidad de la bonificación por la cantidad ingresada por el cliente                    
                    foreach (ProductBonificationDetail bonificationDetail in responseBonificationDetail.ReturnedObjectList)
                    {
                        // Only whole multiples of HeaderQuantity count, because the cast drops the
                        // fraction. With 7 bought, a HeaderQuantity of 3 and 1 free unit per
                        // multiple, the free quantity becomes 2. Buying fewer than HeaderQuantity
                        // gives 0.
                        int multiples = (int)((bonificationQuantity > 0 ? bonificationQuantity : quantity) / bonificationDetail.HeaderQuantity);
                        bonificationDetail.Quantity *= Convert.ToDecimal(multiples);
                    }

                    // The old code is kept before it is overwritten, so AddProductsToTemporary can
                    // receive it.
                    int bonificationCodeToDelete = detail.BonificationCode;

                    detail.Quantity = quantity;
                    // Every entry is expected to share the code taken from the first one.
                    detail.BonificationCode = responseBonificationDetail.ReturnedObjectList.First().BonificationCode;

                    //Actualiza la venta
                    List<InvoiceDetailTemporary> bonificationDetails = new() { detail };

                    // Because && binds tighter than ||, a line is removed when it has the new
                    // code, or points to this product as its bonification source, or has this
                    // reference with a code above 0 and a BonificationId of 0.
                    AppRepository.invoiceHeaderTemporary.DeleteDetails(
                        AppRepository.invoiceHeaderTemporary.Details.Where(
                            combo => combo.BonificationCode.Equals(detail.BonificationCode) ||
                            (!string.IsNullOrEmpty(combo.BonificationProductReference) && combo.BonificationProductReference.Equals(detail.Reference) || combo.Reference.Equals(detail.Reference) && combo.BonificationCode > 0 && combo.BonificationId.Equals(0))
                        ).ToList()
                    );

                    // The line is also deleted from the temporary store, so the add that follows
                    // creates it again rather than duplicating it.
                    await InvoiceTemporaryRepository.DeleteDetail(detail);

                    // The main line is added again with stock and ticket steps skipped, receiving
                    // the bonification code it had before this call.
                    await AddProductsToTemporary(bonificationDetails, false, "", true, bonificationCodeToDelete);

                    foreach (var bonificationDetail in responseBonificationDetail.ReturnedObjectList)
                    {
                        // Each free item is inserted as its own temporary line linked to the main
                        // detail. A failed insert is reported, and the loop goes on with the
                        // remaining items.
                        var res = await InvoiceTemporaryRepository.InsertProductBonusDetail(bonificationDetail, detail);
                        if (!res.Error)
                        {
                            AppRepository.invoiceHeaderTemporary.AddDetail(res.ReturnedObject);
                        }
                        else
                        {
                            new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, "Error al intentar insertar el detalle temporal:\n\n" + res.ResponseError.Message, DialogType.Error, res.ResponseError.Exception).ShowDialog();
                        }
                    }

                    // Totals are recalculated once, after all free lines are added, and then the
                    // grid is redrawn.
                    AppRepository.invoiceHeaderTemporary.Recalculate();
                    FillGrid(false);
                }
            }

            else if (detail.Format.Equals(3))
            {
                // A Format 3 product with no active bonification gets only a message, and its
                // quantity and the sale stay unchanged.
                new MessageDialogV2(Strings.repository.UnexpectedErrorTittle, "El producto [" + detail.Reference + "] [" + detail.Name + "] no puede ser vendido sin una oferta o bonificación activa.", DialogType.Alert).ShowDialog();
            }

            else
            {
                // With no active bonification, the line is re-added with the new quantity.
                detail.Quantity = quantity;

                // Unlike the bonification branch, any line with the same reference and a code
                // above 0 is removed here, whatever its BonificationId.
                AppRepository.invoiceHeaderTemporary.DeleteDetails(
                            AppRepository.invoiceHeaderTemporary.Details.Where(
                                combo => combo.BonificationCode.Equals(detail.BonificationCode) ||
                                (!string.IsNullOrEmpty(combo.BonificationProductReference) && combo.BonificationProductReference.Equals(detail.Reference)) || combo.Reference.Equals(detail.Reference) && combo.BonificationCode > 0
                            ).ToList()
                        );

                await InvoiceTemporaryRepository.DeleteDetail(detail);

                List<InvoiceDetailTemporary> bonificationDetails = new() { detail };
                // Here the detail's current BonificationCode is passed, because this branch does
                // not replace it.
                await AddProductsToTemporary(bonificationDetails, false, "", true, detail.BonificationCode);
                AppRepository.invoiceHeaderTemporary.Recalculate();
                FillGrid(false);
            }
        }


    }
}
