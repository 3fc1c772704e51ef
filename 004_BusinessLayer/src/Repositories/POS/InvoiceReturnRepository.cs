/*
 * Builds and saves a sales return held in the shared returnInProcess, which
 * InitializeTemporaryReturn fills from the current session. GenerateInvoiceReturn begins a
 * BaseModel transaction around FinalizeReturn, then commits or rolls back. FinalizeReturn reserves
 * an unused return code through GetSequence and gets an eNCF or NCF number, depending on company
 * and cashbox settings. It then writes the header, details, audits and the source invoice's detail
 * updates in a fixed order. Failures travel back as Response objects with Error set, and caught
 * exceptions are logged and turned into such responses as well.
 */
using BusinessLayer.Models.POS;
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;
using MiroVia.Encf;
using MiroVia.Ncf;

namespace BusinessLayer.Repositories.POS
{
    public class InvoiceReturnRepository : AppRepository
    {
        /// <summary>
        /// Resets returnInProcess from the session objects. When functionalCurrency is null, the
        /// return falls back to the company's FunctionalCurrencyId with a rate of 1.0 and a null
        /// Currency.
        /// </summary>
        public static void InitializeTemporaryReturn()
        {
            returnInProcess = new InvoiceReturn
            {
                CompanyCode = company.CompanyCatalogCode,
                Date = invoiceDate,
                UserId = user.UserId,
                User = user.Login,
                CashierCode = cashier.CashierCode,
                CashboxCode = cashbox.CashboxCode,
                CashboxBalancingSequence = cashboxBalancing.Sequence,
                CostCenterCode = costCenter.CostCenterCode,
                SellerCode = user.SellerCode,
                NCFTypeId = cashbox.DefaultNcfTypeId,
                CurrencyId = functionalCurrency is null ? company.FunctionalCurrencyId : functionalCurrency.CurrencyId,
                CurrencyRate = functionalCurrency is null ? (decimal)1.0 : functionalCurrency.Rate,
                Currency = functionalCurrency
            };
        }

        /// <summary>
        /// Stamps the session user on returnInProcess again before inserting its header, replacing
        /// the UserId set at initialization.
        /// </summary>
        public static async Task<Response<InvoiceReturn>> Insert()
        {
            returnInProcess.UserId = user.UserId;
            Response<InvoiceReturn> response = await new InvoiceReturnModel().Insert(returnInProcess);
            return response;
        }

        public static async Task<Response<InvoiceReturnDetail>> InsertDetails()
        {
            Response<InvoiceReturnDetail> response = await new InvoiceReturnModel().InsertDetails(returnInProcess);
            return response;
        }

        /// <summary>
        /// Checks whether a return with the code produced by GetSequence already exists; a non-null
        /// ReturnedObject means the code is taken.
        /// </summary>
        public static async Task<Response<InvoiceReturn>> GetHeader(ReturnSequences returnSequences)
        {
            Response<InvoiceReturn> response = await new InvoiceReturnModel().GetHeader(returnSequences.CompanyCode, returnSequences.CostCenterCode, returnSequences.ReturnCode);
            return response;
        }

        public static async Task<Response<InvoiceReturn>> GetReturnId(string companyCode, string costCenterCode, string returnCode)
        {
            Response<InvoiceReturn> response = await new InvoiceReturnModel().GetReturnId(companyCode, costCenterCode, returnCode);
            return response;
        }

