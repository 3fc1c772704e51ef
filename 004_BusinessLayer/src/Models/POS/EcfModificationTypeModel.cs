/*
 * Reads ECF modification types from dgii.tipos_modificacionecf, either all of them or one by
 * integer id, with names trimmed of padding.
 */
using DataLayer;
using Entities;
using Entities.POS;
using static BusinessLayer.Repositories.POS.AppRepository;
using System;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    public class EcfModificationTypeModel
    {
        private readonly string table_name = "dgii.tipos_modificacionecf";

        private readonly string fields = "id as Id, TRIM(nombre) as Name";

        public async Task<Response<EcfModificationType>> Get()
        {
            string sql = "SELECT " + fields + " FROM " + table_name + ";";

            return await BaseModel.GetList<EcfModificationType>(GetSettings(), sql);
        }

        public async Task<Response<EcfModificationType>> Get(int id)
        {
            // The integer id is interpolated straight into the SQL and needs no quoting.
            string sql = "SELECT " + fields + " FROM " + table_name + $" WHERE id = {id};";

            return await BaseModel.Get<EcfModificationType>(GetSettings(), sql);
        }
    }
}
