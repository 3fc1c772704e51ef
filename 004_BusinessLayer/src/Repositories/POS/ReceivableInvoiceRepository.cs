/*
 * Fetches receivable invoices for the current company's catalog through ReceivableInvoiceModel:
 * either all of one customer's invoices in one currency, or one invoice by its code and customer.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class ReceivableInvoiceRepository : AppRepository
    {
        public static async Task<Response<ReceivableInvoice>> GetAll(string customerCode, int currencyId)
        {
            return await new ReceivableInvoiceModel().Get(
                company.CompanyCatalogCode, customerCode, currencyId
            );
        }

        public static async Task<Response<ReceivableInvoice>> Get(string invoiceCode, string customerCode)
        {
            return await new ReceivableInvoiceModel().Get(
                company.CompanyCatalogCode, invoiceCode, customerCode
            );
        }
    }
}
