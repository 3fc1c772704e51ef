/*
 * Pass-through lookups that fetch a cashbox balancing session's expenses and their total amount,
 * each through a new ExpenseModel with the sequence number passed unchanged.
 */
using BusinessLayer.Models.POS;
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;


namespace BusinessLayer.Repositories.POS
{
    public class ExpenseRepository : AppRepository
    {
        public static async Task<Response<Expense>> Get(double cashboxBalancingSequence)
        {
            return await new ExpenseModel().Get(cashboxBalancingSequence);
        }

        public static async Task<Response<ExpenseAmount>> GetExpensesAmount(double cashboxBalancingSequence)
        {
            return await new ExpenseModel().GetExpensesAmount(cashboxBalancingSequence);
        }
    }
}
