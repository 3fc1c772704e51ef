/*
 * Turns an invoice and its issuing company into the nested JSON that the signing endpoint expects,
 * posts it with an API key header, and maps the reply into an EncfSignResult. A second entry point
 * asks the same endpoint whether an eNCF is already registered. TransformToEtaxcoreFormat
 * assembles a dictionary from the Build helpers, and each helper adds some keys only for certain
 * e-CF type codes. AddConditionalSections then adds reference data, and dates pass through
 * FormatDateForEtaxcore on the way. Request and reply bodies are written to log files named after
 * the eNCF. The classes at the end mirror the reply JSON so System.Text.Json can bind it by
 * property name.
 */
using MiroVia;
using MiroVia.Encf;
using CYVINIX_Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;

namespace BellaDex.Providers
{
    /// <summary>
    /// E-taxcore Provider Implementation
    /// Provider for E-taxcore e-CF signing service
    /// </summary>
    public class EtaxcoreEncfProvider : IEncfProvider
    {
        /// <summary>
        /// One static HttpClient is shared by every instance and call. Because of that, headers are
        /// set on each HttpRequestMessage rather than on the client.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();
        /// <summary>
        /// Used only for serializing the outgoing payload; it drops null-valued object properties
        /// and sets no naming policy, so names go out as written. Replies are deserialized without
        /// these options.
        /// </summary>
        private static readonly JsonSerializerOptions jsonOptions = new JsonSerializerOptions
        {
            DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
        };

        public string ProviderName => "E-taxcore Provider";

        /// <summary>
        /// Matches only these exact strings, so "031" or " 31" returns false.
        /// </summary>
        public bool SupportsEcfType(string ecfType)
        {
            var supportedTypes = new[] { "31", "32", "33", "34", "41", "43", "44", "45", "46", "47" };
            return supportedTypes.Contains(ecfType);
        }

        /// <summary>
        /// The HTTP status is not checked here. It is copied into the result along with whatever
        /// body came back, so callers must inspect statusCode and error. Exceptions from
        /// serialization or the network call are not caught in this method.
        /// </summary>
        public async Task<EncfSignResult> SignEcfAsync(Company company, EcfSetting ecfSetting, Invoice invoice)
        {
            // Usar el campo correcto de la tabla Ecf_Parametros
            var endpointUrl = ecfSetting.EndpointSignCfe;

            // Transform the invoice data to E-taxcore format
            var transformedPayload = TransformToEtaxcoreFormat(invoice, company);

            // Log the transformed JSON document to be sent
            var transformedJson = JsonSerializer.Serialize(transformedPayload, jsonOptions);
            // The payload is logged before sending, so it is on file even if the request throws.
            // The request and the reply go to the same log name, built from invoice.ecf.
            LogUtil.WriteToFile($"\n****** DOCUMENT JSON ******\n{transformedJson}", "eNcfSigns", $"Etaxcore_eNCF_{invoice.ecf}");

            // Prepare the HTTP request
            var content = new StringContent(transformedJson, Encoding.UTF8, "application/json");

            // Add API Key to headers
            var request = new HttpRequestMessage(HttpMethod.Post, endpointUrl) { Content = content };
            request.Headers.Add("api-Key", ecfSetting.ApiKey);

            // Send the request
            var response = await httpClient.SendAsync(request);
            // The body is read for every status, so error replies are also logged and parsed.
            var responseBody = await response.Content.ReadAsStringAsync();

            // Log the response
            LogUtil.WriteToFile($"\n\n****** RESPONSE ******\n{responseBody}", "eNcfSigns", $"Etaxcore_eNCF_{invoice.ecf}");

            // Transform the response back to CYVINIX format
            var result = TransformEtaxcoreResponse(responseBody, (int)response.StatusCode);

            return result;
        }

        /// <summary>
        /// Nested dictionaries let each helper add keys only when they apply. Dictionary keys are
        /// serialized exactly as written, so their spelling and case are what the endpoint
        /// receives. subtotales and paginacion are always empty arrays.
        /// </summary>
        private object TransformToEtaxcoreFormat(Invoice invoice, Company company)
        {
            var ecfType = invoice.ecfType;

