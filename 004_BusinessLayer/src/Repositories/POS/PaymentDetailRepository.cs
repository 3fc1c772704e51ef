/*
 * Reads payment details, and saves the payment details held on the shared invoiceHeaderTemporary,
 * through PaymentDetailModel.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class PaymentDetailRepository : AppRepository
    {
        /// <summary>
        /// Obtiene la informacion de PaymentDetail
        /// </summary>
        /// <returns></returns>
        public async static Task<Response<PaymentDetail>> Get()
        {
            return await new PaymentDetailModel().Get();
        }

        public async static Task<Response<PaymentDetail>> InsertAll()
        {
            // With no payment details nothing is written, and a new empty Response is returned, so
            // the caller sees no error.
            if (invoiceHeaderTemporary.PaymentDetails.Count > 0)
                return await new PaymentDetailModel().InsertAll(invoiceHeaderTemporary); //Facturacion normal
            else
                return new Response<PaymentDetail>();
        }
    }
}
