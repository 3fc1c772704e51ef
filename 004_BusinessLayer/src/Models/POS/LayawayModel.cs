/*
 * Reads and writes layaway records (transaction code R) in a header table and an item table. It
 * builds SQL text by string interpolation and runs it through BaseModel with the settings from
 * AppRepository. Insert writes the header's arguments into an FN_EDITAR2 call. InsertDetails then
 * adds each item through FN_EDITAR and calls ProductModel.UpdateLayaway for it, stopping at the
 * first error. GetHeader, GetAll, GetDetails and GetLayawayId read back headers, a filtered list
 * with applied payments, items and the sequence id. AddPayment lowers the stored balance, and
 * UpdateStatus writes one status to a header and its items.
 */
using System;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;
using System.Globalization;

namespace BusinessLayer.Models.POS
{
    public class LayawayModel
    {
        /// <summary>
        /// Transaction code written to mov_transaccion by Insert, InsertDetails and the update
        /// methods, and used by GetDetails; GetHeader, GetAll and GetLayawayId take the code from
        /// the filter instead.
        /// </summary>
        readonly string transaction = "R";
        readonly string table_name_header = "inv_mov_headx";
        /// <summary>
        /// Column list for header reads, aliasing columns to Layaway properties. The CASE column
        /// reports 0 as Balance once mov_estado is F. Status checks mov_status '*' first, so a row
        /// with '*' reads Nulo whatever its mov_estado, and an estado other than F, A or C yields
        /// null.
        /// </summary>
        readonly string fields_header = @"cia_codigo as CompanyCode, mov_transaccion as TransactionCode, mov_codigo as LayawayCode, mov_cliesupl as CustomerCode, mov_cliesupln as CustomerName, mov_itbis as TaxAmount, mov_fecha as Date, mov_bruto as GrossAmount, mov_descuento as DiscountAmount, mov_itbisp as TaxPercent, mov_descuentop as DiscountPercent, mov_monto as Amount, mov_crecon as LayawayType, mov_condiciones as Conditions, mov_cliesupld as CustomerAddress, mov_cliesuplc as CustomerCity, mov_cliesuplt as CustomerPhone, numcen as CostCenterCode, vend_codigo as SellerCode, mov_notas1 as NoteOne, mov_notas2 as NoteTwo, COALESCE(mov_secuencia, 0) as LayawayId, mov_precio as Price, mov_balance as Balance, mov_atencion as CashierName, mov_monto_abono as AdvancePaymentAmount, COALESCE(id_moneda, 0) as CurrencyId, COALESCE(mov_tasa, 0) as CurrencyRate, CASE WHEN mov_estado<> 'F' THEN mov_balance ELSE 0 END::NUMERIC(14,2) as Balance, CASE WHEN mov_status = '*' THEN 'Nulo' WHEN mov_estado = 'F' THEN 'Facturado' WHEN mov_estado = 'A' THEN 'Activo' WHEN mov_estado = 'C' THEN 'Cancelado' END::VARCHAR(30) as Status";


        readonly string table_name_details = "inv_mov_itemx";
        /// <summary>
        /// Column list for item reads: item_fecha falls back to today's date when null,
        /// mov_secuencia to 0, and item_serial comes back as DetailId, the column GetDetails sorts
        /// on.
        /// </summary>
        readonly string fields_details = @"cia_codigo as CompanyCode, mov_transaccion as TransactionCode, mov_codigo as LayawayCode, TRIM(prod_referencia) as Reference, fact_codigo as BillCode, item_precio as ItemPrice, item_precio2 as ListPrice, item_recibida as ItemReceived, item_conduce as ItemPackingSlip, item_cantidad as Quantity, item_nombre as Name, COALESCE(item_fecha, NOW()::DATE) as Date, item_cosneto as ItemCost, alma_codigo as WarehouseCode, item_descuento as ItemDiscount, item_mitbis as ItemHandlesTaxes, item_unidad as ItemUnit, item_rebajar as ItemReduce, codigo_oferta as DealId, numcen as CostCenterCode, desc_config as ConfiguredDiscount, porc_desc_config as ConfiguredDiscountPercent, id_unidad as UnitId, item_itbisp as ItemTaxPercent, COALESCE(mov_secuencia, 0) as Sequence, prod_con_descuento as ProductWithDiscount, item_kit as ItemKit, cantidad_combo as ComboQuantity, nombre_kit as KitName, item_itbis as TaxAmount, item_serial as DetailId, item_marca as BrandName, mov_estado as Status";

