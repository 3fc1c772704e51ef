/*
 * Business-layer entry points for POS invoices. Each method creates a fresh InvoiceModel and
 * passes it the current session's company, cost center, cashbox, cashier and seller, all read from
 * shared static fields. GetAll, GetAllForReturns, Get and GetLast post-process every invoice they
 * return in the same way: they fill in the receipt type code and message, look up the loyalty
 * card, and resolve the currency. The write path works on the shared invoiceHeaderTemporary.
 * Insert stores the header, and for credit invoices also the credit record and customer balance,
 * while InsertDetails generates any gift cards before storing the lines. Both invalidation methods
 * write an audit record before asking the model to invalidate.
 */
using System;
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;
using DataLayer;

namespace BusinessLayer.Repositories.POS
{
    public class InvoiceRepository : AppRepository
    {
        /// <summary>
        /// Lists invoices between fromDate and toDate for the current cost center, cashbox, cashier
        /// and seller, trimming those codes before the query. The session's costCenter,
        /// cashboxBalancing and user must therefore be set. customerCode, the amount range and
        /// documentNumber are passed through unchanged, and their defaults are left for
        /// InvoiceModel to interpret.
        /// </summary>
        public static async Task<Response<Invoice>> GetAll(string fromDate, string toDate, string customerCode = "", double fromAmount = 0, double toAmount = 0, string documentNumber = "")
        {
            Response<Invoice> response = await new InvoiceModel().GetAll(
                company.CompanyCode,
                fromDate,
                toDate,
                customerCode,
                costCenter.CostCenterCode.Trim(),
                cashboxBalancing.CashboxCode.Trim(),
                cashboxBalancing.CashierCode.Trim(),
                user.SellerCode.Trim(),
                fromAmount,
                toAmount,
                documentNumber
            );

            // A null response, an error or a missing list is handed back untouched, so callers
            // must check for null themselves.
            if (response is null || response.ReturnedObjectList is null || response.Error)
            {
                return response;
            }

            foreach (Invoice invoice in response.ReturnedObjectList)
            {
                // NcfType is converted to an int and mapped to its type code, and that code is
                // then mapped to a display message. The message depends on the code, so these two
                // lines must stay in this order.
                invoice.NcfTypeCode = NcfRepository.GetNcfTypeCode(Convert.ToInt32(invoice.NcfType));
                invoice.NcfTypeMessage = NcfRepository.GetNcfTypeMessage(invoice.NcfTypeCode);

                // The loyalty lookup runs only for positive card codes and costs one awaited
                // customer query per invoice. A failed or empty lookup is ignored, and the invoice
                // is returned without a loyalty card.
                if (invoice.LoyaltyCardCode > 0)
                {
                    Response<Customer> customerResponse = await CustomerRepository.GetCustomerByLoyaltyCardCode("", invoice.LoyaltyCardCode);

                    if (!customerResponse.Error && customerResponse.ReturnedObject != null)
                    {
                        invoice.SetLoyaltyCard(customerResponse.ReturnedObject.LoyaltyCard);
                    }
                }

                // A CurrencyId of 0 is replaced by the session's functional currency before the
                // currency object is resolved.
                if (invoice.CurrencyId == 0)
                {
                    invoice.CurrencyId = functionalCurrency.CurrencyId;
                }

                invoice.Currency = GetCurrency(invoice.CurrencyId);

                // GetCurrency can yield null, and then Currency stays null. Otherwise its Rate is
                // overwritten with the CurrencyRate saved on the invoice.
                if (invoice.Currency != null)
                {
                    invoice.Currency.Rate = invoice.CurrencyRate;
                }
            }

            return response;
        }

        /// <summary>
        /// Variant of GetAll used to choose an invoice for a return. Only the company, the dates,
        /// the cost center and the optional filters reach the model, so the cashbox, cashier and
        /// seller do not narrow the list. The model takes the cost center before customerCode here,
        /// unlike in GetAll.
        /// </summary>
        public static async Task<Response<Invoice>> GetAllForReturns(string fromDate, string toDate, string customerCode = "", double fromAmount = 0, double toAmount = 0, string documentNumber = "")
        {
            Response<Invoice> response = await new InvoiceModel().GetAllForReturns(
                company.CompanyCode,
                fromDate,
                toDate,
                costCenter.CostCenterCode.Trim(),
                customerCode,
                fromAmount,
                toAmount,
                documentNumber
            );

            if (response is null || response.ReturnedObjectList is null || response.Error)
            {
                return response;
            }

            foreach (Invoice invoice in response.ReturnedObjectList)
            {
                invoice.NcfTypeCode = NcfRepository.GetNcfTypeCode(Convert.ToInt32(invoice.NcfType));
                invoice.NcfTypeMessage = NcfRepository.GetNcfTypeMessage(invoice.NcfTypeCode);

                if (invoice.LoyaltyCardCode > 0)
                {
                    Response<Customer> customerResponse = await CustomerRepository.GetCustomerByLoyaltyCardCode("", invoice.LoyaltyCardCode);

                    if (!customerResponse.Error && customerResponse.ReturnedObject != null)
                    {
                        invoice.SetLoyaltyCard(customerResponse.ReturnedObject.LoyaltyCard);
                    }
                }

                if (invoice.CurrencyId == 0)
                {
                    invoice.CurrencyId = functionalCurrency.CurrencyId;
                }

                invoice.Currency = GetCurrency(invoice.CurrencyId);

                if (invoice.Currency != null)
                {
                    invoice.Currency.Rate = invoice.CurrencyRate;
                }
            }

            return response;
        }