            var payload = new Dictionary<string, object>
            {
                ["encabezado"] = new Dictionary<string, object>
                {
                    ["version"] = "1.0",
                    ["idDoc"] = BuildIdDoc(invoice, ecfType),
                    ["emisor"] = BuildEmisor(company, invoice, ecfType),
                    ["comprador"] = BuildComprador(invoice, ecfType),
                    ["totales"] = BuildTotales(invoice, ecfType)
                },
                ["detallesItems"] = BuildDetallesItems(invoice, ecfType),
                ["subtotales"] = new object[0],
                ["descuentosORecargos"] = BuildInvoiceDiscounts(invoice, ecfType),
                ["paginacion"] = new object[0]
            };

            // Add conditional sections based on e-CF type
            AddConditionalSections(payload, invoice, ecfType);

            return payload;
        }

        /// <summary>
        /// int.Parse throws FormatException when ecfType is not numeric, so a bad type code fails
        /// the whole build. Each later block adds its key only when ecfType is in that block's
        /// list; data-driven keys also need a non-empty source value.
        /// </summary>
        private Dictionary<string, object> BuildIdDoc(Invoice invoice, string ecfType)
        {
            var idDoc = new Dictionary<string, object>
            {
                ["tipoeCF"] = int.Parse(ecfType),
                ["encf"] = invoice.ecf
            };

            // Mandatory for E31, E33, E41, E43, E44, E45, E46, E47
            if (!string.IsNullOrEmpty(invoice.sequenceExpDate) &&
                new[] { "31", "33", "41", "43", "44", "45", "46", "47" }.Contains(ecfType))
            {
                idDoc["fechaVencimientoSecuencia"] = FormatDateForEtaxcore(invoice.sequenceExpDate);
            }

            // Mandatory for series E31, E32, E34, E44, E45
            if (!string.IsNullOrEmpty(invoice.incomeType) &&
                new[] { "31", "32", "34", "44", "45" }.Contains(ecfType))
            {
                idDoc["tipoIngresos"] = invoice.incomeType;
            }

            // Mandatory for E31, E32, E34, E44, E45
            if (!string.IsNullOrEmpty(invoice.paymentCondition) &&
                new[] { "31", "32", "34", "44", "45" }.Contains(ecfType))
            {
                idDoc["tipoPago"] = int.Parse(invoice.paymentCondition);
            }

            // This check ignores the e-CF type, so payment condition 2 adds fechaLimitePago for
            // any type. If paymentDeadline is null or empty, FormatDateForEtaxcore returns it
            // unchanged. A non-numeric paymentCondition makes int.Parse throw.
            if(!string.IsNullOrEmpty(invoice.paymentCondition) && int.Parse(invoice.paymentCondition) == 2)
            {
                idDoc["fechaLimitePago"] = FormatDateForEtaxcore(invoice.paymentDeadline);
            }

            // Mandatory for E31, E32, E41, E44, E45, E46
            if (invoice.payments?.Any() == true && new[] { "31", "32", "44", "45", "41", "46" }.Contains(ecfType))
            {
                // Each payment becomes an anonymous object. With no naming policy, its keys are
                // serialized in PascalCase as FormaPago and MontoPago, unlike the camelCase
                // dictionary keys around them.
                idDoc["tablaFormasPago"] = invoice.payments.Select(p => new {
                    FormaPago = p.type,
                    MontoPago = p.amount
                }).ToArray();
            }
            else if (new[] { "31", "32", "34", "43", "47" }.Contains(ecfType))
            {
                idDoc["tablaFormasPago"] = new object[0];
            }

            // Mandatory for E31, E34, E41, E45
            if (new[] { "31", "34", "41", "45" }.Contains(ecfType))
            {
                // Always sends 0 for these types; the invoice data is not consulted.
                idDoc["indicadorMontoGravado"] = 0; // Default to 0
            }

            // Mandatory for E34
            if (ecfType == "34")
            {
                // Sent as the text of creditNoteInd.ToString(), not as a number.
                idDoc["indicadorNotaCredito"] = invoice.creditNoteInd.ToString();
            }

            return idDoc;
        }
        /// <summary>
        /// Issuer identity comes from Company, while fechaEmision and numeroFacturaInterna come
        /// from the invoice. The phone table is always empty. For types 32, 43, 44 and 45,
        /// nombreComercial repeats company.Name when the name is non-empty.
        /// </summary>
        private Dictionary<string, object> BuildEmisor(Company company, Invoice invoice, string ecfType)
        {
            var emisor = new Dictionary<string, object>
            {
                ["rncEmisor"] = company.rnc,
                ["razonSocialEmisor"] = company.Name,
                ["direccionEmisor"] = company.Address,
                ["fechaEmision"] = FormatDateForEtaxcore(invoice.issueDate),
                ["tablaTelefonoEmisor"] = new string[] { },
                ["numeroFacturaInterna"] = invoice.invoiceNumber
            };

            // Mandatory for E32, E43, E44, E45
            if (!string.IsNullOrEmpty(company.Name) &&
                new[] { "32", "43", "44", "45" }.Contains(ecfType))
            {
                emisor["nombreComercial"] = company.Name;
            }

            return emisor;
        }

