/*
 * Reads eCF modification types, either the full list or a single entry by id, passing the call
 * straight to the model without adding shared state.
 */
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class EcfModificationTypeRepository : AppRepository
    {
        public async static Task<Response<EcfModificationType>> Get()
        {
            Response<EcfModificationType> response = await new EcfModificationTypeModel().Get();
            return response;
        }

        /// <summary>
        /// The id is passed on as given, with no range check here.
        /// </summary>
        public async static Task<Response<EcfModificationType>> Get(int id)
        {
            Response<EcfModificationType> response = await new EcfModificationTypeModel().Get(id);
            return response;
        }
    }
}
