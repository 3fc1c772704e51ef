// Stand-in for the Quaberix MCM pinpad client (QUABERIX.MCM.Client) that Devices.Quaberix drives.
// There is no pinpad or host here: every request is written to QUABERIX.MCM.journal in the log
// path, and that journal is the pinpad's batch. Sales and refunds with a valid amount are approved
// with an authorization number and reference of the pinpad's own, a cancellation finds its sale in
// the open batch, the totals and the settlement add up the batch. Each approved receipt is also
// written to the voucher path. The response fields come in this client's fixed order (Layout).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using QUABERIX.MCM.Requests;
using QUABERIX.MCM.Responses;

namespace QUABERIX.MCM
{
    public class Client
    {
        /// <summary>Names of the response fields by position.</summary>
        private static readonly string[] Layout = Enumerable.Range(0, 45).Select(i =>
            new Dictionary<int, string>
            {
                [0] = "TRX", [1] = "MID", [2] = "TID", [3] = "ORD", [4] = "AMT", [5] = "TAX", [6] = "ISO", [7] = "RSP", [8] = "MSG",
                [9] = "PAN", [12] = "CTY", [13] = "HST", [14] = "INS", [15] = "EMD", [16] = "AUT", [17] = "REF", [18] = "SEQ",
                [19] = "BAT", [20] = "DAT", [21] = "TIM", [22] = "SGN", [34] = "HNM", [40] = "BIN", [44] = "AID"
            }.TryGetValue(i, out string name) ? name : "R" + i.ToString("00")).ToArray();

        // The card the pinpad reads when none is keyed in.
        private const string ChipCard = "4111111111111111", HolderName = "CLIENTE PRUEBA";

        private static readonly Random random = new Random();

        private readonly string merchantId, terminalId, hostName;
        private readonly int timeout;
        private string auth1, auth2, failoverHostName;
        private string logPath = AppDomain.CurrentDomain.BaseDirectory, voucherPath = AppDomain.CurrentDomain.BaseDirectory;

        public Client(string merchantId, string terminalId, string hostName, int timeout)
        {
            this.merchantId = merchantId;
            this.terminalId = terminalId;
            this.hostName = hostName;
            this.timeout = timeout;
        }

        public void SetAuth(string auth1, string auth2)
        {
            this.auth1 = auth1;
            this.auth2 = auth2;
        }

        public void SetFailoverHostName(string hostName)
        {
            failoverHostName = hostName;
        }

        public void SetLogPath(string path)
        {
            logPath = path;
        }

        public void SetVoucherPath(string path)
        {
            voucherPath = path;
        }

        public string JournalPath => Path.Combine(logPath, "QUABERIX.MCM.journal");

        private void Journal(string operation, params (string Key, object Value)[] values)
        {
            Directory.CreateDirectory(logPath);
            File.AppendAllText(JournalPath, DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + " " + operation +
                string.Concat(values.Select(v => " " + v.Key + "=" + Convert.ToString(v.Value, CultureInfo.InvariantCulture))) + Environment.NewLine);
        }

        /// <summary>The journal lines after the last settlement, and the number of the batch they make.</summary>
        private List<Dictionary<string, string>> OpenBatch(out int batch, out int sequence)
        {
            var lines = File.Exists(JournalPath) ? File.ReadAllLines(JournalPath) : new string[0];
            var entries = lines.Select(l => l.Split(' ').Skip(1).Select((p, i) => i == 0 ? new[] { "op", p } : p.Split(new[] { '=' }, 2))
                .ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "")).ToList();
            batch = entries.Count(e => e["op"] == "PINPADSETTLE") + 1;
            sequence = entries.Count(e => e.ContainsKey("seq")) + 1;
            return entries.Skip(entries.FindLastIndex(e => e["op"] == "PINPADSETTLE") + 1).ToList();
        }

        /// <summary>The host refuses a terminal that is not set up: no host, no credentials or another merchant.</summary>
        private string Refusal(IMCMRequest request)
        {
            if (string.IsNullOrWhiteSpace(hostName) && string.IsNullOrWhiteSpace(failoverHostName)) return "Host no configurado";
            if (string.IsNullOrEmpty(auth1) || string.IsNullOrEmpty(auth2)) return "Credenciales no configuradas";
            if ((request.MerchantId != null && request.MerchantId != merchantId) || (request.TerminalId != null && request.TerminalId != terminalId)) return "Comercio o terminal no coincide";
            return null;
        }

        public GetLastTrxResponse Send(GetLastTrxRequest request)
        {
            string refusal = Refusal(request);
            var last = OpenBatch(out _, out _).LastOrDefault(e => e.ContainsKey("seq"));
            Journal("LASTTRX");
            if (refusal != null) return new GetLastTrxResponse { ResponseCode = "96", ResponseMessage = "DENEGADA", ErrorDescription = refusal };
            if (last == null) return new GetLastTrxResponse { ResponseCode = "25", ResponseMessage = "TRX_NOT_FOUND", ErrorDescription = "" };
            return new GetLastTrxResponse { ResponseCode = last["iso"], ResponseMessage = last["status"], ErrorDescription = "" };
        }

