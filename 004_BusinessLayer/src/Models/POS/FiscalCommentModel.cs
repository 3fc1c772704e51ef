/*
 * Reads, deletes and bulk-inserts the fiscal comment rows that are configured per company and
 * cashbox in caja.caja_comentarios_fiscales. Every method builds its SQL text by interpolating
 * arguments that pass through Escape. It then hands that text to a BaseModel call, together with
 * the settings from AppRepository.GetSettings(). The three readers share the same column list, so
 * each returned FiscalComment is filled the same way, and rows come back sorted by orden.
 */
using System.Threading.Tasks;
using Entities.POS;
using Newtonsoft.Json;
using System.Collections.Generic;
using Entities;
using DataLayer;
using System;
using BusinessLayer.Repositories.POS;
using static DataLayer.BaseModel;
using static BusinessLayer.Repositories.POS.AppRepository;

namespace BusinessLayer.Models.POS
{
    public class FiscalCommentModel
    {
        private readonly string table_name = "caja.caja_comentarios_fiscales";
        /// <summary>
        /// The aliases map each column onto a FiscalComment property name, and TRIM strips
        /// surrounding blanks from the text columns, so padded stored values come back without
        /// them.
        /// </summary>
        private readonly string fields = "codigo_compania as CompanyCode, codigo_caja as CashboxCode, TRIM(tipo_comentario) as CommentType, TRIM(identificador) as Identifier, TRIM(identificador_label) as IdentifierLabel, TRIM(estilo) as Style, codigo_barra as IsBarcode, tipo_codigo_barra as BarcodeType, orden as Order, TRIM(identificador_descripcion) as IdentifierDescription, TRIM(identificador_entidad) as IdentifierEntity, alineado as Alignment";

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, O'Brien becomes O''Brien. A null value yields null, which interpolation renders
        /// as nothing, so it reaches the SQL as an empty string ''.
        /// </summary>
        private static string Escape(object value) => value?.ToString().Replace("'", "''");

        public async Task<Response<FiscalComment>> Get(string companyCode, string cashboxCode, string commentTypeCode)
        {
            string query = $"SELECT {fields} FROM {table_name} WHERE codigo_compania = '{Escape(companyCode)}' AND tipo_comentario = '{Escape(commentTypeCode)}' AND codigo_caja = '{Escape(cashboxCode)}' ORDER BY orden";
            return await BaseModel.GetList<FiscalComment>(AppRepository.GetSettings(), query, true);
        }

        public async Task<Response<FiscalComment>> GetForInvoice(string companyCode, string cashboxCode)
        {
            // Works the same as Get, with the comment type fixed to 'FAC'; GetForReturn below does
            // the same with 'DEV'.
            string query = $"SELECT {fields} FROM {table_name} WHERE codigo_compania = '{Escape(companyCode)}' AND tipo_comentario = 'FAC' AND codigo_caja = '{Escape(cashboxCode)}' ORDER BY orden";
            return await BaseModel.GetList<FiscalComment>(AppRepository.GetSettings(), query, true);
        }

        public async Task<Response<FiscalComment>> GetForReturn(string companyCode, string cashboxCode)
        {
            string query = $"SELECT {fields} FROM {table_name} WHERE codigo_compania = '{Escape(companyCode)}' AND tipo_comentario = 'DEV' AND codigo_caja = '{Escape(cashboxCode)}' ORDER BY orden";
            return await BaseModel.GetList<FiscalComment>(AppRepository.GetSettings(), query, true);
        }

        public async Task<Response<FiscalComment>> DeleteFiscalComments(string companyCode, string cashboxCode, string commentTypeCode)
        {
            // Removes every row of the given type for this company and cashbox, not just a single
            // comment.
            string sqlCommand = $"DELETE  FROM {table_name}  WHERE codigo_compania = '{Escape(companyCode)}' AND codigo_caja = '{Escape(cashboxCode)}' AND tipo_comentario = '{Escape(commentTypeCode)}'";
            return await BaseModel.Delete<FiscalComment>(AppRepository.GetSettings(), sqlCommand, true);
        }

        public async Task<Response<FiscalComment>> Insert(List<FiscalComment> fiscalComments)
        {
            string values = "";

            foreach (FiscalComment item in fiscalComments)
            {
                // A comma is added only before the second and later tuples, so two items give '
                // (...), (...)'.
                if (values != string.Empty) { values += ","; }
                // Text values are quoted and escaped, while IsBarcode, BarcodeType and Order are
                // written unquoted, as their ToString output.
                values += $@" ('{Escape(item.CompanyCode)}','{Escape(item.CashboxCode)}','{Escape(item.CommentType)}','{Escape(item.Identifier)}'," +
                $"'{Escape(item.IdentifierLabel)}','{Escape(item.Style)}',{item.IsBarcode},{item.BarcodeType},{item.Order}," +
                $"'{Escape(item.IdentifierDescription)}','{Escape(item.IdentifierEntity)}','{Escape(item.Alignment)}')";
            }

            string sqlCommand = "INSERT INTO caja.caja_comentarios_fiscales" +
                "(codigo_compania, codigo_caja, tipo_comentario, identificador, identificador_label, estilo, codigo_barra" +
                ", tipo_codigo_barra, orden, identificador_descripcion, identificador_entidad, alineado) " +
                $"VALUES {values}";

            return await BaseModel.InsertList<FiscalComment>(AppRepository.GetSettings(), sqlCommand, true);
        }
    }
}
