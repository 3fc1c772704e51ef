/*
 * Creates and reads layaways and their advance payments, working on the shared
 * invoiceHeaderTemporary that must be filled before these calls. GenerateLayaway opens a
 * transaction and runs FinalizeLayaway, which takes a fresh code from GetSequence, inserts the
 * header and details, deletes the temporary invoice and writes two audits. It then finalizes the
 * advance payment and updates or creates the customer, committing only if every step reports no
 * error. GenerateLayawayAdvancePayment wraps an advance payment plus AddPayment in the same begin,
 * rollback or commit pattern. The short methods pass straight to LayawayModel, and several take
 * nothing but the shared header, so their order matters.
 */
using BusinessLayer.Models.POS;
using CustomLibrary;
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using static Entities.LogHelper;

namespace BusinessLayer.Repositories.POS
{
    /// <summary>
    /// Every member is static and the class keeps no fields of its own; the data it acts on comes
    /// from invoiceHeaderTemporary, user, company, costCenter, functionalCurrency and the settings
    /// objects it uses unqualified.
    /// </summary>
    public class LayawayRepository : AppRepository
    {
        #region Generales

        /// <summary>
        /// Stamps the signed-in user's id on the shared header right before the insert, so the
        /// model receives it. FinalizeLayaway calls this only after LayawayCode and FinalDateTime
        /// have been set on the header.
        /// </summary>
        public static async Task<Response<Layaway>> Insert()
        {
            invoiceHeaderTemporary.UserId = user.UserId;
            return await new LayawayModel().Insert(invoiceHeaderTemporary);
        }

        /// <summary>
        /// Inserts the detail lines of the shared header. FinalizeLayaway calls it after the header
        /// insert and after the LayawayId lookup, not before.
        /// </summary>
        public static async Task<Response<InvoiceDetailTemporary>> InsertDetails()
        {
            return await new LayawayModel().InsertDetails(invoiceHeaderTemporary);
        }

        public static async Task<Response<Layaway>> GetHeader(Filter filter)
        {
            return await new LayawayModel().GetHeader(filter);
        }

        /// <summary>
        /// Loads the layaways matching the filter and fills in, in place, each one's currency and
        /// payment documents. The first payment-document error stops the loop and returns the list
        /// with that error copied in, so layaways before the failing one are filled and later ones
        /// are not.
        /// </summary>
        public static async Task<Response<Layaway>> GetAll(Filter filter)
        {
            var response = await new LayawayModel().GetAll(filter);
            if (response == null || response.ReturnedObjectList == null || response.Error)
            {
                return response;
            }

            foreach (var layaway in response.ReturnedObjectList)
            {
                // A stored CurrencyId of 0 falls back to the functional currency, so GetCurrency
                // always gets a real id; the layaway object is changed as well.
                if (layaway.CurrencyId == 0)
                {
                    layaway.CurrencyId = functionalCurrency.CurrencyId;
                }

                layaway.Currency = GetCurrency(layaway.CurrencyId);

                // One query per layaway, keyed by the layaway's own cost center code and layaway
                // code with transaction code RA.
                var responsePaymentDocument = await PaymentDocumentsRepository.GetLaywayDocuments(new Filter()
                {
                    CompanyCode = layaway.CompanyCode,
                    CostCenterCode = layaway.LayawayCostCenterCode,
                    TransactionCode = "RA",
                    DocumentCode = layaway.LayawayCode,
                });

                if (responsePaymentDocument.Error)
                {
                    response.Error = responsePaymentDocument.Error;
                    response.ResponseError = responsePaymentDocument.ResponseError;
                    return response;
                }

                layaway.PaymentDocuments = new BindingList<PaymentDocument>(responsePaymentDocument.ReturnedObjectList);
            }

            return response;
        }

        public static async Task<Response<LayawayDetail>> GetDetails(Layaway layaway)
        {
            return await new LayawayModel().GetDetails(layaway);
        }

        public static async Task<Response<Layaway>> GetLayawayId(Filter filter)
        {
            return await new LayawayModel().GetLayawayId(filter);
        }

        public static async Task<Response<Layaway>> UpdateCustomerCode(Layaway layaway)
        {
            return await new LayawayModel().UpdateCustomerCode(layaway);
        }

