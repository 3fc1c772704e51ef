/*
 * Builds and runs the SQL that reads and saves sales returns: header rows in inv_mov_head with
 * mov_transaccion '4', their item lines in inv_mov_item, and a summary row in inv_devvenc. The
 * read methods put the keys into plain quoted literals and call BaseModel.Get. The write methods
 * pass four pieces to the database functions FN_EDITAR or FN_EDITAR2 through BaseModel.Insert: a
 * list of column = value pairs, a key condition, a column list, and a value list in the same order
 * as that column list. All database calls take their connection settings from
 * AppRepository.GetSettings. InsertDetails writes invoiceReturn.ReturnId into each line's
 * mov_secuencia, so ReturnId must hold the header's mov_secuencia before that call; GetReturnId
 * reads that value.
 */
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    /// <summary>
    /// Holds only constant table and column strings and no per-call state, so one instance can be
    /// reused; each method builds its SQL from scratch on every call.
    /// </summary>
    public class InvoiceReturnModel
    {
        #region Variables Globales
        #region Nombre de Tablas
        /// <summary>
        /// Every read from this table here filters on mov_transaccion '4', and Insert writes '4'
        /// into that column, which keeps these methods to return rows.
        /// </summary>
        private readonly string table_name_header = "inv_mov_head";
        /// <summary>
        /// Item table written by InsertDetails, one row per line with positive quantity; new row
        /// ids come from its sequence inv_mov_item_item_serial_seq.
        /// </summary>
        private readonly string table_name_details = "inv_mov_item";
        #endregion

        #region Campos que se van a usar
        /// <summary>
        /// The aliases map header columns onto InvoiceReturn property names for GetHeader. COALESCE
        /// turns null electronic NCF columns into empty text, 0 or the date 0001-01-01, and turns
        /// null order or quotation sequences into 0.
        /// </summary>
        private readonly string fields_header = "cia_codigo as CompanyCode, mov_transaccion as TransactionCode, mov_codigo as ReturnCode, mov_cliesupl as CustomerCode, mov_cliesupln as CustomerName, mov_itbis as TaxAmount, mov_fecha as Date, mov_bruto as GrossAmount, mov_descuento as DiscountAmount, mov_itbisp as TaxPercent, mov_descuentop as DiscountPercent, mov_monto as Amount, mov_crecon as InvoiceType, mov_condiciones as Conditions, mov_cliesupld as CustomerAddress, mov_cliesuplc as CustomerCity, mov_cliesuplt as CustomerPhone, mov_egreso as AdvancePaymentAmount, mov_efectivo as CashAmount, mov_tarjeta as CardAmount, mov_cheque as ChequeAmount, mov_devuelta as PaidBack, mov_gasto1 as ExpenseOne, mov_gasto2 as ExpenseTwo, cedula as CustomerIdCard, mov_grupo as GroupCode, tip, mov_usuario as User, mov_datetime as DateAndTime, mov_numtar as CardNumber, mov_tipotar as CardType, mov_bancot as CardBank, mov_numcheq as ChequeNumber, mov_benef as ChequeReference, mov_bancoc as ChequeBank, mov_cliesuplr as CustomerRnc, mov_ncf as Ncf, mov_ncftp as NcfType, caje_codigo as CashierCode, caja_cod as CashboxCode, mov_secuenciacuadre as CashboxBalancingSequence, mov_razonsocial as SocialReason, ptos_generados as InvoiceEarnedPoints, codigo_tarpref as LoyaltyCardCode, numcen as CostCenterCode, vend_codigo as SellerCode, mov_sino as YesNo, mov_apartado as LayawayCode, mov_notas1 as NoteOne, mov_notas2 as NoteTwo, mov_pedido as OrderCode, pedido_numcen as OrderCostCenterCode, coalesce(mov_secuencia_pedido,0) as OrderSequence, mov_bono_empresarial as BussinessBonus, mov_devolucion as Return, mov_bonos as Bonus, mov_rma as Rma, mov_credito as Credit, mov_egresos as Expenses, mov_secuencia as InvoiceId, mov_nif as NIF, coalesce(mov_secuencia_cotizacion,0) as QuotationSequence, mov_codigo_cotizacion as QuotationCode, numcen_cotizacion as QuotationCostCenterCode, mov_tipo as InvoiceCategory, fact_codigo as InvoiceCode, COALESCE(mov_ncfelectronico, '') EncfNumber, COALESCE(mov_fechavencecfe, '0001-01-01') EncfExpirationDate, COALESCE(mov_codigoseguridadcfe, '') EncfSecurityCode, COALESCE(mov_urlncfelectronico, '') EncfUrl, COALESCE(mov_fechafirmaencf, '0001-01-01') EncfSignDate, COALESCE(id_tipomodificacionecf, 0) EncfModificationTypeId, mov_moncxp as TotalCost";
        #endregion
        #endregion

        #region Metodos
        /// <summary>
        /// Duplica las comillas de un valor que va dentro de un literal anidado de FN_EDITAR
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeLiteral(object value)
        {
            // Values here go into a literal that sits inside the outer quoted FN_EDITAR argument,
            // so each quote is written four times. For O'Neil this gives O''''Neil, which becomes
            // O''Neil once the outer literal is read, the normal escaped form for a single-quoted
            // literal. A null value returns null, and C# concatenation then adds nothing, so the
            // result is an empty literal.
            return value?.ToString()?.Replace("'", "''''");
        }

        /// <summary>
        /// Metodo para obtener los datos de la devolucion
        /// </summary>
        /// <param name="companyCode"></param>
        /// <param name="costCenterCode"></param>
        /// <param name="returnCode"></param>
        /// <returns></returns>
        public async Task<Response<Entities.POS.InvoiceReturn>> GetHeader(string companyCode, string costCenterCode, string returnCode)
        {
            // These keys sit in a single-level literal, so doubling each quote is enough. A null
            // key becomes an empty literal and matches only empty stored values.
            string sql = "SELECT " + fields_header + " FROM " + table_name_header +
                $" WHERE cia_codigo = '{companyCode?.Replace("'", "''")}' AND numcen = '{costCenterCode?.Replace("'", "''")}' AND mov_codigo = '{returnCode?.Replace("'", "''")}' AND mov_transaccion = '4';";
            return await BaseModel.Get<Entities.POS.InvoiceReturn>(AppRepository.GetSettings(), sql, true);
        }

        /// <summary>
        /// Metodo para obtener el ID de la devolucion
        /// </summary>
        /// <param name="companyCode"></param>
        /// <param name="costCenterCode"></param>
        /// <param name="returnCode"></param>
        /// <returns></returns>
        public async Task<Response<Entities.POS.InvoiceReturn>> GetReturnId(string companyCode, string costCenterCode, string returnCode)
        {
            // Uses the same filter as GetHeader but returns only mov_secuencia, aliased to
            // ReturnId. InsertDetails later writes this value into each line's mov_secuencia.
            string sql = "SELECT mov_secuencia as ReturnId FROM " + table_name_header +
                $" WHERE cia_codigo = '{companyCode?.Replace("'", "''")}' AND numcen = '{costCenterCode?.Replace("'", "''")}' AND mov_codigo = '{returnCode?.Replace("'", "''")}' AND mov_transaccion = '4';";
            return await BaseModel.Get<Entities.POS.InvoiceReturn>(AppRepository.GetSettings(), sql, true);
        }

        /// <summary>
        /// Metodo para insertar la cabecera de la devolucion
        /// </summary>
        /// <param name="invoiceReturn"></param>
        /// <returns></returns>
        public async Task<Response<Entities.POS.InvoiceReturn>> InsertHeader(Entities.POS.InvoiceReturn invoiceReturn)
        {
            // The summary row goes to inv_devvenc, not to the header table. Its key is the same
            // company, transaction '4', return code and cost center as the header.
            string table = "inv_devvenc";

            // Falls back to SocialReason only when there is no customer code and the NCF type is
            // not "02". Example: CustomerCode "" with NCFTypeCode "01" uses SocialReason; with
            // "02" it uses CustomerName. NCFTypeCode must not be null, and the chosen name must
            // not be null because it is trimmed below.
            string name = string.IsNullOrEmpty(invoiceReturn.CustomerCode) && !invoiceReturn.NCFTypeCode.Equals("02") ? invoiceReturn.SocialReason : invoiceReturn.CustomerName;
            // Twelve columns. returnedValues must list exactly twelve values in this order. values
            // leaves out the four key columns and mov_esdevolucion.
            string fields = "cia_codigo, mov_transaccion, mov_codigo, mov_cliesupln, mov_fecha," +
                " mov_monto, fact_codigo, numcen, id_moneda_montodevuelto, monto_devuelto, mov_esdevolucion, itbis_retenido_terceros";

            // The doubled quotes are the inner literal's delimiters; ''4'' reads as '4' once the
            // outer argument literal is parsed.
            string where = " cia_codigo = ''" + EscapeLiteral(invoiceReturn.CompanyCode) + "'' AND mov_transaccion = ''4''" +
                " AND mov_codigo = ''" + EscapeLiteral(invoiceReturn.ReturnCode) + "'' AND numcen = ''" + EscapeLiteral(invoiceReturn.CostCenterCode) + "''";

            // Dates are written with the invariant culture as yyyy-MM-dd. Numbers go in unquoted
            // as string.Format renders them. monto_devuelto takes the same Amount as mov_monto.
            string values = " mov_cliesupln = ''" + EscapeLiteral(name.Trim()) + "'', mov_fecha = ''" + invoiceReturn.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'',"
                + string.Format(" mov_monto = {0},", invoiceReturn.Amount)
                + " fact_codigo = ''" + EscapeLiteral(invoiceReturn.InvoiceCode) + "'',"
                + string.Format(" id_moneda_montodevuelto = {0},", invoiceReturn.CurrencyId)
                + string.Format(" monto_devuelto = {0},", invoiceReturn.Amount)
                + string.Format(" itbis_retenido_terceros = {0}", invoiceReturn.WithheldTaxThirdParties);

            // Positional values for fields. The eleventh value, for mov_esdevolucion, is the C#
            // bool rendered as True or False, which PostgreSQL reads as a boolean. Example:
            // cashbox ReturnsAffect 1 gives True; 0 or any other value gives False.
            string returnedValues = "''" + EscapeLiteral(invoiceReturn.CompanyCode) + "'', ''4'', ''" + EscapeLiteral(invoiceReturn.ReturnCode) + "'', ''" + EscapeLiteral(name.Trim()) + "'', ''" + invoiceReturn.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'',"
                + string.Format(" {0},", invoiceReturn.Amount)
                + " ''" + EscapeLiteral(invoiceReturn.InvoiceCode) + "'', ''" + EscapeLiteral(invoiceReturn.CostCenterCode) + "'',"
                + string.Format(" {0},", invoiceReturn.CurrencyId)
                + string.Format(" {0},", invoiceReturn.Amount)
                + string.Format(" {0},", AppRepository.cashbox.ReturnsAffect == 1)
                + string.Format(" {0}", invoiceReturn.WithheldTaxThirdParties);

            // Each argument is wrapped in single quotes: table, values, two empty strings, where,
            // fields, returnedValues and two more empty strings. That outer quoting is why every
            // inner literal above uses doubled quotes.
            string sql = "SELECT FN_EDITAR('" + table + "','"
                                     + values + "','','','"
                                     + where + "','"
                                     + fields + "','"
                                     + returnedValues + "','','')";
            return await BaseModel.Insert<Entities.POS.InvoiceReturn>(AppRepository.GetSettings(), sql, true);
        }

        /// <summary>
        /// Metodo para guardar la devolucion
        /// </summary>
        /// <param name="invoiceReturn"></param>
        /// <returns></returns>
        public async Task<Response<Entities.POS.InvoiceReturn>> Insert(Entities.POS.InvoiceReturn invoiceReturn)
        {
            // Limits the user name to its first 10 characters and turns null into empty. Example:
            // "administrador" (13 characters) becomes "administra"; "caja1" stays as it is.
            string user = invoiceReturn.User == null ? "" :
                            invoiceReturn.User.Length >= 10 ? invoiceReturn.User.Substring(0, 10) :
                            invoiceReturn.User;

            // Same name rule as InsertHeader. CustomerCode may be empty but not null, because it
            // is trimmed below.
            string name = string.IsNullOrEmpty(invoiceReturn.CustomerCode) && !invoiceReturn.NCFTypeCode.Equals("02") ? invoiceReturn.SocialReason : invoiceReturn.CustomerName;

            // Fifty-one base columns, matched by position with returnedValues. For example,
            // position 28 (rzo) receives CashboxCode and position 29 (mov_balance) receives a
            // literal 0, so inserting or removing a column means changing both lists at the same
            // index.
            string fields = "cia_codigo, mov_transaccion, mov_codigo, mov_cliesupl, mov_cliesupln, mov_fecha," +
                " mov_notas1, mov_notas2, fact_codigo, mov_bruto, mov_descuento, mov_itbis, mov_monto, mov_flete," +
                " vend_codigo, mov_itbisp, mov_descuentop, mov_crecon, mov_sino, nota_credito, det03, mov_ncf, tip," +
                " mov_grupo, mov_ncftp, mov_usuario, mov_datetime, rzo, mov_balance, caje_codigo, caja_cod," +
                " mov_secuenciacuadre, tipo_dev_id, numcen, id_moneda, mov_tasa, mov_itbis_retenido, mov_recargo," +
                " mov_montoley, mov_cobertura_devolucion, codigo_repartidor, mov_efectivo, mov_tarjeta, mov_factor," +
                " mov_cliesupld, mov_cliesuplt, mov_cliesuplc, mov_montod, mov_moncxp, mov_gasto1, mov_gasto2";
            // The six electronic NCF columns are added only when EncfNumber is set. The same
            // condition appends matching entries to values, returnedValues and fieldsString, in
            // the same order, so all four lists stay aligned.
            if (!string.IsNullOrEmpty(invoiceReturn.EncfNumber))
            {
                fields += ", mov_ncfelectronico, mov_fechavencecfe, mov_codigoseguridadcfe, mov_urlncfelectronico," +
                " mov_fechafirmaencf, id_tipomodificacionecf";
            }

            // Key condition for the header row: company, transaction '4', return code and cost
            // center. The same four keys lead returnedValues.
            string where = " cia_codigo = ''" + EscapeLiteral(invoiceReturn.CompanyCode) + "'' AND mov_transaccion = ''4''" +
                " AND mov_codigo = ''" + EscapeLiteral(invoiceReturn.ReturnCode) + "'' AND numcen = ''" + EscapeLiteral(invoiceReturn.CostCenterCode) + "''";

            // InvoiceNcf must also be non-null here because of Trim. mov_crecon quotes InvoiceType
            // directly, without EscapeLiteral.
            string values = " mov_cliesupl = ''" + EscapeLiteral(invoiceReturn.CustomerCode.Trim()) + "'', mov_cliesupln = ''" + EscapeLiteral(name.Trim()) + "'', mov_fecha = ''" + invoiceReturn.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'', mov_notas1 = ''" + EscapeLiteral(invoiceReturn.NoteOne) + "'', mov_notas2 = ''" + EscapeLiteral(invoiceReturn.NoteTwo) + "'',"
                                     + " fact_codigo = ''" + EscapeLiteral(invoiceReturn.InvoiceCode) + "'',"
                                     + string.Format(" mov_bruto = {0},", invoiceReturn.GrossAmount)
                                     + string.Format(" mov_descuento = {0},", invoiceReturn.DiscountAmount)
                                     + string.Format(" mov_itbis = {0},", invoiceReturn.TaxAmount)
                                     + string.Format(" mov_monto = {0},", invoiceReturn.Amount)
                                     + string.Format(" mov_flete = {0},", invoiceReturn.FreightAmount)
                                     + " vend_codigo = ''" + EscapeLiteral(invoiceReturn.SellerCode) + "'',"
                                     + string.Format(" mov_itbisp = {0},", invoiceReturn.TaxPercent)
                                     + string.Format(" mov_descuentop = {0},", invoiceReturn.DiscountPercent)
                                     + string.Format(" mov_crecon = ''{0}'',", invoiceReturn.InvoiceType)
                                     + " mov_sino = ''" + EscapeLiteral(invoiceReturn.YesNo) + "'', nota_credito = ''" + EscapeLiteral(invoiceReturn.CreditNoteCode) + "'', det03 = ''" + EscapeLiteral(invoiceReturn.InvoiceNcf.Trim()) + "'',"
                                     + string.Format(" tipo_dev_id = {0},", invoiceReturn.ReturnTypeId)
                                     + " numcen = ''" + EscapeLiteral(invoiceReturn.CostCenterCode) + "'',"
                                     + string.Format(" id_moneda = {0},", invoiceReturn.CurrencyId)
                                     + string.Format(" mov_tasa = {0},", invoiceReturn.CurrencyRate)
                                     + string.Format(" mov_itbis_retenido = {0},", invoiceReturn.WithheldTax)
                                     + string.Format(" mov_recargo = {0},", invoiceReturn.LateFee)
                                     + string.Format(" mov_cobertura_devolucion = {0},", invoiceReturn.ReturnCoverage)
                                     + " codigo_repartidor = ''" + EscapeLiteral(invoiceReturn.DeliveryCode) + "'',"
                                     + string.Format(" mov_efectivo = {0},", invoiceReturn.PaidWithCashAmount)
                                     + string.Format(" mov_tarjeta = {0},", invoiceReturn.CardAmount)
                                     + string.Format(" mov_factor = {0},", invoiceReturn.ConvertionFactor)
                                     + " mov_cliesupld = ''" + EscapeLiteral(invoiceReturn.CustomerAddress) + "'', mov_cliesuplt = ''" + EscapeLiteral(invoiceReturn.CustomerPhone) + "'', mov_cliesuplc = ''" + EscapeLiteral(invoiceReturn.CustomerCity) + "'',";
            // mov_montod carries the full amount only for InvoiceType 2. Example: Amount 500 with
            // InvoiceType 2 writes 500; any other type writes 0.
            values += string.Format(" mov_montoley = {0},", invoiceReturn.LegalTipAmount)
                                     + string.Format(" mov_montod = {0},", invoiceReturn.InvoiceType == 2 ? invoiceReturn.Amount : 0)
                                     + string.Format(" mov_moncxp = {0},", invoiceReturn.TotalCost)
                                     + string.Format(" mov_gasto1 = {0},", invoiceReturn.ExpenseOne) 
                                     + string.Format(" mov_gasto2 = {0}", invoiceReturn.ExpenseTwo);

            // Electronic dates use invariant yyyy-MM-dd. The modification type id goes in unquoted
            // as a number.
            if (!string.IsNullOrEmpty(invoiceReturn.EncfNumber))
            {
                values += $", mov_ncfelectronico = ''{EscapeLiteral(invoiceReturn.EncfNumber)}''" +
                    $", mov_fechavencecfe = ''{invoiceReturn.EncfExpirationDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}''" +
                    $", mov_codigoseguridadcfe = ''{EscapeLiteral(invoiceReturn.EncfSecurityCode)}''" +
                    $", mov_urlncfelectronico = ''{EscapeLiteral(invoiceReturn.EncfUrl)}''" +
                    $", mov_fechafirmaencf = ''{invoiceReturn.EncfSignDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}''" +
                    string.Format(", id_tipomodificacionecf = {0}", invoiceReturn.EncfModificationTypeId);
            }

            // Positional values for the 51 base columns. mov_datetime takes FinalDateTime as
            // invariant day-month-year with a 12-hour clock and AM/PM. mov_ncftp takes
            // InvoiceNcfTypeId as plain text, and mov_usuario takes the truncated user.
            string returnedValues = "''" + EscapeLiteral(invoiceReturn.CompanyCode) + "'', ''4'', ''" + EscapeLiteral(invoiceReturn.ReturnCode) + "'', ''" +
                                    EscapeLiteral(invoiceReturn.CustomerCode.Trim()) + "'', ''" + EscapeLiteral(name) + "'', ''" + invoiceReturn.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'', ''" +
                                    EscapeLiteral(invoiceReturn.NoteOne) + "'', ''" + EscapeLiteral(invoiceReturn.NoteTwo) + "'', ''" + EscapeLiteral(invoiceReturn.InvoiceCode) + "''," +
                                    string.Format(" {0},", invoiceReturn.GrossAmount) +
                                    string.Format(" {0},", invoiceReturn.DiscountAmount) +
                                    string.Format(" {0},", invoiceReturn.TaxAmount) +
                                    string.Format(" {0},", invoiceReturn.Amount) +
                                    string.Format(" {0},", invoiceReturn.FreightAmount) +
                                    " ''" + EscapeLiteral(invoiceReturn.SellerCode) + "''," +
                                    string.Format(" {0},", invoiceReturn.TaxPercent) +
                                    string.Format(" {0},", invoiceReturn.DiscountPercent) +
                                    string.Format(" ''{0}'',", invoiceReturn.InvoiceType) +
                                    " ''" + EscapeLiteral(invoiceReturn.YesNo) + "'', ''" + EscapeLiteral(invoiceReturn.CreditNoteCode) + "'', ''" + EscapeLiteral(invoiceReturn.InvoiceNcf) + "'', ''" + EscapeLiteral(invoiceReturn.NCF) + "'', ''" + EscapeLiteral(invoiceReturn.Tip) + "'', ''" +
						            EscapeLiteral(invoiceReturn.GroupCode) + "'', ''" + invoiceReturn.InvoiceNcfTypeId.ToString() + "'', ''" + EscapeLiteral(user) + "'', ''" + invoiceReturn.FinalDateTime.ToString("dd-MM-yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "'', ''" + EscapeLiteral(invoiceReturn.CashboxCode) + "''," +
                                    string.Format(" {0},", 0) +
						            " ''" + EscapeLiteral(invoiceReturn.CashierCode) + "'', ''" + EscapeLiteral(invoiceReturn.CashboxCode) + "''," +
							        string.Format(" {0},", invoiceReturn.CashboxBalancingSequence) +
							        string.Format(" {0},", invoiceReturn.ReturnTypeId) +
                                    " ''" + EscapeLiteral(invoiceReturn.CostCenterCode) + "''," +
                                    string.Format(" {0},", invoiceReturn.CurrencyId) +
                                    string.Format(" {0},", invoiceReturn.CurrencyRate) +
                                    string.Format(" {0},", invoiceReturn.WithheldTax) +
                                    string.Format(" {0},", invoiceReturn.LateFee) +
                                    string.Format(" {0},", invoiceReturn.LegalTipAmount) +
                                    string.Format(" {0},", invoiceReturn.ReturnCoverage) +
                                    " ''" + EscapeLiteral(invoiceReturn.DeliveryCode) + "''," +
                                    string.Format(" {0},", invoiceReturn.PaidWithCashAmount) +
                                    string.Format(" {0},", invoiceReturn.CardAmount) +
                                    string.Format(" {0},", invoiceReturn.ConvertionFactor) +
                                    " ''" + EscapeLiteral(invoiceReturn.CustomerAddress) + "'', ''" + EscapeLiteral(invoiceReturn.CustomerPhone) + "'', ''" + EscapeLiteral(invoiceReturn.CustomerCity) + "''," +
                                    string.Format(" {0},", invoiceReturn.InvoiceType == 2 ? invoiceReturn.Amount : 0) +
                                    string.Format(" {0},", invoiceReturn.TotalCost) +
                                    string.Format(" {0},", invoiceReturn.ExpenseOne) +
                                    string.Format(" {0}", invoiceReturn.ExpenseTwo);

            // Six values for the six optional electronic columns, in the same order they were
            // appended to fields.
            if (!string.IsNullOrEmpty(invoiceReturn.EncfNumber))
            {
                returnedValues +=
                    $", ''{EscapeLiteral(invoiceReturn.EncfNumber)}'', ''{invoiceReturn.EncfExpirationDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}''" +
                    $", ''{EscapeLiteral(invoiceReturn.EncfSecurityCode)}'', ''{EscapeLiteral(invoiceReturn.EncfUrl)}''" +
                    $", ''{invoiceReturn.EncfSignDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}''" +
                    string.Format(", {0}", invoiceReturn.EncfModificationTypeId);
            }

            // A third column list, a subset of fields without the key, NCF, cashier, timestamp and
            // payment columns. It is passed as the last FN_EDITAR2 argument and gets the same
            // electronic columns when EncfNumber is set.
            string fieldsString = "mov_cliesupl, mov_cliesupln, mov_fecha," +
                " mov_notas1, mov_notas2, fact_codigo, mov_bruto, mov_descuento, mov_itbis, mov_monto, mov_flete," +
                " vend_codigo, mov_itbisp, mov_descuentop, mov_crecon, mov_sino, nota_credito, det03, tipo_dev_id," +
                " numcen, id_moneda, mov_tasa, mov_itbis_retenido, mov_cobertura_devolucion, codigo_repartidor, mov_moncxp, mov_gasto1, mov_gasto2";
            if (!string.IsNullOrEmpty(invoiceReturn.EncfNumber))
            {
                fieldsString += ", mov_ncfelectronico, mov_fechavencecfe, mov_codigoseguridadcfe, mov_urlncfelectronico," +
                " mov_fechafirmaencf, id_tipomodificacionecf";
            }

            // FN_EDITAR2 takes the FN_EDITAR arguments plus UserId, written unquoted and cast to
            // smallint, and then fieldsString.
            string sql = $"SELECT FN_EDITAR2('{table_name_header}'," +
                            $"'{values}','','','" +
                            $"{where}','" +
                            $"{fields}','" +
                            $"{returnedValues}','','',{invoiceReturn.UserId.ToString()}::smallint,'" +
                            $"{fieldsString}')";

            return await BaseModel.Insert<Entities.POS.InvoiceReturn>(AppRepository.GetSettings(), sql, true);
        }

        /// <summary>
        /// Metodo para guardar los detalles de la devolucion
        /// </summary>
        /// <param name="invoiceReturn"></param>
        /// <returns></returns>
        public async Task<Response<InvoiceReturnDetail>> InsertDetails(Entities.POS.InvoiceReturn invoiceReturn)
        {
            // Collects the outcome for all lines. On success it carries no other flag than the
            // list set next.
            Response <InvoiceReturnDetail> response = new Response<InvoiceReturnDetail>();
            // ToList copies references to the same detail objects the loop below changes. Ids
            // filled in later from the sequence therefore also show up in ReturnedObjectList.
            // Lines with zero or negative quantity are left out of both the list and the loop.
            response.ReturnedObjectList = invoiceReturn.Details.Where(d => d.Quantity > 0).ToList();

            foreach (var detail in invoiceReturn.Details.Where(d => d.Quantity > 0))
            {
                string sign = "+";

                // A blank replaces a null tax code so the Equals checks below cannot fail on null.
                // A blank then falls through to the "+" sign.
                if (detail.Tax == null)
                {
                    detail.Tax = " ";
                }

                // The sign is written into item_mitbis. It is "=" for NCF types "14" and "44"
                // whatever the tax code, and otherwise for tax codes N, = or E. Example: type "01"
                // with Tax "N" gives "="; type "01" with Tax null gives "+".
                if (invoiceReturn.NCFTypeCode.Equals("14") || invoiceReturn.NCFTypeCode.Equals("44"))
                {
                    sign = "=";
                }
                else if (detail.Tax.Equals("N") || detail.Tax.Equals("=") || detail.Tax.Equals("E"))
                {
                    sign = "=";
                }

                // Twenty-seven columns, matched by position with returnedValues below.
                string fields = "cia_codigo, mov_transaccion, mov_codigo, prod_referencia, item_neto, item_precio," +
                    " item_cantidad, item_nombre, item_fecha, alma_codigo, item_costo, item_mitbis, numcen," +
                    " item_rebajar, id_unidad, item_descuento, porc_desc_config, codigo_oferta, item_itbisp," +
                    " item_serial_fac, alma_codigo_orig, item_recargo, item_porrecargo, item_porc_cobertura_dev," +
                    " mov_secuencia, item_preciov, item_itbis";

                // "1 = 2" matches no row. A line whose ReturnDetailId is zero or below therefore
                // has no existing row to match.
                string where = "1 = 2";
                // A positive ReturnDetailId identifies the existing line by its item_serial
                // together with company, transaction '4', return code, reference and cost center.
                if (detail.ReturnDetailId > 0)
                {
                    where = " cia_codigo = ''" + EscapeLiteral(detail.CompanyCode) + "'' AND mov_transaccion = ''4''" +
                    " AND mov_codigo = ''" + EscapeLiteral(invoiceReturn.ReturnCode) + "'' AND prod_referencia = ''" + EscapeLiteral(detail.Reference) + "''" +
                    " AND numcen = ''" + EscapeLiteral(invoiceReturn.CostCenterCode) + "''" +
                    string.Format(" AND item_serial = {0}", detail.ReturnDetailId);
                }

                // Lines pass no column = value pairs; all data travels in returnedValues.
                string values = "";

                // Position 12 (item_mitbis) gets the sign. alma_codigo gets ReturnWarehouseCode
                // and alma_codigo_orig gets WarehouseCode. mov_secuencia gets
                // invoiceReturn.ReturnId, which must already be set. Reference must be non-null
                // because it is trimmed.
                string returnedValues = "''" + EscapeLiteral(detail.CompanyCode) + "'', ''4'', ''" + EscapeLiteral(invoiceReturn.ReturnCode) + "'', ''" + EscapeLiteral(detail.Reference.Trim()) + "'', ''" + EscapeLiteral(detail.Net) + "''," +
                                string.Format(" {0},", detail.GrossPrice) + string.Format(" {0},", detail.Quantity) + " ''" + EscapeLiteral(detail.Name) + "'', ''" + detail.Date.ToString("yyyy-MM-dd") + "'', ''" + EscapeLiteral(detail.ReturnWarehouseCode) + "''," +
                                string.Format(" {0},", detail.ItemCost) + " ''" + sign + "'', ''" + EscapeLiteral(invoiceReturn.CostCenterCode) + "''," +
                                string.Format(" {0},", detail.Reduce) + string.Format(" {0},", detail.UnitId) + string.Format(" {0},", detail.DiscountAmount) + string.Format(" {0},", detail.DiscountPercent) + string.Format(" {0},", detail.DealId) + string.Format(" {0},", detail.TaxPercent) + string.Format(" {0},", detail.InvoiceDetailId) + " ''" + EscapeLiteral(detail.WarehouseCode) + "''," +
                                string.Format(" {0},", detail.LateFee) + string.Format(" {0},", detail.LateFeePercent) + string.Format(" {0},", detail.ReturnCoveragePercent) + string.Format(" {0},", invoiceReturn.ReturnId) +
                                string.Format(" {0},", detail.ListPrice) + string.Format(" {0}", detail.TaxAmount);

                // Same FN_EDITAR argument layout as InsertHeader, with the item table name.
                string sql = "SELECT FN_EDITAR('" + table_name_details + "','"
                                         + values + "','','','"
                                         + where + "','"
                                         + fields + "','"
                                         + returnedValues + "','','')";

                var insertDetailResponse = await BaseModel.Insert<InvoiceDetailTemporary>(AppRepository.GetSettings(), sql, true);
                // Stops at the first failing line. Rows written for earlier lines remain, and
                // ReturnedObjectList still lists every positive-quantity line, including those not
                // yet written.
                if (insertDetailResponse.Error)
                {
                    response.Error = insertDetailResponse.Error;
                    response.ResponseError = insertDetailResponse.ResponseError;
                    return response;
                }

                // In PostgreSQL, currval reports the value most recently drawn from that sequence
                // in the current session. The id read here belongs to the row just inserted only
                // when both calls run on the same session.
                if (detail.ReturnDetailId == 0)
                {
                    sql = "SELECT currval('inv_mov_item_item_serial_seq');";
                    var invoiceDetailSequenceResponse = await BaseModel.Get<InvoiceDetailSequence>(AppRepository.GetSettings(), sql, true);
                    if (invoiceDetailSequenceResponse.Error)
                    {
                        response.Error = invoiceDetailSequenceResponse.Error;
                        response.ResponseError = invoiceDetailSequenceResponse.ResponseError;
                        return response;
                    }

                    // If no row comes back, ReturnDetailId stays 0 and the next save of this line
                    // again takes the "1 = 2" path.
                    if (invoiceDetailSequenceResponse.ReturnedObject != null)
                    {
                        detail.ReturnDetailId = (int)invoiceDetailSequenceResponse.ReturnedObject.currval;
                    }
                }
            }
            // On success, returns the positive-quantity lines with their ids updated.
            return response;
        }
        #endregion
    }
}
