/*
 * Passes straight through to SellerModel to list a company's sellers, fetch one by seller code, or
 * find one by PIN. Unlike most repositories here, the company code comes from the caller, not from
 * shared state.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class SellerRepository : AppRepository
    {
        public static async Task<Response<Seller>> Get(string companyCode)
        {
            return await new SellerModel().Get(companyCode);
        }

        public static async Task<Response<Seller>> Get(string companyCode, string sellerCode)
        {
            return await new SellerModel().Get(companyCode, sellerCode);
        }

        public static async Task<Response<Seller>> GetByPin(string companyCode, string pin)
        {
            return await new SellerModel().GetByPin(companyCode, pin);
        }
    }
}