        /// <summary>
        /// Type 47 identifies the buyer only by passport and never sends rncComprador. Every other
        /// type sends the trimmed buyerRnc when present. razonSocialComprador is added for any
        /// type, and with nothing set the buyer serializes as an empty object.
        /// </summary>
        private Dictionary<string, object> BuildComprador(Invoice invoice, string ecfType)
        {
            var comprador = new Dictionary<string, object>();

            if (ecfType == "47")
            {
                if (!string.IsNullOrEmpty(invoice.passport))
                {
                    comprador["identificadorExtranjero"] = invoice.passport;
                }
            }
            else if (!string.IsNullOrEmpty(invoice.buyerRnc))
            {
                comprador["rncComprador"] = invoice.buyerRnc?.Trim();
            }

            if (!string.IsNullOrEmpty(invoice.buyerBusinessName))
            {
                comprador["razonSocialComprador"] = invoice.buyerBusinessName;
            }

            return comprador;
        }

        private Dictionary<string, object> BuildTotales(Invoice invoice, string ecfType)
        {
            // A type 34 document whose modified.modifiedCode is 2 reports montoTotal 0; every
            // other case uses invoiceTotalAmount. The && short-circuits, so invoice.modified is
            // read only for type 34 and must be non-null then. The raw modifiedCode is tested
            // here, not the default that AddConditionalSections applies. So a type 34 with
            // modifiedCode 0 sends codigoModificacion 2 but keeps the full total.
            var montoTotal = ecfType.Equals("34")
                && invoice.modified.modifiedCode == 2 ? 0 : invoice.invoiceTotalAmount;

            var totales = new Dictionary<string, object>
            {
                ["impuestosAdicionales"] = new object[] { },
                ["montoTotal"] = montoTotal
            };

            // Optional: montoExento
            if (invoice.totalExemptAmount > 0)
            {
                totales["montoExento"] = invoice.totalExemptAmount;
            }

            // Optional: montoGravadoTotal
            if (invoice.totalTaxedAmount > 0)
            {
                totales["montoGravadoTotal"] = invoice.totalTaxedAmount;
            }

            // Optional: montoGravadoI1 + itbis1 + totalITBIS1
            if (invoice.totalItbis1 > 0)
            {
                // All three ITBIS groups follow the same pattern. The taxed base is sent when
                // positive, and the rate and tax amount are checked inside that block. So a rate
                // or tax amount whose base is not positive is never sent.
                totales["montoGravadoI1"] = invoice.totalItbis1;

                if (invoice.itbisRate1 > 0)
                {
                    totales["itbis1"] = invoice.itbisRate1;
                }

                if (invoice.totalItbisRate1 > 0)
                {
                    totales["totalITBIS1"] = invoice.totalItbisRate1;
                }
            }

            if (invoice.totalItbis2 > 0)
            {
                totales["montoGravadoI2"] = invoice.totalItbis2;

                if (invoice.itbisRate2 > 0)
                {
                    totales["itbis2"] = invoice.itbisRate2;
                }

                if (invoice.totalItbisRate2 > 0)
                {
                    totales["totalITBIS2"] = invoice.totalItbisRate2;
                }
            }

            if (invoice.totalItbis3 > 0)
            {
                totales["montoGravadoI3"] = invoice.totalItbis3;

                if (invoice.itbisRate3 > 0)
                {
                    totales["itbis3"] = invoice.itbisRate3;
                }

                if (invoice.totalItbisRate3 > 0)
                {
                    totales["totalITBIS3"] = invoice.totalItbisRate3;
                }
            }

            if (invoice.totalItbisAmount > 0)
            {
                totales["totalITBIS"] = invoice.totalItbisAmount;
            }

            // valorPagar appears only when the due amount differs from the total. For example,
            // total 1180 with due 1000 sends valorPagar 1000, while equal amounts omit the key.
            if (invoice.totalDueAmount != invoice.invoiceTotalAmount)
            {
                totales["valorPagar"] = invoice.totalDueAmount;
            }

            return totales;
        }

