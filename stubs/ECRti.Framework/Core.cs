// Stand-in for the CardNet terminal SDK (ECRti.Framework) that Devices.CardNetV2 drives. There is
// no terminal here: every request is written to ECRti.journal beside the program, and that journal
// is the terminal's batch. Sales and returns with a valid amount are approved with an authorization
// number and reference of the terminal's own, an annulment finds its sale in the open batch, and
// the close totals the batch per host. Answers are the JSON CardNetV2 reads; amounts arrive in
// cents.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace ECRti.Framework
{
    public class Core
    {
        public const string Successful = "Successful", Failed = "Failed";

        public static string JournalPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ECRti.journal");

        // The terminal's own identity and the card it reads: a Visa credit card (host 6).
        private const string TerminalID = "10000001", MerchantID = "349000001", CardNumber = "411111******1111", HolderName = "CLIENTE PRUEBA";
        private const int CreditHost = 6;

        private static readonly Random random = new Random();

        private int timeout;
        private string localHost, remoteHost;
        private int localPort, remotePort;

        private static string Status(string error) =>
            JsonConvert.SerializeObject(new { Status = error == null ? Successful : Failed, Approved = error == null ? "APROBADA" : "DECLINADA", ErrorMessages = error ?? "" });

        private static void Journal(string operation, params (string Key, object Value)[] values)
        {
            File.AppendAllText(JournalPath, DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + " " + operation +
                string.Concat(values.Select(v => " " + v.Key + "=" + Convert.ToString(v.Value, CultureInfo.InvariantCulture))) + Environment.NewLine);
        }

        /// <summary>The journal lines of the open batch, the ones after the last close.</summary>
        private static List<Dictionary<string, string>> OpenBatch(out int batch)
        {
            var lines = File.Exists(JournalPath) ? File.ReadAllLines(JournalPath) : new string[0];
            batch = lines.Count(l => l.Split(' ')[1] == "CLOSE") + 1;
            int start = Array.FindLastIndex(lines, l => l.Split(' ')[1] == "CLOSE") + 1;
            return lines.Skip(start).Select(l => l.Split(' ').Skip(1).Select((p, i) => i == 0 ? new[] { "op", p } : p.Split(new[] { '=' }, 2))
                .ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "")).ToList();
        }

        public string SetTimeout(int timeout)
        {
            Journal("SetTimeout", ("timeout", timeout));
            if (timeout <= 0) return Status("Tiempo de espera inválido");
            this.timeout = timeout;
            return Status(null);
        }

        public string SetLocalEndPoint(string host, int port)
        {
            Journal("SetLocalEndPoint", ("host", host), ("port", port));
            if (string.IsNullOrWhiteSpace(host) || port <= 0 || port > 65535) return Status("Punto local inválido");
            localHost = host;
            localPort = port;
            return Status(null);
        }

        public string SetRemoteEndPoint(string host, int port)
        {
            Journal("SetRemoteEndPoint", ("host", host), ("port", port));
            if (string.IsNullOrWhiteSpace(host) || port <= 0 || port > 65535) return Status("Punto remoto inválido");
            remoteHost = host;
            remotePort = port;
            return Status(null);
        }

        public string Initialice()
        {
            Journal("Initialice");
            if (timeout <= 0 || localHost == null || remoteHost == null) return Status("Terminal no configurada");
            return Status(null);
        }

        public string ProcessNormalSale(int amount, int tax, int otherTaxes, int orderId)
        {
            return Process("SALE", amount, tax, otherTaxes, orderId);
        }

        public string ProcessReturn(int amount, int tax, int otherTaxes, int orderId)
        {
            return Process("RETURN", amount, tax, otherTaxes, orderId);
        }

        private string Process(string operation, int amount, int tax, int otherTaxes, int orderId)
        {
            if (amount <= 0 || tax < 0 || otherTaxes < 0 || tax + otherTaxes > amount)
            {
                Journal(operation, ("status", Failed), ("amount", amount), ("tax", tax), ("other", otherTaxes), ("order", orderId));
                return JsonConvert.SerializeObject(new { Status = Failed, Approved = "DECLINADA", ErrorMessages = "Monto inválido" });
            }
            var open = OpenBatch(out int batch);
            int reference = open.Count(l => l["op"] == "SALE" || l["op"] == "RETURN") + 1;
            string authorization;
            lock (random) authorization = random.Next(0, 1000000).ToString("000000");
            DateTime now = DateTime.Now;
            long retrieval = long.Parse(now.ToString("yyMMddHH", CultureInfo.InvariantCulture)) * 10000 + reference;
            Journal(operation, ("status", Successful), ("amount", amount), ("tax", tax), ("other", otherTaxes), ("order", orderId),
                ("host", CreditHost), ("auth", authorization), ("reference", reference), ("batch", batch));
            return JsonConvert.SerializeObject(new
            {
                Status = Successful,
                Approved = "APROBADA",
                ErrorMessages = "",
                Batch = batch,
                TerminalID,
                MerchantID,
                Host = new { Value = CreditHost, Description = "CREDITO" },
                Mode = new { Description = "CHIP" },
                Card = new { Product = "VISA", CardNumber, HolderName },
                Transaction = new
                {
                    DataTime = now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                    AuthorizationNumber = authorization,
                    Reference = reference,
                    RetrievalReference = retrieval.ToString(CultureInfo.InvariantCulture),
                    ApplicationIdentifier = "A0000000031010"
                },
                DynamicCurrencyConversion = new { Amount = 0m, DisplayRate = 0m, MarginRate = 0m }
            });
        }

        /// <summary>Voids an approved sale of the open batch, found by its host and reference.</summary>
        public string ProcessAnnulment(int host, int reference)
        {
            var open = OpenBatch(out int batch);
            bool found = open.Any(l => l["op"] == "SALE" && l["status"] == Successful && l["host"] == host.ToString() && l["reference"] == reference.ToString())
                && !open.Any(l => l["op"] == "VOID" && l["status"] == Successful && l["host"] == host.ToString() && l["reference"] == reference.ToString());
            Journal("VOID", ("status", found ? Successful : Failed), ("host", host), ("reference", reference), ("batch", batch));
            return Status(found ? null : "Transacción no encontrada en el lote");
        }

        /// <summary>Closes the open batch, one closure per host with its sales (less voids) and returns.</summary>
        public string ProcessClose()
        {
            var open = OpenBatch(out int batch);
            var approved = open.Where(l => (l["op"] == "SALE" || l["op"] == "RETURN") && l["status"] == Successful).ToList();
            var voided = open.Where(l => l["op"] == "VOID" && l["status"] == Successful).Select(l => l["host"] + "/" + l["reference"]).ToList();
            string now = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            object Totals(IEnumerable<Dictionary<string, string>> lines) => new
            {
                Quantity = lines.Count(),
                Amount = lines.Sum(l => int.Parse(l["amount"])) / 100m,
                Tax = lines.Sum(l => int.Parse(l["tax"])) / 100m,
                OtherTax = lines.Sum(l => int.Parse(l["other"])) / 100m
            };
            var closures = approved.GroupBy(l => l["host"]).Select(g => new
            {
                Approved = "LOTE CERRADO",
                ErrorMessages = "",
                DataTime = now,
                Host = g.Key == CreditHost.ToString() ? "CREDITO" : g.Key,
                MerchantID,
                TerminalID,
                Batch = batch,
                Purchases = Totals(g.Where(l => l["op"] == "SALE" && !voided.Contains(l["host"] + "/" + l["reference"]))),
                Returns = Totals(g.Where(l => l["op"] == "RETURN"))
            }).ToArray();
            Journal("CLOSE", ("status", Successful), ("batch", batch), ("transactions", approved.Count), ("voids", voided.Count));
            return JsonConvert.SerializeObject(new { Status = Successful, ErrorMessages = "", ClosureQuantity = closures.Length, Closures = closures });
        }
    }
}
