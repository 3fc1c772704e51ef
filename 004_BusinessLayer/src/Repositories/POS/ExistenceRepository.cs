/*
 * Thin async wrappers that look up reserved stock for merchandise, orders and invoices, and
 * current stock for one reference, each through a new ExistenceModel. Company codes, the existence
 * setting and the warehouse come from shared static state rather than from parameters; only the
 * invoice lookup takes its company code from the caller.
 */
using BusinessLayer.Models.POS;
using DataLayer;
using Entities;
using Entities.POS;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class ExistenceRepository : AppRepository
    {
        /// <summary>
        /// The cost center and the reference arrive in the opposite order from the model's
        /// parameters, so the call swaps them when passing them on.
        /// </summary>
        public static async Task<Response<MerchandiseReserved>> GetReservedMerchandise(string reservedmerchCode, string reservedcostcenter, string reference, string warehousecode)
        {
            return await new ExistenceModel().GetMerchandiseReservation(company.CompanyCatalogCode, reservedmerchCode, reference, reservedcostcenter, generalSettings.Existence, warehousecode);
        }
        
        public static async Task<Response<OrdersReserved>> GetReservedOrders(string orderCode, string ordercostcenter, string reference, string warehousecode)
        {
            return await new ExistenceModel().GetOrdersReservation(company.CompanyCatalogCode, orderCode, reference, ordercostcenter, generalSettings.Existence, warehousecode);
        }

        public static async Task<Response<InvoiceReserved>> GetReservedInvoice(string companyCode, string invoiceCode, string invoicecostcenter, string reference, string warehousecode)
        {
            return await new ExistenceModel().GetInvoiceReservation(companyCode, invoiceCode, reference, invoicecostcenter, generalSettings.Existence, warehousecode);
        }

        /// <summary>
        /// Stock is checked in the cashbox's warehouse under the company code, not the catalog code
        /// the reservation lookups use; both optional quantities default to zero.
        /// </summary>
        public static async Task<Response<Existence>> GetExistence(string reference, decimal quantity, decimal originalQuantity = 0, decimal reservedQuantity = 0)
        {
            return await new ExistenceModel().GetExistence(company.CompanyCode, reference, quantity, cashbox.WarehouseCode, originalQuantity, reservedQuantity);

        }
    }
}
