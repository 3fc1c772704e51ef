/*
 * Exposes an invoice's type and total alongside how much of it was paid through each payment
 * channel, so any payment breakdown can be read through one contract.
 */
namespace Entities.Interface
{
    public interface IInvoicePaymentSource
    {
        int InvoiceType { get; }
        decimal Amount { get; }
        decimal CashAmount { get; }
        decimal BankTransferAmount { get; }
        decimal ChequeAmount { get; }
        decimal CardAmount { get; }
        decimal BonusAmount { get; }
        decimal BussinessBonusAmount { get; }
        decimal DocumentsAmount { get; }
        decimal AdvancePaymentAmount { get; }
    }
}
