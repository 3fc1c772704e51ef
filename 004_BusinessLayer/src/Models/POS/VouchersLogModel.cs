/*
 * Stores and reads log entries about voucher requests in vtas.log_vouchers. InsertLog writes one
 * entry and gets its generated key back, and Get reads an entry by that key.
 */
using Entities.POS;
using DataLayer;
using BusinessLayer.Repositories.POS;
using Entities;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    public class VouchersLogModel
    {
        private readonly string table_name = "vtas.log_vouchers";
        /// <summary>
        /// OperationCode repeats tipo_operacion but turns a null into 0, while OperationType keeps
        /// the raw value.
        /// </summary>
        private readonly string fields = "codigo AS ID, fecha_hora_servidor AS DateTime,Proveedor AS Provider,tipo_peticion AS PetitionType," +
                                         "texto AS DataLog,tipo_operacion AS OperationType,coalesce(tipo_operacion,0) AS OperationCode";

        public async Task<Response<LogVouchers>> Get(int TransactionID)
        {
            string sql = "SELECT " + this.fields + " FROM " + this.table_name +
                        $" WHERE codigo = {TransactionID} ";
            return await BaseModel.Get<LogVouchers>(AppRepository.GetSettings(), sql);
        }

        public async Task<Response<LogVouchers>> InsertLog(LogVouchers logVouchers)
        {
            // Provider, PetitionType and OperationType go in unquoted, and only the free-text
            // DataLog is escaped and quoted. RETURNING hands the new codigo back aliased as ID for
            // BaseModel.Insert.
            string sql = $"INSERT INTO vtas.log_vouchers" +
                         $"(proveedor,tipo_peticion,texto,tipo_operacion) " +
                         $"VALUES({logVouchers.Provider},{logVouchers.PetitionType},'{Escape(logVouchers.DataLog)}',{logVouchers.OperationType}) RETURNING CODIGO::integer as ID";
            return await BaseModel.Insert<LogVouchers>(AppRepository.GetSettings(), sql);
        }

        private static string Escape(object value)
        {
            return value?.ToString()?.Replace("'", "''");
        }

    }
}
