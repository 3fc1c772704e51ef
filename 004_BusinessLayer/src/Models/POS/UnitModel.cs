/*
 * Reads measurement units from inv_unidades, either every row or one by id. Each query aliases the
 * columns to Unit property names and runs through BaseModel with settings from AppRepository.
 */
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;
using DataLayer;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    public class UnitModel
    {
        private readonly string table_name = "inv_unidades";
        private readonly string fields = "unid_nombre as UnitName, id_unidad as UnitId, codequivalente_fe as EcfEquivalentCode";
        public async Task<Response<Unit>> GetAll()
        {
            string sql = "SELECT " + this.fields + " FROM " + this.table_name + ";";
            return await BaseModel.GetList<Unit>(AppRepository.GetSettings(), sql);
        }
        public async Task<Response<Unit>> Get(int unitId)
        {
            // unitId is an int, so it goes into the WHERE clause unquoted, and BaseModel.Get
            // receives the single-row result.
            string sql = "SELECT " + this.fields + " FROM " + this.table_name + $" WHERE id_unidad = {unitId};";
            return await BaseModel.Get<Unit>(AppRepository.GetSettings(), sql);
        }
    }
}
