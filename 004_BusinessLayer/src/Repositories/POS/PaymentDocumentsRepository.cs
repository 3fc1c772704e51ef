/*
 * Passes payment-document queries to PaymentDocumentModel, creating a new model for each call and
 * returning its Response unchanged. Most queries take only a Filter, while GetDocuments and
 * GetDocument also take a DocumentType. The write methods use the shared invoiceHeaderTemporary:
 * InsertAll saves its PaymentDocuments, and UpdateAllPaymentDocumentsBalance passes that same list
 * to UpdateAllBalance.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class PaymentDocumentsRepository : AppRepository
    {
        public async static Task<Response<PaymentDocument>> GetDocumentPayment(Filter filter)
            => await new PaymentDocumentModel().GetDocumentPayment(filter);

        public async static Task<Response<PaymentDocument>> GetApplication(Filter filter)
            => await new PaymentDocumentModel().GetApplication(filter);

        public async static Task<Response<PaymentDocument>> GetReturnBonuses(Filter filter)
            => await new PaymentDocumentModel().GetReturnBonuses(filter);

        public async static Task<Response<PaymentDocument>> GetReturnBonus(Filter filter)
            => await new PaymentDocumentModel().GetReturnBonus(filter);

        /// <summary>
        /// The filter and the documentType go to the model together, and the model decides how
        /// documentType narrows the query.
        /// </summary>
        public async static Task<Response<PaymentDocument>> GetDocuments(Filter filter, DocumentType documentType)
            => await new PaymentDocumentModel().GetDocuments(filter, documentType);

        public async static Task<Response<PaymentDocument>> GetLaywayDocuments(Filter filter)
            => await new PaymentDocumentModel().GetLaywayDocuments(filter);

        public async static Task<Response<PaymentDocument>> GetDocument(Filter filter, DocumentType documentType)
            => await new PaymentDocumentModel().GetDocument(filter, documentType);

        public async static Task<Response<PaymentDocument>> GetLoyaltyCardBonuses(Filter filter)
            => await new PaymentDocumentModel().GetLoyaltyCardBonuses(filter);

        public async static Task<Response<PaymentDocument>> GetLoyaltyCardBonus(Filter filter)
            => await new PaymentDocumentModel().GetLoyaltyCardBonus(filter);

        public async static Task<Response<PaymentDocument>> InsertAll()
        {
            // An empty PaymentDocuments list skips the model and returns a new empty Response, so
            // the caller sees no error.
            if (invoiceHeaderTemporary.PaymentDocuments.Count > 0)
                return await new PaymentDocumentModel().InsertAll(invoiceHeaderTemporary); //Facturacion normal
            else
                return new Response<PaymentDocument>();
        }

        /// <summary>
        /// Unlike InsertAll, this does not check whether the list is empty. The whole
        /// PaymentDocuments list goes to UpdateAllBalance as it is.
        /// </summary>
        public async static Task<Response<PaymentDocument>> UpdateAllPaymentDocumentsBalance() => await new PaymentDocumentModel().UpdateAllBalance(invoiceHeaderTemporary.PaymentDocuments);
    }
}