        /// <summary>
        /// Doubles each quote twice, so O'Neil becomes O''''Neil. The value sits inside ''
        /// delimiters that are themselves within a single-quoted SQL argument, and reading the
        /// outer literal leaves O''Neil, still quoted text inside the string the function receives.
        /// A null value stays null and interpolates as empty text.
        /// </summary>
        private static string EscapeNested(string value)
        {
            return value?.Replace("'", "''''");
        }

        /// <summary>
        /// Builds the pieces passed to FN_EDITAR2 for one header row: a key condition, a SET list,
        /// and parallel column and value lists. mov_crecon is written as 1 in both the SET list and
        /// the values.
        /// </summary>
        public async Task<Response<Layaway>> Insert(InvoiceHeaderTemporary invoice)
        {
            // The 30 column names pair by position with the 30 entries of fields_value, so a
            // column added here needs its value at the same place there.
            string fieldsKey = "cia_codigo, mov_transaccion, mov_codigo, mov_cliesupl, mov_cliesupln, mov_cliesupld, mov_cliesuplc, mov_cliesuplt, mov_fecha, mov_notas1, mov_notas2, mov_bruto, mov_descuento, mov_itbis, mov_monto, vend_codigo, mov_itbisp, mov_descuentop, mov_crecon, mov_atencion, mov_precio, mov_condiciones, mov_monto_abono, numcen, mov_estado, mov_balance, id_moneda, mov_tasa, mov_ncftp, mov_ncf";

            // Identifies the header by company, transaction, layaway code and cost center. The
            // quotes are doubled because the condition travels inside a quoted argument.
            string keys = $" cia_codigo = ''{invoice.CompanyCode}'' AND mov_transaccion = ''{transaction}'' AND mov_codigo = ''{invoice.Layaway.LayawayCode}'' AND numcen = ''{invoice.CostCenterCode}''";

            // The SET list has no assignment for mov_fecha, mov_estado, mov_balance or mov_ncf;
            // those appear only in the insert values.
            string update_fields = $" mov_cliesupl = ''{invoice.Layaway.Customer.CustomerCode}'', mov_cliesupln = ''{EscapeNested(invoice.Layaway.Customer.Name)}'', mov_cliesupld = ''{EscapeNested(invoice.Layaway.Customer.Address)}'', mov_cliesuplc = ''{EscapeNested(invoice.Layaway.Customer.CityName)}'', mov_cliesuplt = ''{EscapeNested(invoice.Layaway.Customer.Phones)}'', mov_notas1 = ''{EscapeNested(invoice.Layaway.NoteOne)}'', mov_notas2 = ''{EscapeNested(invoice.Layaway.NoteTwo)}''," +
                $" mov_bruto = {invoice.GrossAmount}," +
                $" mov_descuento = {invoice.DiscountAmount}," +
                $" mov_descuentop = {invoice.DiscountPercent}," +
                $" mov_itbis = {invoice.TaxAmount}," +
                $" mov_itbisp = {invoice.TaxPercent}," +
                $" mov_monto = {invoice.Amount}," +
                $" vend_codigo = ''{invoice.SellerCode}'', mov_crecon = ''1'', mov_atencion = ''{EscapeNested(invoice.CashierName)}'', mov_precio = ''{invoice.ExpressSalePrice}''," +
                $" mov_condiciones = {invoice.Layaway.Customer.CreditConditions}," +
                $" mov_monto_abono = {invoice.Layaway.AdvancePaymentAmount}," +
                $" numcen = ''{invoice.CostCenterCode}''," +
                $" id_moneda = {invoice.CurrencyId}," +
                $" mov_tasa = {invoice.CurrencyRate}," +
                $" mov_ncftp = ''{invoice.NCFTypeId.ToString()}''";

            // mov_balance starts as Amount minus AdvancePaymentAmount, for example 1000 - 200 =
            // 800, and mov_estado starts as A. The date is formatted yyyy-MM-dd with the invariant
            // culture, so its text does not depend on machine settings.
            string fields_value = $"''{invoice.CompanyCode}'', ''{transaction}'', ''{invoice.Layaway.LayawayCode}'', ''{invoice.Layaway.Customer.CustomerCode}'', ''{EscapeNested(invoice.Layaway.Customer.Name)}'', ''{EscapeNested(invoice.Layaway.Customer.Address)}'', ''{EscapeNested(invoice.Layaway.Customer.CityName)}'', ''{EscapeNested(invoice.Layaway.Customer.Phones)}'', ''{invoice.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}'', ''{EscapeNested(invoice.Layaway.NoteOne)}'', ''{EscapeNested(invoice.Layaway.NoteTwo)}''," +
                $" {invoice.GrossAmount}," +
                $" {invoice.DiscountAmount}," +
                $" {invoice.TaxAmount}," +
                $" {invoice.Amount}," +
                $" ''{invoice.SellerCode}''," +
                $" {invoice.TaxPercent}," +
                $" {invoice.DiscountPercent}," +
                $" ''1'', ''{EscapeNested(invoice.CashierName)}'', ''{invoice.ExpressSalePrice}''," +
                $" {invoice.Layaway.Customer.CreditConditions}," +
                $" {invoice.Layaway.AdvancePaymentAmount}," +
                $" ''{invoice.CostCenterCode}'', ''A''," +
                $" {(invoice.Amount - invoice.Layaway.AdvancePaymentAmount)}," +
                $" {invoice.CurrencyId}," +
                $" {invoice.CurrencyRate}," +
                $" ''{invoice.NCFTypeId.ToString()}'', ''{invoice.NCF}''";

            // Column list passed as the last FN_EDITAR2 argument. It includes mov_flete,
            // mov_pedido and mov_procede, which neither list above sets.
            string fields = "mov_cliesupl, mov_cliesupln, mov_cliesupld, mov_cliesuplc, mov_cliesuplt, mov_fecha, mov_notas1, mov_notas2, mov_bruto, mov_descuento, mov_itbis, mov_monto, mov_flete, vend_codigo, mov_itbisp, mov_descuentop, mov_pedido, mov_crecon, mov_atencion, mov_precio, mov_procede, numcen";

            // Each piece built above is wrapped in single quotes here, which is why its own quotes
            // were doubled; the user id goes in unquoted and cast to smallint.
            string query = $"SELECT FN_EDITAR2('{table_name_header}','{update_fields}','','','{keys}','{fieldsKey}','{fields_value}','','',{invoice.UserId}::smallint,'{fields}')";
            return await BaseModel.Insert<Layaway>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Inserts items one at a time, each followed by ProductModel.UpdateLayaway with the item's
        /// company, reference and quantity. The first failed insert or stock call ends the loop and
        /// returns its error in a new response. Items handled before that point are not undone by
        /// this method. With no items, the new Response is returned unfilled.
        /// </summary>
        public async Task<Response<InvoiceDetailTemporary>> InsertDetails(InvoiceHeaderTemporary invoice)
        {
            var response = new Response<InvoiceDetailTemporary>();
            foreach (var detail in invoice.Details)
            {
                // Chooses the item_mitbis flag: '=' for Tax codes N, = or E, and '+' for anything
                // else. For example, Tax "E" gives "=" and Tax "G" gives "+".
                string mitbis = "+";
                // A null Tax is replaced with a space on the detail object itself, so the Equals
                // calls below cannot throw. The caller's detail keeps the change.
                if (detail.Tax == null) {
                    detail.Tax = " ";
                }
                if (detail.Tax.Equals("N") || detail.Tax.Equals("=") || detail.Tax.Equals("E"))
                {
                    mitbis = "=";
                }

                // True only for a positive discount percent. The interpolated text is True or
                // False, which PostgreSQL reads as boolean literals.
                bool prod_con_descuento = detail.DiscountPercent > 0 ? true : false;

                // These 25 columns pair by position with fields_value below.
                string fieldsKey = @"cia_codigo, mov_transaccion, mov_codigo, prod_referencia, item_precio, item_cantidad, item_nombre, item_fecha, item_unidad, item_marca, item_semanap, item_cosneto, item_mitbis, item_rebajar, item_precio2, alma_codigo, mov_estado, numcen, codigo_oferta, porc_desc_config, desc_config, id_unidad, item_itbisp, item_itbis, prod_con_descuento";

                // A condition no row satisfies, so no existing item can match the key. Together
                // with the empty update list, only the insert columns carry data.
                string keys = @"1 = 2";

                string fields = "";
                // Every item gets mov_estado A and the header's layaway code rather than a code
                // from the detail. ListPrice fills two positions in this list.
                string fields_value = $"''{detail.CompanyCode}'', ''{transaction}'', ''{invoice.Layaway.LayawayCode}'', ''{EscapeNested(detail.Reference.Trim())}'', {detail.GrossPrice}, {detail.Quantity}, ''{EscapeNested(detail.Name)}'', ''{detail.Date.ToString("yyyy-MM-dd")}'', ''{detail.UnitName}'', ''{EscapeNested(detail.BrandName)}'', ''{detail.Net}'', {detail.ListPrice}, ''{mitbis}'', {detail.Reduce}, {detail.ListPrice}, ''{detail.WarehouseCode}'', ''A'', ''{invoice.CostCenterCode}'', {detail.DealId}, {detail.DiscountPercent}, {detail.DiscountAmount}, {detail.UnitId}, {detail.TaxPercent}, {detail.TaxAmount}, {prod_con_descuento}";

                string query = $"SELECT FN_EDITAR('{table_name_details}','{fields}','','','{keys}','{fieldsKey}','{fields_value}','','')";

                var insertDetail = await BaseModel.Insert<InvoiceDetailTemporary>(AppRepository.GetSettings(), query, true);
                if (insertDetail.Error)
                {
                    response.Error = insertDetail.Error;
                    response.ResponseError = insertDetail.ResponseError;
                    response.MessageType = MessageType.Error;
                    return response;
                }
                // Runs only after the item insert reports no error, and passes the reference
                // untrimmed, unlike the stored one.
                var updateStock = await new ProductModel().UpdateLayaway(detail.CompanyCode, detail.Reference, detail.Quantity);

                if (updateStock.Error)
                {
                    response.Error = updateStock.Error;
                    response.ResponseError = updateStock.ResponseError;
                    response.MessageType = MessageType.Error;
                    return response;
                }
            }

            return response;
        }

        /// <summary>
        /// Fetches one header by company, cost center, document code and the filter's transaction
        /// code, the same four columns Insert keys on.
        /// </summary>
        public async Task<Response<Layaway>> GetHeader(Filter filter)
        {
            string query = $"SELECT " +
                $"{fields_header} " +
                $"FROM {table_name_header} WHERE cia_codigo = '{filter.CompanyCode}' AND numcen = '{filter.CostCenterCode}' AND mov_codigo = '{filter.DocumentCode}' AND mov_transaccion = '{filter.TransactionCode}';";

            return await BaseModel.Get<Layaway>(AppRepository.GetSettings(), query, true);
        }

        public async Task<Response<Layaway>> GetAll(Filter filter)
        {
            // Each header carries AppliedAmount: the sum of mov_monto from cxc_mov_head movements
            // of type RA or BA whose mov_status is not '*', grouped by layaway code, company and
            // cost center. For example, RA movements of 100 and 50 give 150. The LEFT JOIN keeps
            // headers without such movements, and COALESCE turns their missing sum into 0. BETWEEN
            // includes both boundary dates.
            string query = "SELECT h.cia_codigo AS CompanyCode, h.mov_transaccion AS TransactionCode, h.mov_codigo AS LayawayCode, h.mov_cliesupl AS CustomerCode, h.mov_cliesupln AS CustomerName, h.mov_itbis AS TaxAmount, h.mov_fecha AS Date, h.mov_bruto AS GrossAmount, h.mov_descuento AS DiscountAmount, h.mov_itbisp AS TaxPercent, h.mov_descuentop AS DiscountPercent, h.mov_monto AS Amount, h.mov_crecon AS LayawayType, h.mov_condiciones AS Conditions, h.mov_cliesupld AS CustomerAddress, h.mov_cliesuplc AS CustomerCity, h.mov_cliesuplt AS CustomerPhone, h.numcen AS LayawayCostCenterCode, h.vend_codigo AS SellerCode, h.mov_notas1 AS NoteOne, h.mov_notas2 AS NoteTwo, COALESCE(h.mov_secuencia, 0) AS LayawayId, h.mov_precio AS Price, h.mov_balance AS Balance, h.mov_atencion AS CashierName, h.mov_monto_abono AS AdvancePaymentAmount, COALESCE(h.id_moneda, 0) as CurrencyId, COALESCE(mov_tasa, 0) as CurrencyRate, CASE WHEN h.mov_estado<> 'F' THEN h.mov_balance ELSE 0 END::NUMERIC(14, 2) AS Balance, CASE WHEN h.mov_status = '*' THEN 'Nulo' WHEN h.mov_estado = 'F' THEN 'Facturado' WHEN h.mov_estado = 'A' THEN 'Activo' WHEN h.mov_estado = 'C' THEN 'Cancelado' END::VARCHAR(30) AS Status, COALESCE(p.AppliedAmount, 0) AS AppliedAmount, h.mov_efectivo as CashAmount, h.mov_tarjeta as CardAmount, h.mov_cheque as ChequeAmount, h.cedula as CustomerIdCard, h.mov_usuario as User, h.mov_fechah as DateAndTime, h.mov_bancoc as ChequeBank, h.mov_cliesuplr as CustomerRnc, h.mov_ncf as Ncf, h.mov_ncftp as NcfType, COALESCE(h.codigo_tarpref, 0) as LoyaltyCardCode, h.mov_pedido as OrderCode, h.mov_destino as Destination, h.mov_pormayor as Wholesale, h.mov_autorizado as Authorized, h.mov_confirmada as Confirmed " +
                $"FROM inv_mov_headx h " +
                $"LEFT JOIN(" +
                $"SELECT " +
                $"c.mov_apartado, " +
                $"c.cia_codigo, " +
                $"c.numcen, " +
                $"SUM(c.mov_monto) AS AppliedAmount FROM cxc_mov_head c WHERE c.mov_transaccion IN('RA', 'BA') AND c.mov_status<> '*' GROUP BY c.mov_apartado, c.cia_codigo, c.numcen) p ON h.mov_codigo = p.mov_apartado AND h.cia_codigo = p.cia_codigo AND h.numcen = p.numcen " +
                $"WHERE h.cia_codigo = '{filter.CompanyCode}' AND h.mov_transaccion = '{filter.TransactionCode}' AND h.mov_fecha BETWEEN '{filter.FromDate.ToString("yyyy-MM-dd")}' AND '{filter.ToDate.ToString("yyyy-MM-dd")}'";


            // Each optional filter adds one AND clause; a null or empty string leaves that column
            // unfiltered.
            if (!string.IsNullOrEmpty(filter.CostCenterCode))
            {
                query = query + $" AND h.numcen = '{filter.CostCenterCode}'";
            }
            // A customer code takes precedence over a name. The name search runs only when no code
            // is given and matches any header whose trimmed name contains the trimmed text, with
            // its quotes doubled.
            if (!string.IsNullOrEmpty(filter.CustomerCode))
            {
                query = query + $" AND h.mov_cliesupl = '{filter.CustomerCode}'";
            }
            else if (!string.IsNullOrEmpty(filter.CustomerName))
            {
                query = query + $" AND TRIM(h.mov_cliesupln) LIKE '%{filter.CustomerName.Trim().Replace("'", "''")}%'";
            }
            if (!string.IsNullOrEmpty(filter.DocumentCode))
            {
                query = query + $" AND h.mov_codigo = '{filter.DocumentCode}'";
            }
            // A bound of zero or less adds no clause, so FromAmount 0 is the same as no lower
            // limit.
            if (filter.FromAmount > 0)
            {
                query = query + $" AND h.mov_monto >= {filter.FromAmount}";
            }
            if (filter.ToAmount > 0)
            {
                query = query + $" AND h.mov_monto <= {filter.ToAmount}";
            }
            // Status '*' selects through mov_status; any other value is matched against
            // mov_estado, for example A, F or C as read by the Status CASE.
            if (!string.IsNullOrEmpty(filter.Status))
            {
                if (filter.Status.Equals("*"))
                {
                    query = query + $" AND h.mov_status = '{filter.Status}'";
                }
                else {
                    query = query + $" AND h.mov_estado = '{filter.Status}'";
                }
            }

            // Sorts newest date first, and by descending code within the same date.
            query = query + " ORDER BY h.mov_fecha DESC, h.mov_codigo DESC;";
            return await BaseModel.GetList<Layaway>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Items of one layaway in item_serial order, keyed by the cost center GetAll returns as
        /// LayawayCostCenterCode.
        /// </summary>
        public async Task<Response<LayawayDetail>> GetDetails(Layaway layaway)
        {
            string query = $"SELECT " +
                $"{fields_details} " +
                $"FROM {table_name_details} WHERE cia_codigo = '{layaway.CompanyCode}' AND mov_codigo = '{layaway.LayawayCode}' AND numcen = '{layaway.LayawayCostCenterCode}' AND mov_transaccion = '{transaction}' ORDER BY item_serial;";

            return await BaseModel.GetList<LayawayDetail>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Returns only mov_secuencia as LayawayId, the value UpdateCustomerCode uses to find the
        /// row.
        /// </summary>
        public async Task<Response<Layaway>> GetLayawayId(Filter filter)
        {
            string query = $"SELECT mov_secuencia as LayawayId FROM {table_name_header} WHERE cia_codigo = '{filter.CompanyCode}' AND numcen = '{filter.CostCenterCode}' AND mov_codigo = '{filter.DocumentCode}' AND mov_transaccion = '{filter.TransactionCode}';";

            return await BaseModel.Get<Layaway>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Finds the header by mov_secuencia rather than by company and code, so LayawayId must
        /// already be loaded, for example through GetLayawayId. RETURNING * hands back the changed
        /// row.
        /// </summary>
        public async Task<Response<Layaway>> UpdateCustomerCode(Layaway layaway)
        {
            string query = $"UPDATE {table_name_header} SET mov_cliesupl = '{layaway.Customer.CustomerCode}' WHERE mov_transaccion = '{transaction}' AND mov_secuencia = {layaway.LayawayId} RETURNING *;";

            return await BaseModel.Update<Layaway>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// The subtraction happens in the database on the stored value: a balance of 800 with a
        /// payment of 300 becomes 500. The statement has no floor, so paying 900 on 800 leaves
        /// -100, and a negative amount raises the balance.
        /// </summary>
        public async Task<Response<Layaway>> AddPayment(string companyCode, string costCenterCode, string layawayCode, decimal paymentAmount)
        {
            string query = $"UPDATE {table_name_header} SET mov_balance = mov_balance - {paymentAmount} WHERE cia_codigo = '{companyCode}' AND numcen = '{costCenterCode}' AND mov_transaccion = '{transaction}' AND mov_codigo = '{layawayCode}' RETURNING *;";

            return await BaseModel.Update<Layaway>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Sends two statements in one query, so the header and all its item rows receive the same
        /// mov_estado. The query has no RETURNING clause, so no row comes back.
        /// </summary>
        public async Task<Response<Layaway>> UpdateStatus(string companyCode, string costCenterCode, string layawayCode, string status)
        {
            string query = $"UPDATE {table_name_header} SET mov_estado = '{status}' WHERE cia_codigo = '{companyCode}' AND numcen = '{costCenterCode}' AND mov_transaccion = '{transaction}' AND mov_codigo = '{layawayCode}';";

            query = query + $" UPDATE {table_name_details} SET mov_estado = '{status}' WHERE cia_codigo = '{companyCode}' AND numcen = '{costCenterCode}' AND mov_transaccion = '{transaction}' AND mov_codigo = '{layawayCode}';";

            return await BaseModel.Update<Layaway>(AppRepository.GetSettings(), query, true);
        }
    }
}