        /// <summary>
        /// A null item list gives an empty array, and line numbers start at 1 in list order. Prices
        /// and amounts use Math.Round's default midpoint rule, which rounds to even, so 2.125
        /// becomes 2.12.
        /// </summary>
        private object[] BuildDetallesItems(Invoice invoice, string ecfType)
        {
            if (invoice.items == null)
                return new object[0];

            var items = new List<object>();
            int lineNumber = 0;
            foreach (var item in invoice.items)
            {
                var itemDetail = new Dictionary<string, object>
                {
                    ["numeroLinea"] = lineNumber + 1,
                    ["tablaCodigosItem"] = new object[] { },
                    ["indicadorFacturacion"] = item.taxCategory,
                    ["nombreItem"] = item.itemDescription,
                    ["indicadorBienoServicio"] = item.isService ? 2 : 1,
                    ["cantidadItem"] = item.itemQuantity,
                    ["unidadMedida"] = item.unitMeasure.ToString(),
                    ["tablaSubcantidad"] = new object[] { },
                    ["precioUnitarioItem"] = Math.Round(item.itemUnitPrice, 2),
                    ["tablaSubRecargo"] = new object[] { },
                    ["tablaImpuestoAdicional"] = new object[] { },
                    ["montoItem"] = Math.Round(item.itemAmount, 2)
                };

                // Optional discount
                if (item.discountAmount > 0)
                {
                    // A positive discountAmount first sets an empty tablaSubDescuento. The block
                    // below replaces it with real rows when item.discounts has entries.
                    itemDetail["descuentoMonto"] = Math.Round(item.discountAmount, 2);
                    itemDetail["tablaSubDescuento"] = new object[] { };
                }

                // Optional discounts array
                if (item.discounts?.Any() == true)
                {
                    // This check is separate from the one above, so sub-discount rows are sent
                    // even when discountAmount is zero.
                    itemDetail["tablaSubDescuento"] = item.discounts.Select(d => new Dictionary<string, object>
                    {
                        ["tipoSubDescuento"] = d.valueType,
                        ["subDescuentoPorcentaje"] = Math.Round(d.percentage, 2),
                        ["montoSubDescuento"] = Math.Round(d.amount, 2)
                    }).ToArray();
                }

                items.Add(itemDetail);
                lineNumber++;
            }

            return items.ToArray();
        }

        /// <summary>
        /// Follows the item loop: a null list gives an empty array, and rows are numbered from 1.
        /// Percentage and amount are sent unrounded, unlike item sub-discounts.
        /// </summary>
        private object[] BuildInvoiceDiscounts(Invoice invoice, string ecfType)
        {
            if (invoice.invoiceDiscounts == null)
                return new object[0];

            var discounts = new List<object>();
            int lineNumber = 0;
            foreach (var discount in invoice.invoiceDiscounts)
            {
                var discountLine = new Dictionary<string, object>
                {
                    ["numeroLinea"] = lineNumber + 1,
                    ["tipoAjuste"] = discount.adjustmentType,
                    ["tipoValor"] = discount.valueType,
                    ["valorDescuentooRecargo"] = discount.percentage,
                    ["montoDescuentooRecargo"] = discount.amount,
                    ["indicadorFacturacionDescuentooRecargo"] = discount.taxCategory
                };

                discounts.Add(discountLine);
                lineNumber++;
            }

            return discounts.ToArray();
        }

