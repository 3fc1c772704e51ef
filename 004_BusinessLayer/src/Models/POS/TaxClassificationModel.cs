/*
 * Finds the tax classifications in inv_clasificacion_impuesto that are valid on a given date,
 * either all of them or one by id. The date travels as text and is cast to date in the query, so a
 * string PostgreSQL cannot read as a date makes the query fail.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class TaxClassificationModel
    {
        readonly string table_name = "inv_clasificacion_impuesto";
        readonly string fields = "id_clasificacion as ClassificationId, descripcion as Description, identificador as Identifier, fecha_desde as FromDate, fecha_hasta as ToDate, itbis as Tax";

        /// <summary>
        /// Classifications whose validity range holds the date ("yyyy-MM-dd").
        /// </summary>
        public async Task<Response<TaxClassification>> Get(string date)
        {
            // BETWEEN includes both ends, so a date equal to fecha_desde or fecha_hasta still
            // matches.
            string sql = $"SELECT {fields} FROM {table_name} WHERE CAST(@date AS date) BETWEEN fecha_desde AND fecha_hasta ORDER BY id_clasificacion;";
            return await BaseModel.GetList<TaxClassification>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["date"] = date });
        }

        public async Task<Response<TaxClassification>> Get(string date, int classificationId)
        {
            string sql = $"SELECT {fields} FROM {table_name} WHERE CAST(@date AS date) BETWEEN fecha_desde AND fecha_hasta AND id_clasificacion = @classificationId;";
            // This is still a list call, so the result holds zero or more rows rather than a
            // single object.
            return await BaseModel.GetList<TaxClassification>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["date"] = date, ["classificationId"] = classificationId });
        }
    }
}