        /// <summary>
        /// Fetches one invoice by code, or by its transaction ID (mov_secuencia) when byId is set,
        /// and applies the same receipt type, loyalty and currency enrichment as the list methods.
        /// Keep these four copies in step when changing one.
        /// </summary>
        public static async Task<Response<Invoice>> Get(string invoiceCode, bool byId = false)
        {
            Response<Invoice> response = await new InvoiceModel().Get(company.CompanyCode, invoiceCode, byId);

            // Single-invoice reads check ReturnedObject rather than ReturnedObjectList, so a
            // not-found result comes back without enrichment.
            if (response is null || response.Error || response.ReturnedObject is null)
            {
                return response;
            }

            response.ReturnedObject.NcfTypeCode = NcfRepository.GetNcfTypeCode(Convert.ToInt32(response.ReturnedObject.NcfType));
            response.ReturnedObject.NcfTypeMessage = NcfRepository.GetNcfTypeMessage(response.ReturnedObject.NcfTypeCode);

            if (response.ReturnedObject.LoyaltyCardCode > 0)
            {
                Response<Customer> customerResponse = await CustomerRepository.GetCustomerByLoyaltyCardCode("", response.ReturnedObject.LoyaltyCardCode);

                if (!customerResponse.Error && customerResponse.ReturnedObject != null)
                {
                    response.ReturnedObject.SetLoyaltyCard(customerResponse.ReturnedObject.LoyaltyCard);
                }
            }

            if (response.ReturnedObject.CurrencyId == 0)
            {
                response.ReturnedObject.CurrencyId = functionalCurrency.CurrencyId;
            }

            response.ReturnedObject.Currency = GetCurrency(response.ReturnedObject.CurrencyId);

            if (response.ReturnedObject.Currency != null)
            {
                response.ReturnedObject.Currency.Rate = response.ReturnedObject.CurrencyRate;
            }

            return response;
        }

        /// <summary>
        /// GetByOrder, GetByQuotation and GetByLayaway return the model's result directly. They do
        /// none of the receipt type, loyalty or currency enrichment.
        /// </summary>
        public static async Task<Response<Invoice>> GetByOrder(int sequence)
        {
            Response<Invoice> response = await new InvoiceModel().GetByOrder(company.CompanyCode, sequence);
            return response;
        }

        public static async Task<Response<Invoice>> GetByQuotation(int sequence)
        {
            Response<Invoice> response = await new InvoiceModel().GetByQuotation(company.CompanyCode, sequence);
            return response;
        }

        public static async Task<Response<Invoice>> GetByLayaway(string layawayCode)
        {
            Response<Invoice> response = await new InvoiceModel().GetByLayaway(company.CompanyCode, layawayCode);
            return response;
        }

        /// <summary>
        /// Returns the latest invoice for the current cashbox, whose code is passed untrimmed here.
        /// The invoice is then enriched the same way as in Get.
        /// </summary>
        public static async Task<Response<Invoice>> GetLast()
        {
            Response<Invoice> response = await new InvoiceModel().GetLast(company.CompanyCode, cashboxBalancing.CashboxCode);

            if (response is null || response.Error || response.ReturnedObject is null)
            {
                return response;
            }

            response.ReturnedObject.NcfTypeCode = NcfRepository.GetNcfTypeCode(Convert.ToInt32(response.ReturnedObject.NcfType));
            response.ReturnedObject.NcfTypeMessage = NcfRepository.GetNcfTypeMessage(response.ReturnedObject.NcfTypeCode);

            if (response.ReturnedObject.LoyaltyCardCode > 0)
            {
                Response<Customer> customerResponse = await CustomerRepository.GetCustomerByLoyaltyCardCode("", response.ReturnedObject.LoyaltyCardCode);

                if (!customerResponse.Error && customerResponse.ReturnedObject != null)
                {
                    response.ReturnedObject.SetLoyaltyCard(customerResponse.ReturnedObject.LoyaltyCard);
                }
            }

            if (response.ReturnedObject.CurrencyId == 0)
            {
                response.ReturnedObject.CurrencyId = functionalCurrency.CurrencyId;
            }

            response.ReturnedObject.Currency = GetCurrency(response.ReturnedObject.CurrencyId);

            if (response.ReturnedObject.Currency != null)
            {
                response.ReturnedObject.Currency.Rate = response.ReturnedObject.CurrencyRate;
            }

            return response;
        }

