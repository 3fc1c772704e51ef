/*
 * Loads the receivable for one cashbox balancing sequence in the current company's catalog,
 * passing the sequence on as a double.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class ReceivableRepository : AppRepository
    {
        public static async Task<Response<Receivable>> Get(double cashboxBalancingSequence)
        {
            return await new ReceivableModel().Get(company.CompanyCatalogCode, cashboxBalancingSequence);
        }
    }
}