        /// <summary>
        /// Only types 33 and 34 get informacionReferencia. For them, invoice.modified must be
        /// non-null, because its fields are read directly.
        /// </summary>
        private void AddConditionalSections(Dictionary<string, object> payload, Invoice invoice, string ecfType)
        {
            // Add informacionReferencia for E33 and E34
            if (new[] { "33", "34" }.Contains(ecfType))
            {
                // Missing reference values get defaults: an empty ncfModificado, and the invoice's
                // own issue date as fechaNCFModificado. When modifiedCode is not positive,
                // codigoModificacion becomes 3 for type 33 and 2 for type 34.
                var referenceInfo = new Dictionary<string, object>
                {
                    ["ncfModificado"] = !string.IsNullOrEmpty(invoice.modified.ecf) ? invoice.modified.ecf : "", // Default value required
                    ["fechaNCFModificado"] = !string.IsNullOrEmpty(invoice.modified.emissionDate)
                        ? FormatDateForEtaxcore(invoice.modified.emissionDate)
                        : FormatDateForEtaxcore(invoice.issueDate), // Use issue date if no modified date
                    ["codigoModificacion"] = invoice.modified.modifiedCode > 0
                        ? invoice.modified.modifiedCode
                        : (ecfType == "33" ? 3 : 2) // Default values based on type
                };

                // Optional for E34
                if (ecfType == "34" && !string.IsNullOrEmpty(invoice.modified.reason))
                {
                    referenceInfo["razonModificacion"] = invoice.modified.reason;
                }

                payload["informacionReferencia"] = referenceInfo;
            }
        }

		/// <summary>
		/// Returns dd-MM-yyyy by trying exact formats in order, then culture-dependent TryParse;
		/// null, empty or unparseable input comes back unchanged. 2024-04-25 gives 25-04-2024, and
		/// a value with a time falls to TryParse, which drops the time. Exact formats are tried
		/// first, so 03/04/2024 matches MM/dd and becomes 04-03-2024. The dd/MM branch is reached
		/// only when the first number cannot be a month: 25/04/2024 gives 25-04-2024. The provider
		/// is null, so the slash in these patterns means the current culture's date separator.
		/// </summary>
		private string FormatDateForEtaxcore(string dateString)
		{
			if (string.IsNullOrEmpty(dateString))
				return dateString;

			try
			{
				// Try to parse different date formats
				DateTime parsedDate;

				// Try ISO format (yyyy-MM-dd)
				if (DateTime.TryParseExact(dateString, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out parsedDate))
				{
					return parsedDate.ToString("dd-MM-yyyy");
				}

				// Try Spanish format (dd-MM-yyyy) - no change needed
				if (DateTime.TryParseExact(dateString, "dd-MM-yyyy", null, System.Globalization.DateTimeStyles.None, out parsedDate))
				{
					return dateString; // Already in correct format
				}

				// Try MM/dd/yyyy format
				if (DateTime.TryParseExact(dateString, "MM/dd/yyyy", null, System.Globalization.DateTimeStyles.None, out parsedDate))
				{
					return parsedDate.ToString("dd-MM-yyyy");
				}

				// Try dd/MM/yyyy format
				if (DateTime.TryParseExact(dateString, "dd/MM/yyyy", null, System.Globalization.DateTimeStyles.None, out parsedDate))
				{
					return parsedDate.ToString("dd-MM-yyyy");
				}

				// Try general DateTime parsing
				if (DateTime.TryParse(dateString, out parsedDate))
				{
					return parsedDate.ToString("dd-MM-yyyy");
				}

				// If all parsing fails, return original string
				return dateString;
			}
			catch
			{
				// If any error occurs, return original string
				return dateString;
			}
		}

        /// <summary>
        /// Maps the reply onto EncfSignResult, using empty strings for missing fields. id prefers
        /// msj.trackId and falls back to factura.id. The ?? binds tighter than ?:, so when error is
        /// true both error and message take message.ToString() with no empty fallback. Otherwise
        /// message is the first text in msj.mensajes. A JSON null body gives a result of empty
        /// fields. An empty or invalid body throws in Deserialize and is caught, returning the
        /// exception text as error and the raw body as message. statusCode is kept on both paths.
        /// </summary>
        private EncfSignResult TransformEtaxcoreResponse(string responseBody, int statusCode)
        {
            try
            {
                var etaxcoreResponse = JsonSerializer.Deserialize<EtaxcoreResponse>(responseBody);

                var result = new EncfSignResult
                {
                    statusCode = statusCode,
                    ecf = etaxcoreResponse?.result?.msj?.eNCF ?? "",
                    code = etaxcoreResponse?.result?.signature ?? "",
                    url = etaxcoreResponse?.result?.qrData ?? "",
                    id = etaxcoreResponse?.result?.msj?.trackId ?? etaxcoreResponse?.result?.factura?.id.ToString() ?? "",
                    status = etaxcoreResponse?.result?.estado ?? "",
                    date = etaxcoreResponse?.result?.signatureDateTime ?? "",
                    error = etaxcoreResponse?.error == true ? etaxcoreResponse.message?.ToString() : "",
                    message = etaxcoreResponse?.error == true ?
                              etaxcoreResponse.message?.ToString() :
                              etaxcoreResponse?.result?.msj?.mensajes?.FirstOrDefault()?.valor ?? ""
                };

                return result;
            }
            catch (Exception ex)
            {
                return new EncfSignResult
                {
                    statusCode = statusCode,
                    error = ex.Message,
                    message = responseBody
                };
            }
        }

