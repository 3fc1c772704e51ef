/*
 * Reads quotations and their lines, adds tax data from the product catalog to those lines, and
 * closes out a quotation once an invoice has been drawn from it. ChangeQuotationStatus ties the
 * pieces together. It reads the invoice held in the shared invoiceHeaderTemporary, pushes each
 * invoiced quantity back onto the matching quotation line through GetDetail and UpdateItemReduce,
 * then sets the quotation's status with UpdateOrderStatus. The company, user, order settings and
 * temporary invoice header all come from shared AppRepository state, so they must be loaded before
 * these methods run.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;
using System;

namespace BusinessLayer.Repositories.POS
{
    public class QuotationRepository : AppRepository
    {
        public static async Task<Response<Invoice>> GetAll(string fromDate, string toDate,
            string costCenterCode = "",
            string sellerCode = "",
            string customerCode = "",
            decimal fromAmount = 0,
            decimal toAmount = 0,
            string documentNumber = "",
            string orderStatus = "",
            string orderType = "")
        {
            // Unlike most lookups in these repositories, this one passes company.CompanyCode
            // rather than the catalog code. Filters the caller leaves out default to empty strings
            // and zero amounts.
            return await new QuotationModel().GetAll(company.CompanyCode,
                        fromDate, toDate, costCenterCode, sellerCode, customerCode,
                        fromAmount, toAmount, documentNumber, orderStatus, orderType
                    );
        }

        public static async Task<Response<InvoiceDetail>> GetDetails(Invoice invoice)
        {
            Response<InvoiceDetail> response = await new QuotationModel().GetDetails(invoice);

            // A null response, a null list or an empty list is returned as it is, with no product
            // lookups.
            if (response == null ||
                response.ReturnedObjectList == null ||
                response.ReturnedObjectList.Count == 0
            ) return response;

            foreach (InvoiceDetail detail in response.ReturnedObjectList)
            {
                // One product lookup runs per line, each awaited in turn. A line whose product is
                // not found keeps the tax fields the model gave it.
                Response<Entities.POS.Product> responseProduct = await ProductRepository.GetByReference(detail.Reference);

                if (responseProduct != null && responseProduct.ReturnedObject != null)
                {
                    detail.ItemTaxPercent = responseProduct.ReturnedObject.TaxPercent;
                    detail.TaxClassification = responseProduct.ReturnedObject.ClassificationTax;
                    detail.ItemHandlesTaxes = responseProduct.ReturnedObject.Tax;
                    detail.ItemNet = responseProduct.ReturnedObject.Net;
                }

            }
            return response;
        }

        public static async Task<Response<InvoiceDetail>> GetIncompleteDetails(string companyCode, string costCenterCode, string orderCode)
        {
            return await new QuotationModel().GetIncompleteDetails(companyCode, costCenterCode, orderCode);
        }

        public static async Task<Response<InvoiceDetail>> GetDetail(string companyCode, string costCenterCode, string orderCode, string reference)
        {
            Response<InvoiceDetail> response = await new QuotationModel().GetDetail(companyCode, costCenterCode, orderCode, reference);
            // Same product tax enrichment as GetDetails, applied to a single line.
            if (response == null || response.ReturnedObject == null)
            {
                return response;
            }

            Response<Entities.POS.Product> responseProduct = await ProductRepository.GetByReference(response.ReturnedObject.Reference);
            if (responseProduct != null && responseProduct.ReturnedObject != null)
            {
                response.ReturnedObject.ItemTaxPercent = responseProduct.ReturnedObject.TaxPercent;
                response.ReturnedObject.TaxClassification = responseProduct.ReturnedObject.ClassificationTax;
                response.ReturnedObject.ItemHandlesTaxes = responseProduct.ReturnedObject.Tax;
                response.ReturnedObject.ItemNet = responseProduct.ReturnedObject.Net;
            }

            return response;
        }

        public static async Task<Response<InvoiceDetail>> UpdateItemReduce(InvoiceDetail detail)
        {
            return await new QuotationModel().UpdateItemReduce(detail);
        }

        public static async Task<Response<InvoiceDetail>> UpdateOrderStatus(string companyCode, string costCenterCode, string orderCode, string status)
        {
            return await new QuotationModel().UpdateOrderStatus(companyCode, costCenterCode, orderCode, status, user.UserId);
        }

        public static async Task<Response<InvoiceHeaderTemporary>> ChangeQuotationStatus()
        {
            Response<InvoiceDetail> responsedetail = await InvoiceRepository.GetDetails(invoiceHeaderTemporary.CompanyCode,
                invoiceHeaderTemporary.CostCenterCode, invoiceHeaderTemporary.InvoiceCode);

            if (!responsedetail.Error && responsedetail.ReturnedObjectList != null && responsedetail.ReturnedObjectList.Count > 0)
            {
                foreach (InvoiceDetail detailTemp in responsedetail.ReturnedObjectList)
                {
                    // Quantity to take off the quotation line is invoiced units times the line's
                    // ItemReduce factor; for example, 3 units with ItemReduce 12 give 36.
                    decimal reduce = (detailTemp.Quantity * detailTemp.ItemReduce);

                    // The quotation line is matched by the invoice line's company, cost center and
                    // reference, but with the header's QuotationCode as the order code.
                    Response<InvoiceDetail> responseDetailQOH = await GetDetail(detailTemp.CompanyCode,
                        detailTemp.CostCenterCode, invoiceHeaderTemporary.QuotationCode, detailTemp.Reference);

                    if (!responseDetailQOH.Error && responseDetailQOH.ReturnedObject != null)
                    {

                        // The update adds the invoiced deduction to the line's received amount.
                        responseDetailQOH.ReturnedObject.Quantity = reduce;

                        // Lines are updated one at a time, and the loop goes on whatever this
                        // update returns.
                        Response<InvoiceDetail> response = await UpdateItemReduce(responseDetailQOH.ReturnedObject);
                    }
                }
            }

            // Esperamos que se actualice los datos de cantidad quantity y reduce en cotizacion
            string Status = "C"; // comleta o cerrada

            // Without state management the quotation is always marked "C". With it, any line still
            // reported incomplete after the updates above turns the status to "I", so this read
            // must follow the loop.
            if (ordersSettings.StateManagement)
            {
                Response<InvoiceDetail> responseDetailQOH = await GetIncompleteDetails(invoiceHeaderTemporary.CompanyCode,
                        invoiceHeaderTemporary.CostCenterCode, invoiceHeaderTemporary.QuotationCode);

                if (responseDetailQOH != null && !responseDetailQOH.Error &&
                    responseDetailQOH.ReturnedObjectList.Count > 0)
                {
                    Status = "I"; // incompleta
                }
            }

            // The status is written with the current user's id. The new empty response returned
            // below carries none of these results.
            Response<InvoiceDetail> responseReduce = await QuotationRepository.UpdateOrderStatus(invoiceHeaderTemporary.CompanyCode,
                invoiceHeaderTemporary.CostCenterCode, invoiceHeaderTemporary.QuotationCode, Status);

            return new Response<InvoiceHeaderTemporary>();
        }
    }
}
