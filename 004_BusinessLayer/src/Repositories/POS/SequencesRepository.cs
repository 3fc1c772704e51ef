/*
 * Runs SequenceModel.Update for the current company's catalog and returns its response. The shared
 * company must be loaded first.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class SequencesRepository : AppRepository
    {
        public static async Task<Response<Sequences>> Update()
        {
            return await new SequenceModel().Update(company.CompanyCatalogCode);
        }

    }
}
