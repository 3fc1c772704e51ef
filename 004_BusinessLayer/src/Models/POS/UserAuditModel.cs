/*
 * Tracks which user is active in which program, terminal and document in sis_usuarios_activos.
 * Insert adds a row, GetAll lists the rows ordered by user id, and Delete removes a user's rows.
 * Text values pass through Escape before they are placed inside quoted SQL literals.
 */
using Entities;
using Entities.POS;
using DataLayer;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class UserAuditModel
    {
        private readonly string table_name = "sis_usuarios_activos";
        /// <summary>
        /// Public, and aliased to UserAudit property names so that GetAll's rows fill the entity.
        /// </summary>
        public readonly string fields = "cia_codigo as CompanyCode, usua_numcen as CostCenterCode, usua_item as UserId, usua_sistema as UserName, usua_programa as ProgramName, " +
                                        "usua_modulo as ModuleCode, usua_windows as PcUser, usua_terminal as PcTerminal, usua_documento as DocumentCode, codigo as DocumentId, " +
                                        "usua_transaccion as TransactionType, usua_auditar as AuditUser";


        public async Task<Response<UserAudit>> GetAll()
        {
            string sql = "SELECT " + this.fields + " FROM " + this.table_name + " ORDER BY usua_item ASC;";
            return await BaseModel.GetList<UserAudit>(AppRepository.GetSettings(), sql);
        }

        public async Task<Response<UserAudit>> Insert(UserAudit userAudit)
        {
            // Placeholder indexes follow the column list, not the fields string: {0} is usua_item
            // from UserId and {1} is usua_windows from PcUser, so moving a column means moving its
            // argument too. {0}, {9} and {10} are written unquoted.
            string sql = string.Format("INSERT INTO " + this.table_name
                                        + " (usua_item, usua_windows, usua_sistema, usua_programa, cia_codigo, usua_terminal, "
                                        + "usua_documento, usua_modulo, usua_transaccion, usua_auditar, codigo, usua_numcen) VALUES"
                                        + "({0},'{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}',{9},{10},'{11}')", userAudit.UserId
                                        , Escape(userAudit.PcUser), Escape(userAudit.UserName), Escape(userAudit.ProgramName), Escape(userAudit.CompanyCode), Escape(userAudit.PcTerminal),
                                        Escape(userAudit.DocumentCode), Escape(userAudit.ModuleCode), Escape(userAudit.TransactionType), userAudit.AuditUser,
                                        userAudit.DocumentId, Escape(userAudit.CostCenterCode));
            return await BaseModel.Insert<UserAudit>(AppRepository.GetSettings(), sql);
        }

        /// <summary>
        /// Doubles single quotes, so O'Neil becomes O''Neil inside a literal. A null value yields
        /// null, which string.Format and interpolation render as empty text, so the column receives
        /// ''.
        /// </summary>
        private static string Escape(object value)
        {
            return value?.ToString()?.Replace("'", "''");
        }

        public async Task<Response<UserAudit>> Delete(int userId)
        {
            // Removes every row with this usua_item, whatever its program or terminal.
            string sql = "DELETE FROM " + this.table_name + $" WHERE usua_item = {userId};";
            return await BaseModel.Delete<UserAudit>(AppRepository.GetSettings(), sql);
        }
    }
}
