/*
 * Creates advance payment receipts. GetSequence reads the next receivable sequence for the current
 * company and cost center, advances the stored counter at once, and formats a document code from
 * it. Both FinalizeAdvancePayment overloads call GetSequence up to three times until they get a
 * code with no existing header. They then insert the payment, read back its id, insert the header,
 * and write the user audit and the general audit in that order. Every failure is reported through
 * the returned Response, and the first failing step stops the chain.
 */
using System;
using System.Threading.Tasks;
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;

namespace BusinessLayer.Repositories.POS
{
    public class AdvancePaymentRepository : AppRepository
    {
        #region Advance payment

        public static async Task<Response<AdvancePayment>> Insert(AdvancePayment advancePayment)
        {
            return await new AdvancePaymentModel().Insert(advancePayment);
        }

        /// <summary>
        /// Looks up an existing header by the sequence's company, cost center and generated
        /// DocumentCode plus the transaction code. The finalize methods use a non-null result to
        /// detect that a generated code is already taken.
        /// </summary>
        public static async Task<Response<AdvancePayment>> GetHeader(AccountsReceivableSequence accountsReceivableSequence, string transactionCode)
        {
            return await new AdvancePaymentModel().GetHeader(accountsReceivableSequence.CompanyCode, accountsReceivableSequence.CostCenterCode, accountsReceivableSequence.DocumentCode, transactionCode);
        }

        public static async Task<Response<AdvancePayment>> GetAdvancePaymentId(string companyCode, string costCenterCode, string advancePaymentCode,
            string transactionCode)
        {
            return await new AdvancePaymentModel().GetId(companyCode, costCenterCode, advancePaymentCode, transactionCode);
        }

        public static async Task<Response<AdvancePayment>> UpdateCustomerCode(AdvancePayment advancePayment)
        {
            return await new AdvancePaymentModel().UpdateCustomerCode(advancePayment);
        }