        /// <summary>
        /// Only the company, cost center, layaway code and amount of the advance payment are passed
        /// on. GenerateLayawayAdvancePayment calls this inside its open transaction with the
        /// payment returned by AdvancePaymentRepository.
        /// </summary>
        public static async Task<Response<Layaway>> AddPayment(AdvancePayment advancePayment)
        {
            return await new LayawayModel().AddPayment(advancePayment.CompanyCode, advancePayment.CostCenterCode, advancePayment.LayawayCode, advancePayment.Amount);
        }

        /// <summary>
        /// Targets the layaway named by the shared header, using its LayawayCostCenterCode rather
        /// than its CostCenterCode.
        /// </summary>
        public static async Task<Response<Layaway>> UpdateStatus(string status)
        {
            return await new LayawayModel().UpdateStatus(invoiceHeaderTemporary.CompanyCode, invoiceHeaderTemporary.LayawayCostCenterCode, invoiceHeaderTemporary.LayawayCode, status);
        }

        #endregion Generales

        #region Generar Apartado

        /// <summary>
        /// Runs the whole layaway creation in one transaction: FinalizeLayaway, then the advance
        /// payment, then the customer step. Every failing step rolls back and copies Error,
        /// MessageType and ResponseError into the returned response. On success the response holds
        /// the layaway that FinalizeLayaway returned. The inner steps report failures through their
        /// responses rather than by throwing, so each one has to be checked here.
        /// </summary>
        public static async Task<Response<Layaway>> GenerateLayaway() // #VER_level1
        {
            var response = new Response<Layaway>();

            try
            {
                // Comienzo de transaccion de ida y vuelta #VER_level2: este comieza y al final minimo tiene que hacerse commit, entonces la transacción debe viajar a los métodos internos
                BaseModel.BeginTransacction(GetSettings());
                // Generar el apartado #VER_level2
                response = await FinalizeLayaway();
                // FinalizeLayaway never rolls back on its own, even after catching an exception,
                // so rolling back here undoes any rows it already wrote.
                if (response.Error)
                {
                    BaseModel.RollBack();
                    return response;
                }

                // Generar el anticipo de factura #VER_level2
                var responseAdvancePayment = await AdvancePaymentRepository.FinalizeAdvancePayment();
                if (responseAdvancePayment.Error)
                {
                    BaseModel.RollBack();
                    response.Error = responseAdvancePayment.Error;
                    response.MessageType = responseAdvancePayment.MessageType;
                    response.ResponseError = responseAdvancePayment.ResponseError;
                    return response;
                }

                // Actualizar datos del cliente #VER_level3
                if (!invoiceHeaderTemporary.Layaway.Customer.NewCustomer && invoiceHeaderTemporary.Layaway.Customer.UpdatePhone)
                {
                    var customerUpdate = await CustomerRepository.UpdatePhone(invoiceHeaderTemporary.Layaway.Customer);
                    // This return and the lookup-failure return below roll back the transaction
                    // before leaving.
                    if (customerUpdate.Error)
                    {
                        BaseModel.RollBack();
                        response.Error = customerUpdate.Error;
                        response.MessageType = customerUpdate.MessageType;
                        response.ResponseError = customerUpdate.ResponseError;
                        return response;
                    }
                }
                // Crear cliente con datos especiales #VER_level3
                else if (invoiceHeaderTemporary.Layaway.Customer.NewCustomer && generalSettings.CreateCustomersCrm)
                {
                    // Verificar si existe el cliente nuevo según su teléfono
                    var responseCustomer = await CustomerRepository.GetByPhone(invoiceHeaderTemporary.Layaway.Customer.Phones);
                    if (responseCustomer.Error)
                    {
                        BaseModel.RollBack();
                        response.Error = responseCustomer.Error;
                        response.MessageType = responseCustomer.MessageType;
                        response.ResponseError = responseCustomer.ResponseError;
                        return response;
                    }

                    // A result with no object, or with a code that is empty or only spaces after
                    // Trim, counts as not found. A customer already found by phone is left as is
                    // and no codes are updated.
                    if (responseCustomer.ReturnedObject == null || string.IsNullOrEmpty(responseCustomer.ReturnedObject.CustomerCode?.Trim()))
                    {
                        //En caso de que no, registrar el cliente informado
                        responseCustomer = await CustomerRepository.CreateCustomer(invoiceHeaderTemporary.Layaway.Customer);
                        if (responseCustomer.Error)
                        {
                            BaseModel.RollBack();
                            response.Error = responseCustomer.Error;
                            response.MessageType = responseCustomer.MessageType;
                            response.ResponseError = responseCustomer.ResponseError;
                            return response;
                        }

                        //Actualizar el código del cliente creado en la factura
                        var responseLayaway = await UpdateCustomerCode(response.ReturnedObject);
                        if (responseLayaway.Error)
                        {
                            BaseModel.RollBack();
                            response.Error = responseLayaway.Error;
                            response.MessageType = responseLayaway.MessageType;
                            response.ResponseError = responseLayaway.ResponseError;
                            return response;
                        }
                        //Actualizar el código del cliente creado en el anticipo de factura
                        responseAdvancePayment.ReturnedObject.CustomerCode = responseCustomer.ReturnedObject.CustomerCode;
                        var responseAP = await AdvancePaymentRepository.UpdateCustomerCode(responseAdvancePayment.ReturnedObject);
                        if (responseAP.Error)
                        {
                            BaseModel.RollBack();
                            response.Error = responseAP.Error;
                            response.MessageType = responseAP.MessageType;
                            response.ResponseError = responseAP.ResponseError;
                            return response;
                        }
                    }
                }

                // Confirmación de transaccion de ida y vuelta #VER_level2
                BaseModel.Commit();
            }
            catch (Exception ex)
            {
                // Any exception after the transaction opened is rolled back here and passed to a
                // new LogHelper. It is then returned as an error whose message holds the exception
                // message, source and stack trace.
                BaseModel.RollBack();
                LogHelper logHelper = new LogHelper(ex);
                response.Error = true;
                response.MessageType = MessageType.Error;
                response.ResponseError.Message = "\n\n" + ex.Message + "\n\nSource: " + ex.Source + "\n\nStackTrace: " + ex.StackTrace;
            }

            return response;
        }


