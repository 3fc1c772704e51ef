/*
 * Builds Audit records from session state inherited from AppRepository (company, user, costCenter,
 * invoiceHeaderTemporary, returnInProcess) and sends them through AuditModel. Every method stamps
 * the record with the local clock and a 12-hour invariant-culture hour string. All but
 * InsertCancelInvoiceAudit prefix the document code with a fixed marker for the document kind.
 * InsertInvoiceAudit chains the audit insert, the tax summary update, the card payment rows,
 * removal of the on-hold invoice and removal of the temporary invoice, stopping at the first
 * failure and reporting it through the Response<Audit> it returns. The session fields a method
 * reads must be set before the call, or a NullReferenceException follows.
 */
using BusinessLayer.Repositories;
using Entities;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class AuditRepository : AppRepository
    {
        /// <summary>
        /// Order matters: the temporary invoice is deleted last, so a failure in any earlier step
        /// leaves it in place. Errors from the later steps are copied onto the first response, so
        /// the caller sees one Response&lt;Audit&gt; whichever step failed.
        /// </summary>
        public async static Task<Response<Audit>> InsertInvoiceAudit()
        {
            Audit audit = new Audit()
            {
                CompanyCode = company.CompanyCatalogCode,
                TableName = "INV_MOV_HEAD",
                ProgramName = "VENTA EXPRESO",
                Action = "C",
                Date = DateTime.Now,
                UserLogin = user.Login,
                UserName = user.Name,
                DocumentCode = "3" + invoiceHeaderTemporary.InvoiceCode,
                CustomerName = invoiceHeaderTemporary.CustomerName,
                CostCenterCode = costCenter.CostCenterCode
            };
            // "hh:mm:ss tt" with the invariant culture gives a 12-hour text such as 03:07:09 PM.
            // Date comes from the local clock, not from the server time.
            audit.Hour = audit.Date.ToString("hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);

            Response<Audit> response = await new Models.POS.AuditModel().InsertAudit(audit);

            if (response.Error)
            {
                return response;
            }

            // Runs only after the audit insert succeeded, and receives the same audit object.
            Response<Audit> responseTaxSummary = await new Models.POS.AuditModel().UpdateTaxSummary(audit);

            if (responseTaxSummary.Error)
            {
                response.Error = responseTaxSummary.Error;
                response.ResponseError = responseTaxSummary.ResponseError;
                return response;
            }

            // Card payments are those whose CardTypeId is not the empty string; a null CardTypeId
            // would throw on Equals.
            List<PaymentDetail> cardPayments = invoiceHeaderTemporary.PaymentDetails.Where(item => !item.CardTypeId.Equals("")).ToList();

            // The card rows are keyed by InvoiceId, while the audit's DocumentCode uses
            // InvoiceCode.
            if (cardPayments != null && cardPayments.Count > 0)
            {
                Response<PaymentDetail> responseAudit = await new Models.POS.AuditModel().InsertInvoiceCards(invoiceHeaderTemporary.InvoiceId, cardPayments);

                if (responseAudit.Error)
                {
                    response.Error = responseAudit.Error;
                    response.ResponseError = responseAudit.ResponseError;
                    return response;
                }
            }

            // The on-hold copy is removed only when the invoice came from hold and carries a
            // non-empty hold code.
            if (invoiceHeaderTemporary.InvoiceOnHold && !string.IsNullOrEmpty(invoiceHeaderTemporary.InvoiceOnHoldCode))
            {
                Response<InvoiceHeaderTemporary> responseOnHold = await InvoiceOnHoldRepository.Delete(invoiceHeaderTemporary.CompanyCode, invoiceHeaderTemporary.InvoiceOnHoldCode);

                if (responseOnHold.Error)
                {
                    response.Error = responseOnHold.Error;
                    response.ResponseError = responseOnHold.ResponseError;
                    return response;
                }
            }

            // The last step does not return early; an error here is copied onto the response,
            // which is then returned like a success path.
            Response<InvoiceDetailTemporary> responseInvoice = await InvoiceTemporaryRepository.Delete();

            if (responseInvoice.Error)
            {
                response.Error = responseInvoice.Error;
                response.ResponseError = responseInvoice.ResponseError;
            }

            return response;
        }

        /// <summary>
        /// Sets no TableName, ProgramName, Action or DocumentCode; the current invoice header and
        /// the supervisor go to InsertCanceledInvoiceAudit separately. The supervisor's name is
        /// embedded in CustomerName, and a null Name leaves the brackets empty, but a null
        /// supervisor, Login or Name on the user throws.
        /// </summary>
        public async static Task<Response<Audit>> InsertCancelInvoiceAudit()
        {
            Audit audit = new Audit()
            {
                CompanyCode = company.CompanyCatalogCode,
                Date = DateTime.Now,
                UserId = user.UserId,
                UserLogin = user.Login.Trim(),
                UserName = user.Name.Trim(),
                CustomerName = "CANCELADA POR USUARIO. SUPERVISOR QUE AUTORIZA [" + SupervisorRepository.supervisor.Name?.Trim() + "]",
                CostCenterCode = costCenter.CostCenterCode
            };
            audit.Hour = audit.Date.ToString("hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);

            Response<Audit> response = await new Models.POS.AuditModel().InsertCanceledInvoiceAudit(audit, invoiceHeaderTemporary, SupervisorRepository.supervisor);

            return response;
        }

        /// <summary>
        /// Uses the current invoiceHeaderTemporary; action "B" differs from the "C" used when the
        /// sale is recorded, and the default text ends up in CustomerName.
        /// </summary>
        public async static Task<Response<Audit>> InsertInvalidateInvoiceAudit(string customerName = "ANULADA AUTOMATICAMENTE POR ERROR DE IMPRESORA FISCAL")
        {
            Audit audit = new Audit()
            {
                CompanyCode = company.CompanyCatalogCode,
                TableName = "INV_MOV_HEAD",
                ProgramName = "VENTA EXPRESO",
                Action = "B",
                Date = DateTime.Now,
                UserLogin = user.Login,
                UserName = user.Name,
                DocumentCode = "3" + invoiceHeaderTemporary.InvoiceCode,
                CustomerName = customerName,
                CostCenterCode = costCenter.CostCenterCode
            };
            audit.Hour = audit.Date.ToString("hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);


            Response<Audit> response = await new Models.POS.AuditModel().InsertAudit(audit);

            return response;
        }

        /// <summary>
        /// Same record as the overload above, except that the invoice code comes from the given
        /// invoice instead of the session header, so an invoice other than the one in progress can
        /// be audited.
        /// </summary>
        public async static Task<Response<Audit>> InsertInvalidateInvoiceAudit(Invoice invoice, string customerName = "ANULADA AUTOMATICAMENTE POR ERROR DE IMPRESORA FISCAL")
        {
            Audit audit = new Audit()
            {
                CompanyCode = company.CompanyCatalogCode,
                TableName = "INV_MOV_HEAD",
                ProgramName = "VENTA EXPRESO",
                Action = "B",
                Date = DateTime.Now,
                UserLogin = user.Login,
                UserName = user.Name,
                DocumentCode = "3" + invoice.InvoiceCode,
                CustomerName = customerName,
                CostCenterCode = costCenter.CostCenterCode
            };
            audit.Hour = audit.Date.ToString("hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);


            Response<Audit> response = await new Models.POS.AuditModel().InsertAudit(audit);

            return response;
        }

        //Retornar la devolución
        public async static Task<Response<Audit>> InsertInvoiceReturnAudit()
        {
            // Company and cost center come from returnInProcess rather than from the session
            // company and costCenter fields, and the document code is prefixed with "4".
            Audit audit = new Audit()
            {
                CompanyCode = returnInProcess.CompanyCode,
                TableName = "INV_MOV_HEAD",
                ProgramName = "DEVOLUCION DE VENTAS",
                Action = "C",
                Date = DateTime.Now,
                UserLogin = user.Login,
                UserName = user.Name,
                DocumentCode = "4" + returnInProcess.ReturnCode,
                CustomerName = returnInProcess.CustomerName,
                CostCenterCode = returnInProcess.CostCenterCode
            };
            audit.Hour = audit.Date.ToString("hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);


            Response<Audit> response = await new Models.POS.AuditModel().InsertAudit(audit);

            return response;
        }

        //Retornar el apartado
        public async static Task<Response<Audit>> InsertLayawayAudit()
        {
            // Requires invoiceHeaderTemporary.Layaway and its Customer to be set; the code is the
            // layaway code prefixed with "R".
            Audit audit = new Audit()
            {
                CompanyCode = invoiceHeaderTemporary.CompanyCode,
                TableName = "INV_MOV_HEAD",
                ProgramName = "FACTURACION",
                Action = "C",
                Date = DateTime.Now,
                UserLogin = user.Login,
                UserName = user.Name,
                DocumentCode = "R" + invoiceHeaderTemporary.Layaway.LayawayCode,
                CustomerName = invoiceHeaderTemporary.Layaway.Customer.Name,
                CostCenterCode = invoiceHeaderTemporary.CostCenterCode
            };
            audit.Hour = audit.Date.ToString("hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);


            Response<Audit> response = await new Models.POS.AuditModel().InsertAudit(audit);

            return response;
        }

        /// <summary>
        /// Uses the same Layaway and Customer as InsertLayawayAudit, but records the advance
        /// payment code prefixed with "RA" against the CXC_MOV_HEAD table.
        /// </summary>
        public async static Task<Response<Audit>> InsertAdvancePaymentAudit()
        {
            Audit audit = new Audit()
            {
                CompanyCode = invoiceHeaderTemporary.CompanyCode,
                TableName = "CXC_MOV_HEAD",
                ProgramName = "REGISTRO OTROS COBROS",
                Action = "C",
                Date = DateTime.Now,
                UserLogin = user.Login,
                UserName = user.Name,
                DocumentCode = "RA" + invoiceHeaderTemporary.Layaway.AdvancePaymentCode,
                CustomerName = invoiceHeaderTemporary.Layaway.Customer.Name,
                CostCenterCode = invoiceHeaderTemporary.CostCenterCode
            };
            audit.Hour = audit.Date.ToString("hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);


            Response<Audit> response = await new Models.POS.AuditModel().InsertAudit(audit);

            return response;
        }

        /// <summary>
        /// Takes every document field from the given advance payment, so only the user comes from
        /// session state.
        /// </summary>
        public async static Task<Response<Audit>> InsertAdvancePaymentAudit(AdvancePayment advancePayment)
        {
            Audit audit = new Audit()
            {
                CompanyCode = advancePayment.CompanyCode,
                TableName = "CXC_MOV_HEAD",
                ProgramName = "REGISTRO OTROS COBROS",
                Action = "C",
                Date = DateTime.Now,
                UserLogin = user.Login,
                UserName = user.Name,
                DocumentCode = "RA" + advancePayment.DocumentCode,
                CustomerName = advancePayment.CustomerName,
                CostCenterCode = advancePayment.CostCenterCode
            };
            audit.Hour = audit.Date.ToString("hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);


            Response<Audit> response = await new Models.POS.AuditModel().InsertAudit(audit);

            return response;
        }
    }
}