        public BaseMCMResponse Send(BaseMCMRequest request)
        {
            string refusal = Refusal(request);
            var open = OpenBatch(out int batch, out int sequence);
            DateTime now = DateTime.Now;
            var fields = Layout.ToDictionary(n => n, n => "");
            fields["MID"] = merchantId;
            fields["TID"] = terminalId;
            fields["DAT"] = now.ToString("yy/MM/dd", CultureInfo.InvariantCulture);
            fields["TIM"] = now.ToString("HHmmss", CultureInfo.InvariantCulture);
            fields["BAT"] = batch.ToString();
            fields["ISO"] = "00";
            string message = "APROBADA", operation = request.GetType().Name.Replace("Request", "").ToUpperInvariant(), receipt = "";

            if (refusal != null)
            {
                fields["ISO"] = "96";
                message = "DENEGADA";
            }
            else if (request is CardRequest card)
            {
                fields["ORD"] = card.OrderNumber;
                fields["AMT"] = card.Amount.ToString("0.00", CultureInfo.InvariantCulture);
                fields["TAX"] = card.Itbis.ToString("0.00", CultureInfo.InvariantCulture);
                var sale = request is SaleCancellationRequest cancellation
                    ? open.LastOrDefault(e => e["op"] == "SALE" && e["status"] == "APROBADA" && e["auth"] == cancellation.AuthorizationNumber
                        && !open.Any(c => c["op"] == "SALECANCELLATION" && c["status"] == "APROBADA" && c["auth"] == cancellation.AuthorizationNumber))
                    : null;
                if (card.Amount <= 0 || card.Itbis < 0 || card.Itbis > card.Amount)
                {
                    fields["ISO"] = "13";
                    message = "DENEGADA";
                }
                else if (request is SaleCancellationRequest && sale == null)
                {
                    fields["ISO"] = "25";
                    message = "TRX_NOT_FOUND";
                }
                else
                {
                    bool keyed = !string.IsNullOrEmpty(card.CreditCardNumber);
                    string pan = keyed ? card.CreditCardNumber : ChipCard;
                    fields["PAN"] = pan.Substring(0, 6) + new string('*', pan.Length - 10) + pan.Substring(pan.Length - 4);
                    fields["BIN"] = pan.Substring(0, 6);
                    fields["CTY"] = pan.StartsWith("4") ? "VISA" : pan.StartsWith("5") ? "MASTERCARD" : "OTRA";
                    fields["EMD"] = keyed ? "01" : "05";
                    fields["HNM"] = HolderName;
                    fields["AID"] = keyed ? "" : "A0000000031010";
                    lock (random) fields["AUT"] = sale != null ? sale["auth"] : random.Next(0, 1000000).ToString("000000");
                    fields["REF"] = (open.Count(e => e.ContainsKey("seq") && e["status"] == "APROBADA") + 1).ToString("000000");
                    fields["SEQ"] = sequence.ToString("000000");
                    receipt = Voucher(operation, fields, card.Amount, card.Itbis);
                }
            }
            else if (request is PinpadTransactionTotalsRequest || request is PinpadSettleRequest)
            {
                var approved = open.Where(e => e.ContainsKey("seq") && e["status"] == "APROBADA").ToList();
                decimal Sum(string op) => approved.Where(e => e["op"] == op).Sum(e => decimal.Parse(e["amount"], CultureInfo.InvariantCulture));
                decimal sales = Sum("SALE") - Sum("SALECANCELLATION"), refunds = Sum("REFUND");
                fields["SEQ"] = sequence.ToString("000000");
                receipt = $"{(request is PinpadSettleRequest ? "CIERRE DE LOTE" : "TOTALES")} {batch:000}\nVENTAS: {sales:0.00}\nDEVOLUCIONES: {refunds:0.00}\nTRANSACCIONES: {approved.Count}\n";
            }
            fields["MSG"] = message;
            fields["TRX"] = operation;

            var values = new List<(string, object)> { ("status", message), ("iso", fields["ISO"]) };
            if (fields["SEQ"] != "" && request is CardRequest)
                values.AddRange(new (string, object)[] { ("seq", fields["SEQ"]), ("order", fields["ORD"]), ("amount", fields["AMT"]), ("itbis", fields["TAX"]), ("auth", fields["AUT"]), ("reference", fields["REF"]) });
            values.Add(("batch", batch));
            if (refusal != null) values.Add(("error", refusal.Replace(' ', '_')));
            Journal(operation, values.ToArray());

            if (receipt != "")
            {
                Directory.CreateDirectory(voucherPath);
                File.WriteAllText(Path.Combine(voucherPath, $"{batch:000}-{fields["SEQ"]}.txt"), receipt);
            }
            return new BaseMCMResponse
            {
                ResponseCode = fields["ISO"],
                ResponseMessage = message,
                ErrorDescription = refusal ?? "",
                IsoCode = fields["ISO"],
                OrderNumber = fields["ORD"],
                Receipt = receipt,
                ReceiptClient = receipt,
                ReceiptMerchant = receipt,
                ResponseFields = Layout.Select(n => new ResponseField { Name = n, Value = fields[n] }).ToList()
            };
        }

        private string Voucher(string operation, Dictionary<string, string> fields, decimal amount, decimal itbis)
        {
            var voucher = new StringBuilder();
            voucher.AppendLine(operation);
            voucher.AppendLine($"COMERCIO: {merchantId}  TERMINAL: {terminalId}");
            voucher.AppendLine($"FECHA: {fields["DAT"]}  HORA: {fields["TIM"]}");
            voucher.AppendLine($"TARJETA: {fields["CTY"]} {fields["PAN"]}");
            voucher.AppendLine($"AUTORIZACION: {fields["AUT"]}  REFERENCIA: {fields["REF"]}");
            voucher.AppendLine($"LOTE: {fields["BAT"]}  SECUENCIA: {fields["SEQ"]}");
            voucher.AppendLine($"ITBIS: {itbis:0.00}");
            voucher.AppendLine($"TOTAL: {amount:0.00}");
            return voucher.ToString();
        }
    }
}