        /// <summary>
        /// Finalizar el Apartado#VER_level4
        /// </summary>
        /// <returns></returns>
        private static async Task<Response<Layaway>> FinalizeLayaway()
        {
            var response = new Response<Layaway>();

            // Nothing in this method rolls back; any error it returns or catches is undone by
            // GenerateLayaway.
            try
            {
                // Verificar que el código de apartado no exista
                bool generatedSequence = false;
                // Up to three codes are tried. GetSequence advances the stored sequence on every
                // call, so a code that already has a layaway header is skipped and the next one is
                // drawn. For example, if codes ending 57 and 58 exist and 59 is free, the loop
                // ends with the counter at 1 and uses 59. A third collision returns a warning
                // naming the last code tried.
                int sequenceCounter = 3;
                var responseSequence = new Response<LayawaySequences>();
                while (!generatedSequence && sequenceCounter > 0)
                {
                    // Obtiene la siguiente secuencia apartado
                    responseSequence = await GetSequence();

                    // Failing to get a code ends the method before the header insert, so no
                    // layaway rows exist yet.
                    if (responseSequence.Error || responseSequence.ReturnedObject == null)
                    {
                        response.Error = responseSequence.Error;
                        response.MessageType = responseSequence.MessageType;
                        response.ResponseError = responseSequence.ResponseError;
                        return response;
                    }

                    var layawayFilter = new Filter()
                    {
                        CompanyCode = responseSequence.ReturnedObject.CompanyCode,
                        CostCenterCode = responseSequence.ReturnedObject.CostCenterCode,
                        DocumentCode = responseSequence.ReturnedObject.LayawayCode,
                        TransactionCode = "R",
                    };

                    var responseLayaway = await GetHeader(layawayFilter);
                    if (responseLayaway.Error)
                    {
                        response.Error = responseLayaway.Error;
                        response.MessageType = responseLayaway.MessageType;
                        response.ResponseError = responseLayaway.ResponseError;
                        return response;
                    }
                    else if (responseLayaway.ReturnedObject != null)
                    {
                        sequenceCounter--;
                        if (sequenceCounter == 0)
                        {
                            response.Error = true;
                            response.MessageType = MessageType.Warning;
                            response.ResponseError.Message = "Ya existe un apartado con el código generado [" + responseSequence.ReturnedObject.LayawayCode + "].";
                            return response;
                        }
                    }
                    else
                    {
                        generatedSequence = true;
                    }
                }

                //Si llegó aquí, la factura es válida y puede ser guardada
                //Asigna el nuevo código de Apartado
                if (response.Error) return response;

                // The code is copied to the shared layaway only after the loop has found one with
                // no existing header.
                invoiceHeaderTemporary.Layaway.LayawayCode = responseSequence.ReturnedObject.LayawayCode;

                // FinalDateTime is taken from the server clock rather than the local machine's.
                var serverDateTime = await GetServerDateTime();
                invoiceHeaderTemporary.FinalDateTime = serverDateTime.DateAndTime;

                //Guardar encabezado del apartado
                var responseInsert = await LayawayRepository.Insert();
                if (responseInsert.Error)
                {
                    response.Error = responseInsert.Error;
                    response.MessageType = responseInsert.MessageType;
                    response.ResponseError = responseInsert.ResponseError;
                    return response;
                }

                //Asigna el identificador único al apartado
                var responseLayawayId = await GetLayawayId(new Filter()
                {
                    CompanyCode = invoiceHeaderTemporary.CompanyCode,
                    CostCenterCode = invoiceHeaderTemporary.CostCenterCode,
                    DocumentCode = invoiceHeaderTemporary.Layaway.LayawayCode,
                    TransactionCode = "R",
                });
                if (!responseLayawayId.Error && responseLayawayId.ReturnedObject != null)
                {
                    invoiceHeaderTemporary.Layaway.LayawayId = responseLayawayId.ReturnedObject.LayawayId;
                }

                //Guardar detalles del apartado
                var responseInsertDetails = await LayawayRepository.InsertDetails();
                if (responseInsertDetails.Error)
                {
                    response.Error = responseInsertDetails.Error;
                    response.MessageType = responseInsertDetails.MessageType;
                    response.ResponseError = responseInsertDetails.ResponseError;
                    return response;
                }

                //Eliminar documento de facturaTemporal creado para gestionar accesos concurrentes de facturación
                var responseTemporaryDelete = await InvoiceTemporaryRepository.Delete();
                if (responseTemporaryDelete.Error)
                {
                    response.Error = responseTemporaryDelete.Error;
                    response.MessageType = responseTemporaryDelete.MessageType;
                    response.ResponseError = responseTemporaryDelete.ResponseError;
                    return response;
                }

                //Guardar la auditoria del usuario
                var responseUserAudit = await UserAuditRepository.InsertLayawayAudit();
                if (responseUserAudit.Error)
                {
                    response.Error = responseUserAudit.Error;
                    response.MessageType = responseUserAudit.MessageType;
                    response.ResponseError = responseUserAudit.ResponseError;
                    return response;
                }

                //Guardar la auditoría del apartado
                var responseAudit = await AuditRepository.InsertLayawayAudit();
                if (responseAudit.Error)
                {
                    response.Error = responseAudit.Error;
                    response.MessageType = responseAudit.MessageType;
                    response.ResponseError = responseAudit.ResponseError;
                    return response;
                }

                // The shared layaway object itself is returned, so GenerateLayaway works on
                // invoiceHeaderTemporary.Layaway.
                response.ReturnedObject = invoiceHeaderTemporary.Layaway;
            }
            catch (Exception ex)
            {
                LogHelper logHelper = new LogHelper(ex);
                response.Error = true;
                response.MessageType = MessageType.Error;
                response.ResponseError.Message = "\n\n" + ex.Message + "\n\nSource: " + ex.Source + "\n\nStackTrace: " + ex.StackTrace;
            }

            return response;
        }

