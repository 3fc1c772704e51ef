/*
 * Reads and updates orders stored as transaction "+" in inv_mov_headx for headers and
 * inv_mov_itemx for items, matching rows by company, cost center and order code. GetAll filters
 * headers, and the GetDetails overloads, GetIncompleteDetails and GetDetail read items.
 * UpdateItemReduce adds a quantity to an item's received amount. UpdateOrderStatus changes a
 * header's status, updates inv_pedidosc and writes an audit row. Each method builds one SQL string
 * from the shared table names and column lists and passes it to BaseModel with the app settings.
 */
using BusinessLayer.Repositories.POS;
using DataLayer;
using Entities;
using System;

namespace BusinessLayer.Models.POS
{
    public class OrderModel
    {
        /// <summary>
        /// Transaction code that every query filters on; it is written into the SQL without Quote.
        /// </summary>
        private readonly string transaction = "+";
        private readonly string table_name_header = "inv_mov_headx";
        /// <summary>
        /// Column list whose aliases match the properties of Entities.POS.Invoice; a null loyalty
        /// card code or sequence comes back as 0.
        /// </summary>
        private readonly string fields_header = "cia_codigo as CompanyCode, mov_transaccion as TransactionCode, mov_codigo as OrderCode, mov_cliesupl as CustomerCode, mov_cliesupln as CustomerName, mov_itbis as TaxAmount, mov_fecha as Date, mov_bruto as GrossAmount, mov_descuento as DiscountAmount, mov_itbisp as TaxPercent, mov_descuentop as DiscountPercent, mov_monto as Amount, mov_crecon as InvoiceType, mov_condiciones as Conditions, mov_cliesupld as CustomerAddress, mov_cliesuplc as CustomerCity, mov_cliesuplt as CustomerPhone, mov_efectivo as CashAmount, mov_tarjeta as CardAmount, mov_cheque as ChequeAmount, cedula as CustomerIdCard, mov_usuario as User, mov_fechah as DateAndTime, mov_bancoc as ChequeBank, mov_cliesuplr as CustomerRnc, mov_ncf as Ncf, mov_ncftp as NcfType, COALESCE(codigo_tarpref, 0) as LoyaltyCardCode, numcen as OrderCostCenterCode, vend_codigo as SellerCode, mov_notas1 as NoteOne, mov_notas2 as NoteTwo, mov_pedido as OrderCode, COALESCE(mov_secuencia, 0) as OrderSequence, mov_destino as Destination, mov_precio as Price, mov_pormayor as Wholesale, mov_estado as Status, mov_autorizado as Authorized, mov_confirmada as Confirmed";
        private readonly string table_name_details = "inv_mov_itemx";

        /// <summary>
        /// Column list for items: the reference is trimmed, a null item date becomes today's date,
        /// and a null sequence becomes 0.
        /// </summary>
        private readonly string fields_details = "cia_codigo as CompanyCode, mov_transaccion as TransactionCode, mov_codigo as InvoiceCode, TRIM(prod_referencia) as Reference, fact_codigo as BillCode, item_precio as ItemPrice, item_precio2 as ItemSalePrice, item_recibida as ItemReceived, item_conduce as ItemPackingSlip, item_cantidad as Quantity, item_nombre as ItemName, COALESCE(item_fecha, NOW()::DATE) as Date, item_cosneto as ItemCost, alma_codigo as WarehouseCode, item_descuento as ItemDiscount, item_mitbis as ItemHandlesTaxes, item_unidad as ItemUnit, item_rebajar as ItemReduce, codigo_oferta as DealId, numcen as CostCenterCode, desc_config as ConfiguredDiscount, porc_desc_config as ConfiguredDiscountPercent, id_unidad as UnitId, item_itbisp as ItemTaxPercent, COALESCE(mov_secuencia, 0) as Sequence, prod_con_descuento as ProductWithDiscount, item_kit as ItemKit, cantidad_combo as ComboQuantity, nombre_kit as KitName, item_itbis as ItemTaxAmount";

