/*
 * Builds PostgreSQL text for advance-payment records and runs each statement through BaseModel,
 * using connection settings from AppRepository. GetSequence reads a cost center's advance counter
 * with FOR UPDATE, which locks the row until the surrounding transaction ends, and UpdateSequence
 * writes the new counter back. GetHeader and GetId read the cxc_mov_head row by company, cost
 * center, document and transaction code. Insert, InsertHeader and InsertAdvances write
 * cxc_mov_head, cxc_adelantos and one inv_avances row per payment document through the database
 * functions FN_EDITAR2 and FN_EDITAR. All values are inlined into the SQL as literals, so quoting
 * depends on the two escape helpers.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Globalization;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
  public class AdvancePaymentModel
  {
    /// <summary>
    /// Doubles each single quote so the value can sit inside one '...' SQL literal, e.g. O'Neil
    /// becomes O''Neil. A null value gives null, and string interpolation turns that into an empty
    /// string.
    /// </summary>
    private static string EscapeLiteral(object value) => value?.ToString().Replace("'", "''");

    /// <summary>
    /// Escapes twice, so O'Neil becomes O''Neil and then O''''Neil. The FN_EDITAR argument strings
    /// carry SQL fragments inside an outer quoted literal. Parsing the outer literal turns ''''
    /// back into '', and the fragment's own literal then reads that as one quote.
    /// </summary>
    private static string EscapeNestedLiteral(object value) => EscapeLiteral(EscapeLiteral(value));

    /// <summary>
    /// The row comes back with columns aliased to AccountsReceivableSequence property names.
    /// Sequence is the advance counter read from sec_adelantos.
    /// </summary>
    public async Task<Response<AccountsReceivableSequence>> GetSequence(string companyCode, string costCenterCode)
    {
      string query = $"SELECT cia_codigo as CompanyCode, numcen as CostCenterCode, sec_adelantos as Sequence," +
      $" sec_letra as SequenceLetter, ncfdescri as NcfDescription FROM cxc_secuencias" +
      $" WHERE cia_codigo = '{EscapeLiteral(companyCode)}' AND numcen = '{EscapeLiteral(costCenterCode)}' FOR UPDATE;";

      return await BaseModel.Get<AccountsReceivableSequence>(AppRepository.GetSettings(), query, true);
    }

    /// <summary>
    /// The sequence value is inlined unquoted. RETURNING * makes the updated row come back to the
    /// caller.
    /// </summary>
    public async Task<Response<AccountsReceivableSequence>> UpdateSequence(double sequence, string companyCode, string costCenterCode)
    {
      string query = $"UPDATE cxc_secuencias" +
      $" SET sec_adelantos = {sequence}" +
      $" WHERE cia_codigo = '{EscapeLiteral(companyCode)}' AND numcen = '{EscapeLiteral(costCenterCode)}' RETURNING *;";

      return await BaseModel.Update<AccountsReceivableSequence>(AppRepository.GetSettings(), query, true);
    }

    /// <summary>
    /// The COALESCE calls replace null electronic-document columns with an empty string, 0001-01-01
    /// or 0, so the mapped properties always receive a value.
    /// </summary>
    public async Task<Response<AdvancePayment>> GetHeader(string companyCode, string costCenterCode, string documentCode, string transactionCode)
    {
      string query = $"SELECT cia_codigo as CompanyCode, mov_transaccion as TransactionCode, mov_codigo as DocumentCode, mov_monto as Amount, mov_fecha as DocumentDate, cobr_codigo as CollectorCode, mov_cuenta as DocumentAccount, clie_codigo as CustomerCode, clie_nombre as CustomerName, clie_direccion as CustomerAddress, clie_telefonos as CustomerPhones, mov_descuento as Discount, mov_comision as Commission, mov_balclie as CustomerBalance, mov_nota1 as Note1, mov_nota2 as Note2, mov_secuencia as DocumentId, caja as CashboxCode, mov_ncfactura as InvoiceCode, numcen as CostCenterCode, numcen_factura as InvoiceCostCenterCode, COALESCE(mov_ncfelectronico, '') EncfNumber, COALESCE(mov_fechavencecfe, '0001-01-01') EncfExpirationDate, COALESCE(mov_codigoseguridadcfe, '') EncfSecurityCode, COALESCE(mov_urlncfelectronico, '') EncfUrl, COALESCE(mov_fechafirmaencf, '0001-01-01') EncfSignDate, COALESCE(id_tipomodificacionecf, 0) EncfModificationTypeId " +
      $"FROM cxc_mov_head WHERE cia_codigo = '{EscapeLiteral(companyCode)}' AND numcen = '{EscapeLiteral(costCenterCode)}' AND mov_codigo = '{EscapeLiteral(documentCode)}'" +
      $" AND mov_transaccion = '{EscapeLiteral(transactionCode)}';";

      return await BaseModel.Get<AdvancePayment>(AppRepository.GetSettings(), query, true);
    }

    /// <summary>
    /// Selects only mov_secuencia, so every other AdvancePayment property keeps its default on the
    /// returned object.
    /// </summary>
    public async Task<Response<AdvancePayment>> GetId(string companyCode, string costCenterCode, string documentCode, string transactionCode)
    {
      string query = $"SELECT mov_secuencia as DocumentId FROM cxc_mov_head WHERE " +
      $"cia_codigo = '{EscapeLiteral(companyCode)}' AND numcen = '{EscapeLiteral(costCenterCode)}' AND" +
      $" mov_codigo = '{EscapeLiteral(documentCode)}' AND mov_transaccion = '{EscapeLiteral(transactionCode)}';";

      return await BaseModel.Get<AdvancePayment>(AppRepository.GetSettings(), query, true);
    }

    /// <summary>
    /// Writes the cxc_mov_head row for an advance. FN_EDITAR2 receives the table name, the SET
    /// list, the key condition, the insert column list and matching values, the user id cast to
    /// smallint, and the list of columns to return. The empty '' arguments fill unused positions.
    /// Each string property except UserLogin is trimmed with a plain call, so a null property
    /// throws NullReferenceException before any SQL runs.
    /// </summary>
    public async Task<Response<AdvancePayment>> Insert(AdvancePayment advancePayment)
    {
      string strFunctionTableName = "cxc_mov_head";
      // Columns pair by position with strFunctionFieldsValues, so adding, removing or reordering a
      // column here needs the same change there.
      string strFunctionFieldsInsert = "cia_codigo, mov_transaccion, mov_codigo, mov_monto, mov_fecha, cobr_codigo, clie_codigo, clie_nombre, clie_direccion, clie_telefonos, mov_nota1, mov_nota2, mov_efectivo, mov_balance, mov_apartado, mov_cajero, numcen, mov_tarjeta, mov_tarjnum, banc_codigotj, caja, mov_comprobante, mov_cheque, mov_cheqnum, banc_codigock, mov_cuentack, mov_otros, mov_otrosnota, mov_cuentatj, mov_secuenciacuadre, id_moneda, mov_tasa, mov_usuario, depa_codigo, numero_giftcard, codigo_giftcard, giftcard_activa";
      // The key includes mov_apartado (LayawayCode) besides company, transaction, document and
      // cost center. The doubled quotes in the C# text are the outer-literal escapes around each
      // nested value.
      string strFunctionKeysUpdate = $" cia_codigo = ''{EscapeNestedLiteral(advancePayment.CompanyCode)}'' AND mov_transaccion = ''{EscapeNestedLiteral(advancePayment.TransactionCode)}'' AND mov_codigo = ''{EscapeNestedLiteral(advancePayment.DocumentCode)}'' AND mov_apartado = ''{EscapeNestedLiteral(advancePayment.LayawayCode)}'' AND numcen = ''{EscapeNestedLiteral(advancePayment.CostCenterCode)}''";
      // Numbers are formatted with InvariantCulture so decimals always use a period. For example,
      // 1234.5 stays 1234.5 and is not 1234,5, which would read as two SQL values. The SET list
      // leaves cia_codigo, mov_transaccion, mov_codigo, mov_fecha, mov_apartado and
      // giftcard_activa unchanged. UserLogin uses ?. so a null login becomes an empty literal.
      string strFunctionFieldsUpdate =
      $" mov_monto = {advancePayment.Amount.ToString(CultureInfo.InvariantCulture)}," +
      $" cobr_codigo = ''{EscapeNestedLiteral(advancePayment.CollectorCode.Trim())}'', clie_codigo = ''{EscapeNestedLiteral(advancePayment.CustomerCode.Trim())}'', clie_nombre = ''{EscapeNestedLiteral(advancePayment.CustomerName.Trim())}'', clie_direccion = ''{EscapeNestedLiteral(advancePayment.CustomerAddress.Trim())}'', clie_telefonos = ''{EscapeNestedLiteral(advancePayment.CustomerPhones.Trim())}'', mov_nota1 = ''{EscapeNestedLiteral(advancePayment.Note1.Trim())}'', mov_nota2 = ''{EscapeNestedLiteral(advancePayment.Note2.Trim())}''," +
      $" mov_efectivo = {advancePayment.CashAmount.ToString(CultureInfo.InvariantCulture)}," +
      $" mov_balance = {advancePayment.Balance.ToString(CultureInfo.InvariantCulture)}," +
      $" mov_cajero = ''{EscapeNestedLiteral(advancePayment.CashierCode.Trim())}''," +
      $" mov_tarjeta = {advancePayment.CardAmount.ToString(CultureInfo.InvariantCulture)}," +
      $" mov_tarjnum = ''{EscapeNestedLiteral(advancePayment.CardNumber.Trim())}'', banc_codigotj = ''{EscapeNestedLiteral(advancePayment.CardBankCode.Trim())}'', mov_cuentatj = ''{EscapeNestedLiteral(advancePayment.CardAccount.Trim())}'', caja = ''{EscapeNestedLiteral(advancePayment.CashboxCode.Trim())}'', mov_comprobante = ''{EscapeNestedLiteral(advancePayment.Reference.Trim())}''," +
      $" mov_cheque = {advancePayment.ChequeAmount.ToString(CultureInfo.InvariantCulture)}," +
      $" mov_cheqnum = ''{EscapeNestedLiteral(advancePayment.ChequeNumber.Trim())}'', banc_codigock = ''{EscapeNestedLiteral(advancePayment.ChequeBankCode.Trim())}'', mov_cuentack = ''{EscapeNestedLiteral(advancePayment.ChequeAccount.Trim())}''," +
      $" mov_otros = {advancePayment.OthersAmount.ToString(CultureInfo.InvariantCulture)}," +
      $" mov_otrosnota = ''{EscapeNestedLiteral(advancePayment.OthersAmountNote.Trim())}''," +
      $" mov_secuenciacuadre = {advancePayment.CashboxBalancingSequence.ToString(CultureInfo.InvariantCulture)}," +
      $" id_moneda = {advancePayment.CurrencyId}," +
      $" mov_tasa = {advancePayment.CurrencyRate.ToString(CultureInfo.InvariantCulture)}," +
      $" mov_usuario = ''{EscapeNestedLiteral(advancePayment.UserLogin?.Trim())}'', depa_codigo = ''{EscapeNestedLiteral(advancePayment.DepartmentCode.Trim())}'', numcen = ''{EscapeNestedLiteral(advancePayment.CostCenterCode.Trim())}'', numero_giftcard = ''{EscapeNestedLiteral(advancePayment.GiftCardCode.Trim())}'', codigo_giftcard = {advancePayment.GiftCardId}";
      // Dates are written as ''yyyy-MM-dd'' text. CompanyCode is escaped but not trimmed here,
      // unlike the other codes. CurrencyId, GiftCardId and IsGiftCardActive go in with their
      // default ToString form.
      string strFunctionFieldsValues =
        $"''{EscapeNestedLiteral(advancePayment.CompanyCode)}'', ''{EscapeNestedLiteral(advancePayment.TransactionCode.Trim())}'', ''{EscapeNestedLiteral(advancePayment.DocumentCode.Trim())}'', {advancePayment.Amount.ToString(CultureInfo.InvariantCulture)}, ''{advancePayment.DocumentDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}'', ''{EscapeNestedLiteral(advancePayment.CollectorCode.Trim())}'', ''{EscapeNestedLiteral(advancePayment.CustomerCode.Trim())}'', ''{EscapeNestedLiteral(advancePayment.CustomerName.Trim())}'', ''{EscapeNestedLiteral(advancePayment.CustomerAddress.Trim())}'', ''{EscapeNestedLiteral(advancePayment.CustomerPhones.Trim())}'', ''{EscapeNestedLiteral(advancePayment.Note1.Trim())}'', ''{EscapeNestedLiteral(advancePayment.Note2.Trim())}'', {advancePayment.CashAmount.ToString(CultureInfo.InvariantCulture)}, {advancePayment.Balance.ToString(CultureInfo.InvariantCulture)}, ''{EscapeNestedLiteral(advancePayment.LayawayCode.Trim())}'', ''{EscapeNestedLiteral(advancePayment.CashierCode.Trim())}'', ''{EscapeNestedLiteral(advancePayment.CostCenterCode.Trim())}'', {advancePayment.CardAmount.ToString(CultureInfo.InvariantCulture)}, ''{EscapeNestedLiteral(advancePayment.CardNumber.Trim())}'', ''{EscapeNestedLiteral(advancePayment.CardBankCode.Trim())}'', ''{EscapeNestedLiteral(advancePayment.CashboxCode.Trim())}'', ''{EscapeNestedLiteral(advancePayment.Reference.Trim())}'', {advancePayment.ChequeAmount.ToString(CultureInfo.InvariantCulture)}, ''{EscapeNestedLiteral(advancePayment.ChequeNumber.Trim())}'', ''{EscapeNestedLiteral(advancePayment.ChequeBankCode.Trim())}'', ''{EscapeNestedLiteral(advancePayment.ChequeAccount.Trim())}'', {advancePayment.OthersAmount.ToString(CultureInfo.InvariantCulture)}, ''{EscapeNestedLiteral(advancePayment.OthersAmountNote.Trim())}'', ''{EscapeNestedLiteral(advancePayment.CardAccount.Trim())}'', {advancePayment.CashboxBalancingSequence.ToString(CultureInfo.InvariantCulture)}, {advancePayment.CurrencyId}, {advancePayment.CurrencyRate.ToString(CultureInfo.InvariantCulture)}, ''{EscapeNestedLiteral(advancePayment.UserLogin?.Trim())}'', ''{EscapeNestedLiteral(advancePayment.DepartmentCode.Trim())}'', ''{EscapeNestedLiteral(advancePayment.GiftCardCode.Trim())}'', {advancePayment.GiftCardId}, {advancePayment.IsGiftCardActive}";
      // Names the columns FN_EDITAR2 is asked to return, which BaseModel.Insert maps onto
      // AdvancePayment.
      string strFunctionRecordset = "cia_codigo, mov_transaccion, mov_codigo, mov_fecha, mov_monto, mov_comprobante, cobr_codigo, clie_codigo, clie_nombre, clie_direccion, mov_nota1, mov_nota2, mov_efectivo, mov_cheque, mov_cheqnum, banc_codigock, mov_tarjeta, mov_tarjnum, banc_codigotj, mov_otros, mov_otrosnota, depa_codigo, mov_balance, mov_apartado, numcen, caja, mov_cajero, mov_secuenciacuadre, numero_giftcard, codigo_giftcard, giftcard_activa";

      // Each fragment is wrapped in a single pair of quotes here, which is why the fragments
      // already hold doubled quotes. UserId is the only argument cast explicitly.
      string query = $"SELECT FN_EDITAR2('{strFunctionTableName}','{strFunctionFieldsUpdate}','','','{strFunctionKeysUpdate}','{strFunctionFieldsInsert}','{strFunctionFieldsValues}','','',{advancePayment.UserId}::smallint,'{strFunctionRecordset}')";

      return await BaseModel.Insert<AdvancePayment>(AppRepository.GetSettings(), query, true);
    }

    /// <summary>
    /// Writes the cxc_adelantos row using the same argument layout as Insert, but with FN_EDITAR
    /// and no user or recordset arguments. On the update path mov_balance is set to Amount, while
    /// the insert path takes Balance. Unlike Insert, string values here are not trimmed.
    /// </summary>
    public async Task<Response<AdvancePayment>> InsertHeader(AdvancePayment advancePayment)
    {
      string strFunctionTableName = "cxc_adelantos";
      string strFunctionFieldsInsert = "cia_codigo, mov_transaccion, mov_codigo, mov_fecha, mov_monto, mov_balance, clie_codigo, clie_nombre, numcen, id_moneda, mov_tasa";
      string strFunctionKeysUpdate = $" cia_codigo = ''{EscapeNestedLiteral(advancePayment.CompanyCode)}'' AND mov_transaccion = ''{EscapeNestedLiteral(advancePayment.TransactionCode)}'' AND mov_codigo = ''{EscapeNestedLiteral(advancePayment.DocumentCode)}'' AND numcen = ''{EscapeNestedLiteral(advancePayment.CostCenterCode)}''";
      string strFunctionFieldsUpdate =
      $" mov_monto = {advancePayment.Amount.ToString(CultureInfo.InvariantCulture)}," +
      $" mov_balance = {advancePayment.Amount.ToString(CultureInfo.InvariantCulture)}," +
      $" clie_codigo = ''{EscapeNestedLiteral(advancePayment.CustomerCode)}'', clie_nombre = ''{EscapeNestedLiteral(advancePayment.CustomerName)}''";
      string strFunctionFieldsValues =
        $"''{EscapeNestedLiteral(advancePayment.CompanyCode)}'', ''{EscapeNestedLiteral(advancePayment.TransactionCode)}'', ''{EscapeNestedLiteral(advancePayment.DocumentCode)}'', ''{advancePayment.DocumentDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}'', {advancePayment.Amount.ToString(CultureInfo.InvariantCulture)}, {advancePayment.Balance.ToString(CultureInfo.InvariantCulture)}, ''{EscapeNestedLiteral(advancePayment.CustomerCode)}'', ''{EscapeNestedLiteral(advancePayment.CustomerName)}'', ''{EscapeNestedLiteral(advancePayment.CostCenterCode)}'', {advancePayment.CurrencyId}, {advancePayment.CurrencyRate.ToString(CultureInfo.InvariantCulture)}";
      string query = $"SELECT FN_EDITAR('{strFunctionTableName}','{strFunctionFieldsUpdate}','','','{strFunctionKeysUpdate}','{strFunctionFieldsInsert}','{strFunctionFieldsValues}','','')";

      return await BaseModel.Insert<AdvancePayment>(AppRepository.GetSettings(), query, true);
    }

    /// <summary>
    /// Writes one inv_avances row per entry in PaymentDocuments, then updates that document's
    /// balance. It stops at the first failure and returns its error. Rows written for earlier
    /// documents are not undone by this method. With an empty list it returns a new Response
    /// without touching the database.
    /// </summary>
    public async Task<Response<AdvancePayment>> InsertAdvances(AdvancePayment advancePayment)
    {
      Response<AdvancePayment> result = new Response<AdvancePayment>();

      foreach (var pd in advancePayment.PaymentDocuments)
      {
        // This changes the caller's PaymentDocument object, so TransactionType stays "2" after the
        // method returns. The same value is used in the key and the inserted row below.
        if (pd.TransactionType.Equals("RA"))
        {
          pd.TransactionType = "2";
        }

        string strFunctionTableName = "inv_avances";
        string strFunctionFieldsInsert = "cia_codigo, mov_transaccion, factura, tipo, avance, fechaava, montoava, fechaft, numcen, doc_numcen, doc_ciacodigo";
        // The key links this advance (company, transaction, DocumentCode as factura) to one paid
        // document through tipo and avance. Two entries with the same type and code therefore
        // match the same key.
        string strFunctionKeysUpdate = $" cia_codigo = ''{EscapeNestedLiteral(advancePayment.CompanyCode)}'' AND mov_transaccion = ''{EscapeNestedLiteral(advancePayment.TransactionCode)}'' AND factura = ''{EscapeNestedLiteral(advancePayment.DocumentCode)}'' AND tipo = ''{EscapeNestedLiteral(pd.TransactionType)}'' AND avance = ''{EscapeNestedLiteral(pd.DocumentCode)}''";
        // On update, the date, the amount applied and the invoice date are replaced.
        string strFunctionFieldsUpdate =
        $" fechaava = ''{advancePayment.DocumentDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}''," +
        $" montoava = {pd.AmountToApply.ToString(CultureInfo.InvariantCulture)}," +
        $" fechaft = ''{pd.InvoiceDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}''";
        // doc_numcen and doc_ciacodigo record the paid document's own cost center and company,
        // which can differ from the advance's.
        string strFunctionFieldsValues =
          $"''{EscapeNestedLiteral(advancePayment.CompanyCode)}'', ''{EscapeNestedLiteral(advancePayment.TransactionCode)}'', ''{EscapeNestedLiteral(advancePayment.DocumentCode)}'', ''{EscapeNestedLiteral(pd.TransactionType)}'', ''{EscapeNestedLiteral(pd.DocumentCode)}'', ''{advancePayment.DocumentDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}'', {pd.AmountToApply.ToString(CultureInfo.InvariantCulture)}, ''{pd.InvoiceDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}'', ''{EscapeNestedLiteral(advancePayment.CostCenterCode)}'', ''{EscapeNestedLiteral(pd.DocumentCostCenterCode)}'', ''{EscapeNestedLiteral(pd.DocumentCompanyCode)}''";

        string query = $"SELECT FN_EDITAR('{strFunctionTableName}','{strFunctionFieldsUpdate}','','','{strFunctionKeysUpdate}','{strFunctionFieldsInsert}','{strFunctionFieldsValues}','','')";

        // Only the Error state of this response is used. On success its data is discarded, and
        // result keeps its defaults.
        Response<PaymentDocument> response = await BaseModel.Insert<PaymentDocument>(AppRepository.GetSettings(), query, true);

        if (response.Error)
        {
          result.Error = response.Error;
          result.ResponseError = response.ResponseError;
          result.MessageType = MessageType.Error;

          return result;
        }

        // Runs only after the inv_avances row was written without error, passing the document with
        // its possibly remapped TransactionType.
        response = await new PaymentDocumentModel().UpdateReturnBalance(pd);

        if (response.Error)
        {
          result.Error = response.Error;
          result.ResponseError = response.ResponseError;
          result.MessageType = MessageType.Error;

          return result;
        }
      }

      return result;
    }

    /// <summary>
    /// Sends two statements in one command. The first updates cxc_mov_head by transaction code and
    /// mov_secuencia (DocumentId), with no company or cost center filter. The second updates
    /// cxc_adelantos by company, cost center, transaction and document code. Both end in RETURNING
    /// *.
    /// </summary>
    public async Task<Response<AdvancePayment>> UpdateCustomerCode(AdvancePayment advancePayment)
    {
      string query = $"UPDATE cxc_mov_head SET clie_codigo = '{EscapeLiteral(advancePayment.CustomerCode)}' " +
      $"WHERE mov_transaccion = '{EscapeLiteral(advancePayment.TransactionCode)}'" +
      $" AND mov_secuencia = {advancePayment.DocumentId} RETURNING *;";

      // The second statement is appended after the first's semicolon, so both run through a single
      // BaseModel.Update call.
      query = query + $" UPDATE cxc_adelantos SET clie_codigo = '{EscapeLiteral(advancePayment.CustomerCode)}'" +
      $" WHERE cia_codigo = '{EscapeLiteral(advancePayment.CompanyCode)}' AND numcen = '{EscapeLiteral(advancePayment.CostCenterCode)}'" +
      $" AND mov_transaccion = '{EscapeLiteral(advancePayment.TransactionCode)}'" +
      $" AND mov_codigo = '{EscapeLiteral(advancePayment.DocumentCode)}' RETURNING *;";

      return await BaseModel.Update<AdvancePayment>(AppRepository.GetSettings(), query, true);
    }
  }
}
