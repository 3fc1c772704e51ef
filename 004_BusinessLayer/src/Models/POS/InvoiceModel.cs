/*
 * Reads and writes point-of-sale invoice headers (`inv_mov_head`) and their item lines
 * (`inv_mov_item`) by building SQL text and running it through `DataLayer.BaseModel` with the
 * settings from `AppRepository.GetSettings()`. The read methods share one header column list whose
 * aliases fill `Invoice` objects. Some of them then call `GetDetails` for each header to attach
 * its lines. The write methods pass column lists, update assignments, a where clause and insert
 * values to the database functions `FN_EDITAR`/`FN_EDITAR2`, with quotes doubled by `Escape` or
 * `EscapeNested`. When an invoice is saved, `Insert` writes the header, and then `InsertDetails`
 * rewrites the lines and adjusts the used quantities of offers and bonifications. Every call
 * returns the `Response` wrapper produced by the data layer, and callers test its `Error` flag.
 */
using Entities;
using Entities.POS;
using System;
using System.Globalization;
using System.Linq;
using System.Resources;
using BusinessLayer.Repositories.POS;
using System.Threading.Tasks;
using System.Web;
using System.Transactions;
using DataLayer;

namespace BusinessLayer.Models.POS
{
    /// <summary>
    /// Has no state of its own beyond constant table names and the shared header column list, so
    /// one instance can serve any number of calls. Every query is built as a string per call.
    /// </summary>
    public class InvoiceModel
    {
        /// <summary>
        /// Header table that all header queries and both insert functions target.
        /// </summary>
        readonly string table_name_header = "inv_mov_head";
        /// <summary>
        /// Line table used by the detail reads, the line delete in `InsertDetails`, the per-line
        /// edit calls and the return updates.
        /// </summary>
        readonly string table_name_details = "inv_mov_item";
        /// <summary>
        /// Column list shared by every header read. Each alias matches an `Invoice` property name,
        /// and the `COALESCE` defaults keep nullable columns from coming back empty: missing e-NCF
        /// dates become `0001-01-01`, which is `DateTime.MinValue`. The two correlated subqueries
        /// refer to the header through the alias `h`, so any query using this list must name the
        /// header table `h`.
        /// </summary>
        readonly string fields_header = $@"cia_codigo as CompanyCode, mov_transaccion as TransactionCode, mov_codigo as InvoiceCode, mov_cliesupl as CustomerCode, mov_cliesupln as CustomerName, 
                                            mov_itbis as TaxAmount, mov_fecha as Date, mov_bruto as GrossAmount, mov_descuento as DiscountAmount, mov_itbisp as TaxPercent, mov_descuentop as DiscountPercent, 
                                            mov_monto as Amount, mov_crecon as InvoiceType, mov_condiciones as Conditions, mov_cliesupld as CustomerAddress, mov_cliesuplc as CustomerCity, mov_cliesuplt as CustomerPhone, 
                                            mov_egreso as AdvancePaymentAmount, mov_efectivo as CashAmount, mov_tarjeta as CardAmount, mov_cheque as ChequeAmount, mov_devuelta as PaidBack, mov_gasto1 as ExpenseOne, 
                                            mov_gasto2 as ExpenseTwo, cedula as CustomerIdCard, mov_grupo as GroupCode, tip, mov_usuario as User, mov_datetime as DateAndTime, mov_numtar as CardNumber, mov_tipotar as CardType, 
                                            mov_bancot as CardBank, mov_numcheq as ChequeNumber, mov_benef as ChequeReference, mov_bancoc as ChequeBank, mov_cliesuplr as CustomerRnc, mov_ncf as Ncf, mov_ncftp as NcfType, 
                                            caje_codigo as CashierCode, caja_cod as CashboxCode, mov_secuenciacuadre as CashboxBalancingSequence, mov_razonsocial as SocialReason, ptos_generados as InvoiceEarnedPoints, 
                                            codigo_tarpref as LoyaltyCardCode, numcen as CostCenterCode, mov_sino as YesNo, mov_apartado as LayawayCode, mov_notas1 as NoteOne, mov_notas2 as NoteTwo, mov_pedido as OrderCode, 
                                            pedido_numcen as OrderCostCenterCode, coalesce(mov_secuencia_pedido,0) as OrderSequence, mov_bono_empresarial as BussinessBonus, mov_devolucion as Return, mov_bonos as Bonus,
                                            mov_rma as Rma, mov_credito as Credit, mov_egresos as Expenses, mov_secuencia as InvoiceId, mov_nif as NIF, coalesce(mov_secuencia_cotizacion,0) as QuotationSequence, 
                                            mov_codigo_cotizacion as QuotationCode, numcen_cotizacion as QuotationCostCenterCode, mov_tipo as InvoiceCategory, COALESCE(mov_ncfelectronico, '') EncfNumber, 
                                            COALESCE(mov_fechavencecfe, '0001-01-01') EncfExpirationDate, COALESCE(mov_codigoseguridadcfe, '') EncfSecurityCode, COALESCE(mov_urlncfelectronico, '') EncfUrl, 
                                            COALESCE(mov_fechafirmaencf, '0001-01-01') EncfSignDate, COALESCE(id_tipomodificacionecf, 0) EncfModificationTypeId, mov_moncxp as TotalCost, 
                                            COALESCE(id_moneda, 0) as CurrencyId, COALESCE(mov_tasa, 0) as CurrencyRate, COALESCE(vend_codigo,'') as SellerCode, COALESCE(mov_transferencia, 0) as BankTransferAmount, 
                                            COALESCE(mov_comprobantetransf, '') as BankTransferReference, COALESCE(mov_cuentatransf, '') as BankTransferAccount,
                                            COALESCE((SELECT vend_nombre FROM cxc_vendedores v WHERE v.cia_codigo = h.cia_codigo AND v.vend_codigo = h.vend_codigo AND h.vend_codigo IS NOT NULL AND h.vend_codigo != '' LIMIT 1),'') AS SellerName, 
                                            COALESCE((SELECT mon_descripcioncorta FROM sis_monedas c WHERE c.mon_id = h.id_moneda AND c.mon_estado = 'A' LIMIT 1),'') AS CurrencyName";

        /// <summary>
        /// Doubles each single quote so the value can sit inside one SQL string literal. For
        /// example, `O'Neil` becomes `O''Neil`. Used for values placed directly in a query.
        /// </summary>
        private static string Escape(object value)
        {
            return Convert.ToString(value)?.Replace("'", "''");
        }

        /// <summary>
        /// Quadruples each single quote for values that sit in a literal inside another literal, as
        /// in the arguments passed to `FN_EDITAR`. For example, `O'Neil` becomes `O''''Neil`. The
        /// outer literal reduces that to `O''Neil`, and the inner one to `O'Neil`.
        /// </summary>
        private static string EscapeNested(object value)
        {
            return Convert.ToString(value)?.Replace("'", "''''");
        }

        /// <summary>
        /// Returns every header of the company with transaction code `'3'`, with no status or date
        /// filter, and loads each one's lines. It makes one extra round trip per header.
        /// </summary>
        public async Task<Response<Invoice>> GetAll(string companyCode)
        {
            string query = $"SELECT {this.fields_header}" +
                            $" FROM {this.table_name_header} h" +
                            $" WHERE cia_codigo = '{Escape(companyCode)}'" +
                            $" AND mov_transaccion = '3';";

            // The trailing `true` is passed on every data-layer call in this class.
            var responseInvoices = await DataLayer.BaseModel.GetList<Invoice>(AppRepository.GetSettings(), query, true);

            // Lines are loaded only when the query returned at least one header. An empty or
            // failed result is returned unchanged.
            if (responseInvoices != null && responseInvoices.ReturnedObjectList != null && responseInvoices.ReturnedObjectList.Count > 0)
            {
                foreach (var invoice in responseInvoices.ReturnedObjectList)
                {
                    // The details list is assigned as returned, whether or not that detail call
                    // reported an error.
                    var responseInvoiceDetail = await GetDetails(invoice);
                    invoice.Details = responseInvoiceDetail.ReturnedObjectList;
                }
            }

            return responseInvoices;
        }