        /// <summary>
        /// This method and GetOnHoldInvoices key on CompanyCatalogCode rather than CompanyCode, and
        /// return the model's response without enrichment.
        /// </summary>
        public static async Task<Response<Invoice>> GetInvoiceCashBox(double cashboxsequence)
        {
            Response<Invoice> response = await new InvoiceModel().GetInvoiceCashBox(company.CompanyCatalogCode, cashboxsequence);

            return response;
        }

        public static async Task<Response<Invoice>> GetOnHoldInvoices(string date, string cashier)
        {
            Response<Invoice> response = await new InvoiceModel().GetOnHoldInvoices(company.CompanyCatalogCode, date, cashier);
            return response;
        }

        /// <summary>
        /// Saves the invoice held in invoiceHeaderTemporary after stamping the session user's ID on
        /// it. For credit invoices the credit record is inserted next, and the customer balance is
        /// updated only if that insert succeeds. Either failure is copied onto the header response
        /// with a prefixed message. The caller then sees an error even though the header insert
        /// succeeded and its ReturnedObject is kept.
        /// </summary>
        public static async Task<Response<Invoice>> Insert()
        {
            invoiceHeaderTemporary.UserId = user.UserId;
            Response<Invoice> response = await new InvoiceModel().Insert(invoiceHeaderTemporary);

            // Non-credit invoices and any failed header insert stop here, so no credit record is
            // written without a stored header.
            if (response.Error || !invoiceHeaderTemporary.InvoiceType.Equals((int)Constants.InvoiceType.Credit))
            {
                return response;
            }

            Response<Invoice> creditResponse = await new InvoiceModel().InsertCredit(invoiceHeaderTemporary);

            if (creditResponse.Error)
            {
                response.Error = creditResponse.Error;
                response.ResponseError = creditResponse.ResponseError;
                response.ResponseError.Message = "Error al insertar la factura a crédito: " + creditResponse.ResponseError.Message;
            }
            else
            {
                Response<Customer> customerResponse = await CustomerRepository.UpdateCustomerBalance();

                if (customerResponse.Error)
                {
                    response.Error = customerResponse.Error;
                    response.ResponseError = customerResponse.ResponseError;
                    response.ResponseError.Message = "Error al acutalizar el balance del cliente: " + customerResponse.ResponseError.Message;
                }
            }

            return response;
        }

        /// <summary>
        /// Stores the detail lines of invoiceHeaderTemporary. For gift card sales, each detail
        /// flagged as a gift card with a non-null GiftCards list first has its cards generated. The
        /// generated list then replaces the one on the detail, so the inserted lines carry it. The
        /// first generation failure returns at once with a prefixed message, and the details are
        /// not inserted.
        /// </summary>
        public static async Task<Response<InvoiceDetailTemporary>> InsertDetails()
        {
            Response<InvoiceDetailTemporary> response = new Response<InvoiceDetailTemporary>();

            if (invoiceHeaderTemporary.IsGiftCardSale)
            {
                foreach (InvoiceDetailTemporary invoiceDetailTemporary in invoiceHeaderTemporary.Details)
                {
                    if (invoiceDetailTemporary.IsGiftCard && invoiceDetailTemporary.GiftCards != null)
                    {
                        Response<GiftCard> giftCardResult = await BusinessLayer.Repositories.POS.GiftCardRepository.GenerateGiftCards(invoiceDetailTemporary.GiftCards);

                        if (giftCardResult.Error)
                        {
                            response.Error = giftCardResult.Error;
                            response.ResponseError = giftCardResult.ResponseError;
                            response.MessageType = giftCardResult.MessageType;
                            response.ResponseError.Message = "Error al generar las giftcards: " + giftCardResult.ResponseError.Message;
                            return response;
                        }

                        invoiceDetailTemporary.GiftCards = giftCardResult.ReturnedObjectList;
                    }
                }
            }

            response = await new InvoiceModel().InsertDetails(invoiceHeaderTemporary);

            return response;
        }

