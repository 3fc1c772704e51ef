using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static BusinessLayer.Repositories.POS.AppRepository;

namespace BusinessLayer.Models.POS
{
    /// <summary>
    /// Provides methods for working with payment documents in a point-of-sale system, including retrieval, insertion, 
    /// and balance updates for various payment document types.
    /// </summary>
    /// <remarks>PaymentDocumentModel offers a comprehensive API for handling payment-related operations in a POS environment. 
    /// Methods support querying payment documents by multiple criteria (such as transaction type, document code, 
    /// customer, and date range), as well as inserting new payment records and updating balances for documents 
    /// like payment advances, credit notes, and giftcard bonuses. This class is typically used in conjunction with 
    /// repository and entity layers to manage point-of-sale transactions and reporting. All methods are asynchronous 
    /// to support scalable and non-blocking data access. Thread safety depends on the underlying data access and 
    /// repository implementations; ensure appropriate synchronization if using from multiple threads.</remarks>
    public class PaymentDocumentModel
    {
        private readonly string table_name = "inv_avances";
        private readonly string fields = "cia_codigo as CompanyCode, factura as InvoiceCode, avance as DocumentCode, fechaava as DocumentDate, montoava as Amount, fechaft as InvoiceDate, tipo as DocumentType, mov_transaccion as TransactionType, numcen as CostCenterCode, doc_numcen as DocumentCostCenterCode, doc_ciacodigo as DocumentCompanyCode, id as ID, id_moneda as CurrencyID";

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal.
        /// </summary>
        private static string Escape(object value)
        {
            return value?.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Retrieves the payment document details matching the specified filter criteria.
        /// </summary>
        /// <param name="filter">The filter object containing the transaction code, document code, company code, and cost center code used to
        /// locate the payment document. All properties of the filter must be set to valid values.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a response with the payment document
        /// information if found; otherwise, the response will indicate that no document was found.</returns>
        public Task<Response<PaymentDocument>> GetDocumentPayment(Filter filter)
        {
            string q = $"SELECT {fields} FROM {table_name} WHERE mov_transaccion = '{Escape(filter.TransactionCode)}' AND factura = '{Escape(filter.DocumentCode)}' AND cia_codigo = '{Escape(filter.CompanyCode)}' AND numcen = '{Escape(filter.CostCenterCode)}';";

            return BaseModel.Get<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Asynchronously retrieves payment document information that matches the specified filter criteria.
        /// </summary>
        /// <param name="filter">The filter to apply when searching for payment documents. Cannot be null. The filter defines the transaction,
        /// document code, company, and cost center to use for the query.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a response with the payment document
        /// matching the filter criteria, or an empty response if no document is found.</returns>
        public Task<Response<PaymentDocument>> GetApplication(Filter filter)
        {
            string q = $"SELECT {fields} FROM {table_name} WHERE tipo = '1' AND mov_transaccion = '{Escape(filter.TransactionCode)}' AND avance = '{Escape(filter.DocumentCode)}' AND doc_ciacodigo = '{Escape(filter.CompanyCode)}' AND doc_numcen = '{Escape(filter.CostCenterCode)}';";

            return BaseModel.Get<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Asynchronously retrieves a list of return bonus payment documents that match the specified filter criteria.
        /// </summary>
        /// <remarks>At most 300 results are returned, sorted by date and document code in
        /// descending order. The method does not perform case-insensitive comparison on document code, customer code,
        /// or customer name. Ensure that the filter's date range is inclusive of the records you wish to retrieve.
        /// </remarks>
        /// <param name="filter">A filter object containing criteria such as company code, cost center code, date range, amount range, document
        /// code, and customer information. The ToAmount property, if greater than zero, sets the upper limit for the
        /// amount range; otherwise, only the lower limit is applied. The CustomerCode property takes precedence over
        /// CustomerName if both are specified. Cannot be null.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a response with a collection of
        /// matching return bonus payment documents, or an empty collection if no matches are found.</returns>
        public Task<Response<PaymentDocument>> GetReturnBonuses(Filter filter)
        {
            string q = @"SELECT h.cia_codigo as CompanyCode, d.cia_codigo as DocumentCompanyCode, h.mov_transaccion as DocumentTypeCode, h.mov_codigo as DocumentCode, d.mov_fecha as DocumentDate, h.mov_cliesupl as CustomerCode, h.mov_cliesupln as CustomerName, h.fact_codigo as InvoiceCode, h.numcen as CostCenterCode, d.numcen as DocumentCostCenterCode, h.mov_autorizado as Authorized, h.mov_orden as OrderCode, h.mov_status as Status, COALESCE(h.mov_fechaf, h.mov_fecha) as InvoiceDate, '1'::char(1) as TransactionType, h.mov_monto - COALESCE(d.itbis_retenido_terceros, 0) as Amount, (h.mov_monto + h.mov_balance - COALESCE(d.itbis_retenido_terceros, 0))::NUMERIC(14,2) as Balance, h.mov_secuencia as DocumentId, h.id_moneda as CurrencyID, h.mov_tasa as CurrencyRate FROM inv_mov_head h INNER JOIN inv_devvenc d ON(h.cia_codigo = d.cia_codigo AND h.mov_Transaccion = d.mov_Transaccion AND h.mov_codigo = d.mov_codigo) WHERE h.cia_codigo = '" + Escape(filter.CompanyCode) + "' AND h.numcen = '" + Escape(filter.CostCenterCode) + "' AND h.mov_Transaccion = '4' AND d.mov_esdevolucion = false AND (h.mov_monto + h.mov_balance) > 0";

            if (!filter.DocumentCode.Equals(""))
            {
                q += " AND h.mov_codigo LIKE '%" + Escape(filter.DocumentCode) + "%'";
            }

            q += " AND h.mov_fecha BETWEEN '" + filter.FromDate.ToString("yyyy-MM-dd") + "' AND '" + filter.ToDate.ToString("yyyy-MM-dd") + "'";

            if (filter.ToAmount > 0)
            {
                q += string.Format(" AND h.mov_monto >= {0} AND h.mov_monto <= {1}", filter.FromAmount, filter.ToAmount);
            }
            else
            {
                q += string.Format(" AND h.mov_monto >= {0}", filter.FromAmount);
            }

            if (!filter.CustomerCode.Equals(""))
            {
                q += " AND h.mov_cliesupl = '" + Escape(filter.CustomerCode) + "'";
            }
            else if (!filter.CustomerName.Equals(""))
            {
                q += " AND h.mov_cliesupln LIKE '%" + Escape(filter.CustomerName) + "%'";
            }

            q += " ORDER BY h.mov_fecha DESC, h.mov_codigo DESC LIMIT 300;";

            return BaseModel.GetList<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Asynchronously retrieves a payment document matching the specified filter criteria.
        /// </summary>
        /// <param name="filter">An object that specifies the search criteria, such as company code, cost center code, and document code, used to
        /// locate the payment document. Cannot be null.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a response with the payment
        /// document that matches the specified filter, or an empty response if no document is found.</returns>
        public Task<Response<PaymentDocument>> GetReturnBonus(Filter filter)
        {
            string q = @"SELECT h.cia_codigo as CompanyCode, d.cia_codigo as DocumentCompanyCode, h.mov_transaccion as DocumentTypeCode, h.mov_codigo as DocumentCode, h.mov_fecha as InvoiceDate, h.mov_cliesupl as CustomerCode, h.mov_cliesupln as CustomerName, h.fact_codigo as InvoiceCode, d.numcen as DocumentCostCenterCode, mov_autorizado as Authorized, d.mov_fecha as DocumentDate, h.numcen as CostCenterCode, '1'::char(1) as TransactionType, h.mov_orden as OrderCode, h.mov_status as Status, COALESCE(h.mov_fechaf, h.mov_fecha) as InvoiceDate, h.mov_monto - COALESCE(d.itbis_retenido_terceros, 0) as Amount, (h.mov_monto + h.mov_balance - COALESCE(d.itbis_retenido_terceros, 0))::NUMERIC(14,2) as Balance, h.id_moneda as CurrencyID, h.mov_tasa as CurrencyRate FROM inv_mov_head h INNER JOIN inv_devvenc d ON(h.cia_codigo = d.cia_codigo AND h.mov_Transaccion = d.mov_Transaccion AND h.mov_codigo = d.mov_codigo) WHERE h.cia_codigo = '" + Escape(filter.CompanyCode) + "' AND h.numcen = '" + Escape(filter.CostCenterCode) + "' AND h.mov_codigo = '" + Escape(filter.DocumentCode) + "' AND h.mov_Transaccion = '4' AND d.mov_esdevolucion = false;";

            return BaseModel.Get<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Asynchronously retrieves a list of documents matching the specified filter criteria and document type.
        /// </summary>
        /// <param name="filter">An object that specifies the search criteria, including company code, transaction code, cost center code, date
        /// range, amount range, customer information, and optional document code. Cannot be null.</param>
        /// <param name="documentType">The type of document to search for, such as gift card, credit notes, or payment advances. Determines how the
        /// document code and other fields are interpreted during the search.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a response with a collection of
        /// payment documents that match the specified criteria, ordered by most recent date and document code.</returns>
        public Task<Response<PaymentDocument>> GetDocuments(Filter filter, DocumentType documentType)
        {
            string transactionType = documentType == DocumentType.GiftCard ? "5" : documentType == DocumentType.CreditNotes ? "3" : documentType == DocumentType.PaymentAdvances ? "2" : "";
            string q = @"SELECT h.cia_codigo as DocumentCompanyCode, mov_transaccion as DocumentTypeCode, mov_codigo as DocumentCode, mov_fecha as DocumentDate, mov_monto as Amount, mov_balance as Balance, numcen as DocumentCostCenterCode, h.numero_giftcard as GiftCardNumber, clie_nombre as CustomerName, clie_codigo as CustomerCode, '" + transactionType + "'::char(1) as TransactionType, mov_secuencia as DocumentId, h.id_moneda as CurrencyID, h.mov_tasa as CurrencyRate FROM cxc_mov_head h";

            if(documentType == DocumentType.GiftCard)
            {
                q += " INNER JOIN cxc_giftcard g ON (h.codigo_giftcard = g.codigo_giftcard)";
            }

            q += " WHERE h.cia_codigo = '" + Escape(filter.CompanyCode) + "' AND numcen = '" + Escape(filter.CostCenterCode) + "' AND mov_transaccion = '" + Escape(filter.TransactionCode) + "' AND mov_balance > 0";

            if (documentType == DocumentType.PaymentAdvances || documentType == DocumentType.CreditNotes)
            {
                if (!filter.DocumentCode.Equals(""))
                {
                    q += " AND mov_codigo LIKE '%" + Escape(filter.DocumentCode) + "%'";
                }
            }
            else if (documentType == DocumentType.GiftCard)
            {
                q += " AND g.estado_giftcard = 'A'";
                if (!filter.DocumentCode.Equals(""))
                {
                    q += " AND (h.mov_codigo LIKE '%" + Escape(filter.DocumentCode) + "%' OR g.numero_giftcard LIKE '%" + Escape(filter.DocumentCode) + "%')";
                }
            }
            else
            {
                if (!filter.DocumentCode.Equals(""))
                {
                    q += " AND h.mov_codigo LIKE '%" + Escape(filter.DocumentCode) + "%'";
                }
            }

            q += " AND mov_fecha BETWEEN '" + filter.FromDate.ToString("yyyy-MM-dd") + "' AND '" + filter.ToDate.ToString("yyyy-MM-dd") + "'";

            if (filter.ToAmount > 0)
            {
                q += string.Format(" AND mov_monto >= {0} AND mov_monto <= {1}", filter.FromAmount, filter.ToAmount);
            }
            else
            {
                q += string.Format(" AND mov_monto >= {0}", filter.FromAmount);
            }

            if (!filter.CustomerCode.Equals(""))
            {
                q += " AND clie_codigo = '" + Escape(filter.CustomerCode) + "'";
            }
            else if (!filter.CustomerName.Equals(""))
            {
                q += " AND clie_nombre LIKE '%" + Escape(filter.CustomerName) + "%'";
            }

            q += " ORDER BY mov_fecha DESC, mov_codigo DESC LIMIT 300;";

            return BaseModel.GetList<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Asynchronously retrieves a list of layaway payment documents that match the specified filter criteria.
        /// </summary>
        /// <param name="filter">An object containing the filter criteria for searching layaway payment documents, such as company code, cost
        /// center code, transaction code, and document code. Cannot be null.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a response with a collection of
        /// payment documents matching the specified filter. The collection is empty if no documents match the criteria.</returns>
        public Task<Response<PaymentDocument>> GetLaywayDocuments(Filter filter)
        {
            string q = @"SELECT h.cia_codigo as DocumentCompanyCode, mov_transaccion as DocumentTypeCode, mov_codigo as DocumentCode, mov_fecha as DocumentDate, mov_monto as Amount, mov_balance as Balance, numcen as DocumentCostCenterCode, h.numero_giftcard as GiftCardNumber, clie_nombre as CustomerName, clie_codigo as CustomerCode, '2' as TransactionType, mov_secuencia as DocumentId, h.mov_apartado as LayawayCode, mov_monto as AmountToApply, h.id_moneda as CurrencyID, h.mov_tasa as CurrencyRate FROM cxc_mov_head h WHERE h.cia_codigo = '" + Escape(filter.CompanyCode) + "' AND numcen = '" + Escape(filter.CostCenterCode) + "' AND mov_transaccion = '" + Escape(filter.TransactionCode) + "' AND h.mov_apartado = '" + Escape(filter.DocumentCode) + "';";

            return BaseModel.GetList<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Asynchronously retrieves a document of the specified type that matches the provided filter criteria.
        /// </summary>
        /// <param name="filter">An object containing the criteria used to locate the document. Only fields relevant to the specified document
        /// type are considered (such as company code, cost center code, and document code).</param>
        /// <param name="documentType">The type of document to retrieve. Determines how the document code and related details are interpreted.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a response with the matching
        /// document details.</returns>
        public Task<Response<PaymentDocument>> GetDocument(Filter filter, DocumentType documentType)
        {
            string transactionType = documentType == DocumentType.GiftCard ? "5" : documentType == DocumentType.CreditNotes ? "3" : documentType == DocumentType.PaymentAdvances ? "2" : "";
            string q = @"SELECT cia_codigo as DocumentCompanyCode, mov_transaccion as DocumentTypeCode, mov_codigo as DocumentCode, mov_fecha as DocumentDate, mov_monto as Amount, mov_balance as Balance, numcen as DocumentCostCenterCode, numero_giftcard as GiftCardNumber, clie_nombre as CustomerName, clie_codigo as CustomerCode, '" + transactionType + "'::char(1) as TransactionType, id_moneda as CurrencyID, mov_tasa as CurrencyRate FROM cxc_mov_head WHERE cia_codigo = '" + Escape(filter.CompanyCode) + "' AND numcen = '" + Escape(filter.CostCenterCode) + "' AND mov_transaccion = '" + Escape(filter.TransactionCode) + "'";

            if (documentType == DocumentType.PaymentAdvances || documentType == DocumentType.CreditNotes)
            {
                q += filter.SearchByCodeOrId == 1 ? " AND mov_codigo = '" + Escape(filter.DocumentCode) + "'" : " AND mov_secuencia = " + int.Parse(filter.DocumentCode);
            }
            else if (documentType == DocumentType.GiftCard)
            {
                q += filter.SearchByCodeOrId == 1 ? " AND mov_codigo = '" + Escape(filter.DocumentCode) + "'" : " AND numero_giftcard = '" + Escape(filter.DocumentCode) + "' AND giftcard_activa = true";
            }

            return BaseModel.Get<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Asynchronously retrieves a filtered list of loyalty card bonus payment documents.
        /// </summary>
        /// <remarks>The result set may be empty if no documents match the filter criteria. If more than
        /// 300 documents match the criteria, only the first 300, ordered by most recent date and document code, are
        /// returned.
        /// </remarks>
        /// <param name="filter">An object containing the filter criteria for retrieving loyalty card bonuses, including date range, amount
        /// range, customer information, and document code. The amount range is applied only when FromAmount is greater
        /// than zero; in that case ToAmount, if greater than zero, sets the upper bound. CustomerCode takes precedence
        /// over CustomerName if both are specified.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a response with a collection of
        /// loyalty card bonus payment documents that match the specified filter, or an empty collection if no documents
        /// are found.</returns>
        public Task<Response<PaymentDocument>> GetLoyaltyCardBonuses(Filter filter)
        {
            string q = @"SELECT b.cia_codigo as DocumentCompanyCode, mov_codigo as DocumentCode, mov_fecha as DocumentDate, mov_monto as Amount, mov_balance as Balance, c.clie_nombre as CustomerName, c.clie_codigo as CustomerCode, 'BN'::char(2) as DocumentTypeCode, '4'::char(1) as TransactionType, b.codigo as DocumentId FROM cxc_bonos_tarpref b INNER JOIN cxc_clientes c on(c.cia_codigo = '" + Escape(filter.CompanyCustomerCatalogCode) + "' AND c.clie_codigo = b.clie_codigo) WHERE b.cia_codigo = '" + Escape(filter.CompanyCatalogCode) + "' AND mov_balance > 0";

            q += " AND mov_fecha BETWEEN '" + filter.FromDate.ToString("yyyy-MM-dd") + "' AND '" + filter.ToDate.ToString("yyyy-MM-dd") + "'";

            if (filter.FromAmount > 0)
            {
                if (filter.ToAmount > 0)
                {
                    q += string.Format(" AND mov_monto >= {0} AND mov_monto <= {1}", filter.FromAmount, filter.ToAmount);
                }
                else
                {
                    q += string.Format(" AND mov_monto >= {0}", filter.FromAmount);
                }
            }

            if (!filter.CustomerCode.Equals(""))
            {
                q += " AND b.clie_codigo = '" + Escape(filter.CustomerCode) + "'";
            }
            else if (!filter.CustomerName.Equals(""))
            {
                q += " AND c.clie_nombre LIKE '%" + Escape(filter.CustomerName) + "%'";
            }

            if (!filter.DocumentCode.Equals(""))
            {
                q += " AND b.mov_codigo LIKE '%" + Escape(filter.DocumentCode) + "%'";
            }

            q += " ORDER BY mov_fecha DESC, mov_codigo DESC LIMIT 300;";

            return BaseModel.GetList<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Retrieves the details of a payment document that matches the specified loyalty card bonus filter criteria.
        /// </summary>
        /// <param name="filter">An object containing the criteria used to locate the loyalty card bonus document, including company code and
        /// document code.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a response with the payment
        /// document if found; otherwise, the response will indicate that no document matched the filter.</returns>
        public Task<Response<PaymentDocument>> GetLoyaltyCardBonus(Filter filter)
        {
            string q = @"SELECT b.cia_codigo as DocumentCompanyCode, mov_codigo as DocumentCode, mov_fecha as DocumentDate, mov_monto as Amount, mov_balance as Balance, c.clie_nombre as CustomerName, c.clie_codigo as CustomerCode, 'BN'::char(2) as DocumentTypeCode, '4'::char(1) as TransactionType FROM cxc_bonos_tarpref b INNER JOIN cxc_clientes c on(c.cia_codigo = '" + Escape(filter.CompanyCustomerCatalogCode) + "' AND c.clie_codigo = b.clie_codigo) WHERE b.cia_codigo = '" + Escape(filter.CompanyCatalogCode) + "' AND b.mov_codigo = '" + Escape(filter.DocumentCode) + "';";

            return BaseModel.Get<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Inserts all payment documents associated with the specified invoice into the database and returns the
        /// inserted records.
        /// </summary>
        /// <remarks>The method inserts each payment document as a separate record in the database. The
        /// returned collection reflects the records as stored after insertion. This method is suitable for batch
        /// insertion of payment document data. The <paramref name="invoice"/> parameter must contain valid payment
        /// documents and related fields for the insertion to succeed.</remarks>
        /// <param name="invoice">The invoice header containing the collection of payment documents to be inserted. Cannot be null.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a response with the inserted
        /// payment documents.</returns>
        public async Task<Response<PaymentDocument>> InsertAll(InvoiceHeaderTemporary invoice)
        {
            string values = "";

            foreach (PaymentDocument c in invoice.PaymentDocuments)
            {
                if (values != string.Empty)
                {
                    values += ",";
                }

                values += " ('" + Escape(invoice.CompanyCode) + "','" + Escape(invoice.InvoiceCode) + "','" + Escape(c.DocumentCode) + "'," +
                string.Format("'{0}',{1},", c.DocumentDate.ToString("yyyy-MM-dd"), c.AmountToApply) + 
                "'" + invoice.Date.ToString("yyyy-MM-dd") + "','" + Escape(c.TransactionType) + "','FT','" + Escape(invoice.CostCenterCode) + "','" + Escape(c.DocumentCostCenterCode) + "','" + Escape(c.DocumentCompanyCode) + "'," +
                string.Format(" {0})", invoice.CurrencyId);
            }

            string q = @"INSERT INTO " + table_name + " (cia_codigo, factura, avance, fechaava, montoava, fechaft, tipo, mov_transaccion, numcen, doc_numcen, doc_ciacodigo, id_moneda) VALUES " + values + " RETURNING " + fields;

            return await BaseModel.InsertList<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Asynchronously updates the return balance for the specified payment document.
        /// </summary>
        /// <remarks>The amount to apply is converted to the document's currency when the document currency
        /// differs from the converted currency. The update operation does not modify related tables beyond the return balance.</remarks>
        /// <param name="paymentDocument">The payment document containing the balance information to be updated. Cannot be null.</param>
        /// <returns>A task that represents the asynchronous update operation. The task result contains a response with the updated
        /// payment document and status information.</returns>
        public async Task<Response<PaymentDocument>> UpdateReturnBalance(PaymentDocument paymentDocument)
        {
            decimal amount = paymentDocument.Currency != null && paymentDocument.CurrencyConverted != null && paymentDocument.Currency.CurrencyId != paymentDocument.CurrencyConverted.CurrencyId ? Repositories.POS.CurrencyRepository.CurrencyConverter(paymentDocument.AmountToApply, paymentDocument.CurrencyConverted, paymentDocument.Currency) : paymentDocument.AmountToApply;
            string q = string.Format("UPDATE inv_mov_head SET mov_balance = mov_balance - {0}, mov_autorizado = '' WHERE cia_codigo = '{1}' AND mov_transaccion = '4' AND mov_codigo = '{2}' AND numcen = '{3}'", amount, Escape(paymentDocument.DocumentCompanyCode), Escape(paymentDocument.DocumentCode), Escape(paymentDocument.DocumentCostCenterCode));

            return await BaseModel.Update<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Asynchronously updates the balance for the specified advance payment document in the database.
        /// </summary>
        /// <remarks>This method executes two SQL updates: one for the advance payment record
        /// and one for the general document header. Both updates are performed for the specified document.</remarks>
        /// <param name="paymentDocument">The advance payment document whose balance will be updated. The document must have valid company code, document
        /// code, cost center code, and amount to apply properties set.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a response with the updated
        /// payment document and status information.</returns>
        public async Task<Response<PaymentDocument>> UpdateAdvancesBalance(PaymentDocument paymentDocument)
        {
            string q = string.Format("UPDATE cxc_adelantos SET mov_balance = mov_balance - {0}, mov_autorizado = '' WHERE cia_codigo = '{1}' AND mov_transaccion = 'RA' AND mov_codigo = '{2}' AND numcen = '{3}';", paymentDocument.AmountToApply, Escape(paymentDocument.DocumentCompanyCode), Escape(paymentDocument.DocumentCode), Escape(paymentDocument.DocumentCostCenterCode));

            q += string.Format(" UPDATE cxc_mov_head SET mov_balance = mov_balance - {0} WHERE cia_codigo = '{1}' AND mov_transaccion = 'RA' AND mov_codigo = '{2}' AND numcen = '{3}'", paymentDocument.AmountToApply, Escape(paymentDocument.DocumentCompanyCode), Escape(paymentDocument.DocumentCode), Escape(paymentDocument.DocumentCostCenterCode));

            return await BaseModel.Update<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Asynchronously updates the balance of the specified credit note payment document.
        /// </summary>
        /// <remarks>This method constructs and executes an SQL update statement to decrement the
        /// document balance by the amount to apply. Ensure that the payment document's identifiers are valid to avoid
        /// unintended updates.</remarks>
        /// <param name="paymentDocument">The credit note payment document whose balance will be updated. Cannot be null.</param>
        /// <returns>A task that represents the asynchronous update operation. The task result contains a response with the
        /// updated payment document and operation status.</returns>
        public async Task<Response<PaymentDocument>> UpdateCreditNoteBalance(PaymentDocument paymentDocument)
        {
            string q = string.Format("UPDATE cxc_mov_head SET mov_balance = mov_balance - {0} WHERE cia_codigo = '{1}' AND mov_transaccion = 'NC' AND mov_codigo = '{2}' AND numcen = '{3}'", paymentDocument.AmountToApply, Escape(paymentDocument.DocumentCompanyCode), Escape(paymentDocument.DocumentCode), Escape(paymentDocument.DocumentCostCenterCode));

            return await BaseModel.Update<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Asynchronously updates the balance and status of a loyalty card bonus based on the specified payment
        /// document.
        /// </summary>
        /// <param name="paymentDocument">The payment document containing the bonus amount, company code, and document code used to update the loyalty
        /// card bonus balance. Cannot be null.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a response with the updated
        /// payment document information.</returns>
        public async Task<Response<PaymentDocument>> UpdateLoyaltyCardBonusBalance(PaymentDocument paymentDocument)
        {
            string q = string.Format("UPDATE cxc_bonos_tarpref SET mov_balance = mov_balance - {0}, mov_estado = CASE WHEN mov_balance - {0} <= 0 THEN 'F' ELSE mov_estado END WHERE cia_codigo = '{1}' AND mov_codigo = '{2}'", paymentDocument.AmountToApply, Escape(paymentDocument.DocumentCompanyCode), Escape(paymentDocument.DocumentCode));

            return await BaseModel.Update<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Updates the balance of a gift card document in the database by decreasing it with the specified amount.
        /// </summary>
        /// <remarks>The method applies settings from the application configuration when executing the
        /// update. Ensure that the payment document contains valid document code, company code, and cost center code
        /// values before calling this method. This operation is asynchronous and should be awaited to ensure
        /// completion.</remarks>
        /// <param name="paymentDocument">The payment document containing the gift card balance to be updated. The document must have valid company code,
        /// document code, and cost center code values.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a response with the updated
        /// payment document.</returns>
        public async Task<Response<PaymentDocument>> UpdateGiftCardBalance(PaymentDocument paymentDocument)
        {
            string q = string.Format("UPDATE cxc_mov_head SET mov_balance = mov_balance - {0} WHERE cia_codigo = '{1}' AND mov_transaccion = 'RA' AND mov_codigo = '{2}' AND numcen = '{3}'", paymentDocument.AmountToApply, Escape(paymentDocument.DocumentCompanyCode), Escape(paymentDocument.DocumentCode), Escape(paymentDocument.DocumentCostCenterCode));

            return await BaseModel.Update<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }

        /// <summary>
        /// Asynchronously updates the balances of multiple payment documents based on their transaction types and
        /// monetary amounts.
        /// </summary>
        /// <remarks>Each payment document is processed according to its transaction type, which
        /// determines the update logic applied. The updates for all documents are executed in a single batch
        /// operation.</remarks>
        /// <param name="paymentDocuments">A list of payment documents to be processed. Each document must specify the transaction type and amount to
        /// apply. Cannot be null.</param>
        /// <returns>A task that represents the asynchronous operation. The task result contains a response object indicating the
        /// outcome of the balance update operation.</returns>
        public async Task<Response<PaymentDocument>> UpdateAllBalance(List<PaymentDocument> paymentDocuments)
        {
            string q = "";

            foreach (PaymentDocument paymentDocument in paymentDocuments)
            {
                decimal amount = paymentDocument.Currency != null && paymentDocument.CurrencyConverted != null && paymentDocument.Currency.CurrencyId != paymentDocument.CurrencyConverted.CurrencyId ? Repositories.POS.CurrencyRepository.CurrencyConverter(paymentDocument.AmountToApply, paymentDocument.CurrencyConverted, paymentDocument.Currency) : paymentDocument.AmountToApply;
                switch (paymentDocument.TransactionType)
                {
                    case "1":
                        q += string.Format(" UPDATE inv_mov_head SET mov_balance = mov_balance - {0}, mov_autorizado = '' WHERE cia_codigo = '{1}' AND mov_transaccion = '4' AND mov_codigo = '{2}' AND numcen = '{3}';", amount, Escape(paymentDocument.DocumentCompanyCode), Escape(paymentDocument.DocumentCode), Escape(paymentDocument.DocumentCostCenterCode));
                        break;
                    case "2":
                        q += string.Format(" UPDATE cxc_adelantos SET mov_balance = mov_balance - {0}, mov_autorizado = '' WHERE cia_codigo = '{1}' AND mov_transaccion = 'RA' AND mov_codigo = '{2}' AND numcen = '{3}';", amount, Escape(paymentDocument.DocumentCompanyCode), Escape(paymentDocument.DocumentCode), Escape(paymentDocument.DocumentCostCenterCode));
                        q += string.Format(" UPDATE cxc_mov_head SET mov_balance = mov_balance - {0} WHERE cia_codigo = '{1}' AND mov_transaccion = 'RA' AND mov_codigo = '{2}' AND numcen = '{3}';", amount, Escape(paymentDocument.DocumentCompanyCode), Escape(paymentDocument.DocumentCode), Escape(paymentDocument.DocumentCostCenterCode));
                        break;
                    case "3":
                        q += string.Format(" UPDATE cxc_mov_head SET mov_balance = mov_balance - {0} WHERE cia_codigo = '{1}' AND mov_transaccion = 'NC' AND mov_codigo = '{2}' AND numcen = '{3}';", amount, Escape(paymentDocument.DocumentCompanyCode), Escape(paymentDocument.DocumentCode), Escape(paymentDocument.DocumentCostCenterCode));
                        break;
                    case "4":
                        q += string.Format(" UPDATE cxc_bonos_tarpref SET mov_balance = mov_balance - {0}, mov_estado = CASE WHEN mov_balance - {0} <= 0 THEN 'F' ELSE mov_estado END WHERE cia_codigo = '{1}' AND mov_codigo = '{2}';", amount, Escape(paymentDocument.DocumentCompanyCode), Escape(paymentDocument.DocumentCode));
                        break;
                    case "5":
                        q += string.Format(" UPDATE cxc_adelantos SET mov_balance = mov_balance - {0}, mov_autorizado = '' WHERE cia_codigo = '{1}' AND mov_transaccion = 'RA' AND mov_codigo = '{2}' AND numcen = '{3}';", amount, Escape(paymentDocument.DocumentCompanyCode), Escape(paymentDocument.DocumentCode), Escape(paymentDocument.DocumentCostCenterCode));
                        q += string.Format(" UPDATE cxc_mov_head SET mov_balance = mov_balance - {0}, giftcard_activa = false WHERE cia_codigo = '{1}' AND mov_transaccion = 'RA' AND mov_codigo = '{2}' AND numcen = '{3}';", amount, Escape(paymentDocument.DocumentCompanyCode), Escape(paymentDocument.DocumentCode), Escape(paymentDocument.DocumentCostCenterCode));
                        break;
                }
            }

            return await BaseModel.Update<PaymentDocument>(Repositories.POS.AppRepository.GetSettings(), q, true);
        }
    }
}