        /// <summary>
        /// Filtered header search for listing screens. The date range is required, each optional
        /// text filter is added only when non-empty, and the amount filter is added only when one
        /// of its bounds is above zero. Headers come without their lines.
        /// </summary>
        public async Task<Response<Invoice>> GetAll(string companyCode, string fromDate, string toDate, string customerCode = "", string costCenterCode = "", string cashboxCode = "", string cashierCode = "", string sellerCode = "", double fromAmount = 0, double toAmount = 0, string documentNumber = "")
        {
            // Dates are placed as quoted text in `BETWEEN`, so both bounds are inclusive and are
            // compared in the database's date format. Rows whose status is `'*'` are excluded.
            string query = $"SELECT {this.fields_header}" +
                            $" FROM {this.table_name_header} h" +
                            $" WHERE cia_codigo = '{Escape(companyCode)}'" +
                            $" AND mov_transaccion = '3'" +
                            $" AND mov_status != '*'" +
                            $" AND mov_fecha BETWEEN '{Escape(fromDate)}' AND '{Escape(toDate)}'";

            if (!string.IsNullOrEmpty(costCenterCode))
            {
                query += $" AND numcen = '{Escape(costCenterCode)}'";
            }

            if (!string.IsNullOrEmpty(cashboxCode))
            {
                query += $" AND caja_cod = '{Escape(cashboxCode)}'";
            }

            if (!string.IsNullOrEmpty(cashierCode))
            {
                query += $" AND caje_codigo = '{Escape(cashierCode)}'";
            }

            if (!string.IsNullOrEmpty(sellerCode))
            {
                query += $" AND vend_codigo = '{Escape(sellerCode)}'";
            }

            if (!string.IsNullOrEmpty(customerCode))
            {
                query += $" AND mov_cliesupl = '{Escape(customerCode)}'";
            }

            // Amount bounds of zero mean "not set". From 0 to 0 adds no amount filter, and from 0
            // to 500 gives `BETWEEN 0 AND 500`.
            if (fromAmount > 0 || toAmount > 0)
            {
                // Only a lower bound was given. For example, from 100 to 0 becomes `mov_monto >=
                // 100`.
                if (fromAmount > 0 && toAmount == 0)
                {
                    query += $" AND mov_monto >= {fromAmount}";
                }
                else
                {
                    // `BETWEEN` matches only when `fromAmount` is not above `toAmount`. From 100
                    // to 50 returns no rows.
                    query += $" AND mov_monto BETWEEN {fromAmount} AND {toAmount}";
                }
            }

            if (!string.IsNullOrEmpty(documentNumber))
            {
                query += $" AND mov_codigo = '{Escape(documentNumber)}'";
            }

            // Newest first by sequence, capped at 300 rows, so older matches beyond the cap are
            // not returned.
            query += " ORDER BY mov_secuencia DESC LIMIT 300";
            return await DataLayer.BaseModel.GetList<Invoice>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Same search as the filtered `GetAll`, but without the cashbox, cashier and seller
        /// filters, and it also leaves out headers whose `mov_tipo` is `'S'`. The amount rules are
        /// the same: a zero bound means not set, and only a lower bound gives `&gt;=`.
        /// </summary>
        public async Task<Response<Invoice>> GetAllForReturns(string companyCode, string fromDate, string toDate, string costCenterCode = "", string customerCode = "", double fromAmount = 0, double toAmount = 0, string documentNumber = "")
        {
            string query = $"SELECT {this.fields_header}" +
                            $" FROM {this.table_name_header} h" +
                            $" WHERE cia_codigo = '{Escape(companyCode)}'" +
                            $" AND mov_transaccion = '3'" +
                            $" AND mov_status != '*'" +
                            $" AND mov_fecha BETWEEN '{Escape(fromDate)}' AND '{Escape(toDate)}'" +
                            $" AND mov_tipo <> 'S'";

            if (!string.IsNullOrEmpty(costCenterCode))
            {
                query += $" AND numcen = '{Escape(costCenterCode)}'";
            }

            if (!string.IsNullOrEmpty(customerCode))
            {
                query += $" AND mov_cliesupl = '{Escape(customerCode)}'";
            }

            if (fromAmount > 0 || toAmount > 0)
            {
                if (fromAmount > 0 && toAmount == 0)
                {
                    query += $" AND mov_monto >= {fromAmount}";
                }
                else
                {
                    query += $" AND mov_monto BETWEEN {fromAmount} AND {toAmount}";
                }
            }

            if (!string.IsNullOrEmpty(documentNumber))
            {
                query += $" AND mov_codigo = '{Escape(documentNumber)}'";
            }

            query += " ORDER BY mov_secuencia DESC LIMIT 300";
            return await DataLayer.BaseModel.GetList<Invoice>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Loads one header and its lines, either by document code or, when `byId` is true, by
        /// sequence. The sequence is cast to text so it can be compared with the same quoted
        /// string. For example, `byId` with `"42"` matches the row whose sequence is 42.
        /// </summary>
        public async Task<Response<Invoice>> Get(string companyCode, string invoiceCode, bool byId = false)
        {
            string query = $"SELECT {this.fields_header}" +
                            $" FROM {this.table_name_header} h" +
                            $" WHERE cia_codigo = '{Escape(companyCode)}'" +
                            $" AND {(byId ? "mov_secuencia::text" : "mov_codigo")} = '{Escape(invoiceCode)}'" +
                            $" AND mov_transaccion = '3';";

            // `Get` maps a single row. When no row matches, `ReturnedObject` is null and no lines
            // are loaded.
            var responseInvoice = await DataLayer.BaseModel.Get<Invoice>(AppRepository.GetSettings(), query, true);

            if (!responseInvoice.Error && responseInvoice.ReturnedObject != null)
            {
                var responseInvoiceDetail = await GetDetails(responseInvoice.ReturnedObject);
                responseInvoice.ReturnedObject.Details = responseInvoiceDetail.ReturnedObjectList;
            }
            return responseInvoice;
        }

        /// <summary>
        /// Finds the header that references a given order sequence, skipping rows with status
        /// `'*'`. Lines are not loaded.
        /// </summary>
        public async Task<Response<Invoice>> GetByOrder(string companyCode, int sequence)
        {
            string query = $"SELECT {this.fields_header}" +
                            $" FROM {this.table_name_header} h" +
                            $" WHERE cia_codigo = '{Escape(companyCode)}'" +
                            $" AND mov_secuencia_pedido = {sequence}" +
                            $" AND mov_transaccion = '3'" +
                            $" AND mov_status <> '*';";
            return await DataLayer.BaseModel.Get<Invoice>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Finds the header that references a given quotation sequence, skipping rows with status
        /// `'*'`. Lines are not loaded.
        /// </summary>
        public async Task<Response<Invoice>> GetByQuotation(string companyCode, int sequence)
        {
            string query = $"SELECT {this.fields_header}" +
                            $" FROM {this.table_name_header} h" +
                            $" WHERE cia_codigo = '{Escape(companyCode)}'" +
                            $" AND mov_secuencia_cotizacion = {sequence}" +
                            $" AND mov_transaccion = '3'" +
                            $" AND mov_status <> '*';";
            return await DataLayer.BaseModel.Get<Invoice>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Finds the header linked to a layaway code, skipping rows with status `'*'`. Lines are
        /// not loaded.
        /// </summary>
        public async Task<Response<Invoice>> GetByLayaway(string companyCode, string layawayCode)
        {
            string query = $"SELECT {this.fields_header}" +
                            $" FROM {this.table_name_header} h" +
                            $" WHERE cia_codigo = '{Escape(companyCode)}'" +
                            $" AND mov_apartado = '{Escape(layawayCode)}'" +
                            $" AND mov_transaccion = '3'" +
                            $" AND mov_status <> '*';";
            return await DataLayer.BaseModel.Get<Invoice>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Returns the highest-sequence header of a cashbox that does not have status `'*'`, with
        /// its lines.
        /// </summary>
        public async Task<Response<Invoice>> GetLast(string companyCode, string cashboxCode)
        {
            string query = $"SELECT {this.fields_header}" +
                            $" FROM {this.table_name_header} h" +
                            $" WHERE cia_codigo = '{Escape(companyCode)}'" +
                            $" AND caja_cod = '{Escape(cashboxCode)}'" +
                            $" AND mov_transaccion = '3'" +
                            $" AND mov_status != '*' ORDER BY mov_secuencia DESC LIMIT 1;";

            var invoice = await DataLayer.BaseModel.Get<Invoice>(AppRepository.GetSettings(), query, true);

            if (!invoice.Error && invoice.ReturnedObject != null)
            {
                var invoiceDetail = await GetDetails(invoice.ReturnedObject);
                // If the lines fail to load, the header is still returned, but with the error and
                // message copied from the detail call so the caller sees the failure.
                if (!invoiceDetail.Error)
                {
                    invoice.ReturnedObject.Details = invoiceDetail.ReturnedObjectList;
                }
                else
                {
                    invoice.Error = invoiceDetail.Error;
                    invoice.ResponseError = invoiceDetail.ResponseError;
                }
            }
            return invoice;
        }

        /// <summary>
        /// Header only, located by company, cost center and document code. Unlike `Get`, it also
        /// filters on cost center and loads no lines.
        /// </summary>
        public async Task<Response<Invoice>> GetHeader(string companyCode, string costCenterCode, string invoiceCode)
        {
            string query = $"SELECT {this.fields_header}" +
                            $" FROM {this.table_name_header} h" +
                            $" WHERE cia_codigo = '{Escape(companyCode)}'" +
                            $" AND numcen = '{Escape(costCenterCode)}'" +
                            $" AND mov_codigo = '{Escape(invoiceCode)}'" +
                            $" AND mov_transaccion = '3';";

            var responseInvoice = await DataLayer.BaseModel.Get<Invoice>(AppRepository.GetSettings(), query, true);
            return responseInvoice;
        }

        /// <summary>
        /// Fetches only the sequence, so the returned `Invoice` has just `InvoiceId` set and its
        /// other properties are left at their defaults. The query does not use the shared column
        /// list, so it needs no `h` alias.
        /// </summary>
        public async Task<Response<Invoice>> GetInvoiceId(string companyCode, string costCenterCode, string invoiceCode)
        {
            string query = $"SELECT mov_secuencia as InvoiceId FROM {this.table_name_header}" +
                            $" WHERE cia_codigo = '{Escape(companyCode)}'" +
                            $" AND numcen = '{Escape(costCenterCode)}'" +
                            $" AND mov_codigo = '{Escape(invoiceCode)}'" +
                            $" AND mov_transaccion = '3';";
            var responseInvoice = await DataLayer.BaseModel.Get<Invoice>(AppRepository.GetSettings(), query, true);
            return responseInvoice;
        }

        /// <summary>
        /// Lines of one header, matched by company, code, cost center and also the header sequence
        /// `invoice.InvoiceId`, so `invoice` must already have that id loaded. Used by every read
        /// that attaches lines.
        /// </summary>
        public async Task<Response<InvoiceDetail>> GetDetails(Invoice invoice)
        {
            // The inner join on products drops any line whose product reference has no product
            // row. The left joins keep lines without a tax classification, unit or gift card,
            // which default through `COALESCE`. `giftcards` is cast to `jsonb` for the `Giftcards`
            // property. Lines are ordered by their serial, which is the order they were inserted.
            string query = $@"SELECT i.cia_codigo as CompanyCode, mov_transaccion as TransactionCode, mov_codigo as InvoiceCode, TRIM(i.prod_referencia) as Reference, fact_codigo as BillCode, 
		                            costous as UsCost, tasa as Rate, item_precio as ItemPrice, item_preciov as ItemSalePrice, item_recibida as ItemReceived, item_conduce as ItemPackingSlip, item_cantrma as ItemQuantityRma, 
                                    item_cantidad as Quantity, item_nombre as ItemName, item_fecha as Date, prod_precio as ProductPrice, item_garantia as ItemGuarantee, item_mdgarantia as ItemMDGuarantee, 
                                    item_costo as ItemCost, alma_codigo as WarehouseCode, item_interes as ItemInterest, item_neto as ItemNet, item_descuento as ItemDiscount, item_mitbis as ItemHandlesTaxes, 
                                    item_oferta as ItemDeal, item_unidad as ItemUnit, item_rebajar as ItemReduce, item_netcosus as ItemUsCostNet, ptos_generados as EarnedPoints, 
                                    codigo_oferta as DealId, item_refprodinv as InventoryProductReference, i.prod_empaque as ProductPackage, numcen as CostCenterCode, desc_config as ConfiguredDiscount, 
                                    porc_desc_config as ConfiguredDiscountPercent, i.id_unidad as UnitId, item_itbisp as ItemTaxPercent, i.mov_secuencia as Sequence, prod_con_descuento as ProductWithDiscount, item_kit as ItemKit, 
                                    cantidad_combo as ComboQuantity, nombre_kit as KitName, item_itbis as ItemTaxAmount, COALESCE(codigo_bonificacion, 0) as BonificationCode, 
                                    COALESCE(p.prod_clasif_impuesto, 0) as TaxClassification, COALESCE(ci.identificador, '') as TaxIdentifier, COALESCE(i.item_lineabonificacion, 0) as BonificationItemDetailId, i.item_serial as InvoiceDetailId,
                                    COALESCE(u.codequivalente_fe, 0) as UnitEcfEquivalentCode, p.prod_serial as ProductSerial, p.prod_controlar_seriales  as ControlSerials, 
                                    giftcards::jsonb AS Giftcards, p.aplica_ebt as EbtEligible, p.aplica_wic as WicEligible
                            FROM inv_mov_item i
                            INNER JOIN inv_productos p on(i.prod_referencia = p.prod_referencia)
                            LEFT JOIN inv_clasificacion_impuesto ci ON(p.prod_clasif_impuesto = ci.id_clasificacion)
                            LEFT JOIN inv_unidades u ON (u.id_unidad = i.id_unidad)
                            LEFT JOIN pos.giftcards g ON (g.mov_secuencia = i.mov_secuencia AND g.item_serial = i.item_serial)
                            WHERE i.cia_codigo = '{Escape(invoice.CompanyCode)}'
                            AND mov_codigo = '{Escape(invoice.InvoiceCode)}'
                            AND i.mov_secuencia = {invoice.InvoiceId}
                            AND numcen = '{Escape(invoice.CostCenterCode)}'
                            AND mov_transaccion = '3'
                            ORDER BY i.item_serial;";

            return await DataLayer.BaseModel.GetList<InvoiceDetail>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Lines located by company, cost center and document code only, without the header
        /// sequence. This overload also does not read gift cards.
        /// </summary>
        public async Task<Response<InvoiceDetail>> GetDetails(string companyCode, string costCenterCode, string invoiceCode)
        {
            // Same columns as the other overload except the gift card column. Because it has no
            // gift card join, unqualified `mov_secuencia` resolves to the line table.
            string query = $@"SELECT i.cia_codigo as CompanyCode, mov_transaccion as TransactionCode, mov_codigo as InvoiceCode, TRIM(i.prod_referencia) as Reference, fact_codigo as BillCode, 
		                            costous as UsCost, tasa as Rate, item_precio as ItemPrice, item_preciov as ItemSalePrice, item_recibida as ItemReceived, item_conduce as ItemPackingSlip, item_cantrma as ItemQuantityRma, 
                                    item_cantidad as Quantity, item_nombre as ItemName, item_fecha as Date, prod_precio as ProductPrice, item_garantia as ItemGuarantee, item_mdgarantia as ItemMDGuarantee, 
                                    item_costo as ItemCost, alma_codigo as WarehouseCode, item_interes as ItemInterest, item_neto as ItemNet, item_descuento as ItemDiscount, item_mitbis as ItemHandlesTaxes, 
                                    item_oferta as ItemDeal, item_unidad as ItemUnit, item_rebajar as ItemReduce, item_netcosus as ItemUsCostNet, ptos_generados as EarnedPoints, 
                                    codigo_oferta as DealId, item_refprodinv as InventoryProductReference, i.prod_empaque as ProductPackage, numcen as CostCenterCode, desc_config as ConfiguredDiscount, 
                                    porc_desc_config as ConfiguredDiscountPercent, i.id_unidad as UnitId, item_itbisp as ItemTaxPercent, mov_secuencia as Sequence, prod_con_descuento as ProductWithDiscount, item_kit as ItemKit, 
                                    cantidad_combo as ComboQuantity, nombre_kit as KitName, item_itbis as ItemTaxAmount, COALESCE(codigo_bonificacion, 0) as BonificationCode, 
                                    COALESCE(p.prod_clasif_impuesto, 0) as TaxClassification, COALESCE(ci.identificador, '') as TaxIdentifier, COALESCE(i.item_lineabonificacion, 0) as BonificationItemDetailId, i.item_serial as InvoiceDetailId,
                                    COALESCE(u.codequivalente_fe, 0) as UnitEcfEquivalentCode, p.prod_serial as ProductSerial, p.prod_controlar_seriales  as ControlSerials, p.aplica_ebt as EbtEligible, p.aplica_wic as WicEligible
                            FROM {this.table_name_details} i
                            INNER JOIN inv_productos p on(i.prod_referencia = p.prod_referencia)
                            LEFT JOIN inv_clasificacion_impuesto ci ON(p.prod_clasif_impuesto = ci.id_clasificacion)
                            LEFT JOIN inv_unidades u ON (u.id_unidad = i.id_unidad)
                            WHERE i.cia_codigo = '{Escape(companyCode)}'
                            AND mov_codigo = '{Escape(invoiceCode)}'
                            AND numcen = '{Escape(costCenterCode)}'
                            AND mov_transaccion = '3'
                            ORDER BY item_serial;";

            return await DataLayer.BaseModel.GetList<InvoiceDetail>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Reads the saved lines of an invoice that changed an offer's or a bonification's used
        /// quantity, so `InsertDetails` can undo those changes before it deletes the lines.
        /// </summary>
        public async Task<Response<InvoiceDetail>> GetDetailsBonificationOrOffer(InvoiceHeaderTemporary invoiceHeaderTemporary)
        {
            // A line qualifies if it carries a bonification code and is not a linked bonus line
            // (`item_lineabonificacion` is 0), or if it carries an offer code. Tax classification
            // comes from the line's own `clasif_impuestos` here, not from the product.
            string query = $@"SELECT i.cia_codigo as CompanyCode, i.mov_transaccion as TransactionCode, i.mov_codigo as InvoiceCode, TRIM(i.prod_referencia) as Reference, 
		                            i.fact_codigo as BillCode, i.costous as UsCost, i.tasa as Rate, i.item_precio as ItemPrice, i.item_preciov as ItemSalePrice, i.item_recibida as ItemReceived, 
                                    i.item_conduce as ItemPackingSlip, i.item_cantrma as ItemQuantityRma, i.item_cantidad as Quantity, i.item_nombre as ItemName, i.item_fecha as Date, 
                                    i.prod_precio as ProductPrice, i.item_garantia as ItemGuarantee, i.item_mdgarantia as ItemMDGuarantee, i.item_costo as ItemCost, i.alma_codigo as WarehouseCode, 
                                    i.item_interes as ItemInterest, i.item_neto as ItemNet, i.item_descuento as ItemDiscount, i.item_mitbis as ItemHandlesTaxes, i.item_oferta as ItemDeal, 
                                    i.item_unidad as ItemUnit, i.item_rebajar as ItemReduce, i.item_netcosus as ItemUsCostNet, i.ptos_generados as EarnedPoints, i.codigo_oferta as DealId, 
                                    i.item_refprodinv as InventoryProductReference, i.prod_empaque as ProductPackage, i.numcen as CostCenterCode, i.desc_config as ConfiguredDiscount, 
                                    i.porc_desc_config as ConfiguredDiscountPercent, i.id_unidad as UnitId, i.item_itbisp as ItemTaxPercent, i.mov_secuencia as Sequence, i.prod_con_descuento as ProductWithDiscount, 
                                    i.item_kit as ItemKit, i.cantidad_combo as ComboQuantity, i.nombre_kit as KitName, coalesce(i.clasif_impuestos,0) as TaxClassification, i.item_itbis as ItemTaxAmount, 
                                    coalesce(i.codigo_bonificacion,0) as BonificationCode, COALESCE(i.item_lineabonificacion, 0) as BonificationItemDetailId, i.item_serial as InvoiceDetailId,
                                    COALESCE(u.codequivalente_fe, 0) as UnitEcfEquivalentCode
                            FROM {this.table_name_details} i
                            LEFT JOIN inv_bonificacion_prod b ON(i.cia_codigo = b.cia_codigo AND i.codigo_bonificacion = b.codigo)
                            LEFT JOIN inv_unidades u ON (u.id_unidad = i.id_unidad)
                            WHERE i.cia_codigo = '{Escape(invoiceHeaderTemporary.CompanyCode)}'
                            AND i.mov_transaccion = '3'
                            AND i.mov_codigo = '{Escape(invoiceHeaderTemporary.InvoiceCode)}'
                            AND i.mov_secuencia = {invoiceHeaderTemporary.InvoiceId}
                            AND ((COALESCE(i.codigo_bonificacion, 0) > 0 AND COALESCE(i.item_lineabonificacion, 0) = 0) OR i.codigo_oferta > 0)
                            ORDER BY i.item_serial;";

            return await DataLayer.BaseModel.GetList<InvoiceDetail>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Headers counted in one cashbox balancing sequence across every company whose
        /// `cia_rdatos` equals `companyCode`. Transaction codes `'3'` and `'4'` are both included,
        /// and rows with status `'*'` are excluded.
        /// </summary>
        public async Task<Response<Invoice>> GetInvoiceCashBox(string companyCode, double cashboxsequence)
        {
            // The balancing sequence is a `double` inserted as number text, so it is formatted by
            // the current culture.
            string query = $"SELECT {this.fields_header}" +
                             $" FROM {this.table_name_header} h" +
                             $" WHERE cia_codigo IN(SELECT CIA_CODIGO FROM SIS_COMPANIAS WHERE CIA_RDATOS = '{Escape(companyCode)}')" +
                             $" AND (Mov_transaccion = '3' OR MOV_TRANSACCION='4')" +
                             $" AND mov_status <> '*'" +
                             $" AND mov_secuenciacuadre = {cashboxsequence}" +
                             $" ORDER BY mov_codigo";
            return await DataLayer.BaseModel.GetList<Invoice>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Looks up held documents in `inv_mov_headx` for a date and cashier, with transaction
        /// `'E'` and an empty status. The cashier is matched against `vend_codigo`. Only
        /// `mov_codigo` is selected, so each returned `Invoice` carries only its code in the column
        /// named `mov_codigo`, as the data layer maps it.
        /// </summary>
        public async Task<Response<Invoice>> GetOnHoldInvoices(string companyCode, string date, string cashier)
        {
            string query = $"SELECT mov_codigo FROM inv_mov_headx WHERE cia_codigo IN(SELECT cia_codigo FROM sis_companias WHERE cia_rdatos = '{Escape(companyCode)}') AND mov_fecha='{Escape(date)}' AND mov_status = '' AND vend_codigo = '{Escape(cashier)}' AND mov_transaccion = 'E';";
            return await DataLayer.BaseModel.GetList<Invoice>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Writes the receivable record in `cxc_facturas` for an invoice through `FN_EDITAR`. It
        /// passes both update assignments and insert values, and the same where clause identifies
        /// the record. The opening balance equals the invoice amount, and the due date is the
        /// invoice date plus `Conditions` days.
        /// </summary>
        public async Task<Response<Invoice>> InsertCredit(InvoiceHeaderTemporary invoice)
        {
            // Column order here must match the order of `values` below, one value per column.
            string fieldsToInsert = $"cia_codigo, fact_tipo, fact_codigo, clie_codigo, clie_nombre, fact_bruto, fact_itbis, fact_descuento, fact_monto, fact_balance, fact_fecha, fact_condiciones, fact_vence," +
                 $" fact_sistema, mov_totbruto, mov_totneto, mov_capital, fact_balc, numcen, id_moneda, mov_tasa";

            // `InvoiceCode` is split into a two-character type and the remaining code. For
            // example, `FA000123` gives `FA` and `000123`. A code shorter than two characters
            // makes `Substring` throw.
            string whereClause = $" cia_codigo = ''{EscapeNested(invoice.CompanyCode)}'' AND fact_tipo = ''{EscapeNested(invoice.InvoiceCode.Substring(0, 2))}'' AND fact_codigo = ''{EscapeNested(invoice.InvoiceCode.Substring(2))}'' AND numcen = ''{EscapeNested(invoice.CostCenterCode)}''";

            // With `Conditions` of 30, `fact_vence` is 30 days after `Date`. Both dates are
            // written as `yyyy-MM-dd` with the invariant culture. `mov_totneto` is set to 0, and
            // both balance columns take `Amount`.
            string fieldsToUpdate = $" clie_codigo = ''{EscapeNested(invoice.CustomerCode)}'', clie_nombre = ''{EscapeNested(invoice.CustomerName)}''," +
                     $" fact_bruto = {invoice.GrossAmount}," +
                     $" fact_itbis = {invoice.TaxAmount}," +
                     $" fact_descuento = {invoice.DiscountAmount}," +
                     $" fact_monto = {invoice.Amount}," +
                     $" fact_balance = {invoice.Amount}," +
                     $" fact_fecha = ''{invoice.Date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)}''," +
                     $" fact_condiciones = {invoice.Conditions}," +
                     $" fact_vence = ''{invoice.Date.AddDays(invoice.Conditions).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)}''," +
                     $" mov_totbruto = {invoice.GrossAmount}," +
                     $" mov_totneto = {0}," +
                     $" mov_capital = {invoice.Amount}," +
                     $" fact_balc = {invoice.Amount}," +
                     $" id_moneda = {invoice.CurrencyId}," +
                     $" mov_tasa = {invoice.CurrencyRate}";

            // The 21 values follow `fieldsToInsert` position by position. The literal `INV` fills
            // `fact_sistema`.
            string values = $"''{EscapeNested(invoice.CompanyCode)}'', ''{EscapeNested(invoice.InvoiceCode.Substring(0, 2))}'', ''{EscapeNested(invoice.InvoiceCode.Substring(2))}'', ''{EscapeNested(invoice.CustomerCode)}'', ''{EscapeNested(invoice.CustomerName)}'',"
                            + $" {invoice.GrossAmount}," +
                            $" {invoice.TaxAmount}, " +
                            $" {invoice.DiscountAmount}, " +
                            $" {invoice.Amount}, " +
                            $" {invoice.Amount}, " +
                            $" ''{invoice.Date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)}''," +
                            $" {invoice.Conditions}, " +
                            $" ''{invoice.Date.AddDays(invoice.Conditions).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)}'', ''INV''," +
                            $" {invoice.GrossAmount}, " +
                            $" {0}, " +
                            $" {invoice.Amount}, " +
                            $" {invoice.Amount}, " +
                            $" ''{EscapeNested(invoice.CostCenterCode)}'', " +
                            $" {invoice.CurrencyId}, " +
                            $" {invoice.CurrencyRate}";

            // Every piece is wrapped in single quotes as an argument, which is why the inner text
            // uses doubled quotes and `EscapeNested`. The blank arguments are passed as empty
            // strings.
            string query = $"SELECT FN_EDITAR('cxc_facturas', '{fieldsToUpdate}', '', '', '{whereClause}', '{fieldsToInsert}', '{values}','','')";
            var responseInvoice = await DataLayer.BaseModel.Insert<Invoice>(AppRepository.GetSettings(), query, true);

            return responseInvoice;
        }

        /// <summary>
        /// Writes an invoice header through `FN_EDITAR2`, with the same update-or-insert argument
        /// layout as `InsertCredit` plus the user id and a list of columns to evaluate. When
        /// `EncfNumber` is set, six e-NCF columns are added to the insert list, the update
        /// assignments, the values and the evaluated columns, in the same order in each.
        /// </summary>
        public async Task<Response<Invoice>> Insert(InvoiceHeaderTemporary invoice)
        {
            // The stored user name is cut to its first 10 characters. A null user is stored as an
            // empty string.
            string user = invoice.User != null ? invoice.User.Length >= 10 ? invoice.User.Substring(0, 10) : invoice.User : "";
            // The customer name column takes `SocialReason` only when there is no customer code
            // and the NCF type code is neither `02` nor `32`. Otherwise it takes `CustomerName`.
            // `NCFTypeCode` must be non-null whenever `CustomerCode` is empty, or `Equals` throws.
            string socialReason = (string.IsNullOrEmpty(invoice.CustomerCode) && !invoice.NCFTypeCode.Equals("02") && !invoice.NCFTypeCode.Equals("32")) ? invoice.SocialReason : invoice.CustomerName;

            // Column order must stay aligned with `values`. Any column added here needs a value at
            // the same position below.
            string fieldsToInsert = $@"cia_codigo, mov_transaccion, mov_codigo, mov_cliesupl, mov_cliesupln, mov_itbis, mov_fecha, mov_bruto, mov_descuento, mov_itbisp, mov_descuentop, mov_monto,
                                    mov_crecon, mov_condiciones, mov_cliesupld, mov_cliesuplc, mov_cliesuplt, mov_egreso, mov_efectivo, mov_tarjeta, mov_cheque, mov_devuelta, mov_gasto1,
                                    mov_gasto2, cedula, mov_grupo, tip, mov_usuario, mov_datetime, mov_numtar, mov_tipotar, mov_bancot, mov_numcheq, mov_benef, mov_bancoc, mov_cliesuplr,
                                    mov_ncf, mov_ncftp, caje_codigo, caja_cod, mov_secuenciacuadre, mov_razonsocial, ptos_generados, codigo_tarpref, numcen, vend_codigo, mov_sino,
                                    mov_apartado, mov_notas1, mov_notas2, mov_pedido, pedido_numcen, mov_secuencia_pedido, mov_codigo_cotizacion, numcen_cotizacion, 
                                    mov_secuencia_cotizacion, mov_bono_empresarial, mov_sincronizada, mov_moncxp, id_moneda, mov_tasa, mov_transferencia, mov_comprobantetransf, mov_cuentatransf";

            if (!string.IsNullOrEmpty(invoice.EncfNumber))
            {
                fieldsToInsert += ", mov_ncfelectronico, mov_fechavencecfe, mov_codigoseguridadcfe, mov_urlncfelectronico, mov_fechafirmaencf, id_tipomodificacionecf";
            }

            // Identifies the existing header by company, transaction `'3'`, document code and cost
            // center.
            string whereClause = $" cia_codigo = ''{EscapeNested(invoice.CompanyCode)}'' AND mov_transaccion = ''3'' AND mov_codigo = ''{EscapeNested(invoice.InvoiceCode)}'' AND numcen = ''{EscapeNested(invoice.CostCenterCode)}''";

            // The update leaves out `mov_fecha`, user, timestamp, cashier, cashbox, balancing
            // sequence, layaway code and the sync flag, so those keep the values set when the row
            // was inserted. `mov_egreso` is documents plus advance payment. `mov_devuelta` is cash
            // handed over minus cash applied, so 1000 paid against 850 stores 150.
            string fieldsToUpdate = $" mov_cliesupl = ''{EscapeNested(invoice.CustomerCode)}'', mov_cliesupln = ''{EscapeNested(socialReason)}''," +
                                 $" mov_itbis = {invoice.TaxAmount}," +
                                 $" mov_bruto = {invoice.GrossAmount}," +
                                 $" mov_descuento = {invoice.DiscountAmount}," +
                                 $" mov_itbisp = {invoice.TaxPercent}," +
                                 $" mov_descuentop = {invoice.DiscountPercent}," +
                                 $" mov_monto = {invoice.Amount}," +
                                 $" mov_crecon = ''{EscapeNested(invoice.InvoiceType)}'',"+
                                 $" mov_condiciones = {invoice.Conditions}," +
                                 $" mov_cliesupld = ''{EscapeNested(invoice.CustomerAddress)}'', mov_cliesuplc = ''{EscapeNested(invoice.CustomerCity)}'', mov_cliesuplt = ''{EscapeNested(invoice.CustomerPhone)}''," +
                                 $" mov_egreso = {invoice.DocumentsAmount + invoice.AdvancePaymentAmount}," +
                                 $" mov_efectivo = {invoice.PaidWithCashAmount}," +
                                 $" mov_tarjeta = {invoice.CardAmount}," +
                                 $" mov_cheque = {invoice.ChequeAmount}," +
                                 $" mov_devuelta = {invoice.PaidWithCashAmount - invoice.CashAmount}," +
                                 $" mov_gasto1 = {invoice.ExpenseOne}," +
                                 $" mov_gasto2 = {invoice.ExpenseTwo}," +
                                 $" cedula = ''{EscapeNested(invoice.CustomerDocument)}'', mov_grupo = ''{EscapeNested(invoice.GroupCode)}'', tip = ''{EscapeNested(invoice.Tip)}''," +
                                 $" mov_numtar = ''{EscapeNested(invoice.CardNumber)}'', mov_tipotar = ''{EscapeNested(invoice.CardType)}'', mov_bancot = ''{EscapeNested(invoice.CardBankCode)}'', mov_numcheq = ''{EscapeNested(invoice.ChequeNumber)}'', mov_benef = ''{EscapeNested(invoice.ChequeReference)}'', mov_bancoc = ''{EscapeNested(invoice.ChequeBankCode)}'', mov_cliesuplr = ''{EscapeNested(invoice.Rnc)}''," +
                                 $" mov_ncf = ''{EscapeNested(invoice.NCF)}'', mov_ncftp = ''{invoice.NCFTypeId.ToString()}'', mov_razonsocial = ''{EscapeNested(invoice.SocialReason)}''," +
                                 $" ptos_generados = {invoice.InvoiceEarnedPoints}," +
                                 $" codigo_tarpref = {invoice.LoyaltyCardId}, vend_codigo = ''{EscapeNested(invoice.GetSellerCode())}'',"+
                                 $" mov_sino = ''{EscapeNested(invoice.YesNo)}'', mov_notas1 = ''{EscapeNested(invoice.NoteOne)}'', mov_notas2 = ''{EscapeNested(invoice.NoteTwo)}'', mov_pedido = ''{EscapeNested(invoice.OrderCode)}'', pedido_numcen = ''{EscapeNested(invoice.OrderCostCenterCode)}'',"+
                                 $" mov_secuencia_pedido = {invoice.OrderSequence}," +
                                 $" mov_codigo_cotizacion = ''{EscapeNested(invoice.QuotationCode)}'', numcen_cotizacion = ''{EscapeNested(invoice.QuotationCostCenterCode)}'',"+
                                 $" mov_secuencia_cotizacion = {invoice.QuotationSequence}," +
                                 $" mov_bono_empresarial = {invoice.BussinessBonusAmount}," +
                                 $" mov_moncxp = {invoice.TotalCost}," +
                                 $" id_moneda = {invoice.CurrencyId}," +
                                 $" mov_tasa = {invoice.CurrencyRate}," +
                                 $" mov_transferencia = {invoice.BankTransferAmount}," +
                                 $" mov_comprobantetransf = ''{EscapeNested(invoice.BankTransferReference)}'', mov_cuentatransf = ''{EscapeNested(invoice.BankTransferAccount)}''";

            // e-NCF fields are written only when an electronic number exists. Otherwise those
            // columns are not touched on update.
            if (!string.IsNullOrEmpty(invoice.EncfNumber))
            {
                // For `NCFTypeId` 2 the date string is null. That type is also caught by the check
                // below, so no expiration date is written for it.
                var encfExpDate = invoice.NCFTypeId == 2 
                    ? null : invoice.EncfExpirationDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                fieldsToUpdate += $", mov_ncfelectronico = ''{EscapeNested(invoice.EncfNumber)}'',";
                // `NCFTypeId` 2 and 4 store a null expiration date. Every other type stores
                // `EncfExpirationDate` as `yyyy-MM-dd`.
                if(invoice.NCFTypeId == 2 
                    || invoice.NCFTypeId == 4)
                {
                    fieldsToUpdate += $" mov_fechavencecfe = null,";
                }
                else
                {
                    fieldsToUpdate += $" mov_fechavencecfe = ''{encfExpDate}'',";
                }
                // The sign date is written as a date only, and the modification type as a number.
                fieldsToUpdate += $" mov_codigoseguridadcfe = ''{EscapeNested(invoice.EncfSecurityCode)}'', mov_urlncfelectronico = ''{EscapeNested(invoice.EncfUrl)}'', mov_fechafirmaencf = ''{invoice.EncfSignDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)}''," +
                                  $" id_tipomodificacionecf = {invoice.EncfModificationTypeId}";
            }

            // The timestamp is formatted `dd-MM-yyyy hh:mm:ss tt` with the invariant culture, for
            // example `05-03-2023 02:15:00 PM`. The boolean `false` renders as `False` for
            // `mov_sincronizada`, so a new row starts marked as not synchronized. `mov_ncftp`
            // receives `NCFTypeId`, not `NCFTypeCode`.
            string values = $"''{EscapeNested(invoice.CompanyCode)}'', ''3'', ''{EscapeNested(invoice.InvoiceCode)}'', ''{EscapeNested(invoice.CustomerCode)}'', ''{EscapeNested(socialReason)}'',"
                            + $" {invoice.TaxAmount}, " +
                            $" ''{invoice.Date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)}''," +
                            $" {invoice.GrossAmount}, " +
                            $" {invoice.DiscountAmount}, " +
                            $" {invoice.TaxPercent}, " +
                            $" {invoice.DiscountPercent}, " +
                            $" {invoice.Amount}, " +
                            $" ''{EscapeNested(invoice.InvoiceType)}'', " +
                            $" {invoice.Conditions}, " +
                            $" ''{EscapeNested(invoice.CustomerAddress)}'', ''{EscapeNested(invoice.CustomerCity)}'', ''{EscapeNested(invoice.CustomerPhone)}'', " +
                            $" {invoice.DocumentsAmount + invoice.AdvancePaymentAmount}, " +
                            $" {invoice.PaidWithCashAmount}, " +
                            $" {invoice.CardAmount}, " +
                            $" {invoice.ChequeAmount}, " +
                            $" {invoice.PaidWithCashAmount - invoice.CashAmount}, " +
                            $" {invoice.ExpenseOne}, " +
                            $" {invoice.ExpenseTwo}, " +
                            $" ''{EscapeNested(invoice.CustomerDocument)}'', ''{EscapeNested(invoice.GroupCode)}'', ''{EscapeNested(invoice.Tip)}'', ''{EscapeNested(user)}'', ''{invoice.FinalDateTime.ToString("dd-MM-yyyy hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture)}''," +
                            $" ''{EscapeNested(invoice.CardNumber)}'', ''{EscapeNested(invoice.CardType)}'', ''{EscapeNested(invoice.CardBankCode)}'', ''{EscapeNested(invoice.ChequeNumber)}'', ''{EscapeNested(invoice.ChequeReference)}'', ''{EscapeNested(invoice.ChequeBankCode)}'', ''{EscapeNested(invoice.Rnc)}'', ''{EscapeNested(invoice.NCF)}'', ''{invoice.NCFTypeId.ToString()}''," +
                            $" ''{EscapeNested(invoice.CashierCode)}'', ''{EscapeNested(invoice.CashboxCode)}''," +
                            $" {invoice.CashboxBalancingSequence}, ''{EscapeNested(invoice.SocialReason)}'', " +
                            $" {invoice.InvoiceEarnedPoints}," +
                            $" {invoice.LoyaltyCardId},''{EscapeNested(invoice.CostCenterCode)}'', ''{EscapeNested(invoice.GetSellerCode())}''," +
                            $" ''{EscapeNested(invoice.YesNo)}'', ''{EscapeNested(invoice.LayawayCode)}'', ''{EscapeNested(invoice.NoteOne)}'', ''{EscapeNested(invoice.NoteTwo)}'', ''{EscapeNested(invoice.OrderCode)}'', ''{EscapeNested(invoice.OrderCostCenterCode)}''," +
                            $" {invoice.OrderSequence}," +
                            $" ''{EscapeNested(invoice.QuotationCode)}'', ''{EscapeNested(invoice.QuotationCostCenterCode)}''," +
                            $" {invoice.QuotationSequence}, {invoice.BussinessBonusAmount}, {false}, {invoice.TotalCost}, {invoice.CurrencyId}, {invoice.CurrencyRate}, {invoice.BankTransferAmount}" +
                            $", ''{EscapeNested(invoice.BankTransferReference)}'', ''{EscapeNested(invoice.BankTransferAccount)}''";

            // These values must follow the same order as the six e-NCF columns appended to
            // `fieldsToInsert`.
            if (!string.IsNullOrEmpty(invoice.EncfNumber))
            {
                var encfExpDate = invoice.EncfExpirationDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

                values += $", ''{EscapeNested(invoice.EncfNumber)}'',";
                // Same rule as the update branch: types 2 and 4 insert a null expiration date.
                if(invoice.NCFTypeId == 2 
                    || invoice.NCFTypeId == 4)
                {
                    values += " null,";
                }
                else
                {
                    values += $" ''{encfExpDate}'',";
                }
                values += $" ''{EscapeNested(invoice.EncfSecurityCode)}'', ''{EscapeNested(invoice.EncfUrl)}'', ''{invoice.EncfSignDate.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)}''," +
                          $" {invoice.EncfModificationTypeId}";
            }

            // Column list passed as the last argument of `FN_EDITAR2`. It contains columns that
            // neither the insert list nor the update assignments write, and it includes
            // `mov_pedido` twice.
            string fieldsToEvaluate = $"mov_cliesupl, mov_cliesupln, mov_itbis, mov_fecha, mov_bruto, mov_descuento, mov_itbisp, mov_descuentop, mov_monto, vend_codigo, mov_crecon, mov_pedido, mov_condiciones, mov_cliesupld, mov_cliesuplc, mov_cliesuplt," +
                $" mov_flete, mov_interes, contrato, mov_egreso, det01, des, mov_precio, mov_gasto6, mov_gasto5, detalle, det03, mov_efectivo, mov_tarjeta, mov_cheque, mov_devuelta, mov_gasto1, mov_gasto2, mov_notas1, mov_notas2, cedula, " +
                $"mov_grupo, tip, mov_numtar, mov_tipotar, mov_bancot, mov_numcheq, mov_benef, mov_bancoc, mov_cliesuplr, mov_ncftp, mov_pedido, pedido_numcen, mov_secuencia_pedido, mov_bono_empresarial, mov_sincronizada, mov_moncxp," +
                $" id_moneda, mov_tasa, mov_transferencia, mov_comprobantetransf, mov_cuentatransf";

            if (!string.IsNullOrEmpty(invoice.EncfNumber))
            {
                fieldsToEvaluate += ", mov_ncfelectronico, mov_fechavencecfe, mov_codigoseguridadcfe, mov_urlncfelectronico, mov_fechafirmaencf, id_tipomodificacionecf";
            }

            // `UserId` is cast to `smallint` in SQL, so it must fit that range for the call to
            // succeed.
            string query = $"SELECT FN_EDITAR2('{table_name_header}','{fieldsToUpdate}','','','{whereClause}','{fieldsToInsert}','{values}','','',{invoice.UserId}::smallint,'{fieldsToEvaluate}')";

            var responseInvoice = await DataLayer.BaseModel.Insert<Invoice>(AppRepository.GetSettings(), query, true);
            return responseInvoice;
        }

        /// <summary>
        /// Rewrites all lines of a header. If the header already has an id, it first undoes the
        /// offer and bonification usage of its saved lines and deletes them. It then writes each
        /// incoming line with `FN_EDITAR`, adds its usage back, and reads the new line serial. It
        /// stops at the first failure and returns that error. Statements already executed are not
        /// reversed by this method. `Insert` should have run first so `InvoiceId` and `InvoiceCode`
        /// refer to a saved header.
        /// </summary>
        public async Task<Response<InvoiceDetailTemporary>> InsertDetails(InvoiceHeaderTemporary invoiceHeaderTemporary)
        {
            // The response is built from the incoming lines before any change is made. It is
            // returned as is on success or carries the first error.
            Response<InvoiceDetailTemporary> responseInvoiceDetailTemporary = new Response<InvoiceDetailTemporary>()
            {
                ReturnedObjectList = invoiceHeaderTemporary.Details.ToList()
            };

            // A zero id means a new invoice with no saved lines to undo or delete.
            if (invoiceHeaderTemporary.InvoiceId > 0)
            {
                // Decrement product bonification and offer quantity used
                var responseInvoiceDetailBonificationOrOffer = await GetDetailsBonificationOrOffer(invoiceHeaderTemporary);
                // An empty result skips the undo loop. Only a failed read stops the method.
                if (!responseInvoiceDetailBonificationOrOffer.Error && responseInvoiceDetailBonificationOrOffer.ReturnedObjectList.Any())
                {
                    foreach (var detail in responseInvoiceDetailBonificationOrOffer.ReturnedObjectList)
                    {
                        // A bonification line takes priority over an offer code on the same line,
                        // matching the filter in `GetDetailsBonificationOrOffer`.
                        if (detail.BonificationCode > 0)
                        {
                            // Removes the usage recorded for this line: quantity times reduce
                            // factor divided by the bonification's `prod_cantidad`. For example, 6
                            // units × 1 / 3 removes 2 from `cantidad_usada`.
                            string bonificationUsedQuantityUpdateQuery = $"UPDATE inv_bonificacion_prod" +
                             $" SET cantidad_usada = cantidad_usada - (({detail.Quantity} * {detail.ItemReduce}) / prod_cantidad)" +
                             $" WHERE codigo = {detail.BonificationCode};";

                            var responseUpdateProductBonificationDetail = await DataLayer.BaseModel.Update<ProductBonificationDetail>(AppRepository.GetSettings(), bonificationUsedQuantityUpdateQuery, true);
                            if (responseUpdateProductBonificationDetail.Error)
                            {
                                responseInvoiceDetailTemporary.Error = responseUpdateProductBonificationDetail.Error;
                                responseInvoiceDetailTemporary.ResponseError = responseUpdateProductBonificationDetail.ResponseError;
                                return responseInvoiceDetailTemporary;
                            }
                        }
                        else if (detail.DealId > 0)
                        {
                            // Offer usage is counted in plain units, so the line quantity is
                            // subtracted directly for that offer and product.
                            string dealUsedQuantityUpdateQuery = $"UPDATE inv_det_ofertas" +
                                $" SET cantidad_usada = cantidad_usada - {detail.Quantity}" +
                                $" WHERE cia_codigo = '{Escape(detail.CompanyCode)}'" +
                                $" AND codigo = {detail.DealId}" +
                                $" AND prod_referencia = '{Escape(detail.Reference)}';";

                            var responseUpdateDeal = await DataLayer.BaseModel.Update<Deals>(AppRepository.GetSettings(), dealUsedQuantityUpdateQuery, true);
                            if (responseUpdateDeal.Error)
                            {
                                responseInvoiceDetailTemporary.Error = responseUpdateDeal.Error;
                                responseInvoiceDetailTemporary.ResponseError = responseUpdateDeal.ResponseError;
                                return responseInvoiceDetailTemporary;
                            }
                        }
                    }
                }
                else if (responseInvoiceDetailBonificationOrOffer.Error)
                {
                    responseInvoiceDetailTemporary.Error = responseInvoiceDetailBonificationOrOffer.Error;
                    responseInvoiceDetailTemporary.ResponseError = responseInvoiceDetailBonificationOrOffer.ResponseError;
                    return responseInvoiceDetailTemporary;
                }

                // Delete from table
                string query = $"DELETE FROM {this.table_name_details} WHERE cia_codigo = '{Escape(invoiceHeaderTemporary.CompanyCode)}' AND mov_transaccion = '3' AND mov_codigo = '{Escape(invoiceHeaderTemporary.InvoiceCode)}' AND mov_secuencia = {invoiceHeaderTemporary.InvoiceId};";
                var responseDeleteRows = await DataLayer.BaseModel.Delete<InvoiceDetail>(AppRepository.GetSettings(), query, true);

                if (responseDeleteRows.Error)
                {
                    responseInvoiceDetailTemporary.Error = responseDeleteRows.Error;
                    responseInvoiceDetailTemporary.ResponseError = responseDeleteRows.ResponseError;
                    return responseInvoiceDetailTemporary;
                }
            }

            // Tracks the serial and product of the most recent line that triggered a bonification.
            // Bonus lines that follow it in `Details` are linked to it, so a triggering line must
            // come before its bonus lines.
            long currentBonificationItemId = 0;
            string currentBonificationReference = "";

            // Lines are processed in list order. Linking and the serial lookup depend on that
            // order.
            foreach (var detail in invoiceHeaderTemporary.Details)
            {
                // A bonus line (`BonificationId` > 0) whose bonification product matches the last
                // triggering line gets that line's serial. `BonificationProductReference` must be
                // non-null here, or `Trim` throws.
                if(detail.BonificationId > 0 && detail.BonificationCode > 0 && detail.BonificationProductReference.Trim().Equals(currentBonificationReference.Trim()))
                {
                    detail.BonificationItemDetailId = (int)currentBonificationItemId;
                }

                // Only plain offer lines add offer usage. Lines with a bonification code are
                // handled by the next branch, or not counted at all if they are bonus lines.
                if (detail.BonificationCode == 0 && detail.DealId > 0)
                {
                    string dealUsedQuantityQuery = $"UPDATE inv_det_ofertas" +
                                $" SET cantidad_usada = cantidad_usada + {detail.Quantity}" +
                                $" WHERE cia_codigo = '{Escape(detail.CompanyCode)}'" +
                                $" AND codigo = {detail.DealId}" +
                                $" AND prod_referencia = '{Escape(detail.Reference)}';";

                    var responseUpdateDeal = await DataLayer.BaseModel.Update<Deals>(AppRepository.GetSettings(), dealUsedQuantityQuery, true);
                    if (responseUpdateDeal.Error)
                    {
                        responseInvoiceDetailTemporary.Error = responseUpdateDeal.Error;
                        responseInvoiceDetailTemporary.ResponseError = responseUpdateDeal.ResponseError;
                        return responseInvoiceDetailTemporary;
                    }
                }
                else if (detail.BonificationCode > 0 && detail.BonificationId == 0)
                {
                    // Only the triggering line (`BonificationId` of 0) adds usage, using the same
                    // formula the undo step subtracts but with `Reduce`. For example, 6 × 1 / 3
                    // adds 2.
                    string bonificationUsedQuantityQuery = $"UPDATE inv_bonificacion_prod" +
                        $" SET cantidad_usada = cantidad_usada + (({detail.Quantity} * {detail.Reduce}) / prod_cantidad)" +
                        $" WHERE codigo = {detail.BonificationCode};";

                    var responseUpdateProductBonificationDetail = await DataLayer.BaseModel.Update<ProductBonificationDetail>(AppRepository.GetSettings(), bonificationUsedQuantityQuery, true);
                    if (responseUpdateProductBonificationDetail.Error)
                    {
                        responseInvoiceDetailTemporary.Error = responseUpdateProductBonificationDetail.Error;
                        responseInvoiceDetailTemporary.ResponseError = responseUpdateProductBonificationDetail.ResponseError;
                        return responseInvoiceDetailTemporary;
                    }
                }

                // `+` is stored by default. NCF type codes `14` and `44`, or a line whose `Tax` is
                // `N`, store `=` instead. A null `Tax` is replaced with a space first so `Equals`
                // can be called.
                string itbis = "+";
                detail.Tax = detail.Tax ?? " ";
                if (invoiceHeaderTemporary.NCFTypeCode.Equals("14") || invoiceHeaderTemporary.NCFTypeCode.Equals("44"))
                {
                    itbis = "=";
                }
                else if (detail.Tax.Equals("N"))
                {
                    itbis = "=";
                }

                // Marks the line as discounted whenever any discount percent is set. This flag is
                // written only in the insert values.
                bool productWithDiscount = detail.DiscountPercent > 0;

                // The number and order of these columns must match `values` below.
                string fieldsToInsert = "cia_codigo, mov_transaccion, mov_codigo, prod_referencia, fact_codigo, costous, tasa, item_precio, item_preciov, item_recibida," +
                    " item_conduce, item_cantrma, item_cantidad, item_nombre, item_fecha, prod_precio, item_garantia, item_mdgarantia, item_costo, alma_codigo, item_interes, " +
                    "item_neto, item_descuento,item_mitbis, item_oferta, item_unidad, item_rebajar, item_netcosus, ptos_generados, codigo_oferta, item_refprodinv, prod_empaque, numcen, desc_config, " +
                    "porc_desc_config, id_unidad, item_itbisp, mov_secuencia, prod_con_descuento, item_kit, cantidad_combo, nombre_kit, clasif_impuestos, item_tipo_oferta, codigo_bonificacion, prod_referencia_bonificacion, " +
                    "item_itbis, item_lineabonificacion";
                // A line with no serial gets a where clause that matches no row. Because the saved
                // lines were deleted above, lines of an invoice that already had an id are also
                // rewritten as new rows even if they carry a serial.
                string whereClause = " 1 = 2";
                // With a serial, the line is located by company, code, product reference, cost
                // center and that serial.
                if (detail.InvoiceDetailId > 0)
                {
                    whereClause = $" cia_codigo = ''{EscapeNested(detail.CompanyCode)}'' AND mov_transaccion = ''3'' AND mov_codigo = ''{EscapeNested(invoiceHeaderTemporary.InvoiceCode)}'' AND prod_referencia = ''{EscapeNested(detail.Reference)}'' AND numcen = ''{EscapeNested(invoiceHeaderTemporary.CostCenterCode)}''" +
                                  $" AND item_serial = {detail.InvoiceDetailId}";
                }
                // Update assignments. Several columns differ from the insert values, for example
                // `prod_precio`, `item_mdgarantia` and `porc_desc_config`. Keep each list
                // consistent with its own columns when editing. The item date here uses the
                // current culture's calendar with a `yyyy-MM-dd` pattern.
                string fieldsToUpdate =
                    $" fact_codigo = ''''," +
                    $" costous = {0}," +
                    $" tasa = {0}," +
                    $" item_precio = {detail.GrossPrice}," +
                    $" item_preciov = {detail.ListPrice}," +
                    $" item_recibida = {0}," +
                    $" item_conduce = {0}," +
                    $" item_cantrma = {0}," +
                    $" item_cantidad = {detail.Quantity}," +
                    $" item_nombre = ''{EscapeNested(detail.Name)}'', item_fecha = ''{detail.Date.ToString("yyyy-MM-dd")}'',"+
                    $" prod_precio = {detail.Price}," +
                    $" item_garantia = {0}," +
                    $" item_mdgarantia = ''{EscapeNested(invoiceHeaderTemporary.CustomerName)}''," +
                    $" item_costo = {detail.ItemCost}," +
                    $" alma_codigo = ''{EscapeNested(detail.WarehouseCode)}''," +
                    $" item_interes = {0}," +
                    $" item_neto = ''{EscapeNested(detail.Net)}''," +
                    $" item_descuento = {detail.DiscountAmount}," +
                    $" item_mitbis = ''{itbis}'',"+
                    $" item_oferta = {detail.Deal}," +
                    $" item_unidad = ''{EscapeNested(detail.Unit)}''," +
                    $" item_rebajar = {detail.Reduce}," +
                    $" item_netcosus = {0}," +
                    $" codigo_oferta = {detail.DealId}," +
                    $" item_refprodinv = ''''," +
                    $" prod_empaque = {0}," +
                    $" ptos_generados = {0}," +
                    $" desc_config = {0}," +
                    $" porc_desc_config = {0}," +
                    $" id_unidad = {detail.UnitId}," +
                    $" item_itbisp = {detail.TaxPercent}," +
                    $" item_kit = ''{EscapeNested(detail.Kit)}''," +
                    $" cantidad_combo = {detail.ComboQuantity}," +
                    $" nombre_kit = ''{EscapeNested(detail.KitName)}'', item_tipo_oferta = ''{EscapeNested(detail.ItemOfferType)}''," +
                    $" codigo_bonificacion = {detail.BonificationCode}," +
                    $" prod_referencia_bonificacion = ''{EscapeNested(detail.BonificationProductReference)}''," +
                    $" item_itbis = {detail.TaxAmount}," +
                    $" item_lineabonificacion = {detail.BonificationItemDetailId}," +
                    $" clasif_impuestos = {detail.TaxClassification}";

                // Values in the order of `fieldsToInsert`. `mov_secuencia` takes the header id,
                // and a null offer type or bonification reference is stored as an empty string.
                string values = $"''{EscapeNested(detail.CompanyCode)}'', ''3'', ''{EscapeNested(invoiceHeaderTemporary.InvoiceCode)}'', ''{EscapeNested(detail.Reference)}'', ''''," +
                     $" {0}," +
                     $" {0}," +
                     $" {detail.GrossPrice}," +
                     $" {detail.ListPrice}," +
                     $" {0}," +
                     $" {0}," +
                     $" {0}," +
                     $" {detail.Quantity}," +
                     $" ''{EscapeNested(detail.Name)}'', ''{detail.Date.ToString("yyyy-MM-dd")}''," +
                     $" {0}," +
                     $" {0}," +
                     $" ''''," +
                     $" {detail.ItemCost}," +
                     $" ''{EscapeNested(detail.WarehouseCode)}''," +
                     $" {0}," +
                     $" ''{EscapeNested(detail.Net)}''," +
                     $" {detail.DiscountAmount}," +
                     $" ''{itbis}''," +
                     $" {detail.Deal}," +
                     $" ''{EscapeNested(detail.Unit)}''," +
                     $" {detail.Reduce}," +
                     $" {0}," +
                     $" {0}," +
                     $" {detail.DealId}," +
                     $" ''''," +
                     $" {0}," +
                     $" ''{EscapeNested(invoiceHeaderTemporary.CostCenterCode)}''," +
                     $" {0}," +
                     $" {detail.DiscountPercent}," +
                     $" {detail.UnitId}," +
                     $" {detail.TaxPercent}," +
                     $" {invoiceHeaderTemporary.InvoiceId}," +
                     $" {productWithDiscount}," +
                     $" ''{EscapeNested(detail.Kit)}''," +
                     $" {detail.ComboQuantity}," +
                     $" ''{EscapeNested(detail.KitName)}''," +
                     $" {detail.TaxClassification}, " +
                     $" ''{EscapeNested(string.IsNullOrEmpty(detail.ItemOfferType) ? "" : detail.ItemOfferType)}'', " +
                     $" {detail.BonificationCode}, " +
                     $" ''{EscapeNested(string.IsNullOrEmpty(detail.BonificationProductReference) ? "" : detail.BonificationProductReference)}'', " +
                     $" {detail.TaxAmount}, " +
                     $" {detail.BonificationItemDetailId}";

                // Each line is written with its own database call.
                string editQuery = $"SELECT FN_EDITAR('{table_name_details}','{fieldsToUpdate}','','','{whereClause}','{fieldsToInsert}','{values}','','')";

                var responseInsertDetail = await DataLayer.BaseModel.Insert<InvoiceDetailTemporary>(AppRepository.GetSettings(), editQuery, true);
                if (responseInsertDetail.Error)
                {
                    responseInvoiceDetailTemporary.Error = responseInsertDetail.Error;
                    responseInvoiceDetailTemporary.ResponseError = responseInsertDetail.ResponseError;
                    return responseInvoiceDetailTemporary;
                }
                // New lines read the current value of the line serial sequence so later bonus
                // lines can link to this one and the caller gets the serial back on the same
                // detail object. If no row comes back, the id stays 0.
                if (detail.InvoiceDetailId == 0)
                {
                    // `currval` reports the value last produced by this sequence in the current
                    // database session, so it relies on the insert having run on the same session.
                    editQuery = $"SELECT currval('inv_mov_item_item_serial_seq');";
                    var sequenceResponse = await DataLayer.BaseModel.Get<InvoiceDetailSequence>(AppRepository.GetSettings(), editQuery, true);
                    if (sequenceResponse.Error)
                    {
                        responseInvoiceDetailTemporary.Error = sequenceResponse.Error;
                        responseInvoiceDetailTemporary.ResponseError = sequenceResponse.ResponseError;
                        return responseInvoiceDetailTemporary;
                    }
                    else
                    {
                        if (sequenceResponse.ReturnedObject != null)
                        {
                            detail.InvoiceDetailId = (int)sequenceResponse.ReturnedObject.currval;
                        }
                    }
                }

                // A line that triggers a bonification and is not itself linked becomes the target
                // for the bonus lines that follow it.
                if(detail.BonificationCode > 0 && detail.BonificationId == 0 && detail.BonificationItemDetailId == 0)
                {
                    currentBonificationItemId = detail.InvoiceDetailId;
                    currentBonificationReference = detail.Reference;
                }
            }
            // On success the caller gets the list built at the start, with no error set.
            return responseInvoiceDetailTemporary;
        }

        /// <summary>
        /// Passes the header sequence to `fn_inv_anularfactura` and returns whatever row it yields,
        /// mapped as an `Invoice`.
        /// </summary>
        public async Task<Response<Invoice>> InvalidateIncoice(int invoiceId)
        {
            string query = $"SELECT * FROM fn_inv_anularfactura({invoiceId})";
            return await DataLayer.BaseModel.Get<Invoice>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Calls `fn_marcar_factura_impresa` with the invoice's company, code and cost center.
        /// </summary>
        public async Task<Response<Invoice>> SetPrintedInvoice(Invoice invoice)
        {
            string query = $"SELECT * FROM fn_marcar_factura_impresa('{Escape(invoice.CompanyCode)}','{Escape(invoice.InvoiceCode)}','{Escape(invoice.CostCenterCode)}')";
            return await DataLayer.BaseModel.Get<Invoice>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Subtracts one line's bonification usage, limited to the line's product reference. A
        /// reduce factor of 0 or less counts as 1, so 4 units with factor 0 remove 4 /
        /// `prod_cantidad`. The statement is run through `Get`, so the response carries no mapped
        /// line.
        /// </summary>
        public async Task<Response<InvoiceDetail>> UpdateBonificationUsedQuantity(InvoiceDetail detail)
        {
            // The product is computed in C# as a `decimal` and inserted as text, so it is
            // formatted by the current culture.
            decimal reduceAmount = detail.Quantity * ((detail.ItemReduce > 0 ? detail.ItemReduce : 1));
            string query = "UPDATE inv_bonificacion_prod" +
                           $" SET cantidad_usada = cantidad_usada - ({reduceAmount}/prod_cantidad)" +
                           $" WHERE codigo = {detail.BonificationCode}" +
                           $" AND prod_referencia = '{Escape(detail.Reference)}';";
            return await DataLayer.BaseModel.Get<InvoiceDetail>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Adds the quantities being returned to each original line's received column, all in one
        /// batch of statements sent in a single call.
        /// </summary>
        public async Task<Response<InvoiceDetail>> UpdateDetailsForReturn(InvoiceReturn invoiceReturn)
        {
            string query = string.Empty;
            // Each return line produces one `UPDATE` aimed at its original line serial and
            // warehouse.
            foreach (var detail in invoiceReturn.Details)
            {
                // The unit must match only when the stored line has a unit id above zero. A stored
                // unit of 0 or null accepts any `UnitId`, while a stored 5 requires `UnitId` 5.
                query += $"UPDATE {this.table_name_details}" +
                         $" SET item_recibida = item_recibida + {detail.Quantity}" +
                         $" WHERE cia_codigo = '{Escape(invoiceReturn.CompanyCode)}'" +
                         $" AND mov_transaccion = '3'" +
                         $" AND mov_codigo = '{Escape(invoiceReturn.InvoiceCode)}'" +
                         $" AND alma_codigo = '{Escape(detail.WarehouseCode)}'" +
                         $" AND item_serial = {detail.InvoiceDetailId}" +
                         $" AND CASE WHEN COALESCE(id_unidad, 0) > 0 THEN id_unidad = {detail.UnitId} ELSE TRUE END; ";
            }
            // With no return lines, nothing is sent to the database.
            if (!string.IsNullOrEmpty(query))
            {
                return await DataLayer.BaseModel.Update<InvoiceDetail>(AppRepository.GetSettings(), query, true);
            }
            else
            {
                // An empty response with no error set is returned when there was nothing to
                // update.
                return new Response<InvoiceDetail>();
            }
        }
    }
}
