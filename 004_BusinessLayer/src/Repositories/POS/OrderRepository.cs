/*
 * Wraps OrderModel calls for orders and enriches what they return. GetAll fills each order's
 * currency, and GetDetails and GetDetail copy tax data from the product found by each line's
 * reference. ChangeOrderStatus works from the shared invoiceHeaderTemporary. First it reads the
 * invoice's detail lines. For each line it finds the matching order line with GetDetail, sets that
 * line's Quantity to the consumed amount and calls UpdateItemReduce. Last, it sets the order
 * status to "C" or "I", using GetIncompleteDetails only when ordersSettings.StateManagement is on.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class OrderRepository : AppRepository
    {
        /// <summary>
        ///Obtiene todas las ordenes
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="costCenterCode"></param>
        /// <param name="sellerCode"></param>
        /// <param name="customerCode"></param>
        /// <param name="fromAmount"></param>
        /// <param name="toAmount"></param>
        /// <returns></returns>
        public static async Task<Response<Invoice>> GetAll(string fromDate, string toDate, string costCenterCode = "", string sellerCode = "",
            string customerCode = "", decimal fromAmount = 0, decimal toAmount = 0, string documentNumber = "",
            string orderStatus = "", string orderType = "")
        {

            // The company code always comes from the shared company. The caller supplies only the
            // filters.
            Response<Invoice> response = await new OrderModel().GetAll(company.CompanyCode, fromDate, toDate, costCenterCode, sellerCode, customerCode, fromAmount, toAmount, documentNumber, orderStatus, orderType);

            // A null response, a null list or an error is returned untouched, with no enrichment.
            if (response == null || response.ReturnedObjectList == null || response.Error)
                return response;

            foreach (var item in response.ReturnedObjectList)
            {
                // A CurrencyId of 0 counts as unset and is replaced with the functional currency's
                // id before the lookup.
                if (item.CurrencyId == 0)
                    item.CurrencyId = functionalCurrency.CurrencyId;

                // GetCurrency is called once per order, so every order in the list gets its
                // Currency filled.
                item.Currency = GetCurrency(item.CurrencyId);
            }

            return response;
        }

        /// <summary>
        /// Obtiene detalles de la orden completa
        /// </summary>
        /// <param name="invoice"></param>
        /// <returns></returns>
        public static async Task<Response<InvoiceDetail>> GetDetails(Invoice invoice)
        {
            Response<InvoiceDetail> response = await new OrderModel().GetDetails(invoice);

            // A null response, a null list or an empty list is returned as is. The model's Error
            // flag is not checked here.
            if (response == null || response.ReturnedObjectList == null || response.ReturnedObjectList.Count == 0)
                return response;

            foreach (var detail in response.ReturnedObjectList)
            {
                // Products are fetched one at a time and awaited in turn, so 10 lines mean 10
                // sequential lookups.
                var product = await ProductRepository.GetByReference(detail.Reference);

                // When no product matches the reference, the line keeps the tax fields the model
                // returned.
                if (product != null && product.ReturnedObject != null)
                {
                    detail.ItemTaxPercent = product.ReturnedObject.TaxPercent;
                    detail.TaxClassification = product.ReturnedObject.ClassificationTax;
                    detail.ItemHandlesTaxes = product.ReturnedObject.Tax;
                    detail.ItemNet = product.ReturnedObject.Net;
                }
            }

            return response;
        }

        /// <summary>
        /// Obtiene los detalles incompletos de la orden
        /// </summary>
        /// <param name="companyCode"></param>
        /// <param name="costCenterCode"></param>
        /// <param name="orderCode"></param>
        /// <returns></returns>
        public async static Task<Response<InvoiceDetail>> GetIncompleteDetails(string companyCode, string costCenterCode, string orderCode)
            => await new OrderModel().GetIncompleteDetails(companyCode, costCenterCode, orderCode);

        /// <summary>
        /// Obtiene un detalle por referencia
        /// </summary>
        /// <param name="companyCode"></param>
        /// <param name="costCenterCode"></param>
        /// <param name="orderCode"></param>
        /// <param name="reference"></param>
        /// <returns></returns>
        public async static Task<Response<InvoiceDetail>> GetDetail(string companyCode, string costCenterCode, string orderCode, string reference)
        {
            Response<InvoiceDetail> response = await new OrderModel().GetDetail(companyCode, costCenterCode, orderCode, reference);

            if (response == null || response.ReturnedObject == null)
                return response;

            // The product lookup uses the reference on the returned detail, and the same four tax
            // fields are copied as in GetDetails.
            var product = await ProductRepository.GetByReference(response.ReturnedObject.Reference);

            if (product != null && product.ReturnedObject != null)
            {
                response.ReturnedObject.ItemTaxPercent = product.ReturnedObject.TaxPercent;
                response.ReturnedObject.TaxClassification = product.ReturnedObject.ClassificationTax;
                response.ReturnedObject.ItemHandlesTaxes = product.ReturnedObject.Tax;
                response.ReturnedObject.ItemNet = product.ReturnedObject.Net;
            }

            return response;
        }

        /// <summary>
        /// Actualiza los detalles de la orden
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        public async static Task<Response<InvoiceDetail>> UpdateItemReduce(InvoiceDetail detail)
            => await new OrderModel().UpdateItemReduce(detail);

        /// <summary>
        /// Actualiza el estado de la orden
        /// </summary>
        /// <param name="companyCode"></param>
        /// <param name="costCenterCode"></param>
        /// <param name="orderCode"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public async static Task<Response<InvoiceDetail>> UpdateOrderStatus(string companyCode, string costCenterCode, string orderCode, string status)
            => await new OrderModel().UpdateOrderStatus(companyCode, costCenterCode, orderCode, status, user.UserId);

        /// <summary>
        /// Needs invoiceHeaderTemporary to hold the invoice codes and its OrderCode. It returns a
        /// new, empty Response whatever happens in the steps, so callers learn nothing about
        /// failures from it.
        /// </summary>
        public async static Task<Response<InvoiceHeaderTemporary>> ChangeOrderStatus()
        {
            #region Actualiza el Consumo
            // The consumed lines come from the invoice. If this call reports an error, the whole
            // consumption step is skipped, but the status update below still runs.
            Response<InvoiceDetail> responseDetail = await InvoiceRepository.GetDetails(invoiceHeaderTemporary.CompanyCode, invoiceHeaderTemporary.CostCenterCode, invoiceHeaderTemporary.InvoiceCode);

            if (!responseDetail.Error)
            {
                if (responseDetail.ReturnedObjectList != null && responseDetail.ReturnedObjectList.Count > 0)
                {
                    foreach (var item in responseDetail.ReturnedObjectList)
                    {
                        // Consumed amount for the line: Quantity 3 with ItemReduce 2 gives 6.
                        decimal reduce = item.Quantity * item.ItemReduce;
                        // The order line is found by the invoice line's company, cost center and
                        // reference together with the header's OrderCode. A line with no match is
                        // passed over.
                        var order = await GetDetail(item.CompanyCode, item.CostCenterCode, invoiceHeaderTemporary.OrderCode, item.Reference);

                        if (!order.Error && order.ReturnedObject != null)
                        {
                            // The update adds the consumed amount to the line's received amount.
                            order.ReturnedObject.Quantity = reduce;

                            // A failed update is not reported, and the loop goes on to the next
                            // line.
                            var update = await UpdateItemReduce(order.ReturnedObject);
                            if (update.Error)
                                continue;
                        }
                    }
                }
            }
            #endregion

            #region Actualiza el estado de la orden
            // The status defaults to completed when state management is off or no incomplete lines
            // are found.
            string Status = "C"; //Completada
            if (ordersSettings.StateManagement)
            {
                var details = await GetIncompleteDetails(invoiceHeaderTemporary.CompanyCode, invoiceHeaderTemporary.CostCenterCode, invoiceHeaderTemporary.OrderCode);

                // Any incomplete line remaining, for example 1 of 5, sets the status to "I". A
                // null or failed query leaves it at "C".
                if (details != null && !details.Error && details.ReturnedObjectList.Count > 0)
                    Status = "I"; //Incompleta
            }

            // The status update's result is not checked. UpdateOrderStatus adds the shared user's
            // id to the call.
            await UpdateOrderStatus(invoiceHeaderTemporary.CompanyCode, invoiceHeaderTemporary.CostCenterCode, invoiceHeaderTemporary.OrderCode, Status);
            #endregion

            return new Response<InvoiceHeaderTemporary>();
        }
    }
}