        /// <summary>
        /// Returns the company's headers whose mov_status is not '*' within the inclusive date
        /// range, adding one AND clause for each filter given. Empty strings and zero amounts mean
        /// no filter, and rows come back highest mov_secuencia first.
        /// </summary>
        public async System.Threading.Tasks.Task<Response<Entities.POS.Invoice>> GetAll(string companyCode, string fromDate, string toDate, string costCenterCode = "",
                                                                                    string sellerCode = "", string customerCode = "", decimal fromAmount = 0,
                                                                                    decimal toAmount = 0, string documentNumber = "", string orderStatus = "", string orderType = "")
        {
            // fromDate and toDate are embedded as quoted text, so their format must be one the
            // database reads as a date.
            var sql = "SELECT " + fields_header + " FROM " + table_name_header + " WHERE cia_codigo = '" + Quote(companyCode) + "' AND mov_transaccion = '" + transaction + "' AND mov_status != '*' AND mov_fecha BETWEEN '" + Quote(fromDate) + "' AND '" + Quote(toDate) + "'";
            if (!string.IsNullOrEmpty(costCenterCode))
            {
                sql += " AND numcen = '" + Quote(costCenterCode) + "'";
            }
            if (!string.IsNullOrEmpty(sellerCode))
            {
                sql += " AND vend_codigo = '" + Quote(sellerCode) + "'";
            }
            if (!string.IsNullOrEmpty(customerCode))
            {
                sql += " AND mov_cliesupl = '" + Quote(customerCode) + "'";
            }
            // With only a lower bound, e.g. 100 and 0, the filter is mov_monto >= 100; any other
            // non-zero pair, e.g. 0 and 500, gives BETWEEN 0 AND 500.
            if (fromAmount > 0 || toAmount > 0)
            {
                if (fromAmount > 0 && toAmount == 0)
                {
                    sql += $" AND mov_monto >= {fromAmount}";
                }
                else
                {
                    sql += $" AND mov_monto BETWEEN {fromAmount} AND {toAmount}";
                }
            }
            if (!string.IsNullOrEmpty(documentNumber))
            {
                sql += " AND mov_codigo = '" + Quote(documentNumber) + "'";
            }
            if (!string.IsNullOrEmpty(orderStatus))
            {
                sql += " AND mov_estado = '" + Quote(orderStatus) + "'";
            }
            else
            {
                sql += " AND mov_estado IN ('A','E','I','')";
            }
            // Type "S" keeps rows whose mov_pormayor is S; any other non-empty type keeps rows
            // whose mov_pormayor is not S.
            if (!string.IsNullOrEmpty(orderType))
            {
                if(orderType == "S")
                    sql += " AND mov_pormayor = '" + orderType + "'";
                else
                    sql += " AND mov_pormayor != 'S'";
            }
            sql += " ORDER BY mov_secuencia DESC";
            return await BaseModel.GetList<Entities.POS.Invoice>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }

        /// <summary>
        /// Reads an order's items by its company, OrderCode and OrderCostCenterCode in item_serial
        /// order; it is the same query as the overload that takes the three codes directly.
        /// </summary>
        public async System.Threading.Tasks.Task<Response<Entities.POS.InvoiceDetail>> GetDetails(Entities.POS.Invoice invoice)
        {
            var sql = "SELECT " + fields_details + " FROM " + table_name_details +
                      " WHERE cia_codigo = '" + Quote(invoice.CompanyCode) + "' AND mov_codigo = '" + Quote(invoice.OrderCode) + "' AND numcen = '" + Quote(invoice.OrderCostCenterCode) + "' AND mov_transaccion = '" + transaction + "' " +
                      " ORDER BY item_serial;";
            return await BaseModel.GetList<Entities.POS.InvoiceDetail>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }

        public async System.Threading.Tasks.Task<Response<Entities.POS.InvoiceDetail>> GetDetails(string companyCode, string costCenterCode, string orderCode)
        {
            var sql = "SELECT " + fields_details + " FROM " + table_name_details +
                      " WHERE cia_codigo = '" + Quote(companyCode) + "' AND mov_codigo = '" + Quote(orderCode) + "' AND numcen = '" + Quote(costCenterCode) + "' AND mov_transaccion = '" + transaction + "' " +
                      " ORDER BY item_serial;";
            return await BaseModel.GetList<Entities.POS.InvoiceDetail>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }

