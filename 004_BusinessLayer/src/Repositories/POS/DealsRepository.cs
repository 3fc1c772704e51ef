/*
 * Forwards deal queries to the deals model, adding the current company's catalog code from shared
 * AppRepository state. For discounts it adds both the company code and the catalog code.
 */
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class DealsRepository : AppRepository
    {
        /// <summary>
        /// Deals are matched by item reference, quantity and unit.
        /// </summary>
        public async static Task<Response<Deals>> Get(string Reference, decimal quantity, int unitID)
        {
            Response<Deals> response = await new DealsModel().Get(AppRepository.company.CompanyCatalogCode, Reference, quantity, unitID);
            return response;
        }

        public async static Task<Response<DealUsage>> GetUsage(int dealID, string Reference)
        {
            Response<DealUsage> response = await new DealsModel().GetUsage(AppRepository.company.CompanyCatalogCode, dealID, Reference);
            return response;
        }

        /// <summary>
        /// This lookup and GetDealDays pass no company code: only the deal id and, here, the cash
        /// box code.
        /// </summary>
        public async static Task<Response<DealCashBox>> GetApplyCashBox(int dealID, string cashBoxCode)
        {
            Response<DealCashBox> response = await new DealsModel().GetDealApplyCashbox(dealID, cashBoxCode);
            return response;
        }

        public async static Task<Response<DealDays>> GetDealDays(int dealID)
        {
            Response<DealDays> response = await new DealsModel().GetDealDays(dealID);
            return response;
        }

        /// <summary>
        /// The discount query receives the company code, cash box, item reference, customer,
        /// catalog code, quantity and unit, in that order.
        /// </summary>
        public async static Task<Response<DealDiscount>> GetDealDiscount(string cashBoxCode, string Reference, string customerCode, decimal itemQuantity, int unitID)
        {
            Response<DealDiscount> response = await new DealsModel().GetDealDiscount(AppRepository.company.CompanyCode, cashBoxCode, Reference, customerCode, AppRepository.company.CompanyCatalogCode, itemQuantity, unitID);
            return response;
        }
    }
}
