// Stand-in for the RNC lookup service that DorneRo's NcfTypeForm asks when a taxpayer is not in
// the local table: GET /rnc/api/rncs/{rnc} answers one taxpayer, GET /rnc/api/nombres/{name} the
// list whose name holds the text, 404 when nothing matches. Answers from rncs.json in its folder.
// Listens on 127.0.0.1. Usage: RncServer.exe [port=5081] [folder holding rncs.json=<program folder>]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RncServer
{
    internal static class Program
    {
        private static string dataFile;

        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5081;
            dataFile = Path.Combine(args.Length > 1 ? args[1] : AppDomain.CurrentDomain.BaseDirectory, "rncs.json");

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"RNC lookup stand-in on http://127.0.0.1:{port}/rnc/api/, data in {dataFile}");

            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Reply(context, 500, new JObject { ["message"] = ex.Message });
                }
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            string[] parts = context.Request.Url.AbsolutePath.Trim('/').Split('/');
            if (context.Request.HttpMethod != "GET" || parts.Length != 4 || parts[0] != "rnc" || parts[1] != "api")
            {
                Reply(context, 404, new JObject { ["message"] = "Ruta no encontrada." });
                return;
            }

            string criteria = Uri.UnescapeDataString(parts[3]).Trim();
            // The file is read on every request, so an edited file is answered at once.
            var taxpayers = JArray.Parse(File.ReadAllText(dataFile, Encoding.UTF8)).Cast<JObject>();

            if (parts[2] == "rncs")
            {
                string rnc = new string(criteria.Where(char.IsDigit).ToArray());
                var taxpayer = taxpayers.FirstOrDefault(t => (string)t["cedulaRNC"] == rnc);
                if (taxpayer == null)
                    Reply(context, 404, new JObject { ["message"] = $"RNC/Cédula {criteria} no encontrado." });
                else
                    Reply(context, 200, taxpayer);
            }
            else if (parts[2] == "nombres")
            {
                var found = taxpayers.Where(t => criteria.Length > 0 &&
                    (((string)t["razonSocial"] ?? "").IndexOf(criteria, StringComparison.OrdinalIgnoreCase) >= 0 ||
                     ((string)t["nombreComercial"] ?? "").IndexOf(criteria, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
                if (found.Count == 0)
                    Reply(context, 404, new JObject { ["message"] = $"Ningún contribuyente con el nombre {criteria}." });
                else
                    Reply(context, 200, new JObject { ["count"] = found.Count, ["data"] = new JArray(found) });
            }
            else
            {
                Reply(context, 404, new JObject { ["message"] = "Ruta no encontrada." });
            }
        }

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
