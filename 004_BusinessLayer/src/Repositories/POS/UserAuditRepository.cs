/*
 * Writes audit rows for the current user when a return, credit note, layaway or advance payment is
 * processed. Each insert first calls UserAuditModel.Delete for the user's id; if that reports an
 * error, nothing is inserted and that response is returned. Most fields come from shared state
 * (company, cost center, user, the return in process or the temporary invoice header), plus the
 * Windows user and machine names from Environment. The credit-note path also writes a system audit
 * row and a detail audit linked to it by the new audit id.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class UserAuditRepository : AppRepository
    {
        public static async Task<Response<UserAudit>> GetAll()
        {
            return await new UserAuditModel().GetAll();
        }

        public static async Task<Response<UserAudit>> InsertReturnAudit()
        {
            Response<UserAudit> response = await new UserAuditModel().Delete(user.UserId);
            if (response.Error) return response;

            // Returns are audited under module INV with transaction type "4", taking the document
            // code and id from the shared returnInProcess.
            UserAudit userAudit = new UserAudit
            {
                CompanyCode = company.CompanyCatalogCode,
                CostCenterCode = costCenter.CostCenterCode,
                UserId = user.UserId,
                UserName = user.Login,
                ProgramName = "Devoluciones Sobre Ventas",
                ModuleCode = "INV",
                PcUser = Environment.UserName,
                PcTerminal = Environment.MachineName,
                DocumentCode = returnInProcess.ReturnCode,
                DocumentId = returnInProcess.ReturnId,
                TransactionType = "4",
                AuditUser = false
            };

            // Returns write only the user audit; no system audit row is added.
            return await new UserAuditModel().Insert(userAudit);
        }

        public static async Task<Response<UserAudit>> InsertCreditNoteAudit(CreditNote creditNote, CreditNoteDetail creditNoteDetail)
        {
            Response<UserAudit> response = await new UserAuditModel().Delete(user.UserId);
            if (response.Error) return response;

            // Credit notes take company, cost center, document and transaction type from the note
            // itself, not from shared state. This is the only audit in these methods that stamps
            // Date.
            UserAudit userAudit = new UserAudit
            {
                CompanyCode = creditNote.CompanyCode,
                CostCenterCode = creditNote.CostCenterCode,
                UserId = user.UserId,
                UserName = user.Login,
                ProgramName = "Notas de Crédito",
                ModuleCode = "CXC",
                PcUser = Environment.UserName,
                PcTerminal = Environment.MachineName,
                DocumentCode = creditNote.DocumentCode,
                DocumentId = creditNote.DocumentId,
                TransactionType = creditNote.TransactionCode,
                AuditUser = false,
                Date = DateTime.Now
            };
            // Hour is the time on a 12-hour clock in invariant culture; for example, 14:05:09
            // becomes "02:05:09 PM".
            userAudit.Hour = userAudit.Date.ToString("hh:mm:ss tt", CultureInfo.InvariantCulture);

            // Three writes follow in order: the user audit, the system audit, then the credit note
            // detail linked to the system audit. An error at any step returns that step's response
            // and skips the rest.
            response = await new UserAuditModel().Insert(userAudit);
            if (response.Error) return response;

            response = await new SystemAuditModel().Insert(userAudit);
            if (response.Error) return response;

            // When the system audit insert returns no object, the detail audit is written with
            // audit id 0.
            int auditId = response.ReturnedObject != null ? response.ReturnedObject.AuditId : 0;

            response = await new SystemAuditModel().InsertCreditNoteDetailAudit(auditId, creditNoteDetail);
            return response;

        }

        public static async Task<Response<UserAudit>> InsertLayawayAudit()
        {
            Response<UserAudit> response = await new UserAuditModel().Delete(user.UserId);
            if (response.Error) return response;

            // Layaways read the document code and id from invoiceHeaderTemporary.Layaway, which
            // must be set, and use transaction type "R".
            UserAudit userAudit = new UserAudit
            {
                CompanyCode = invoiceHeaderTemporary.CompanyCode,
                CostCenterCode = invoiceHeaderTemporary.CostCenterCode,
                UserId = user.UserId,
                UserName = user.Login,
                ProgramName = "Reservaciones a Clientes",
                ModuleCode = "INV",
                PcUser = Environment.UserName,
                PcTerminal = Environment.MachineName,
                DocumentCode = invoiceHeaderTemporary.Layaway.LayawayCode,
                DocumentId = invoiceHeaderTemporary.Layaway.LayawayId,
                TransactionType = "R",
                AuditUser = false
            };

            return await new UserAuditModel().Insert(userAudit);
        }

        public static async Task<Response<UserAudit>> InsertAdvancePaymentAudit()
        {
            Response<UserAudit> response = await new UserAuditModel().Delete(user.UserId);
            if (response.Error) return response;

            // This overload reads the advance payment code and id from the temporary header's
            // Layaway.
            UserAudit userAudit = new UserAudit
            {
                CompanyCode = invoiceHeaderTemporary.CompanyCode,
                CostCenterCode = invoiceHeaderTemporary.CostCenterCode,
                UserId = user.UserId,
                UserName = user.Login,
                ProgramName = "Recibos de Adelantos",
                ModuleCode = "CXC",
                PcUser = Environment.UserName,
                PcTerminal = Environment.MachineName,
                DocumentCode = invoiceHeaderTemporary.Layaway.AdvancePaymentCode,
                DocumentId = invoiceHeaderTemporary.Layaway.AdvancePaymentId,
                TransactionType = "RA",
                AuditUser = false
            };

            return await new UserAuditModel().Insert(userAudit);
        }

        public static async Task<Response<UserAudit>> InsertAdvancePaymentAudit( AdvancePayment advancePayment )
        {
            Response<UserAudit> response = await new UserAuditModel().Delete( user.UserId );
            if ( response.Error ) return response;

            // Builds the same audit as the parameterless overload, but company, cost center and
            // document come from the advance payment passed in.
            UserAudit userAudit = new UserAudit
            {
                CompanyCode = advancePayment.CompanyCode,
                CostCenterCode = advancePayment.CostCenterCode,
                UserId = user.UserId,
                UserName = user.Login,
                ProgramName = "Recibos de Adelantos",
                ModuleCode = "CXC",
                PcUser = Environment.UserName,
                PcTerminal = Environment.MachineName,
                DocumentCode = advancePayment.DocumentCode,
                DocumentId = advancePayment.DocumentId,
                TransactionType = "RA",
                AuditUser = false
            };

            return await new UserAuditModel().Insert( userAudit );
        }
    }
}
