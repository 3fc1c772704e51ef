/*
 * Opens and closes cash-register turns (cashbox balancings) and recalculates their totals through
 * static methods. These methods read shared context from AppRepository: company, user, cashier,
 * settings and a shared cashboxBalancing object. Opening runs several checks: the user's and
 * cashier's access to the cashbox, a date window, and no other active turn for the cashbox or the
 * cashier. Inside a transaction it then locks the balancing table, gets the next sequence from
 * GetSequence through the shared cashboxBalancing field, and inserts the record plus a log entry
 * with action A. Closing requires an active turn and no on-hold invoices, then updates the record,
 * optionally recalculates totals with GetInvoiceData, and logs action C before committing.
 * Failures come back in Response objects, and exceptions are caught, logged and turned into an
 * error response.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BusinessLayer.Models.POS;
using DataLayer;
using Entities;
using Entities.POS;

namespace BusinessLayer.Repositories.POS
{
    /// <summary>
    /// Holds only static members, so everything it reads or writes lives in inherited static
    /// fields, and separate flows share the same company, user and cashboxBalancing values.
    /// </summary>
    public class CashboxBalancingRepository : AppRepository
    {
        /// <summary>
        /// Looks up the current user's balancing with status A in the current company and passes
        /// the SingleCashboxMode setting to the model unchanged.
        /// </summary>
        public static async Task<Response<CashboxBalancing>> GetByUser() => await new CashboxBalancingModel().GetByUser(company.CompanyCatalogCode, user.UserId, "A", settings.SingleCashboxMode);

        /// <summary>
        /// Takes the cashier and balancing code from the shared cashier and cashboxBalancing
        /// fields, so the result depends on whatever last set them; GetSequence replaces that
        /// shared balancing object.
        /// </summary>
        public static async Task<Response<CashboxBalancing>> GetByCode() => await new CashboxBalancingModel().Get(company.CompanyCatalogCode, cashier.CashierCode, cashboxBalancing.CashboxBalancingCode, "A");

        /// <summary>
        /// Returns the given cashier's active turn; CloseCashBoxBalancing uses it to decide which
        /// turn to close and which Sequence to use.
        /// </summary>
        public static async Task<Response<CashboxBalancing>> GetActive(string cashierCode) => await new CashboxBalancingModel().GetActive(company.CompanyCatalogCode, cashierCode);

        /// <summary>
        /// Both filters default to empty strings, and callers use named arguments to set just one
        /// of them, as OpenCashboxBalancing does for its cashbox-only and cashier-only lookups.
        /// </summary>
        public static async Task<Response<CashboxBalancing>> GetAll(string cashierCode = "", string cashboxCode = "") => await new CashboxBalancingModel().GetAll(company.CompanyCatalogCode, cashierCode, cashboxCode);

        /// <summary>
        /// Computes the next balancing sequence but does not return it: the value goes into the
        /// shared cashboxBalancing field for the caller to read, and the returned response is the
        /// company-wide balancing list. A positive ExpressBalancingSequence on the cashbox takes
        /// priority, so 41 gives 42. Otherwise the highest existing Sequence plus one is used, so a
        /// maximum of 17 gives 18, and an empty list gives 1.
        /// </summary>
        public static async Task<Response<CashboxBalancing>> GetSequence(string cashboxCode)
        {
            var responseCashboxBalancing = await new CashboxBalancingModel().GetAll(company.CompanyCatalogCode);

            // A failed list load returns before the shared field is touched, so the field keeps
            // its earlier value.
            if (responseCashboxBalancing == null || responseCashboxBalancing.Error) return responseCashboxBalancing;

            var responseCashbox = await CashboxRepository.Get(company.CompanyCatalogCode, cashboxCode);
            // A cashbox lookup failure is copied onto the list response so the caller sees Error
            // set and can roll back.
            if (responseCashbox.Error)
            {
                responseCashboxBalancing.Error = responseCashbox.Error;
                responseCashboxBalancing.ResponseError = responseCashbox.ResponseError;
            }

            if (responseCashbox != null)
            {
                var sequence = responseCashbox.ReturnedObject.ExpressBalancingSequence;
                // Replaces the shared object entirely, and only Sequence is set on the new
                // instance.
                cashboxBalancing = new CashboxBalancing
                {
                    Sequence =
                        sequence > 0
                            ? Convert.ToDouble(sequence + 1)
                            : responseCashboxBalancing.ReturnedObjectList.Count > 0
                                ? Convert.ToDouble(responseCashboxBalancing.ReturnedObjectList.Max(x => x.Sequence) + 1)
                                : Convert.ToDouble(1)
                };
            }

            return responseCashboxBalancing;
        }

        /// <summary>
        /// Validates the request and then creates a new open turn, changing the argument itself: on
        /// success its Sequence, a five-character zero-padded CashboxBalancingCode and Status A are
        /// filled in. The returned response is not the insert result but the last validation
        /// lookup, with Error false.
        /// </summary>
        public static async Task<Response<CashboxBalancing>> OpenCashboxBalancing(CashboxBalancing cashboxBalancing)
        {
            var response = new Response<CashboxBalancing>();
            try
            {
                var controlOpenCashbox = false;
                var controlDayDateBalancing = 0;
                var days = 0;
                DateTime previousDate = default(DateTime);

                // The server clock, not the client clock, is the reference for the date window
                // check below.
                var serverDate = await GetServerDateTime();

                //********** Validaciones **********

                if (companySettings != null)
                {
                    // When user control is on, a user-to-cashbox record must exist; zero affected
                    // rows means this user may not open turns on this cashbox.
                    if (companySettings.ControlTurnOpeningUsers)
                    {
                        var responseuser = await UserCashboxRepository.Get(user.UserId, cashboxBalancing.CashboxCode);
                        if (responseuser.Error)
                        {
                            response.Error = responseuser.Error;
                            response.MessageType = responseuser.MessageType;
                            response.ResponseError = responseuser.ResponseError;
                            response.ResponseError.Message = "Error al abrir la caja.";
                            return response;
                        }

                        if (responseuser != null && responseuser.AffectedRows <= 0)
                        {
                            response.Error = true;
                            response.MessageType = MessageType.Error;
                            response.ResponseError.Message = "Este usuario no tiene acceso a abrir turnos en la caja seleccionada.";
                            return response;
                        }
                    }
                }


                if (generalSettings != null)
                {
                    controlOpenCashbox = generalSettings.ControlTurnOpeningCashier;
                    // A limit of zero or less skips the history lookup, which leaves days at 0 and
                    // previousDate at its default, so both date checks below pass.
                    controlDayDateBalancing = generalSettings.ControlCashboxBalancingDateDays;

                    if (controlDayDateBalancing > 0)
                    {
                        response = await GetAll(cashboxCode: cashboxBalancing.CashboxCode);
                        if (response.Error)
                        {
                            response.Error = response.Error;
                            response.MessageType = response.MessageType;
                            response.ResponseError = response.ResponseError;
                            response.ResponseError.Message = "Error al abrir la caja.";
                            return response;
                        }

                        // With no previous balancings for this cashbox, neither value is set and
                        // the requested date is only compared with the defaults.
                        if (response.AffectedRows > 0) //if the cash balancing exists uptil now
                        {
                            // The most recent balancing date becomes the lower bound for the new
                            // turn's date.
                            previousDate = Convert.ToDateTime(response.ReturnedObjectList.OrderByDescending(c => c.Date).First().Date);
                            // TimeSpan.Days truncates, so a date 3 days 20 hours after server time
                            // counts as 3. Dates in the past give negative values, which never
                            // exceed the positive limit checked next.
                            days = (cashboxBalancing.Date - serverDate.DateAndTime).Days;
                        }
                    }

                    // Example: with a limit of 2, a server date on the 10th and a requested date
                    // on the 13th give 3 days, so the request is rejected.
                    if (days > controlDayDateBalancing)
                    {
                        response.Error = true;
                        response.MessageType = MessageType.Error;
                        response.ResponseError.Message =
                            $"La fecha especificada no debe ser mayor a {controlDayDateBalancing} dias de la fecha del servidor [{serverDate.DateAndTime}]";
                        return response;
                    }

                    // A turn cannot be dated before the latest existing turn of the same cashbox.
                    if (cashboxBalancing.Date < previousDate)
                    {
                        response.Error = true;
                        response.MessageType = MessageType.Error;
                        response.ResponseError.Message =
                            $"La fecha especificada no debe ser menor a la fecha del último cuadre de esta caja [{previousDate}]";
                        return response;
                    }
                }


                // With cashier control on, the cashier's cashbox list must contain this cashbox; a
                // list without it rejects the opening.
                if (controlOpenCashbox)
                {
                    var responsecashiercashbox = await CashierCashboxRepository.Get(cashboxBalancing.CashierCode);
                    if (responsecashiercashbox.Error)
                    {
                        response.Error = responsecashiercashbox.Error;
                        response.MessageType = responsecashiercashbox.MessageType;
                        response.ResponseError = responsecashiercashbox.ResponseError;
                        response.ResponseError.Message = "Error al abrir la caja.";
                        return response;
                    }

                    if (responsecashiercashbox != null && responsecashiercashbox.ReturnedObjectList
                            .Where(x => x.CashboxCode == cashboxBalancing.CashboxCode).Count() <= 0)
                    {
                        if (response == null)
                        {
                            response = new Response<CashboxBalancing>();
                        }

                        response.Error = true;
                        response.MessageType = MessageType.Error;
                        response.ResponseError.Message = "Cajero no está asociado a esta caja.";
                        return response;
                    }
                }

                // Status A or P on any balancing of this cashbox blocks a second open turn. The
                // message names the first such turn's cashier but shows the requested date.
                response = await GetAll(cashboxCode: cashboxBalancing.CashboxCode);
                if (response.Error)
                {
                    return response;
                }

                if (response != null && response.ReturnedObjectList.Where(x => x.Status == "A" || x.Status == "P").Count() > 0)
                {
                    var activeBalancing = response.ReturnedObjectList.Where(x => x.Status == "A" || x.Status == "P")
                        .FirstOrDefault();
                    response.Error = true;
                    response.MessageType = MessageType.Error;
                    response.ResponseError.Message = "La caja [" + cashboxBalancing.CashboxCode + "] tiene un turno activo en fecha [" + cashboxBalancing.Date.ToString("yyyy-MM-dd") + "] para el cajero [" + activeBalancing.CashierCode + " - " + activeBalancing.CashierName + "].";
                    return response;
                }

                // The same rule applies per cashier: a cashier with an A or P turn on any cashbox
                // cannot open another one.
                response = await GetAll(cashierCode: cashboxBalancing.CashierCode);
                if (response.Error)
                {
                    return response;
                }

                if (response != null && response.ReturnedObjectList.Where(x => x.Status == "A" || x.Status == "P").Count() > 0)
                {
                    var activeBalancing = response.ReturnedObjectList.Where(x => x.Status == "A" || x.Status == "P")
                        .FirstOrDefault();
                    response.Error = true;
                    response.MessageType = MessageType.Error;
                    response.ResponseError.Message = "El cajero [" + activeBalancing.CashierCode + " - " + activeBalancing.CashierName + "] tiene un turno activo en fecha [" + cashboxBalancing.Date.ToString("yyyy-MM-dd") + "] en la caja [" + activeBalancing.CashboxCode + "].";
                    return response;
                }


                //********** Metodo **********

                BaseModel.BeginTransacction(GetSettings());
                // The balancing table is locked after the transaction starts and before
                // GetSequence runs, so the max-plus-one sequence read and the insert that uses it
                // both come after the lock is taken.
                BaseModel.LockTable(GetSettings(), "inv_cuadres");

                var responsecashbalancingsequence = await GetSequence(cashboxBalancing.CashboxCode);
                if (responsecashbalancingsequence.Error)
                {
                    BaseModel.RollBack();
                    response.Error = responsecashbalancingsequence.Error;
                    response.ResponseError = responsecashbalancingsequence.ResponseError;
                    response.MessageType = responsecashbalancingsequence.MessageType;
                    return response;
                }

                // The parameter hides the inherited field of the same name, so the class prefix is
                // needed to read the sequence that GetSequence stored.
                var sequence = AppRepository.cashboxBalancing.Sequence;
                if (sequence <= 0)
                {
                    BaseModel.RollBack();
                    response.Error = true;
                    response.MessageType = MessageType.Error;
                    response.ResponseError.Message = "No fue posible generar la secuencia del cuadre.";
                    return response;
                }

                cashboxBalancing.Sequence = sequence;
                // Sequence 42 becomes code 00042, and PadLeft never truncates, so sequences longer
                // than five digits keep all their digits.
                cashboxBalancing.CashboxBalancingCode = sequence.ToString().PadLeft(5, '0');
                cashboxBalancing.Status = "A";



                var responsecashboxbalancin = await new CashboxBalancingModel().Insert(cashboxBalancing);
                if (responsecashboxbalancin.Error)
                {
                    BaseModel.RollBack();
                    response.Error = responsecashboxbalancin.Error;
                    response.ResponseError = responsecashboxbalancin.ResponseError;
                    response.MessageType = responsecashboxbalancin.MessageType;
                    return response;
                }

                if (responsecashboxbalancin == null)
                {
                    return response;
                }


                // Writes a log entry keyed by the new sequence, with the user's login, the opening
                // PC and action A; the transaction is committed only after this succeeds.
                var responseBinacle =
                    await new CashboxBalancingModel().InsertBinacle(new CashboxBalancingBinacle(cashboxBalancing.Sequence,
                        user.Login, cashboxBalancing.PcOpening, "A"));
                if (responseBinacle.Error)
                {
                    BaseModel.RollBack();
                    response.Error = responseBinacle.Error;
                    response.ResponseError = responseBinacle.ResponseError;
                    response.MessageType = responseBinacle.MessageType;
                    return response;
                }

                if (responseBinacle != null)
                {
                    BaseModel.Commit();
                }

            }
            catch (Exception ex)
            {
                // Any exception, including one raised before the transaction began, leads to
                // RollBack, then logging and a generic opening error message.
                BaseModel.RollBack();
                new LogHelper(ex, LogHelper.LogType.Error);
                response.Error = true;
                response.ResponseError.Message = "Se produjo un error al aperturar la caja";
            }

            return response;
        }

        /// <summary>
        /// Recomputes turn totals for the given balancing sequence from its expenses, invoices and
        /// receipts, and writes them with UpdateDataInvoice. The update happens only when the turn
        /// has receipts; with none, the method returns the invoice list response as fetched. The
        /// result is an invoice response, and the one caller uses only its error fields.
        /// </summary>
        private static async Task<Response<Invoice>> GetInvoiceData(double sequence)
        {
            var response = new Response<Invoice>();
            decimal cash = 0;
            decimal creditCard = 0;
            decimal cheque = 0;
            decimal bonus = 0;
            decimal expenses = 0;
            decimal sY = 0;
            decimal sN = 0;

            decimal cashBal = 0;
            decimal others = 0;
            decimal creditBal = 0;
            decimal devBal = 0;
            decimal texpense = 0;
            decimal rma = 0;

            //******Calculo de gastos anticipados

            var responseexpenseanticipateamount = await ExpenseRepository.GetExpensesAmount(sequence);
            if (responseexpenseanticipateamount.Error)
            {
                response.Error = responseexpenseanticipateamount.Error;
                response.ResponseError = responseexpenseanticipateamount.ResponseError;
                response.MessageType = responseexpenseanticipateamount.MessageType;
                return response;
            }

            // Only the total expense amount is taken; with no rows the expense total stays zero.
            if (responseexpenseanticipateamount != null && responseexpenseanticipateamount.AffectedRows > 0)
            {
                texpense = responseexpenseanticipateamount.ReturnedObject.Amount;
            }

            //******Calculo de facturas******
            response = await InvoiceRepository.GetInvoiceCashBox(sequence);
            if (response.Error)
            {
                return response;
            }

            if (response != null)
            {
                // Sorts invoices by TransactionCode and InvoiceType. Code 3 with type 2 adds to
                // the payment tallies. Code 3 with any other type adds its Amount to the credit
                // total. Type 2 under any other code adds its Amount to the returns total.
                // Invoices matching none of these are skipped.
                foreach (var invoice in response.ReturnedObjectList)
                {
                    if (invoice.TransactionCode == "3")
                    {
                        if (invoice.InvoiceType == "2")
                        {
                            cash += invoice.CashAmount;
                            creditCard += invoice.CardAmount;
                            cheque += invoice.ChequeAmount;
                            bonus += invoice.Bonus;
                            expenses += invoice.AdvancePaymentAmount;

                            // The YesNo flag splits net cash, CashAmount minus PaidBack, between
                            // sN and sY; any value other than N goes to sY.
                            if (invoice.YesNo == "N")
                            {
                                sN += invoice.CashAmount - invoice.PaidBack;
                            }
                            else
                            {
                                sY += invoice.CashAmount - invoice.PaidBack;
                            }

                            //**** SE AGREGA CALCULO SOBRANTE EN OTRAS MONEDAS ******//
                            var responseinvoicecurrencies = await CurrencyRepository.GetInvoiceCurrencies(invoice);
                            if (responseinvoicecurrencies.Error)
                            {
                                response.Error = responseinvoicecurrencies.Error;
                                response.ResponseError = responseinvoicecurrencies.ResponseError;
                                response.MessageType = responseinvoicecurrencies.MessageType;
                                return response;
                            }

                            // Currency lines are totalled as Rate times Amount. If that total is
                            // positive and either no local cash, card or cheque was paid or it
                            // exceeds the local amount, the invoice's PaidBack moves from the
                            // others tally into the cash tally. Example: local 0 and one line of 2
                            // at rate 50 give 100, so PaidBack moves.
                            if (responseinvoicecurrencies != null && responseinvoicecurrencies.AffectedRows > 0)
                            {
                                var balancecurrencies = responseinvoicecurrencies.ReturnedObjectList.Sum(x => x.Rate * x.Amount);
                                var surplus = invoice.CashAmount + invoice.CardAmount + invoice.ChequeAmount;

                                if (balancecurrencies > decimal.Zero && surplus == decimal.Zero)
                                {
                                    others -= invoice.PaidBack;
                                    cashBal += invoice.PaidBack;
                                }
                                else if (balancecurrencies > decimal.Zero && surplus > decimal.Zero && balancecurrencies > surplus)
                                {
                                    others -= invoice.PaidBack;
                                    cashBal += invoice.PaidBack;
                                }
                            }
                        }
                        else
                        {
                            creditBal += invoice.Amount;
                        }
                    }
                    else if (invoice.InvoiceType == "2")
                    {
                        devBal += invoice.Amount;
                    }
                }
            }

            // Receipts are fetched for the same sequence, and an error here stops the method
            // before any update is written.
            var responsereceivable = await ReceivableRepository.Get(sequence);

            if (responsereceivable.Error)
            {
                response.Error = responsereceivable.Error;
                response.ResponseError = responsereceivable.ResponseError;
                response.MessageType = responsereceivable.MessageType;
                return response;
            }

            //******Calculo de recibos*******
            if (responsereceivable != null && responsereceivable.AffectedRows > 0)
            {
                // Grouping on a constant key puts every receipt into one group, so each Sum is a
                // total over all receipts, and Single() finds that one group whenever the list has
                // rows.
                var grouped = responsereceivable.ReturnedObjectList.GroupBy(x => 1)
                    .Select(r =>
                        new
                        {
                            CashAmount = r.Sum(x => (x.CashAmount - x.PaidBackAmount)),
                            CardAmount = r.Sum(x => x.CardAmount),
                            ChequeAmount = r.Sum(x => x.ChequeAmount),
                            Amount = r.Sum(x => x.Amount),
                            OthersAmount = r.Sum(x => x.OthersAmount)
                        });

                // DifferenceAmount is the sum of net cash, card, cheque, Amount and OthersAmount.
                // Example: cash 100 with 20 paid back, card 50 and Amount 130 give 80 + 50 + 0 +
                // 130 + 0 = 260.
                var total = grouped.Single().CashAmount + grouped.Single().CardAmount + grouped.Single().ChequeAmount +
                            grouped.Single().Amount + grouped.Single().OthersAmount;

                // Receipt sums feed cash, card, cheque and income, while invoice-loop totals feed
                // bonus, returns, credit and the two sales fields; rma stays zero and Balanced is
                // set to 1.
                var cashBalancing = new CashboxBalancing
                {
                    Sequence = sequence,
                    CashAmount = grouped.ToList()[0].CashAmount,
                    CardAmount = grouped.ToList()[0].CardAmount,
                    BonusAmount = bonus,
                    ReturnsAmount = devBal,
                    ChequeAmount = grouped.ToList()[0].ChequeAmount,
                    CreditAmount = creditBal,
                    IncomeAmount = grouped.ToList()[0].Amount,
                    ExpensesAmount = texpense,
                    DifferenceAmount = total,
                    SalesNoAmount = sN,
                    SalesYesAmount = sY,
                    Rma = rma,
                    Balanced = 1
                };

                var responseCashBalancingData = await new CashboxBalancingModel().UpdateDataInvoice(cashBalancing);
                if (responseCashBalancingData.Error)
                {
                    response.Error = responseCashBalancingData.Error;
                    response.ResponseError = responseCashBalancingData.ResponseError;
                    response.MessageType = responseCashBalancingData.MessageType;
                    return response;
                }


                if (responseCashBalancingData == null)
                {
                    response.Error = true;
                    response.ResponseError.Message = "No se actualizaron las facturas del turno.";
                    response.MessageType = MessageType.Error;
                    return response;
                }

            }
            return response;
        }

        /// <summary>
        /// Closes the cashier's active turn. The passed object's Sequence is replaced with the
        /// active turn's, the record is updated, totals are recalculated when CloseCashBoxDeposit
        /// is on, and a log entry with action C is written before commit. On success the returned
        /// response is the GetActive result.
        /// </summary>
        public static async Task<Response<CashboxBalancing>> CloseCashBoxBalancing(CashboxBalancing cashboxBalancing)
        {
            Response<CashboxBalancing> response = null;
            try
            {
                //********** Validaciones **********
                response = await GetActive(cashboxBalancing.CashierCode);
                if (response.Error)
                {
                    return response;
                }

                if (response == null || response.AffectedRows <= 0)
                {
                    response.Error = true;
                    response.MessageType = MessageType.Error;
                    response.ResponseError.Title = "Ningún turno activo";
                    response.ResponseError.Message = "El cajero " + cashboxBalancing.CashierCode +
                                                       " no tiene ningún turno activo.";
                    return response;
                }

                // The caller's Sequence is ignored, because the active turn found for the cashier
                // decides which record is updated and logged.
                cashboxBalancing.Sequence = response.ReturnedObject.Sequence;

                // On-hold invoices are looked up by the closing date, formatted yyyy-MM-dd, and by
                // cashier; any count blocks closing with a warning that reports the count.
                var responseinvoice = await InvoiceRepository.GetOnHoldInvoices(cashboxBalancing.Date.ToString("yyyy-MM-dd"), cashboxBalancing.CashierCode);
                if (responseinvoice.Error)
                {
                    response.Error = responseinvoice.Error;
                    response.MessageType = responseinvoice.MessageType;
                    response.ResponseError = responseinvoice.ResponseError;
                    return response;

                }

                if (responseinvoice != null && responseinvoice.AffectedRows > 0)
                {
                    response.Error = true;
                    response.MessageType = MessageType.Warning;
                    response.ResponseError.Title = "Facturas en espera";
                    response.ResponseError.Message =
                        $"No puede cerrar el turno si tiene facturas en espera [{responseinvoice.AffectedRows}].";
                    return response;
                }


                //********** Metodo **********
                BaseModel.BeginTransacction(GetSettings());

                // Validation reads run outside the transaction; the failure paths from here on
                // call RollBack.
                var responsecashboxself = await new CashboxBalancingModel().Update(cashboxBalancing);
                if (responsecashboxself.Error)
                {
                    BaseModel.RollBack();
                    response.Error = responsecashboxself.Error;
                    response.MessageType = responsecashboxself.MessageType;
                    response.ResponseError = responsecashboxself.ResponseError;
                    return response;
                }
                if (responsecashboxself == null)
                {
                    BaseModel.RollBack();
                    response.Error = responsecashboxself.Error;
                    response.MessageType = MessageType.Error;
                    response.ResponseError.Message = responsecashboxself.ResponseError.Message;
                    return response;
                }

                // Totals are recalculated after BeginTransacction and before Commit, and an error
                // from that step rolls back the turn update as well.
                if (generalSettings.CloseCashBoxDeposit)
                {
                    var responseinvoicedata = await GetInvoiceData(cashboxBalancing.Sequence);
                    if (responseinvoicedata.Error)
                    {
                        BaseModel.RollBack();
                        response.Error = responseinvoicedata.Error;
                        response.MessageType = responseinvoicedata.MessageType;
                        response.ResponseError = responseinvoicedata.ResponseError;
                        return response;
                    }
                }

                // The closing log entry reuses PcOpening as its machine field and records action
                // C.
                var responseBinacle =
                    await new CashboxBalancingModel().InsertBinacle(new CashboxBalancingBinacle(cashboxBalancing.Sequence, user.Login,
                        cashboxBalancing.PcOpening, "C"));
                if (responseBinacle == null || responseBinacle.Error)
                {
                    BaseModel.RollBack();
                    response.Error = responseBinacle.Error;
                    response.MessageType = MessageType.Error;
                    response.ResponseError.Message = responseBinacle.ResponseError.Message;
                    return response;
                }

                BaseModel.Commit();
            }
            catch (Exception ex)
            {
                // As when opening, exceptions lead to a rollback, are logged, and become a generic
                // closing error.
                BaseModel.RollBack();
                new LogHelper(ex, LogHelper.LogType.Error);
                response.Error = true;
                response.ResponseError.Message = "Se produjo un error al cerrar la caja";
            }

            return response;
        }
    }
}