        /// <summary>
        /// Like GetDetails, but keeps only items whose quantity exceeds the received amount, with a
        /// null received amount counting as 0: 5 ordered with 3 received is listed, 5 with 5 is
        /// not.
        /// </summary>
        public async System.Threading.Tasks.Task<Response<Entities.POS.InvoiceDetail>> GetIncompleteDetails(string companyCode, string costCenterCode, string orderCode)
        {
            var sql = "SELECT " + fields_details + " FROM " + table_name_details +
                      " WHERE cia_codigo = '" + Quote(companyCode) + "' AND mov_codigo = '" + Quote(orderCode) + "' AND numcen = '" + Quote(costCenterCode) + "' AND mov_transaccion = '" + transaction + "' " +
                      " AND item_cantidad > COALESCE(item_recibida,0) ORDER BY item_serial;";
            return await BaseModel.GetList<Entities.POS.InvoiceDetail>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }

        /// <summary>
        /// Narrows the item query to one product reference and returns it through BaseModel.Get
        /// rather than GetList.
        /// </summary>
        public async System.Threading.Tasks.Task<Response<Entities.POS.InvoiceDetail>> GetDetail(string companyCode, string costCenterCode, string orderCode, string reference)
        {
            var sql = "SELECT " + fields_details + " FROM " + table_name_details +
                      " WHERE cia_codigo = '" + Quote(companyCode) + "' AND mov_codigo = '" + Quote(orderCode) + "' AND numcen = '" + Quote(costCenterCode) + "' AND prod_referencia = '" + Quote(reference) + "' AND mov_transaccion = '" + transaction + "' " +
                      " ORDER BY item_serial;";
            return await BaseModel.Get<Entities.POS.InvoiceDetail>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }

        /// <summary>
        /// Adds the quantity to the received amount. If item_recibida is null, the result
        /// stays null.
        /// </summary>
        public async System.Threading.Tasks.Task<Response<Entities.POS.InvoiceDetail>> UpdateItemReduce(Entities.POS.InvoiceDetail detail)
        {
            // The quantity is added to the value already in the database rather than stored in its
            // place, and every item row of the order with that reference is changed.
            var sql = "UPDATE " + table_name_details + $" SET item_recibida = item_recibida + {detail.Quantity}" +
                      " WHERE cia_codigo = '" + Quote(detail.CompanyCode) + "' AND mov_codigo = '" + Quote(detail.InvoiceCode) + "' AND numcen = '" + Quote(detail.CostCenterCode) + "' AND prod_referencia = '" + Quote(detail.Reference) + "' AND mov_transaccion = '" + transaction + "';";
            return await BaseModel.Get<Entities.POS.InvoiceDetail>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }

        /// <summary>
        /// Sends three statements in one string: the header gets the new status, the matching
        /// inv_pedidosc row gets destination 'XXX' and mov_facturar 0, and an inv_aud_pedido row
        /// records company, user id, order, status and cost center.
        /// </summary>
        public async System.Threading.Tasks.Task<Response<Entities.POS.InvoiceDetail>> UpdateOrderStatus(string companyCode, string costCenterCode, string orderCode, string status, int userId)
        {
            var sql = "UPDATE " + table_name_header + " SET mov_estado = '" + Quote(status) + "' " +
                      " WHERE cia_codigo = '" + Quote(companyCode) + "' AND mov_codigo = '" + Quote(orderCode) + "' AND numcen = '" + Quote(costCenterCode) + "' AND mov_transaccion = '" + transaction + "';";
            sql += " UPDATE inv_pedidosc SET mov_destino = 'XXX', mov_facturar = 0 " +
                    " WHERE cia_codigo = '" + Quote(companyCode) + "' AND mov_codigo = '" + Quote(orderCode) + "' AND numcen = '" + Quote(costCenterCode) + "' AND mov_transaccion = '" + transaction + "';";
            sql += " INSERT INTO inv_aud_pedido (cia_codigo, usua_item, mov_codigo, mov_estado, numcen)" + 
                   $" VALUES ('{Quote(companyCode)}', {userId}, '{Quote(orderCode)}', '{Quote(status)}', '{Quote(costCenterCode)}');";
            return await BaseModel.Get<Entities.POS.InvoiceDetail>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }

        /// <summary>
        /// Doubles single quotes for use inside quoted SQL literals; null gives null.
        /// </summary>
        private static string Quote(object value)
        {
            return value?.ToString()?.Replace("'", "''");
        }
    }
}