        /// <summary>
        /// Reserves the next return code. The stored counter is read and then set to that value
        /// plus one, while the code is built from the value read. Example: catalog code "XY01" and
        /// stored sequence 42 give "01" plus "00000042", so the code is "0100000042", and the
        /// stored counter becomes 43.
        /// </summary>
        public static async Task<Response<ReturnSequences>> GetSequence()
        {
            Response<ReturnSequences> response = new Response<ReturnSequences>();

            try
            {
                // A SalesReturns setting of 0 is treated as 2. With 2 the counter is kept per cost
                // center, and any other value uses one counter for the whole company catalog code.
                int salesReturnsSetting = sequenceSettings.SalesReturns == 0 ? 2 : sequenceSettings.SalesReturns;

                response = salesReturnsSetting == 2 ?
                    await new ReturnSequenceModel().Get(company.CompanyCatalogCode, costCenter.CostCenterCode) :
                    await new ReturnSequenceModel().Get(company.CompanyCatalogCode);

                // If the read fails or finds no row, the response is returned as is with no code
                // built. FinalizeReturn treats the resulting null ReturnedObject as a failure.
                if (!response.Error && response.ReturnedObject != null)
                {
                    Response<ReturnSequences> updateResponse = salesReturnsSetting == 2 ?
                        await new ReturnSequenceModel().Update(response.ReturnedObject.ReturnSequence + 1, company.CompanyCatalogCode, costCenter.CostCenterCode) :
                        await new ReturnSequenceModel().Update(response.ReturnedObject.ReturnSequence + 1, company.CompanyCatalogCode);

                    // Only an update that reports both an error and zero affected rows stops the
                    // reservation here.
                    if (updateResponse.Error && updateResponse.AffectedRows == 0)
                    {
                        response.Error = updateResponse.Error;
                        response.ResponseError = updateResponse.ResponseError;
                        return response;
                    }

                    // Substring(2, 2) needs a catalog code of at least four characters; a shorter
                    // one throws and is reported through the catch below.
                    response.ReturnedObject.ReturnCode = company.CompanyCatalogCode.Substring(2, 2) + response.ReturnedObject.ReturnSequence.ToString().PadLeft(8, '0');
                }
            }
            catch (Exception exception)
            {
                // The exception is logged through LogHelper, and its message, source and stack
                // trace become the response message.
                LogHelper logHelper = new LogHelper(exception, LogHelper.LogType.Error);
                response.Error = true;
                response.ResponseError.Message = "\n\n" + exception.Message + "\n\nSource: " + exception.Source + "\n\nStackTrace: " + exception.StackTrace;
            }
            return response;
        }

