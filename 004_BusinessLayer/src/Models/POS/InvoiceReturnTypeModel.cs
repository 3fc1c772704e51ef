/*
 * Reads return types from sis_tipos_devoluciones, either all of them or one by id, mapping the
 * columns onto InvoiceReturnType through aliases and calling BaseModel with the settings from
 * AppRepository.
 */
using System;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class InvoiceReturnTypeModel
    {
        #region Variables Globales
        #region Nombre de Tablas
        private readonly string table_name = "sis_tipos_devoluciones";
        #endregion

        #region Campos que se van a usar
        /// <summary>
        /// TRIM strips padding from name and note so callers receive the text without surrounding
        /// blanks.
        /// </summary>
        private readonly string fields = "tipo_dev_id as ReturnTypeId, TRIM(tipo_dev_nombre) as ReturnTypeName, TRIM(tipo_dev_nota) as ReturnTypeNote, tipo_dev_fecha as ReturnTypeDate";
        #endregion
        #endregion

        #region Metodos
        /// <summary>
        /// Metodo para obtener los tipos de devolucion
        /// </summary>
        /// <returns></returns>
        public async Task<Response<Entities.POS.InvoiceReturnType>> Get()
        {
            string sql = "SELECT " + fields + " FROM " + table_name + ";";
            return await BaseModel.GetList<Entities.POS.InvoiceReturnType>(AppRepository.GetSettings(), sql, true);
        }

        /// <summary>
        /// Metodo para obtener un tipo de devolucion en especifico
        /// </summary>
        /// <param name="returnTypeId"></param>
        /// <returns></returns>
        public async Task<Response<Entities.POS.InvoiceReturnType>> Get(int returnTypeId)
        {
            // returnTypeId is an int, so it goes into the query unquoted with no escaping needed.
            string sql = "SELECT " + fields + " FROM " + table_name + $" WHERE tipo_dev_id = {returnTypeId};";
            return await BaseModel.Get<Entities.POS.InvoiceReturnType>(AppRepository.GetSettings(), sql, true);
        }
        #endregion
    }
}