        /// <summary>
        /// Validates if an ENCF document exists in the e-taxcore system
        /// Uses GET {endpoint}/first?Filter=ENCF={ecf}
        /// </summary>
        public async Task<EncfValidationResult> ValidateEcfExistsAsync(Company company, EcfSetting ecfSetting, string ecf)
        {
            try
            {
                // Build the validation URL from endpoint base URL
                var endpointBaseUrl = ecfSetting.EndpointSignCfe.TrimEnd('/');
                var filterParam = Uri.EscapeDataString($"ENCF={ecf}");
                var validationUrl = $"{endpointBaseUrl}/first?Filter={filterParam}";

                // Add API Key to headers
                var request = new HttpRequestMessage(HttpMethod.Get, validationUrl);
                request.Headers.Add("api-Key", ecfSetting.ApiKey);

                // Log the validation request
                LogUtil.WriteToFile($"\n****** VALIDATION REQUEST ******\nURL: {validationUrl}\nECF: {ecf}", "eNcfValidations", $"Etaxcore_eNCF_{ecf}");

                // Make the GET request
                var response = await httpClient.SendAsync(request);
                var responseBody = await response.Content.ReadAsStringAsync();

                // Log the response
                LogUtil.WriteToFile($"\n****** VALIDATION RESPONSE ******\nStatus: {response.StatusCode}\n{responseBody}", "eNcfValidations", $"Etaxcore_eNCF_{ecf}");

                var statusCode = (int)response.StatusCode;

                // Parse the response - the "error" and "code" fields in the JSON tell the outcome
                var etaxcoreResponse = JsonSerializer.Deserialize<EtaxcoreValidationResponse>(responseBody);

                // error = false and code = 0 means ENCF found
                if (!etaxcoreResponse.error && etaxcoreResponse.code == 0)
                {
                    // Success - ENCF found
                    var validationResult = new EncfValidationResult
                    {
                        Exists = true,
                        StatusCode = statusCode,
                        Ecf = etaxcoreResponse.result?.msj?.eNCF,
                        TrackId = etaxcoreResponse.result?.msj?.trackId,
                        Status = etaxcoreResponse.result?.estado,
                        Code = etaxcoreResponse.result?.signature,
                        SignedAt = etaxcoreResponse.result?.signatureDateTime,
                        Url = etaxcoreResponse.result?.qrData,
                        Result = etaxcoreResponse.result == null ? null : new EtaxcoreValidationData
                        {
                            Msj = etaxcoreResponse.result.msj == null ? null : new MiroVia.Encf.EtaxcoreMsj
                            {
                                TrackId = etaxcoreResponse.result.msj.trackId,
                                Codigo = etaxcoreResponse.result.msj.codigo,
                                Estado = etaxcoreResponse.result.msj.estado,
                                Rnc = etaxcoreResponse.result.msj.rnc,
                                ENCF = etaxcoreResponse.result.msj.eNCF,
                                SecuenciaUtilizada = etaxcoreResponse.result.msj.secuenciaUtilizada,
                                FechaRecepcion = etaxcoreResponse.result.msj.fechaRecepcion
                            },
                            MsjError = etaxcoreResponse.result.msjError,
                            Estado = etaxcoreResponse.result.estado,
                            QrData = etaxcoreResponse.result.qrData,
                            Signature = etaxcoreResponse.result.signature,
                            SignatureDateTime = etaxcoreResponse.result.signatureDateTime
                        }
                    };

                    return validationResult;
                }
                else if (etaxcoreResponse.error && etaxcoreResponse.code == 404)
                {
                    // ENCF not found
                    return EncfValidationResult.NotFoundResult(statusCode, etaxcoreResponse.message, null);
                }
                else
                {
                    // Other error from Etaxcore
                    return EncfValidationResult.NotFoundResult(statusCode, etaxcoreResponse.message, "Etaxcore Error");
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteToFile($"\n****** VALIDATION ERROR ******\n{ex.Message}\n{ex.StackTrace}", "eNcfValidations", $"Etaxcore_eNCF_{ecf}");
                return EncfValidationResult.NotFoundResult(500, ex.Message, ex.StackTrace);
            }
        }
    }