        /// <summary>
        /// Looks up a stored header by the company, cost center and invoice code of the given
        /// temporary header; it uses the argument, not the shared invoiceHeaderTemporary.
        /// </summary>
        public static async Task<Response<Invoice>> GetHeader(InvoiceHeaderTemporary invoiceHeaderTemporary)
        {
            Response<Invoice> response = await new InvoiceModel().GetHeader(invoiceHeaderTemporary.CompanyCode, invoiceHeaderTemporary.CostCenterCode, invoiceHeaderTemporary.InvoiceCode);

            return response;
        }

        public static async Task<Response<Invoice>> GetInvoiceId(string companyCode, string costCenterCode, string invoiceCode)
        {
            Response<Invoice> response = await new InvoiceModel().GetInvoiceId(companyCode, costCenterCode, invoiceCode);

            return response;
        }

        /// <summary>
        /// Voids an invoice by ID with a fixed automatic audit reason. The audit record is written
        /// first; if it fails, the model's invalidation is not called and the audit error is
        /// returned.
        /// </summary>
        public static async Task<Response<Invoice>> InvalidateInvoiceInProcess(int invoiceId)
        {
            Response<Invoice> response = new Response<Invoice>();

            Response<Audit> auditResponse = await AuditRepository.InsertInvalidateInvoiceAudit("ANULADA AUTOMATICAMENTE POR ERROR DE IMPRESORA FISCAL");

            if (auditResponse.Error)
            {
                response.Error = auditResponse.Error;
                response.ResponseError = auditResponse.ResponseError;
                return response;
            }

            response = await new InvoiceModel().InvalidateIncoice(invoiceId);

            return response;
        }

        /// <summary>
        /// Voids an invoice chosen by a user. The steps run in this order and stop at the first
        /// failure: refuse invoices with a NIF, update the used bonification quantity for each
        /// detail with a positive BonificationCode, write the audit record, then invalidate by
        /// InvoiceId.
        /// </summary>
        public static async Task<Response<Invoice>> InvalidateInvoice(Invoice invoice)
        {
            Response<Invoice> response = new Response<Invoice>();

            // A NIF that is not blank after trimming blocks the change, with Error set and
            // MessageType Warning.
            if (!string.IsNullOrEmpty(invoice.NIF.Trim()))
            {                
                response.Error = true;
                response.MessageType = MessageType.Warning;
                response.ResponseError.Message = "Esta factura no puede ser modificada, porque esta asociada a un NIF.";
                return response;
            }

            // Null or empty Details skips the bonification step, and the invoice goes straight to
            // the audit and invalidation.
            if (invoice.Details != null && invoice.Details.Count > 0)
            {
                foreach (InvoiceDetail invoiceDetail in invoice.Details)
                {
                    if (invoiceDetail.BonificationCode > 0)
                    {
                        Response<InvoiceDetail> bonfResponse = await new InvoiceModel().UpdateBonificationUsedQuantity(invoiceDetail);

                        if (bonfResponse.Error)
                        {
                            response.Error = bonfResponse.Error;
                            response.ResponseError = bonfResponse.ResponseError;
                            return response;
                        }
                    }
                }
            }

            Response<Audit> auditResponse = await AuditRepository.InsertInvalidateInvoiceAudit(invoice, "FACTURA ANULADA POR USUARIO");

            if (auditResponse.Error)
            {
                response.Error = auditResponse.Error;
                response.ResponseError = auditResponse.ResponseError;
                return response;
            }

            response = await new InvoiceModel().InvalidateIncoice(invoice.InvoiceId);

            return response;
        }

        /// <summary>
        /// The two GetDetails overloads differ only in what they hand the model: the whole invoice,
        /// or the three codes that identify it.
        /// </summary>
        public static async Task<Response<InvoiceDetail>> GetDetails(Invoice invoice)
        {
            Response<InvoiceDetail> response = await new InvoiceModel().GetDetails(invoice);

            return response;
        }

        public static async Task<Response<InvoiceDetail>> GetDetails(string companyCode, string costCenterCode, string invoiceCode)
        {
            Response<InvoiceDetail> response = await new InvoiceModel().GetDetails(companyCode, costCenterCode, invoiceCode);

            return response;
        }

        public static async Task<Response<Invoice>> SetPrintedInvoice(Invoice invoice)
        {
            Response<Invoice> response = await new InvoiceModel().SetPrintedInvoice(invoice);

            return response;
        }

        /// <summary>
        /// Updates stored invoice details from the shared returnInProcess. FinalizeReturn calls
        /// this after the return's header, details and user audit are written.
        /// </summary>
        public static async Task<Response<InvoiceDetail>> UpdateDetailsForReturn()
        {
            Response<InvoiceDetail> response = await new InvoiceModel().UpdateDetailsForReturn(returnInProcess);

            return response;
        }
    }
}
