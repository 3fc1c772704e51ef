/*
 * Reads combos in the current company catalog. GetCombos asks the model for a combo's list and Get
 * asks for combo headers.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class CombosRepository : AppRepository
    {
        public static async Task<Response<Combos>> GetCombos(string comboCode)
        {
            return await new CombosModel().GetComboList(company.CompanyCatalogCode, comboCode);
        }

        /// <summary>
        /// The empty default comboCode is passed to GetComboHeader unchanged.
        /// </summary>
        public static async Task<Response<Combos>> Get(string comboCode = "")
        {
            return await new CombosModel().GetComboHeader(company.CompanyCatalogCode, comboCode);
        }

    }
}
