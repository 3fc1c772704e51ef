/*
 * Lists card types by calling Get on a new CardTypeModel with an empty string and returning its
 * Response as is.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class CardTypeRepository : AppRepository
    {
        public static async Task<Response<CardType>> Get()
        {
            return await new CardTypeModel().Get("");
        }
    }
}
