// Stand-in for the requests of the Quaberix MCM pinpad client (QUABERIX.MCM), as Devices.Quaberix
// fills them: the fields it sets and nothing more.
namespace QUABERIX.MCM.Requests
{
    public interface IMCMRequest
    {
        string MerchantId { get; set; }
        string TerminalId { get; set; }
    }

    public abstract class BaseMCMRequest : IMCMRequest
    {
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
    }

    /// <summary>A card payment request; amounts in units.</summary>
    public abstract class CardRequest : BaseMCMRequest
    {
        public decimal Amount { get; set; }
        public decimal Itbis { get; set; }
        public string OrderNumber { get; set; }
        public string CreditCardNumber { get; set; }
        public string CreditCardExpiration { get; set; }
        public string CreditCardCVC { get; set; }
    }

    public class SaleRequest : CardRequest
    {
        public int Installment { get; set; }
        public bool UseMultiMessaging { get; set; }
        public string PromoData { get; set; }
    }

    public class RefundRequest : CardRequest
    {
    }

    public class SaleCancellationRequest : CardRequest
    {
        public string AuthorizationNumber { get; set; }
    }

    public class PinpadInitRequest : BaseMCMRequest
    {
    }

    public class PinpadTransactionTotalsRequest : BaseMCMRequest
    {
    }

    public class PinpadSettleRequest : BaseMCMRequest
    {
    }

    public class GetLastTrxRequest : BaseMCMRequest
    {
    }
}
