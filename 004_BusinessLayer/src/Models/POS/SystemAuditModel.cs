/*
 * Writes audit rows for documents into sis_bitacora and per-line detail into sis_bitacora_detalle.
 * Insert must run first: the AuditId it returns from the generated id_bitacora is what
 * InsertCreditNoteDetailAudit takes as its first argument. That id ties each credit note line to
 * its header row. Both inserts read the new row back through RETURNING and map it to UserAudit.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    /// <summary>
    /// System audit (sis_bitacora) rows written for documents, with a detail row per credit note
    /// line.
    /// </summary>
    public class SystemAuditModel
    {
        readonly string table_name = "sis_bitacora";
        readonly string table_name_detail = "sis_bitacora_detalle";

        public async Task<Response<UserAudit>> Insert(UserAudit userAudit)
        {
            // userName is bound to both usuario and usuarion, PcTerminal is stored in nombre and
            // DocumentCode in codigo. RETURNING covers only some of the columns, so the other
            // UserAudit properties are not read back from the row.
            string sql = $"INSERT INTO {table_name} (cia_codigo, tabla, programa, accion, fecha, hora, usuario, usuarion, codigo, nombre, numcen) " +
                         "VALUES (@companyCode, @moduleCode, @programName, @transactionType, @date, @hour, @userName, @userName, @documentCode, @pcTerminal, @costCenterCode) " +
                         "RETURNING id_bitacora as AuditId, cia_codigo as CompanyCode, numcen as CostCenterCode, programa as ProgramName, codigo as DocumentCode, accion as TransactionType, fecha as Date, hora as Hour;";
            // Date.Date drops the time of day, so fecha holds only the date while the time goes
            // separately into hora.
            return await BaseModel.Insert<UserAudit>(AppRepository.GetSettings(), sql, new Dictionary<string, object>
            {
                ["companyCode"] = userAudit.CompanyCode,
                ["moduleCode"] = userAudit.ModuleCode,
                ["programName"] = userAudit.ProgramName,
                ["transactionType"] = userAudit.TransactionType,
                ["date"] = userAudit.Date.Date,
                ["hour"] = userAudit.Hour,
                ["userName"] = userAudit.UserName,
                ["documentCode"] = userAudit.DocumentCode,
                ["pcTerminal"] = userAudit.PcTerminal,
                ["costCenterCode"] = userAudit.CostCenterCode
            });
        }

        public async Task<Response<UserAudit>> InsertCreditNoteDetailAudit(int auditId, CreditNoteDetail creditNoteDetail)
        {
            // The detail row repeats company and cost center and adds invoice, customer, amount,
            // tax and discount. Its RETURNING reuses UserAudit, mapping mov_transaccion to
            // TransactionType and mov_codigo to DocumentCode.
            string sql = $"INSERT INTO {table_name_detail} (id_bitacora, cia_codigo, numcen, mov_transaccion, mov_codigo, fact_codigo, cli_codigo, monto, itbis, descuento) " +
                         "VALUES (@auditId, @companyCode, @costCenterCode, @transactionCode, @documentCode, @invoiceCode, @customerCode, @amount, @taxAmount, @discountAmount) " +
                         "RETURNING id_bitacora as AuditId, cia_codigo as CompanyCode, numcen as CostCenterCode, mov_transaccion as TransactionType, mov_codigo as DocumentCode;";
            return await BaseModel.Insert<UserAudit>(AppRepository.GetSettings(), sql, new Dictionary<string, object>
            {
                ["auditId"] = auditId,
                ["companyCode"] = creditNoteDetail.CompanyCode,
                ["costCenterCode"] = creditNoteDetail.CostCenterCode,
                ["transactionCode"] = creditNoteDetail.TransactionCode,
                ["documentCode"] = creditNoteDetail.DocumentCode,
                ["invoiceCode"] = creditNoteDetail.InvoiceCode,
                ["customerCode"] = creditNoteDetail.CustomerCode,
                ["amount"] = creditNoteDetail.Amount,
                ["taxAmount"] = creditNoteDetail.TaxAmount,
                ["discountAmount"] = creditNoteDetail.DiscountAmount
            });
        }
    }
}
