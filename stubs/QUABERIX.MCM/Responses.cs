// Stand-in for the responses of the Quaberix MCM pinpad client (QUABERIX.MCM), with the members
// Devices.Quaberix reads.
using System.Collections.Generic;

namespace QUABERIX.MCM.Responses
{
    public interface IMCMBaseResponse
    {
        string ResponseCode { get; }
        string ResponseMessage { get; }
        string ErrorDescription { get; }
    }

    public class ResponseField
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class BaseMCMResponse : IMCMBaseResponse
    {
        public string ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        public string ErrorDescription { get; set; }
        public string IsoCode { get; set; }
        public string OrderNumber { get; set; }
        public string Receipt { get; set; }
        public string ReceiptClient { get; set; }
        public string ReceiptMerchant { get; set; }
        public List<ResponseField> ResponseFields { get; set; } = new List<ResponseField>();
    }

    public class GetLastTrxResponse : IMCMBaseResponse
    {
        public string ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        public string ErrorDescription { get; set; }
    }
}