        /// <summary>
        /// Reads the current layaway sequence, stores sequence + 1, and builds the code from the
        /// value read before the increment. A Layaways setting of 0 counts as 2. A setting of 2
        /// reads and updates the row for the company and cost center; any other value uses the row
        /// for the company alone.
        /// </summary>
        public static async Task<Response<LayawaySequences>> GetSequence()
        {
            var response = new Response<LayawaySequences>();

            try
            {
                int invoiceSetting = sequenceSettings.Layaways == 0 ? 2 : sequenceSettings.Layaways;

                if (invoiceSetting == 2)
                {
                    response = await new LayawaySequenceModel().Get(company.CompanyCatalogCode, costCenter.CostCenterCode);
                }
                else
                {
                    response = await new LayawaySequenceModel().Get(company.CompanyCatalogCode);
                }

                if (!response.Error && response.ReturnedObject != null)
                {
                    //Actualiza la nueva secuencia de factura
                    Response<LayawaySequences> responseUpdate;
                    if (invoiceSetting == 2)
                    {
                        responseUpdate = await new LayawaySequenceModel().Update(response.ReturnedObject.LayawaySequence + 1, company.CompanyCatalogCode, costCenter.CostCenterCode);
                    }
                    else
                    {
                        responseUpdate = await new LayawaySequenceModel().Update(response.ReturnedObject.LayawaySequence + 1, company.CompanyCatalogCode);
                    }

                    if (responseUpdate.Error && responseUpdate.AffectedRows == 0)
                    {
                        response.Error = responseUpdate.Error;
                        response.ResponseError = responseUpdate.ResponseError;
                        return response;
                    }

                    // The code is characters 2 and 3 of CompanyCatalogCode followed by the
                    // sequence padded to eight digits. For example, catalog code 0105 and sequence
                    // 57 give 05 + 00000057 = 0500000057. A catalog code shorter than four
                    // characters makes Substring throw, and the catch below turns that into an
                    // error.
                    response.ReturnedObject.LayawayCode = company.CompanyCatalogCode.Substring(2, 2) + response.ReturnedObject.LayawaySequence.ToString().PadLeft(8, '0');
                }
            }
            catch (Exception ex)
            {
                LogHelper logHelper = new LogHelper(ex);
                response.Error = true;
                response.ResponseError.Message = "\n\n" + ex.Message + "\n\nSource: " + ex.Source + "\n\nStackTrace: " + ex.StackTrace;
            }

            return response;
        }

