/*
 * Supports a cashier's pre-balancing for a balancing session: it reads denominations and foreign
 * currencies, saves a counted pre-balancing, and builds the expected totals the count is checked
 * against. Insert writes the header, deletes the stored denomination breakdown and other-currency
 * rows, then inserts the new lists, so saving again replaces rather than appends. Get builds
 * expected totals from the session's expenses, invoices and receivables, all found by
 * cashboxBalancing.Sequence, adding them into a fresh CashierPreBalancing. Both methods stop at
 * the first failed call and copy its error onto the response they return.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class CashierPreBalancingRepository : AppRepository
    {
        public static async Task<Response<Denomination>> GetDenominations()
        {
            return await new DenominationModel().Get();
        }

        /// <summary>
        /// Unlike the parameterless overload, this one asks CashierPreBalancingModel for
        /// denominations tied to the given session.
        /// </summary>
        public static async Task<Response<Denomination>> GetDenominations(CashboxBalancing cashboxBalancing)
        {
            return await new CashierPreBalancingModel().GetDenominations(cashboxBalancing);
        }

        public static async Task<Response<Currency>> GetCurrencies(CashboxBalancing cashboxBalancing)
        {
            return await new CashierPreBalancingModel().GetOtherCurrencies(cashboxBalancing);
        }

        /// <summary>
        /// Each step is a separate model call and an error returns at once. Steps already done are
        /// not undone here, so a failure after the header insert leaves the header written.
        /// </summary>
        public static async Task<Response<CashierPreBalancing>> Insert(
            CashboxBalancing cashboxBalancing, 
            CashierPreBalancing cashierPreBalancing, 
            List<Denomination> denominations, 
            List<Currency> currencies)
        {
            Response<CashierPreBalancing> response = await new CashierPreBalancingModel().InsertBalancing(cashboxBalancing, cashierPreBalancing);

            if (response.Error)
                return response;

            // Deleting before inserting is what makes a repeated save replace the earlier
            // breakdown and currencies instead of adding duplicates.
            Response<CashboxBalancing> responseDB = await new CashierPreBalancingModel().DeleteBreakdown(cashboxBalancing);

            if (responseDB.Error)
            {
                response.Error = responseDB.Error;
                response.MessageType = responseDB.MessageType;
                response.ResponseError = responseDB.ResponseError;
                return response;
            }

            Response<CashboxBalancing> responseOC = await new CashierPreBalancingModel().DeleteOtherCurrencies(cashboxBalancing);

            if (responseOC.Error)
            {
                response.Error = responseOC.Error;
                response.MessageType = responseOC.MessageType;
                response.ResponseError = responseOC.ResponseError;
                return response;
            }

            // An empty list skips the insert, so saving with no denominations or no currencies
            // leaves those rows cleared by the deletes above.
            if (denominations.Count > 0)
            {
                Response<Denomination> responseBD = await new CashierPreBalancingModel().InsertBreakdown(cashboxBalancing, denominations);

                if (responseBD.Error)
                {
                    response.Error = responseBD.Error;
                    response.MessageType = responseBD.MessageType;
                    response.ResponseError = responseBD.ResponseError;
                    return response;
                }
            }

            if (currencies.Count > 0)
            {
                Response<Currency> responseOC1 = await new CashierPreBalancingModel().InsertOtherCurrencies(cashboxBalancing, currencies);

                if (responseOC1.Error)
                {
                    response.Error = responseOC1.Error;
                    response.MessageType = responseOC1.MessageType;
                    response.ResponseError = responseOC1.ResponseError;
                    return response;
                }
            }

            return response;
        }

        public static async Task<Response<CashierPreBalancing>> Get(CashboxBalancing cashboxBalancing)
        {
            // The result object is created up front so every total starts at its default and the
            // loops below only add to it.
            Response<CashierPreBalancing> response = new Response<CashierPreBalancing>();
            response.ReturnedObject = new CashierPreBalancing();

            Response<ExpenseAmount> responseE = await ExpenseRepository.GetExpensesAmount(cashboxBalancing.Sequence);

            if (responseE.Error)
            {
                response.Error = responseE.Error;
                response.MessageType = responseE.MessageType;
                response.ResponseError = responseE.ResponseError;
                return response;
            }

            // A null expense amount leaves Expenses at its default.
            if (!(responseE.ReturnedObject is null))
                response.ReturnedObject.Expenses = responseE.ReturnedObject.Amount;

            Response<Invoice> responseI = await InvoiceRepository.GetInvoiceCashBox(cashboxBalancing.Sequence);

            if (responseI.Error)
            {
                response.Error = responseI.Error;
                response.MessageType = responseI.MessageType;
                response.ResponseError = responseI.ResponseError;
                return response;
            }

            // Invoices are sorted by the trimmed TransactionCode and InvoiceType codes. Rows that
            // are neither code "3" nor invoice type "2" add nothing.
            if (responseI.ReturnedObjectList != null && responseI.ReturnedObjectList.Count > 0)
            {
                foreach (Invoice item in responseI.ReturnedObjectList)
                {
                    if (item.TransactionCode.Trim().Equals("3"))
                    {
                        //Ventas, Contado y Credito

                        if (item.InvoiceType.Trim().Equals("2"))
                        {
                            //Ventas

                            response.ReturnedObject.Cash += (item.CashAmount - item.PaidBack);
                            // Card, cheque and the deduction fields (returns, bonus, RMA, other
                            // expenses) add gross. Only cash is netted against change.
                            response.ReturnedObject.Card += item.CardAmount;
                            response.ReturnedObject.Cheque += item.ChequeAmount;
                            response.ReturnedObject.Returns += item.Return;
                            response.ReturnedObject.BonoClub += item.Bonus;
                            response.ReturnedObject.Rma += item.Rma;
                            response.ReturnedObject.OtherExpenses += item.Expenses;

                            // The net cash of each sale goes to ConNo when YesNo is "N" and to
                            // ConYes for any other value. CashAmount 500 with PaidBack 120 adds
                            // 380 to Cash and to one of the two.
                            if (item.YesNo.Trim().Equals("N"))
                                response.ReturnedObject.ConNo += item.CashAmount - item.PaidBack;
                            else
                                response.ReturnedObject.ConYes += item.CashAmount - item.PaidBack;

                            // One currency lookup per sale invoice, to find foreign currency
                            // tendered on it.
                            Response<Currency> responseOC = await CurrencyRepository.GetInvoiceCurrencies(item);

                            if (responseOC.Error)
                            {
                                response.Error = responseOC.Error;
                                response.MessageType = responseOC.MessageType;
                                response.ResponseError = responseOC.ResponseError;
                                return response;
                            }

                            if (responseOC.ReturnedObjectList != null && responseOC.ReturnedObjectList.Count > 0)
                            {
                                // Foreign tenders are converted with Rate times Amount and
                                // compared with the sum of local tenders.
                                decimal amountOC = responseOC.ReturnedObjectList.Sum(x => x.Rate * x.Amount);
                                decimal amountF = item.CashAmount + item.CardAmount + item.ChequeAmount;

                                // When foreign currency paid everything or more than local
                                // tenders, the change is charged to OtherCurrencies and added back
                                // to Cash. Example: no local tenders, PaidBack 50: Cash gets -50
                                // above, then +50 here, and OtherCurrencies drops by 50. When
                                // local tenders are at least as large, nothing moves.
                                if (amountOC > 0 && amountF == 0)
                                {
                                    response.ReturnedObject.OtherCurrencies -= item.PaidBack;
                                    response.ReturnedObject.Cash += item.PaidBack;
                                }
                                else if (amountOC > 0 && amountF > 0 && amountOC > amountF)
                                {
                                    response.ReturnedObject.OtherCurrencies -= item.PaidBack;
                                    response.ReturnedObject.Cash += item.PaidBack;
                                }
                            }
                        }
                        else
                            response.ReturnedObject.Credit += item.Amount;
                    }
                    else if (item.InvoiceType.Trim().Equals("2"))
                    {
                        //Devolucion
                        response.ReturnedObject.Returns += item.Amount;
                    }
                }
            }

            Response<Receivable> responseR = await ReceivableRepository.Get(cashboxBalancing.Sequence);

            if (responseR.Error)
            {
                response.Error = responseR.Error;
                response.MessageType = responseR.MessageType;
                response.ResponseError = responseR.ResponseError;
                return response;
            }

            if (responseR.ReturnedObjectList != null && responseR.ReturnedObjectList.Count > 0)
            {
                // Grouping on the constant 1 puts every receivable in one group, so the query
                // yields exactly one total row and Single succeeds because the list is not empty.
                // The query is lazy, so each Single or ToList call recomputes the sums.
                var ABC = responseR.ReturnedObjectList.GroupBy(x => 1)
                        .Select(r => new
                        {
                            CashAmount = r.Sum(x => x.CashAmount - x.PaidBackAmount),
                            CardAmount = r.Sum(x => x.CardAmount),
                            ChequeAmount = r.Sum(x => x.ChequeAmount),
                            Amount = r.Sum(x => x.Amount),
                            OthersAmount = r.Sum(x => x.OthersAmount)
                        });

                decimal ingresos = ABC.Single().CashAmount + ABC.Single().CardAmount + ABC.Single().ChequeAmount + ABC.Single().Amount + ABC.Single().OthersAmount;

                // Receivable cash (net of change), card and cheque add into the same totals as
                // sales, and the receivable Amount goes to Income.
                response.ReturnedObject.Cash += ABC.ToList()[0].CashAmount;
                response.ReturnedObject.Card += ABC.ToList()[0].CardAmount;
                response.ReturnedObject.Cheque += ABC.ToList()[0].ChequeAmount;
                response.ReturnedObject.Income += ABC.ToList()[0].Amount;
            }

            return response;
        }
    }
}
