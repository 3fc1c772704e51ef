/*
 * Returns every row of sis_denominaciones, mapping codigo, valor and tipo to Code, Value and Type,
 * with no filter or ordering.
 */
using DataLayer;
using Entities;
using Entities.POS;
using static BusinessLayer.Repositories.POS.AppRepository;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    public class DenominationModel
    {
        private readonly string table_name = "sis_denominaciones";

        private readonly string fields = "codigo as Code, " +
                                        "valor as Value, " +
                                        "tipo as Type";

        public async Task<Response<Denomination>> Get()
        {
            string sql = "SELECT " + fields + " FROM " + table_name;

            return await BaseModel.GetList<Denomination>(GetSettings(), sql);
        }
    }
}