        /// <summary>
        /// GetSequence keys on CompanyCatalogCode and the cost center code. A null ReturnedObject
        /// without Error means no sequence was found, and callers must check for that themselves.
        /// </summary>
        public static async Task<Response<AccountsReceivableSequence>> GetSequence()
        {
            Response<AccountsReceivableSequence> response = new Response<AccountsReceivableSequence>();

            try
            {
                response = await new AdvancePaymentModel().GetSequence(company.CompanyCatalogCode, costCenter.CostCenterCode);

                if (response.Error)
                    return response;

                if (response.ReturnedObject != null)
                {
                    // The stored counter is advanced to Sequence + 1 before the code is built.
                    // This call keeps the value it read and the next call reads the following one.
                    // The number is used up even if the resulting code turns out to be taken.
                    var responseUpdateSequence = await new AdvancePaymentModel().UpdateSequence(response.ReturnedObject.Sequence + 1, company.CompanyCatalogCode,
                        costCenter.CostCenterCode);

                    // The update only counts as a failure when it reports an error and also
                    // affected no rows. The original response is reused so the caller receives the
                    // update's error details.
                    if (responseUpdateSequence.Error && responseUpdateSequence.AffectedRows == 0)
                    {
                        response.Error = responseUpdateSequence.Error;
                        response.ResponseError = responseUpdateSequence.ResponseError;
                        response.ResponseError.Message = "Error al actualizar la secuencia de los adelantos: " + responseUpdateSequence.ResponseError.Message;
                        return response;
                    }

                    // The document code is characters 3–4 of CompanyCatalogCode followed by the
                    // sequence left-padded with zeros to 8 digits. For example, catalog "XY05" and
                    // sequence 123 give "05" + "00000123" = "0500000123". A catalog code shorter
                    // than 4 characters makes Substring throw, and the catch below reports it.
                    response.ReturnedObject.DocumentCode = company.CompanyCatalogCode.Substring(2, 2) + response.ReturnedObject.Sequence.ToString().PadLeft(8, '0');
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged to file and mail and turned into an error response, so
                // callers never see a throw from this method.
                new LogHelper(e, LogHelper.LogType.FileAndMail);
                response.Error = true;
                response.ResponseError.Message = "Error al obtener la secuencia de adelantos:\n\n" + e.Message;
                response.ResponseError.Exception = e;
            }

            return response;
        }

        /// <summary>
        /// Builds the advance payment from the shared invoiceHeaderTemporary layaway state and
        /// stores the result back on it.
        /// </summary>
        public static async Task<Response<AdvancePayment>> FinalizeAdvancePayment()
        {
            var response = new Response<AdvancePayment>();

            try
            {
                bool generatedSequence = false;
                // Allows at most three attempts at a free document code. Each attempt consumes one
                // sequence number through GetSequence.
                int sequenceCounter = 3;

                var responseSequence = new Response<AccountsReceivableSequence>();

                // Trace: if codes ending 123 and 124 already exist and 125 is free, the counter
                // goes 3 → 2 → 1 and the third attempt sets generatedSequence. If a third
                // collision occurs, the counter hits 0 and a warning is returned instead.
                while (!generatedSequence && sequenceCounter > 0)
                {
                    responseSequence = await GetSequence();

                    if (responseSequence.Error)
                    {
                        response.Error = responseSequence.Error;
                        response.MessageType = responseSequence.MessageType;
                        response.ResponseError = responseSequence.ResponseError;
                        return response;
                    }

                    if(responseSequence.ReturnedObject == null)
                    {
                        response.Error = true;
                        response.MessageType = MessageType.Error;
                        response.ResponseError.Message = "No se pudo obtener la secuencia de recibo de adelanto.";
                        return response;
                    }

                    // The collision check always uses the transaction code "RA" in this overload.
                    var responseAdvancePayment = await GetHeader(responseSequence.ReturnedObject, "RA");

                    if (responseAdvancePayment.Error)
                    {
                        response.Error = responseAdvancePayment.Error;
                        response.MessageType = responseAdvancePayment.MessageType;
                        response.ResponseError = responseAdvancePayment.ResponseError;
                        return response;
                    }

                    if (responseAdvancePayment.ReturnedObject != null)
                    {
                        sequenceCounter--;

                        if (sequenceCounter == 0)
                        {
                            response.Error = true;
                            response.MessageType = MessageType.Warning;
                            response.ResponseError.Message = $"Ya existe un recibo de adelanto con el código generado [{responseSequence.ReturnedObject.DocumentCode}].";
                            return response;
                        }

                        continue;
                    }

                    generatedSequence = true;
                }

                if (response.Error)
                    return response;

                // The generated code and the server's date-time are written onto
                // invoiceHeaderTemporary before the AdvancePayment is built from it, so both are
                // already on the header when that happens.
                invoiceHeaderTemporary.Layaway.AdvancePaymentCode = responseSequence.ReturnedObject.DocumentCode;

                // Uses the server's clock rather than the local machine's for the final date-time.
                var serverDateTime = await GetServerDateTime();
                invoiceHeaderTemporary.FinalDateTime = serverDateTime.DateAndTime;

                invoiceHeaderTemporary.Layaway.AdvancePayment = new AdvancePayment(invoiceHeaderTemporary);

                var responseAdvancePaymentLocal = await Insert(invoiceHeaderTemporary.Layaway.AdvancePayment);

                if (responseAdvancePaymentLocal.Error)
                {
                    response.Error = responseAdvancePaymentLocal.Error;
                    response.MessageType = responseAdvancePaymentLocal.MessageType;
                    response.ResponseError = responseAdvancePaymentLocal.ResponseError;
                    return response;
                }

                // The id is read back only after the insert, using the same company, cost center,
                // code and transaction code. DocumentId must be set before InsertHeader runs.
                var responseAdvanceId = await GetAdvancePaymentId(invoiceHeaderTemporary.CompanyCode,
                    invoiceHeaderTemporary.CostCenterCode,
                    invoiceHeaderTemporary.Layaway.AdvancePaymentCode,
                    invoiceHeaderTemporary.Layaway.AdvancePayment.TransactionCode);

                if (responseAdvanceId.Error)
                {
                    response.Error = responseAdvanceId.Error;
                    response.MessageType = responseAdvanceId.MessageType;
                    response.ResponseError = responseAdvanceId.ResponseError;
                    response.ResponseError.Message = "Error al obtener el id del adelanto: " + responseAdvanceId.ResponseError.Message;
                    return response;
                }

                // If no row is found, DocumentId keeps whatever the AdvancePayment constructor
                // gave it.
                if (responseAdvanceId.ReturnedObject != null)
                    invoiceHeaderTemporary.Layaway.AdvancePayment.DocumentId = responseAdvanceId.ReturnedObject.DocumentId;

                var responseAdvancePaymentCentral = await new AdvancePaymentModel().InsertHeader(invoiceHeaderTemporary.Layaway.AdvancePayment);

                if (responseAdvancePaymentCentral.Error)
                {
                    response.Error = responseAdvancePaymentCentral.Error;
                    response.MessageType = responseAdvancePaymentCentral.MessageType;
                    response.ResponseError = responseAdvancePaymentCentral.ResponseError;
                    return response;
                }

                // Both audit calls take no arguments here, unlike the other overload, which passes
                // the payment explicitly.
                var responseUserAudit = await UserAuditRepository.InsertAdvancePaymentAudit();

                if (responseUserAudit.Error)
                {
                    response.Error = responseUserAudit.Error;
                    response.MessageType = responseUserAudit.MessageType;
                    response.ResponseError = responseUserAudit.ResponseError;
                    return response;
                }

                var responseAudit = await AuditRepository.InsertAdvancePaymentAudit();

                if (responseAudit.Error)
                {
                    response.Error = responseAudit.Error;
                    response.MessageType = responseAudit.MessageType;
                    response.ResponseError = responseAudit.ResponseError;
                    return response;
                }

                // Returns the same instance that is stored on invoiceHeaderTemporary.Layaway, so
                // later changes to either are shared.
                response.ReturnedObject = invoiceHeaderTemporary.Layaway.AdvancePayment;
            }
            catch (Exception e)
            {
                new LogHelper(e, LogHelper.LogType.FileAndMail);
                response.Error = true;
                response.MessageType = MessageType.Error;
                // The message carries the exception source and stack trace in addition to the
                // message.
                response.ResponseError.Message = "\n\n" + e.Message + "\n\nSource: " + e.Source + "\n\nStackTrace: " + e.StackTrace;
                response.ResponseError.Exception = e;
            }

            return response;
        }

        /// <summary>
        /// Works on a caller-supplied payment. Collision checks use its TransactionCode, and the
        /// generated code is written to its DocumentCode. Only this overload inserts advances, and
        /// only for return-bonus payments. Each error message is prefixed with the step that
        /// failed.
        /// </summary>
        public static async Task<Response<AdvancePayment>> FinalizeAdvancePayment(AdvancePayment advancePayment)
        {
            var response = new Response<AdvancePayment>();

            try
            {
                bool generatedSequence = false;
                int sequenceCounter = 3;

                var responseSequence = new Response<AccountsReceivableSequence>();

                while (!generatedSequence && sequenceCounter > 0)
                {
                    responseSequence = await GetSequence();

                    if (responseSequence.Error)
                    {
                        response.Error = responseSequence.Error;
                        response.MessageType = responseSequence.MessageType;
                        response.ResponseError = responseSequence.ResponseError;
                        return response;
                    }

                    if (responseSequence.ReturnedObject == null)
                    {
                        response.Error = true;
                        response.MessageType = MessageType.Error;
                        response.ResponseError.Message = "No se pudo obtener la secuencia de recibo de adelanto.";
                        return response;
                    }

                    var responseAdvancePayment = await GetHeader(responseSequence.ReturnedObject, advancePayment.TransactionCode);

                    if (responseAdvancePayment.Error)
                    {
                        response.Error = responseAdvancePayment.Error;
                        response.MessageType = responseAdvancePayment.MessageType;
                        response.ResponseError = responseAdvancePayment.ResponseError;
                        response.ResponseError.Message = "Error al comprobar si el código del adelanto existe: " + responseAdvancePayment.ResponseError.Message;
                        return response;
                    }

                    if (responseAdvancePayment.ReturnedObject != null)
                    {
                        sequenceCounter--;

                        if (sequenceCounter == 0)
                        {
                            response.Error = true;
                            response.MessageType = MessageType.Warning;
                            response.ResponseError.Message = $"Ya existe un recibo de adelanto con el código generado [{responseSequence.ReturnedObject.DocumentCode}].";
                            return response;
                        }

                        continue;
                    }

                    generatedSequence = true;
                }

                if (response.Error)
                    return response;

                // The caller's object is mutated in place, and the same instance is later returned
                // in ReturnedObject.
                advancePayment.DocumentCode = responseSequence.ReturnedObject.DocumentCode;

                var responseAdvancePaymentLocal = await Insert(advancePayment);

                if (responseAdvancePaymentLocal.Error)
                {
                    response.Error = responseAdvancePaymentLocal.Error;
                    response.MessageType = responseAdvancePaymentLocal.MessageType;
                    response.ResponseError = responseAdvancePaymentLocal.ResponseError;
                    response.ResponseError.Message = "Error al insertar el adelanto: " + responseAdvancePaymentLocal.ResponseError.Message;
                    return response;
                }

                // Looks up the id using the DocumentCode just assigned, so this call must come
                // after both the code assignment and the insert.
                var responseAdvanceId = await GetAdvancePaymentId(advancePayment.CompanyCode, advancePayment.CostCenterCode, advancePayment.DocumentCode, advancePayment.TransactionCode);

                if (responseAdvanceId.Error)
                {
                    response.Error = responseAdvanceId.Error;
                    response.MessageType = responseAdvanceId.MessageType;
                    response.ResponseError = responseAdvanceId.ResponseError;
                    response.ResponseError.Message = "Error al obtener el id del adelanto: " + responseAdvanceId.ResponseError.Message;
                    return response;
                }

                if (responseAdvanceId.ReturnedObject != null)
                    advancePayment.DocumentId = responseAdvanceId.ReturnedObject.DocumentId;

                // InsertHeader receives the payment with its DocumentId already filled in from the
                // lookup above.
                var responseAdvancePaymentCentral = await new AdvancePaymentModel().InsertHeader(advancePayment);

                if (responseAdvancePaymentCentral.Error)
                {
                    response.Error = responseAdvancePaymentCentral.Error;
                    response.MessageType = responseAdvancePaymentCentral.MessageType;
                    response.ResponseError = responseAdvancePaymentCentral.ResponseError;
                    response.ResponseError.Message = "Error al insertar el header del adelanto: " + responseAdvancePaymentCentral.ResponseError.Message;
                    return response;
                }

                // Advances are inserted only for return-bonus payments, after the header and
                // before the audits.
                if (advancePayment.IsReturnBonusPayment)
                {
                    var responseAdvances = await new AdvancePaymentModel().InsertAdvances(advancePayment);

                    if (responseAdvances.Error)
                    {
                        response.Error = responseAdvances.Error;
                        response.MessageType = responseAdvances.MessageType;
                        response.ResponseError = responseAdvances.ResponseError;
                        response.ResponseError.Message = "Error al insertar los avances: " + responseAdvances.ResponseError.Message;
                        return response;
                    }
                }

                // The user audit is written before the general audit. If the user audit fails, the
                // general audit is never attempted.
                var responseUserAudit = await UserAuditRepository.InsertAdvancePaymentAudit(advancePayment);

                if (responseUserAudit.Error)
                {
                    response.Error = responseUserAudit.Error;
                    response.MessageType = responseUserAudit.MessageType;
                    response.ResponseError = responseUserAudit.ResponseError;
                    response.ResponseError.Message = "Error al insertar la auditoria de usuario para el adelanto: " + responseUserAudit.ResponseError.Message;
                    return response;
                }

                var responseAudit = await AuditRepository.InsertAdvancePaymentAudit(advancePayment);

                if (responseAudit.Error)
                {
                    response.Error = responseAudit.Error;
                    response.MessageType = responseAudit.MessageType;
                    response.ResponseError = responseAudit.ResponseError;
                    response.ResponseError.Message = "Error al insertar la auditoria del adelanto: " + responseAudit.ResponseError.Message;
                    return response;
                }

                response.ReturnedObject = advancePayment;
            }
            catch (Exception e)
            {
                new LogHelper(e, LogHelper.LogType.FileAndMail);
                response.Error = true;
                response.MessageType = MessageType.Error;
                response.ResponseError.Message = "Error finalizando el adelanto:\n\n" + e.Message + "\n\nSource: " + e.Source + "\n\nStackTrace: " + e.StackTrace;
                response.ResponseError.Exception = e;
            }

            return response;
        }

        #endregion
    }
}
