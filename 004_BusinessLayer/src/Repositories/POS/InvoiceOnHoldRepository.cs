/*
 * Keeps sales on hold for the current company and cashier: listing them, loading one with its
 * detail lines, deleting one, and saving the temporary invoice as a hold. SetInvoiceOnHold first
 * enforces the cashbox's limit on holds. It then opens a shared BaseModel transaction and either
 * creates a numbered hold or updates the existing one, inserts the detail lines, and clears the
 * temporary invoice, committing only if every step succeeds. The shared invoiceHeaderTemporary
 * decides between insert and update, not the argument.
 */
using BusinessLayer.Models.POS;
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class InvoiceOnHoldRepository : AppRepository
    {
        /// <summary>
        /// Lists holds for the current cashier only; empty date strings are passed through to the
        /// model as they are.
        /// </summary>
        public static async Task<Response<InvoiceHeaderTemporary>> Get(string fromDate = "", string toDate = "") =>
            await new InvoiceOnHoldModel().Get(company.CompanyCatalogCode, cashier.CashierCode, fromDate, toDate);

        /// <summary>
        /// Reads the header and then its detail lines, and returns the header response. A detail
        /// failure copies only Error and ResponseError onto it, so MessageType stays as the header
        /// lookup left it.
        /// </summary>
        public static async Task<Response<InvoiceHeaderTemporary>> Get(string invoiceOnHoldCode)
        {
            Response<InvoiceHeaderTemporary> response = await new InvoiceOnHoldModel().Get(company.CompanyCatalogCode, invoiceOnHoldCode);
            if(response.Error)
            {
                return response;
            }

            Response<InvoiceDetailTemporary> details = await new InvoiceOnHoldModel().GetDetails(company.CompanyCatalogCode, invoiceOnHoldCode);
            if(details.Error)
            {
                response.Error = details.Error;
                response.ResponseError = details.ResponseError;
                return response;
            }
            // This assumes the header lookup filled ReturnedObject.
            response.ReturnedObject.Details = new BindingList<InvoiceDetailTemporary>(details.ReturnedObjectList);
            return response;
        }

        public static async Task<Response<InvoiceDetailTemporary>> GetDetails(string invoiceOnHoldCode) => 
            await new InvoiceOnHoldModel().GetDetails(company.CompanyCatalogCode, invoiceOnHoldCode);

        public static async Task<Response<InvoiceHeaderTemporary>> Delete(InvoiceHeaderTemporary invoiceOnHold)
        {
            Response<InvoiceHeaderTemporary> response = new Response<InvoiceHeaderTemporary>();

            // Detail lines are removed before the header, and a detail failure returns before the
            // header is touched. The two deletes run outside any transaction, so a failed header
            // delete leaves the details already gone.
            Response<InvoiceDetailTemporary> resDetail = await new InvoiceOnHoldModel().DeleteDetails(invoiceOnHold.CompanyCode, invoiceOnHold.InvoiceOnHoldCode);
            if(resDetail.Error)
            {
                response.Error = resDetail.Error;
                response.ResponseError = resDetail.ResponseError;
                return response;
            }

            response = await new InvoiceOnHoldModel().Delete(invoiceOnHold.CompanyCode, invoiceOnHold.InvoiceOnHoldCode);

            return response;
        }

        public static async Task<Response<InvoiceHeaderTemporary>> Delete(string companyCode, string invoiceOnHoldCode)
        {
            Response<InvoiceHeaderTemporary> response = new Response<InvoiceHeaderTemporary>();

            Response<InvoiceDetailTemporary> resDetail = await new InvoiceOnHoldModel().DeleteDetails(companyCode, invoiceOnHoldCode);
            if (resDetail.Error)
            {
                response.Error = resDetail.Error;
                response.ResponseError = resDetail.ResponseError;
                return response;
            }

            response = await new InvoiceOnHoldModel().Delete(companyCode, invoiceOnHoldCode);

            return response;
        }

        public static async Task<Response<InvoiceDetailTemporary>> DeleteDetails(string companyCode, string invoiceOnHoldCode) => 
            await new InvoiceOnHoldModel().DeleteDetails(companyCode, invoiceOnHoldCode);

        /// <summary>
        /// On success it returns the insert or update response for the header, not the detail
        /// response.
        /// </summary>
        public static async Task<Response<InvoiceHeaderTemporary>> SetInvoiceOnHold(InvoiceHeaderTemporary invoiceonhold)
        {
            Response<InvoiceHeaderTemporary> responseinvoiceonhold = null;

            try
            {
                // Fetches this cashier's holds dated from invoiceDate onward (the end date is left
                // empty) to count them against the limit.
                responseinvoiceonhold = await InvoiceOnHoldRepository.Get(invoiceDate.ToString("yyyy-MM-dd"), "");
                // The limit applies only when the lookup succeeded with rows, MaxSalesOnHold is
                // non-zero (zero means no limit), and the hold being saved is not already in the
                // list. For example, with a limit of 5 and five holds today, a new hold is refused
                // with a warning, while re-saving one of those five goes through.
                if (responseinvoiceonhold != null && !responseinvoiceonhold.Error && responseinvoiceonhold.AffectedRows > 0 && responseinvoiceonhold.ReturnedObjectList.Count >= cashbox.MaxSalesOnHold && cashbox.MaxSalesOnHold != 0 && responseinvoiceonhold.ReturnedObjectList.Count(x => x.InvoiceOnHoldCode.Equals(invoiceonhold.InvoiceOnHoldCode)) == 0)
                {
                    responseinvoiceonhold.Error = true;
                    responseinvoiceonhold.MessageType = MessageType.Warning;
                    responseinvoiceonhold.ResponseError.Message = string.Format("Ha agotado el maximo de ventas para esta caja.\nMaximo permitido {0}", cashbox.MaxSalesOnHold);
                    return responseinvoiceonhold;
                }

                // Everything after this point runs in one transaction, so every failure path below
                // must roll back before returning.
                BaseModel.BeginTransacction(GetSettings());

                // The flag on the shared temporary header, not on the argument, decides between
                // creating a new hold and updating an existing one.
                if (!invoiceHeaderTemporary.InvoiceOnHold)
                {
                    // Locking the sequences table before incrementing keeps two concurrent holds
                    // from taking the same number.
                    BaseModel.LockTable(GetSettings(), "inv_secuencias");
                    Response<Sequences> sequences = await SequencesRepository.Update();
                    // The new sequence value becomes a ten-digit zero-padded code; for example, 37
                    // becomes "0000000037".
                    invoiceonhold.InvoiceOnHoldCode = sequences.ReturnedObject.InvoiceOnHoldSequence.ToString().PadLeft(10, '0');
                    responseinvoiceonhold = await new InvoiceOnHoldModel().Insert(invoiceonhold);
                    if (responseinvoiceonhold == null || responseinvoiceonhold.Error)
                    {
                        BaseModel.RollBack();
                        responseinvoiceonhold = responseinvoiceonhold ?? new Response<InvoiceHeaderTemporary>();
                        responseinvoiceonhold.Error = true;
                        responseinvoiceonhold.MessageType = MessageType.Error;
                        responseinvoiceonhold.ResponseError.Message = "Se produjo un error al insertar la factura en espera";
                        return responseinvoiceonhold;
                    }
                }
                else
                {
                    responseinvoiceonhold = await new InvoiceOnHoldModel().Update(invoiceonhold);
                    if (responseinvoiceonhold == null || responseinvoiceonhold.Error)
                    {
                        BaseModel.RollBack();
                        responseinvoiceonhold = responseinvoiceonhold ?? new Response<InvoiceHeaderTemporary>();
                        responseinvoiceonhold.Error = true;
                        responseinvoiceonhold.MessageType = MessageType.Error;
                        responseinvoiceonhold.ResponseError.Message = "Se produjo un error al actualizar la factura en espera";
                        return responseinvoiceonhold;
                    }
                }

                // Detail lines are inserted in both branches. responseinvoiceonhold cannot be null
                // here, because both branches above return when it is.
                Response<InvoiceDetailTemporary> responseinvoiceonholddetail = await new InvoiceOnHoldModel().InsertDetail(invoiceonhold.Details, invoiceonhold);
                if (responseinvoiceonholddetail == null || responseinvoiceonholddetail.Error)
                {
                    BaseModel.RollBack();
                    responseinvoiceonhold.Error = true;
                    responseinvoiceonhold.MessageType = MessageType.Error;
                    responseinvoiceonhold.ResponseError.Message = "Se produjo un error al insertar los items";
                    return responseinvoiceonhold;
                }

                // Clearing the temporary invoice inside the same transaction means a failed hold
                // leaves the sale still in progress, and a successful hold leaves no duplicate.
                var responseinvoicetemporary = await InvoiceTemporaryRepository.Delete();
                if (responseinvoicetemporary == null || responseinvoicetemporary.Error)
                {
                    BaseModel.RollBack();
                    responseinvoiceonhold.Error = true;
                    responseinvoiceonhold.MessageType = MessageType.Error;
                    responseinvoiceonhold.ResponseError.Message = "Ocurrio un error al poner la factura en espera";
                    return responseinvoiceonhold;
                }

                BaseModel.Commit();
            }
            catch (Exception ex)
            {
                // An exception before the insert leaves responseinvoiceonhold holding the list
                // lookup, so the error is set on that object; if it is still null, a new one is
                // created.
                BaseModel.RollBack();
                LogHelper logHelper = new LogHelper(ex);
                responseinvoiceonhold = responseinvoiceonhold ?? new Response<InvoiceHeaderTemporary>();
                responseinvoiceonhold.Error = true;
                responseinvoiceonhold.ResponseError.Message = "Se produjo un error al poner la factura en espera";

            }
            return responseinvoiceonhold;
        }
    }
}