        #endregion Generar Apartado

        #region Generar Anticipo de Apartado

        /// <summary>
        /// Generar el anticipo de un apartado
        /// </summary>
        /// <param name="advancePayment"></param>
        /// <returns></returns>
        public static async Task<Response<AdvancePayment>> GenerateLayawayAdvancePayment(AdvancePayment advancePayment) // #VER_level1
        {
            var response = new Response<AdvancePayment>();

            // Same transaction pattern as GenerateLayaway: the advance payment is finalized from
            // the given payment, then its amount is added to the layaway. The commit runs only if
            // both steps report no error.
            try
            {
                // Comienzo de transaccion de ida y vuelta #VER_level2: este comieza y al final minimo tiene que hacerse commit, entonces la transacción debe viajar a los métodos internos
                BaseModel.BeginTransacction(GetSettings());

                // Generar el anticipo de factura #VER_level2
                response = await AdvancePaymentRepository.FinalizeAdvancePayment(advancePayment);
                // After this check, AddPayment reads the company, cost center, layaway code and
                // amount from the payment FinalizeAdvancePayment returned, not from the argument.
                if (response.Error)
                {
                    BaseModel.RollBack();
                    return response;
                }

                // Agregar el pago al apartado #VER_level3
                var responseLayaway = await AddPayment(response.ReturnedObject);
                // Returning here rolls back first, so the written payment is not kept.
                if (responseLayaway.Error)
                {
                    BaseModel.RollBack();
                    response.Error = responseLayaway.Error;
                    response.MessageType = responseLayaway.MessageType;
                    response.ResponseError = responseLayaway.ResponseError;
                    return response;
                }

                // Confirmación de transaccion de ida y vuelta #VER_level2
                BaseModel.Commit();
            }
            catch (Exception ex)
            {
                // Exceptions are rolled back, logged and returned as an error with message, source
                // and stack trace, the same as in GenerateLayaway.
                BaseModel.RollBack();
                LogHelper logHelper = new LogHelper(ex);
                response.Error = true;
                response.MessageType = MessageType.Error;
                response.ResponseError.Message = "\n\n" + ex.Message + "\n\nSource: " + ex.Source + "\n\nStackTrace: " + ex.StackTrace;
            }

            return response;
        }
        #endregion Generar Anticipo

    }
}
