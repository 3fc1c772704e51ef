/*
 * Runs a one-request HTTP server on a loopback port and sends a consumer invoice through the
 * provider the factory picks for the setting. It then checks both sides: the JSON body the server
 * received and the signature fields read back from the server's canned reply. The server task
 * reads the body before replying, so received is already set once the task is awaited.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using BellaDex.Providers;
using MiroVia;
using MiroVia.Encf;
using Xunit;

namespace Library.Tests
{
    public class EtaxcoreProviderTests
    {
        [Fact]
        public async Task ConsumerInvoiceIsSentAsAnEcfDocumentAndTheSignatureIsRead()
        {
            // Port 0 lets the system pick a free port; the listener is stopped so HttpListener can
            // bind that same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var http = new HttpListener();
            http.Prefixes.Add($"http://127.0.0.1:{port}/");
            http.Start();
            string received = null;
            var server = Task.Run(async () =>
            {
                var context = await http.GetContextAsync();
                received = new StreamReader(context.Request.InputStream).ReadToEnd();
                // The reply carries the track id, the signature, and a day-month-year timestamp
                // that the provider must parse.
                byte[] reply = Encoding.UTF8.GetBytes("{\"error\":false,\"code\":0,\"result\":{\"msj\":{\"trackId\":\"T-1\",\"eNCF\":\"E320000000007\"},\"estado\":\"Aceptado\",\"signature\":\"Ab12Cd\",\"signatureDateTime\":\"13-12-2026 10:20:30\",\"qrData\":\"https://qr/E320000000007\"}}");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            });

            var company = new Company { Name = "Colmado La Esquina", Address = "Calle 1", CompanyRnc = "1-01-00000-1" };
            var invoice = new Invoice
            {
                ecf = "E320000000007", ecfType = "32", incomeType = "01", paymentCondition = "1", issueDate = "2026-12-13",
                invoiceNumber = "00010000000099", invoiceTotalAmount = 118m, totalDueAmount = 118m, totalTaxedAmount = 100m,
                totalItbis1 = 100m, itbisRate1 = 18, totalItbisRate1 = 18m, totalItbisAmount = 18m,
                items = new List<Item> { new Item { itemDescription = "Arroz", itemQuantity = 2, unitMeasure = 43, itemUnitPrice = 50m, itemAmount = 100m, taxCategory = 1 } },
                payments = new List<Payment> { new Payment { type = 1, amount = 118m } }
            };
            // The sign endpoint points at the local server, so the request never leaves the
            // machine.
            var setting = new EcfSetting { EndpointSignCfe = $"http://127.0.0.1:{port}/sign", ApiKey = "key" };

            var result = await EncfProviderFactory.CreateProvider(setting).SignEcfAsync(company, setting, invoice);
            // Awaited so received is set before it is parsed.
            await server;
            http.Stop();

            var document = JsonDocument.Parse(received).RootElement;
            var header = document.GetProperty("encabezado");
            Assert.Equal(32, header.GetProperty("idDoc").GetProperty("tipoeCF").GetInt32());
            Assert.Equal("E320000000007", header.GetProperty("idDoc").GetProperty("encf").GetString());
            // The issue date, given in year-month-day form, is expected to be sent in
            // day-month-year form.
            Assert.Equal("13-12-2026", header.GetProperty("emisor").GetProperty("fechaEmision").GetString());
            // The RNC is expected to be sent with its dashes removed.
            Assert.Equal("101000001", header.GetProperty("emisor").GetProperty("rncEmisor").GetString());
            Assert.Equal(18m, header.GetProperty("totales").GetProperty("totalITBIS").GetDecimal());
            Assert.Equal("Arroz", document.GetProperty("detallesItems")[0].GetProperty("nombreItem").GetString());
            // code holds the signature, id holds the track id, and DateTime holds the parsed
            // signature time.
            Assert.Equal("Ab12Cd", result.code);
            Assert.Equal("T-1", result.id);
            Assert.Equal(new System.DateTime(2026, 12, 13, 10, 20, 30), result.DateTime);
        }
    }
}