    // Etaxcore Response Models
    public class EtaxcoreResponse
    {
        /// <summary>
        /// The lowercase property names match the reply JSON. Deserialize is called without
        /// options, so matching is case-sensitive and a differently cased field stays at its
        /// default.
        /// </summary>
        public bool error { get; set; }
        public int code { get; set; }
        /// <summary>
        /// Declared as object, so any JSON value binds as a JsonElement. Its ToString gives a
        /// string's text, or the raw JSON for objects, arrays and numbers.
        /// </summary>
        public object message { get; set; }
        public EtaxcoreResult result { get; set; }
    }

    public class EtaxcoreResult
    {
        public EtaxcoreMsj msj { get; set; }
        public string msjError { get; set; }
        public string estado { get; set; }
        public string signature { get; set; }
        public string signatureDateTime { get; set; }
        public string qrData { get; set; }
        public EtaxcoreFactura factura { get; set; }
    }

    public class EtaxcoreMsj
    {
        public string trackId { get; set; }
        public string codigo { get; set; }
        public string estado { get; set; }
        public string rnc { get; set; }
        public string eNCF { get; set; }
        /// <summary>
        /// A JSON null here cannot bind to a non-nullable bool and makes Deserialize throw, which
        /// sends signing into its catch path.
        /// </summary>
        public bool secuenciaUtilizada { get; set; }
        public string fechaRecepcion { get; set; }
        public List<EtaxcoreMensaje> mensajes { get; set; }
    }

    public class EtaxcoreFactura
    {
        /// <summary>
        /// Used as the fallback id. If factura is present but has no id, the result id is "0"
        /// rather than empty.
        /// </summary>
        public int id { get; set; }
        public string tipo { get; set; }
        public string version { get; set; }
        public string rncEmisor { get; set; }
        public string encf { get; set; }
        public string fechaEmision { get; set; }
        public string montoTotal { get; set; }
        public string rncComprador { get; set; }
        public int estado { get; set; }
        public string descripcionEstado { get; set; }
        public bool estatus { get; set; }
        public bool secuenciaUtilizada { get; set; }
        public string documentName { get; set; }
        public string fecha { get; set; }
    }

    public class EtaxcoreMensaje
    {
        public string valor { get; set; }
        public int codigo { get; set; }
    }

    // Etaxcore Validation Response Models
    public class EtaxcoreValidationResponse
    {
        public bool error { get; set; }
        public int code { get; set; }
        /// <summary>
        /// Unlike the signing reply, message is a string here. A number or object in that field
        /// makes Deserialize throw, so validation ends in its catch path with status 500.
        /// </summary>
        public string message { get; set; }
        public string[] messages { get; set; }
        public EtaxcoreValidationResult result { get; set; }
    }

    public class EtaxcoreValidationResult
    {
        public EtaxcoreValidationMsj msj { get; set; }
        public string msjError { get; set; }
        public string estado { get; set; }
        public string qrData { get; set; }
        public string signature { get; set; }
        public string signatureDateTime { get; set; }
        public EtaxcoreValidationFactura factura { get; set; }
    }

    public class EtaxcoreValidationMsj
    {
        public string trackId { get; set; }
        public string codigo { get; set; }
        public string estado { get; set; }
        public string rnc { get; set; }
        public string eNCF { get; set; }
        public bool secuenciaUtilizada { get; set; }
        public string fechaRecepcion { get; set; }
    }

    public class EtaxcoreValidationFactura
    {
        public int id { get; set; }
        public string tipo { get; set; }
        public string version { get; set; }
        public string rncEmisor { get; set; }
        public string encf { get; set; }
        public string fechaEmision { get; set; }
        public string montoTotal { get; set; }
        public string rncComprador { get; set; }
        public int estado { get; set; }
        public string descripcionEstado { get; set; }
        public bool estatus { get; set; }
        public bool secuenciaUtilizada { get; set; }
        public string documentName { get; set; }
        public string fecha { get; set; }
    }
}