        /// <summary>
        /// Runs FinalizeReturn after beginning a transaction with the app settings, and rolls back
        /// if it reports an error. For credit returns a credit note is then generated before
        /// Commit, and its failure also rolls back. The NCF or eNCF sequence update is called only
        /// after Commit, so a return that fails earlier does not reach it.
        /// </summary>
        public static async Task<Response<InvoiceReturn>> GenerateInvoiceReturn()
        {
            Response<InvoiceReturn> response = new Response<InvoiceReturn>();

            try
            {
                BaseModel.BeginTransacction(GetSettings());

                response = await FinalizeReturn();

                if (response.Error)
                {
                    BaseModel.RollBack();
                }
                else
                {
                    if (returnInProcess.InvoiceType == (int)Constants.InvoiceType.Credit)
                    {
                        Response<CreditNote> creditNoteResponse = await CreditNoteRepository.Generate();

                        if (creditNoteResponse.Error)
                        {
                            BaseModel.RollBack();

                            response.Error = creditNoteResponse.Error;
                            response.MessageType = creditNoteResponse.MessageType;
                            response.ResponseError = creditNoteResponse.ResponseError;
                            return response;
                        }
                    }

                    BaseModel.Commit();

                    // The sequence updated matches the branch FinalizeReturn took: eNCF when both
                    // company and cashbox use electronic billing, NCF otherwise, with IDs and
                    // numbers read from returnInProcess.
                    if (company.ElectronicBilling && cashbox.ElectronicBilling)
                    {
                        EncfRepository.UpdateEncfSequence(returnInProcess.EncfSequenceId, returnInProcess.EncfSequence);
                    }
                    else
                    {
                        NcfRepository.UpdateNcfSequence(returnInProcess.NcfSequenceId, returnInProcess.NCFTypeCode, returnInProcess.NcfSequence);
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception raised in the try block rolls back, is logged, and becomes an
                // Error response with MessageType Error.
                BaseModel.RollBack();
                LogHelper logHelper = new LogHelper(exception, LogHelper.LogType.Error);
                response.Error = true;
                response.MessageType = MessageType.Error;
                response.ResponseError.Message = "\n\n" + exception.Message + "\n\nSource: " + exception.Source + "\n\nStackTrace: " + exception.StackTrace;
            }

            return response;
        }

        /// <summary>
        /// Performs the writes for a return in a fixed order. It reserves a code, sets defaults and
        /// the final time, gets the NCF or eNCF, and inserts the header. It then fetches the
        /// ReturnId, inserts the details, calls InsertHeader, writes the user audit, updates the
        /// source invoice details and writes the audit. Each failure returns at once with the
        /// failing step's error and message type. Commit and rollback are left to
        /// GenerateInvoiceReturn.
        /// </summary>
        private static async Task<Response<InvoiceReturn>> FinalizeReturn()
        {
            Response<InvoiceReturn> response = new Response<InvoiceReturn>();

            try
            {
                bool generatedSequence = false;
                // Up to three codes are tried, and each successful GetSequence call advances the
                // stored counter so a collision moves on to the next number. Trace: the counter
                // goes from 3 to 2 to 1 on two collisions. A third collision brings it to 0, and a
                // Warning naming the last code is returned.
                int sequenceCounter = 3;
                Response<ReturnSequences> invoiceSequenceResponse = new Response<ReturnSequences>();

                while (!generatedSequence && sequenceCounter > 0)
                {
                    invoiceSequenceResponse = await GetSequence();

                    if (invoiceSequenceResponse.Error || invoiceSequenceResponse.ReturnedObject is null)
                    {
                        response.Error = invoiceSequenceResponse.Error;
                        response.MessageType = invoiceSequenceResponse.MessageType;
                        response.ResponseError = invoiceSequenceResponse.ResponseError;
                        return response;
                    }

                    Response<InvoiceReturn> getResponse = await GetHeader(invoiceSequenceResponse.ReturnedObject);

                    if (getResponse.Error)
                    {
                        response.Error = getResponse.Error;
                        response.MessageType = getResponse.MessageType;
                        response.ResponseError = getResponse.ResponseError;
                        return response;
                    }

                    if (getResponse.ReturnedObject != null)
                    {
                        sequenceCounter--;

                        if (sequenceCounter == 0)
                        {
                            response.Error = true;
                            response.MessageType = MessageType.Warning;
                            response.ResponseError.Message = "Ya existe una devolución con el código generado [" + invoiceSequenceResponse.ReturnedObject.ReturnCode + "].";
                            return response;
                        }
                    }
                    else
                    {
                        generatedSequence = true;
                    }
                }

                if (response.Error)
                {
                    return response;
                }

                returnInProcess.ReturnCode = invoiceSequenceResponse.ReturnedObject.ReturnCode;

                // A return without a customer code gets the fixed customer name "CONTADO".
                if (string.IsNullOrEmpty(returnInProcess.CustomerCode))
                {
                    returnInProcess.CustomerName = "CONTADO";
                }

                ServerDateTime dateTime = await GetServerDateTime();
                returnInProcess.FinalDateTime = dateTime.DateAndTime;

                // Generar NCF o eNCF
                if (company.ElectronicBilling && cashbox.ElectronicBilling)
                {
                    // Se están generando las devoluciones de manera electrónica
                    Response<Encf> encfResponse = await EncfRepository.GetEncfSequence("34", true);

                    // && binds tighter than ||, so this fails on an error whose type is not
                    // Warning, or on a missing result. A Warning error that comes with a result
                    // carries on, and its message type and error text are copied into the response
                    // without response.Error being set here.
                    if (encfResponse.Error && encfResponse.MessageType != MessageType.Warning || encfResponse.ReturnedObject is null)
                    {
                        response.Error = encfResponse.Error;
                        response.MessageType = encfResponse.MessageType;
                        response.ResponseError = encfResponse.ResponseError;
                        return response;
                    }

                    response.MessageType = encfResponse.MessageType;
                    response.ResponseError = encfResponse.ResponseError;

                    // The eNCF values are written to both the Encf fields and the NCF fields, so
                    // code reading NCF, NCFTypeCode or NCFExpirationDate sees the electronic
                    // number too. The sign result supplies the security code, sign date and URL.
                    returnInProcess.EncfNumber = encfResponse.ReturnedObject.EncfNumber;
                    returnInProcess.EncfExpirationDate = encfResponse.ReturnedObject.ExpirationDate;
                    returnInProcess.EncfSequence = encfResponse.ReturnedObject.Sequence;
                    returnInProcess.EncfSequenceId = encfResponse.ReturnedObject.SequenceId;
                    returnInProcess.NCF = encfResponse.ReturnedObject.EncfNumber;
                    returnInProcess.NCFExpirationDate = encfResponse.ReturnedObject.ExpirationDate;
                    returnInProcess.NCFTypeCode = encfResponse.ReturnedObject.Type;
                    returnInProcess.NcfMessage = encfResponse.ReturnedObject.EcfType.Name;
                    returnInProcess.EncfSecurityCode = encfResponse.ReturnedObject.EcfSignResult.Data.code;
                    returnInProcess.EncfSignDate = encfResponse.ReturnedObject.EcfSignResult.Data.DateTime;
                    returnInProcess.EncfUrl = encfResponse.ReturnedObject.EcfSignResult.Data.url;
                }
                else
                {
                    // Se están generando las devoluciones de manera física
                    Response<Ncf> ncfResponse = await NcfRepository.GetNcfSequence("04");

                    if (ncfResponse.Error || ncfResponse.ReturnedObject is null)
                    {
                        response.Error = ncfResponse.Error;
                        response.MessageType = ncfResponse.MessageType;
                        response.ResponseError = ncfResponse.ResponseError;
                        return response;
                    }

                    // As in the eNCF branch, the model's message type and error object are passed
                    // on even when the call succeeds.
                    response.MessageType = ncfResponse.MessageType;
                    response.ResponseError = ncfResponse.ResponseError;

                    returnInProcess.NCF = ncfResponse.ReturnedObject.NcfNumber;
                    returnInProcess.NCFExpirationDate = ncfResponse.ReturnedObject.ExpirationDate;
                    returnInProcess.NCFTypeCode = ncfResponse.ReturnedObject.Type;
                    returnInProcess.NcfMessage = ncfResponse.ReturnedObject.NcfType.Name;
                    returnInProcess.NcfSequence = ncfResponse.ReturnedObject.Sequence;
                    returnInProcess.NcfSequenceId = ncfResponse.ReturnedObject.SequenceId;
                }

                Response<InvoiceReturn> headerResponse = await Insert();

                if (headerResponse.Error)
                {
                    response.Error = headerResponse.Error;
                    response.MessageType = headerResponse.MessageType;
                    response.ResponseError = headerResponse.ResponseError;
                    return response;
                }

                // If the ID lookup fails or finds nothing, ReturnId keeps its previous value and
                // the method carries on to the details.
                Response<InvoiceReturn> idResponse = await GetReturnId(returnInProcess.CompanyCode, returnInProcess.CostCenterCode, returnInProcess.ReturnCode);

                if (!idResponse.Error && idResponse.ReturnedObject != null)
                {
                    returnInProcess.ReturnId = idResponse.ReturnedObject.ReturnId;
                }

                Response<InvoiceReturnDetail> headerDetailResponse = await InsertDetails();

                if (headerDetailResponse.Error)
                {
                    response.Error = headerDetailResponse.Error;
                    response.MessageType = headerDetailResponse.MessageType;
                    response.ResponseError = headerDetailResponse.ResponseError;
                    return response;
                }

                // A second header write through InvoiceReturnModel.InsertHeader, made after the
                // details, using the same returnInProcess.
                Response<InvoiceReturn> headerReturnResponse = await new InvoiceReturnModel().InsertHeader(returnInProcess);

                if (headerReturnResponse.Error)
                {
                    response.Error = headerReturnResponse.Error;
                    response.MessageType = headerReturnResponse.MessageType;
                    response.ResponseError = headerReturnResponse.ResponseError;
                    return response;
                }

                Response<UserAudit> userAuditResponse = await UserAuditRepository.InsertReturnAudit();

                if (userAuditResponse.Error)
                {
                    response.Error = userAuditResponse.Error;
                    response.MessageType = userAuditResponse.MessageType;
                    response.ResponseError = userAuditResponse.ResponseError;
                    return response;
                }

                Response<InvoiceDetail> getDetailResponse = await InvoiceRepository.UpdateDetailsForReturn();

                if (getDetailResponse.Error)
                {
                    response.Error = getDetailResponse.Error;
                    response.MessageType = getDetailResponse.MessageType;
                    response.ResponseError = getDetailResponse.ResponseError;
                    return response;
                }

                // An audit failure sets the error fields but, being the last step, falls through
                // to the normal return.
                Response<Audit> auditResponse = await AuditRepository.InsertInvoiceReturnAudit();

                if (auditResponse.Error)
                {
                    response.Error = auditResponse.Error;
                    response.MessageType = auditResponse.MessageType;
                    response.ResponseError = auditResponse.ResponseError;
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged and returned as an Error response without rethrowing, so
                // GenerateInvoiceReturn sees response.Error and rolls back.
                LogHelper logHelper = new LogHelper(exception, LogHelper.LogType.Error);
                response.Error = true;
                response.MessageType = MessageType.Error;
                response.ResponseError.Message = "\n\n" + exception.Message + "\n\nSource: " + exception.Source + "\n\nStackTrace: " + exception.StackTrace;
            }

            return response;
        }
    }
}
