// Stand-in for the E-taxcore e-CF signing service that BellaDex's EtaxcoreEncfProvider calls.
// POST /api/ecf takes an e-CF document (JSON), checks it, signs it (security code, signature date,
// QR URL, track id) and records its e-NCF as a file in the records folder; an e-NCF already recorded
// is refused. GET /api/ecf/first?Filter=ENCF=<e-NCF> answers from those records.
// Listens on 127.0.0.1. Usage: EtaxcoreServer.exe [port=5080] [records folder=<program folder>/records]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EtaxcoreServer
{
    internal static class Program
    {
        private const string EndpointPath = "/api/ecf";
        private static readonly string[] SupportedTypes = { "31", "32", "33", "34", "41", "43", "44", "45", "46", "47" };
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
        private static string recordsFolder;

        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            recordsFolder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "records");
            Directory.CreateDirectory(recordsFolder);

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"E-taxcore stand-in on http://127.0.0.1:{port}{EndpointPath}, records in {recordsFolder}");

            // One request at a time, so checking and recording an e-NCF cannot interleave.
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Reply(context, 500, Error(500, ex.Message));
                }
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string path = request.Url.AbsolutePath.TrimEnd('/');

            if (string.IsNullOrWhiteSpace(request.Headers["api-Key"]))
                Reply(context, 401, Error(401, "Falta el encabezado api-Key."));
            else if (request.HttpMethod == "POST" && path == EndpointPath)
                Sign(context);
            else if (request.HttpMethod == "GET" && path == EndpointPath + "/first")
                Find(context, request.QueryString["Filter"]);
            else
                Reply(context, 404, Error(404, "Ruta no encontrada."));
        }

        private static void Sign(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();

            JObject document;
            try
            {
                document = JsonConvert.DeserializeObject<JObject>(body, new JsonSerializerSettings
                {
                    FloatParseHandling = FloatParseHandling.Decimal,
                    DateParseHandling = DateParseHandling.None
                });
            }
            catch (JsonException ex)
            {
                Reply(context, 400, Error(400, "Documento JSON inválido: " + ex.Message));
                return;
            }

            var problems = Check(document);
            if (problems.Count > 0)
            {
                Reply(context, 400, Error(400, string.Join("; ", problems)));
                return;
            }

            var idDoc = document["encabezado"]["idDoc"];
            var emisor = document["encabezado"]["emisor"];
            string encf = (string)idDoc["encf"];
            string recordPath = Path.Combine(recordsFolder, encf + ".json");

            if (File.Exists(recordPath))
            {
                Reply(context, 400, Error(400, $"El e-NCF {encf} ya fue recibido y no puede volver a firmarse."));
                return;
            }

            string type = idDoc["tipoeCF"].ToString();
            string rncEmisor = (string)emisor["rncEmisor"];
            string rncComprador = (string)document["encabezado"]["comprador"]?["rncComprador"] ?? "";
            string issueDate = (string)emisor["fechaEmision"];
            decimal total = (decimal)document["encabezado"]["totales"]["montoTotal"];
            string signedAt = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss", Invariant);

            // The security code is taken from a hash of the document as received, so any change in
            // the document gives another code.
            string securityCode;
            using (var sha = SHA256.Create())
                securityCode = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(body)).Take(3).Select(b => b.ToString("X2")));

            var result = new JObject
            {
                ["msj"] = new JObject
                {
                    ["trackId"] = Guid.NewGuid().ToString(),
                    ["codigo"] = "1",
                    ["estado"] = "Aceptado",
                    ["rnc"] = rncEmisor,
                    ["eNCF"] = encf,
                    ["secuenciaUtilizada"] = true,
                    ["fechaRecepcion"] = signedAt,
                    ["mensajes"] = new JArray(new JObject { ["valor"] = "Documento firmado y recibido.", ["codigo"] = 0 })
                },
                ["estado"] = "Aceptado",
                ["signature"] = securityCode,
                ["signatureDateTime"] = signedAt,
                ["qrData"] = QrUrl(type, rncEmisor, rncComprador, encf, issueDate, total, signedAt, securityCode),
                ["factura"] = new JObject
                {
                    ["id"] = Directory.GetFiles(recordsFolder, "*.json").Length + 1,
                    ["tipo"] = type,
                    ["version"] = (string)document["encabezado"]["version"],
                    ["rncEmisor"] = rncEmisor,
                    ["encf"] = encf,
                    ["fechaEmision"] = issueDate,
                    ["montoTotal"] = total.ToString("0.00", Invariant),
                    ["rncComprador"] = rncComprador,
                    ["estado"] = 1,
                    ["descripcionEstado"] = "Aceptado",
                    ["estatus"] = true,
                    ["secuenciaUtilizada"] = true,
                    ["documentName"] = rncEmisor + encf + ".json",
                    ["fecha"] = signedAt
                }
            };

            File.WriteAllText(recordPath, new JObject { ["document"] = document, ["result"] = result }.ToString());
            Console.WriteLine($"{signedAt} firmado {encf} ({securityCode})");
            Reply(context, 200, new JObject { ["error"] = false, ["code"] = 0, ["message"] = "", ["result"] = result });
        }

        private static void Find(HttpListenerContext context, string filter)
        {
            var match = Regex.Match(filter ?? "", @"^ENCF=(\S+)$", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                Reply(context, 400, Error(400, "Filtro inválido, se espera ENCF=<e-NCF>."));
                return;
            }

            string encf = match.Groups[1].Value;
            string recordPath = Path.Combine(recordsFolder, encf + ".json");
            if (!Regex.IsMatch(encf, @"^E\d{12}$") || !File.Exists(recordPath))
            {
                Reply(context, 404, Error(404, $"El e-NCF {encf} no existe."));
                return;
            }

            var result = JObject.Parse(File.ReadAllText(recordPath))["result"];
            Reply(context, 200, new JObject { ["error"] = false, ["code"] = 0, ["message"] = "", ["messages"] = new JArray(), ["result"] = result });
        }

        private static List<string> Check(JObject document)
        {
            var problems = new List<string>();
            var idDoc = document?["encabezado"]?["idDoc"] as JObject;
            var emisor = document?["encabezado"]?["emisor"] as JObject;
            var totales = document?["encabezado"]?["totales"] as JObject;
            if (idDoc == null || emisor == null || totales == null)
            {
                problems.Add("Faltan encabezado.idDoc, encabezado.emisor o encabezado.totales.");
                return problems;
            }

            string type = idDoc["tipoeCF"]?.ToString() ?? "";
            string encf = (string)idDoc["encf"] ?? "";
            if (!SupportedTypes.Contains(type))
                problems.Add($"tipoeCF '{type}' no soportado.");
            if (!Regex.IsMatch(encf, @"^E\d{12}$") || encf.Substring(1, 2) != type)
                problems.Add($"e-NCF '{encf}' mal formado para el tipo {type}.");
            if (!IsRnc((string)emisor["rncEmisor"]))
                problems.Add("rncEmisor debe tener 9 u 11 dígitos.");
            if (string.IsNullOrWhiteSpace((string)emisor["razonSocialEmisor"]))
                problems.Add("Falta razonSocialEmisor.");
            if (!IsDate((string)emisor["fechaEmision"]))
                problems.Add("fechaEmision debe tener el formato dd-MM-yyyy.");
            if (type != "32" && type != "34" && !IsDate((string)idDoc["fechaVencimientoSecuencia"]))
                problems.Add("fechaVencimientoSecuencia debe tener el formato dd-MM-yyyy.");
            if (type == "31" && !IsRnc((string)document["encabezado"]["comprador"]?["rncComprador"]))
                problems.Add("rncComprador debe tener 9 u 11 dígitos.");
            if ((type == "33" || type == "34") && string.IsNullOrWhiteSpace((string)document["informacionReferencia"]?["ncfModificado"]))
                problems.Add("Falta informacionReferencia.ncfModificado.");
            if (totales["montoTotal"]?.Type != JTokenType.Float && totales["montoTotal"]?.Type != JTokenType.Integer)
                problems.Add("Falta totales.montoTotal.");
            if (!(document["detallesItems"] is JArray items) || items.Count == 0)
                problems.Add("El documento no tiene detallesItems.");

            return problems;
        }

        private static bool IsRnc(string value) => value != null && Regex.IsMatch(value, @"^(\d{9}|\d{11})$");

        private static bool IsDate(string value) => DateTime.TryParseExact(value, "dd-MM-yyyy", Invariant, DateTimeStyles.None, out _);

        // Built like the tax authority's stamp lookup: consumer invoices (E32) under RD$250,000 use
        // the short form, every other document the full one.
        private static string QrUrl(string type, string rncEmisor, string rncComprador, string encf, string issueDate, decimal total, string signedAt, string securityCode)
        {
            string amount = total.ToString("0.00", Invariant);
            if (type == "32" && total < 250000m)
                return $"https://fc.dgii.gov.do/eCF/ConsultaTimbreFC?RncEmisor={rncEmisor}&ENCF={encf}&MontoTotal={amount}&CodigoSeguridad={securityCode}";

            return $"https://ecf.dgii.gov.do/ecf/ConsultaTimbre?RncEmisor={rncEmisor}&RncComprador={rncComprador}&ENCF={encf}" +
                $"&FechaEmision={issueDate}&MontoTotal={amount}&FechaFirma={Uri.EscapeDataString(signedAt)}&CodigoSeguridad={securityCode}";
        }

        private static JObject Error(int code, string message) =>
            new JObject { ["error"] = true, ["code"] = code, ["message"] = message, ["messages"] = new JArray(message) };

        private static void Reply(HttpListenerContext context, int status, JObject body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
