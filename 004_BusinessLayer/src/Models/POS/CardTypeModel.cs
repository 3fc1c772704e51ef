/*
 * Reads card types from sis_tipo_tarjeta, aliasing the columns to CardType property names, for one
 * company or for all of them.
 */
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    /// <summary>
    /// CUSTOMS
    /// </summary>
    public class CardTypeModel
    {
        private readonly string table_name = "sis_tipo_tarjeta";
        private readonly string fields = "cia_codigo as CompanyCode, codigo as CardTypeId, descripcion as CardTypeName, " +
                                        "nombre_quaberix as QuaberixDescription,nombre_cardnet as CardNetDescription";

        public async Task<Response<CardType>> Get(string companyCode = "")
        {
            string query = $"SELECT {fields} FROM {table_name}";

            // A null or empty companyCode leaves out the WHERE clause, so every company's card
            // types come back.
            if (!string.IsNullOrEmpty(companyCode))
            {
                query += $" WHERE cia_codigo = '{ companyCode }'";
            }

            return await BaseModel.GetList<CardType>(AppRepository.GetSettings(), query);
        }
    }
}
