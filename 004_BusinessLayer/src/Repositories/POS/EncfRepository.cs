/*
 * Builds electronic fiscal receipt (e-NCF) data for the point of sale on top of the MiroVia
 * library's Core. Every operation creates its own Core from the shared connection settings and
 * calls Initialize before using EncfUtils. The lookup methods turn library EcfType records into
 * NcfType entities; on failure they show an error dialog, write a database log and return an empty
 * value. GetEncfSequence generates a number and maps the pending sale or return into a
 * MiroVia.Invoice with per-rate totals and payments, then signs it and reports the outcome through
 * a Response. UpdateEncfSequence then persists the sequence.
 */
using MiroVia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MiroVia.Ncf;
using MiroVia.Encf;
using BellaDex;
using CustomLibrary.Controls.Dialogs;
using Entities;
using System.Globalization;
using System.Text.Json;
using Entities.POS;
using CustomLibrary.Controls;

namespace BusinessLayer.Repositories.POS
{
    /// <summary>
    /// Stateless static facade: it reads the connection settings, the company code, the national
    /// currency and the in-progress invoice or return from shared state, and keeps no fields of its
    /// own.
    /// </summary>
    public class EncfRepository : AppRepository
    {
        //Metodo que obtiene los datos del tipo de ncf, recibe el Id o el Code del tipo
        public static NcfType GetEncfType(object ncfTypeIdentifier)
        {
            // A new Core is built for each call, so nothing is cached between lookups and each
            // call reads the type list again.
            Core core = new Core(
                settings.Connection.Server,
                settings.Connection.Port,
                settings.Connection.UserId,
                settings.Connection.Password,
                settings.Connection.Database,
                settings.Connection.Pooling,
                settings.Connection.MinPoolSize,
                settings.Connection.MaxPoolSize
                );
            // Initialize must succeed before EncfUtils is used, so every method in this class
            // checks it first.
            Result<bool> initializeResult = core.Initialize();
            // On failure the user sees a modal dialog, the exception is logged, and an empty
            // NcfType is returned rather than null.
            if (!initializeResult.IsSuccess) { new SmallMessageDialogV1("Error initializing", initializeResult.ErrorMessage, DialogType.Error).ShowDialog(); new LogHelper("Error initializing", initializeResult.Exception, LogHelper.LogType.DataBaseLog); return new NcfType(); }
            Result<List<EcfType>> ecfTypesResult = core.EncfUtils.GetEcfTypes();
            if (!ecfTypesResult.IsSuccess) { new SmallMessageDialogV1("Error Encf Type", ecfTypesResult.ErrorMessage, DialogType.Error).ShowDialog(); new LogHelper("Error Encf Type", ecfTypesResult.Exception, LogHelper.LogType.DataBaseLog); return new NcfType(); }
            // An int identifier matches on Id and a string matches on Code with an exact,
            // case-sensitive Equals. Any other type matches nothing. When nothing matches, a
            // default EcfType is mapped, so callers get an NcfType with default fields, never
            // null.
            EcfType ecfType = ecfTypesResult.Data.FirstOrDefault(t => (ncfTypeIdentifier is int id) ? t.Id == id : (ncfTypeIdentifier is string code) ? t.Code.Equals(code) : false) ?? new MiroVia.Encf.EcfType();
            return new NcfType { Id = ecfType.Id, Code = ecfType.Code, Name = ecfType.Name, Description = ecfType.Description };

        }

        //Metodo para obtener el codigo del tipo de ncf con el Id
        public static string GetEncfTypeCode(int ncfTypeId)
        {
            // Returns the Code of the first type whose Id matches, or an empty string when there
            // is no match or the library fails.
            return GetEncfTypeValue(t => t.Id == ncfTypeId, t => t.Code);
        }

        //Metodo para obtener el mensaje de descripcion del tipo de ncf con el codigo
        public static string GetEncfTypeMessage(string ncfTypeCode)
        {
            // Returns the Name, not the Description, of the first type whose Code matches exactly;
            // it falls back to an empty string like the code lookup.
            return GetEncfTypeValue(t => t.Code == ncfTypeCode, t => t.Name);
        }

        /// <summary>
        /// Shared helper for the two single-value lookups: the predicate picks the type and the
        /// selector picks the string to return.
        /// </summary>
        private static string GetEncfTypeValue(Func<EcfType, bool> predicate, Func<EcfType, string> selector)
        {
            Core core = new Core(
                settings.Connection.Server,
                settings.Connection.Port,
                settings.Connection.UserId,
                settings.Connection.Password,
                settings.Connection.Database,
                settings.Connection.Pooling,
                settings.Connection.MinPoolSize,
                settings.Connection.MaxPoolSize
                );
            Result<bool> initializeResult = core.Initialize();
            if (!initializeResult.IsSuccess) { new SmallMessageDialogV1("Error initializing", initializeResult.ErrorMessage, DialogType.Error).ShowDialog(); new LogHelper("Error initializing", initializeResult.Exception, LogHelper.LogType.DataBaseLog); return string.Empty; }

            Result<List<EcfType>> ecfTypesResult = core.EncfUtils.GetEcfTypes();
            if (!ecfTypesResult.IsSuccess) { new SmallMessageDialogV1("Error Encf Type", ecfTypesResult.ErrorMessage, DialogType.Error).ShowDialog(); new LogHelper("Error Encf Type", ecfTypesResult.Exception, LogHelper.LogType.DataBaseLog); return string.Empty; }

            // Where runs before Select, so the first matching type wins. The null-coalescing
            // covers both "no match" and a matching type whose selected field is null.
            return ecfTypesResult.Data.Where(predicate).Select(selector).FirstOrDefault() ?? string.Empty;
        }
        //Metodo para obtener los tipos de ncf para pos, estos tipos de ncf
        //son los ligados a la sucursal/punto de venta en conjunto con el puesto de caja
        public static List<NcfType> GetEncfTypesForPos()
        {
            Core core = new Core(
                settings.Connection.Server,
                settings.Connection.Port,
                settings.Connection.UserId,
                settings.Connection.Password,
                settings.Connection.Database,
                settings.Connection.Pooling,
                settings.Connection.MinPoolSize,
                settings.Connection.MaxPoolSize
                );
            Result<bool> initializeResult = core.Initialize();
            if (!initializeResult.IsSuccess) { new SmallMessageDialogV1("Error initializing", initializeResult.ErrorMessage, DialogType.Error).ShowDialog(); new LogHelper("Error initializing", initializeResult.Exception, LogHelper.LogType.DataBaseLog); return new List<NcfType>(); }
            // Uses the POS-specific query of the library rather than the full type list used by
            // the other lookups.
            Result<List<EcfType>> typesResult = core.EncfUtils.GetEcfTypesForPos();
            // Unlike the other lookups, a failure here does not return early: it shows the dialog,
            // logs, and falls through to the mapping below with an empty list.
            if (!typesResult.IsSuccess)
            {
                new SmallMessageDialogV1("Error Encf Types", typesResult.ErrorMessage, DialogType.Error).ShowDialog();
                new LogHelper("Error Encf Type", typesResult.Exception, LogHelper.LogType.DataBaseLog);
            }

            // Normalises a failed query to an empty source list, so the method returns an empty
            // list rather than null.
            List<EcfType> ncfTypes = typesResult.IsSuccess ? typesResult.Data : new List<EcfType>();
            List<NcfType> ncfTypesList = new List<NcfType>();
            // Copies each library type field by field into the application's NcfType, keeping the
            // library's order.
            foreach (var item in ncfTypes)
            {
                NcfType ncfType = new NcfType
                {
                    Id = item.Id,
                    Code = item.Code,
                    Name = item.Name,
                    Description = item.Description
                };
                ncfTypesList.Add(ncfType);
            }
            return ncfTypesList;
        }
        //Metodo que obtiene una secuencia generada y firmada de acuerdo al tipo de ncf
        public static async Task<Response<Encf>> GetEncfSequence(string ncfTypeCode, bool isInvoiceReturn = false)
        {
            // The response is filled in step by step. Each failure stage sets Error and returns at
            // once, so later stages never see a half-built result.
            Response<Encf> response = new Response<Encf>();

            Core core = new Core(
                settings.Connection.Server,
                settings.Connection.Port,
                settings.Connection.UserId,
                settings.Connection.Password,
                settings.Connection.Database,
                settings.Connection.Pooling,
                settings.Connection.MinPoolSize,
                settings.Connection.MaxPoolSize
                );

            Result<bool> initializeResult = core.Initialize();

            if (!initializeResult.IsSuccess)
            {
                response.Error = true;
                response.MessageType = MessageType.Error;
                response.ResponseError.Message = $"Error inicializando la librería de e-NCF: {initializeResult.ErrorMessage}";
                response.ResponseError.Exception = initializeResult.Exception;
                return response;
            }

            // Generation is keyed by the shared company code and the requested type code. The
            // sequence is not persisted here; UpdateEncfSequence does that once signing has
            // succeeded.
            Result<Encf> encfResult = await core.EncfUtils.Generate(company.CompanyCode, ncfTypeCode);

            if (!encfResult.IsSuccess)
            {
                response.Error = true;
                response.MessageType = MessageType.Error;
                response.ResponseError.Message = $"Error generando el e-NCF: {encfResult.ErrorMessage}";
                response.ResponseError.Exception = encfResult.Exception;
                return response;
            }

            response.ReturnedObject = encfResult.Data;

            // An Alert from generation is passed on as an Info message but does not stop the flow.
            // A later signing error overwrites this message.
            if (response.ReturnedObject.Alert)
            { response.Error = false; response.MessageType = MessageType.Info; response.ResponseError.Message = response.ReturnedObject.Message; }

            /// _________________FIRMADO__________________
            Entities.POS.InvoiceReturn? localReturn = System.Text.Json.JsonSerializer.Deserialize<Entities.POS.InvoiceReturn>(System.Text.Json.JsonSerializer.Serialize(returnInProcess));
            // The JSON round trip builds a separate object graph from the shared in-progress
            // return and invoice. Recalculate can then convert amounts without changing the shared
            // documents. If a shared document is null, the copy is null too.
            Entities.POS.InvoiceHeaderTemporary? localInvoice = System.Text.Json.JsonSerializer.Deserialize<Entities.POS.InvoiceHeaderTemporary>(System.Text.Json.JsonSerializer.Serialize(invoiceHeaderTemporary));

            // Only the document that will actually be signed is converted. Conversion happens only
            // when its currency differs from the national currency, so the amounts sent for
            // signing are always in that currency.
            if (isInvoiceReturn)
            {
                if (localReturn != null && localReturn.CurrencyId != countryCurrency.CurrencyId)
                    localReturn.Recalculate(countryCurrency);
            }
            else
            {
                if (localInvoice != null && localInvoice.CurrencyId != countryCurrency.CurrencyId)
                    localInvoice.Recalculate(countryCurrency);
            }

            // The return path maps the return copy and the sale path maps the invoice copy. The
            // matching copy is dereferenced as if it were non-null.
            MiroVia.Invoice invoice = isInvoiceReturn ? GetEncfInvoiceReturn(response.ReturnedObject, localReturn!)
                : GetEncfInvoice(response.ReturnedObject, localInvoice!);

            // The signing result is stored on the returned Encf, so callers can read it whether
            // signing succeeded or not.
            response.ReturnedObject.EcfSignResult = await core.EncfUtils.Sign(company.CompanyCode, invoice);

            // A failed library call is a hard error. An HTTP-style status inside a successful
            // result is handled separately below.
            if (!response.ReturnedObject.EcfSignResult.IsSuccess)
            {
                response.Error = true;
                response.MessageType = MessageType.Error;
                response.ResponseError.Message = $"Error al firmar el e-NCF: {response.ReturnedObject.EcfSignResult.ErrorMessage}";
                response.ResponseError.Exception = response.ReturnedObject.EcfSignResult.Exception;
                return response;
            }

            // A status of 0 means none was reported and is ignored, as are 200 and 201. Only 400
            // becomes an error. Any other code, for example 202 or 500, leaves Error false, sets
            // the message type to Info and still returns the signed result.
            if (response.ReturnedObject.EcfSignResult.Data.statusCode > 0 && response.ReturnedObject.EcfSignResult.Data.statusCode != 200 && response.ReturnedObject.EcfSignResult.Data.statusCode != 201)
            {
                response.Error = response.ReturnedObject.EcfSignResult.Data.statusCode == 400;
                response.MessageType = response.ReturnedObject.EcfSignResult.Data.statusCode == 400 ? MessageType.Error : MessageType.Info;
                response.ResponseError.Message = $"Error al firmar el e-NCF:\n{response.ReturnedObject.EcfSignResult.Data.error}: {response.ReturnedObject.EcfSignResult.Data.message}";
            }

            return response;
        }

        //Metodo que actualiza la secuencia despues de recibir respuesta de firmado de ncf exitosa
        public static async Task<int> UpdateEncfSequence(int sequenceId, int sequence)
        {
            // Same per-call Core pattern: configuration comes from shared settings and Initialize
            // is checked before the update.
            Core core = new Core(
                settings.Connection.Server,
                settings.Connection.Port,
                settings.Connection.UserId,
                settings.Connection.Password,
                settings.Connection.Database,
                settings.Connection.Pooling,
                settings.Connection.MinPoolSize,
                settings.Connection.MaxPoolSize
                );
            Result<bool> initializeResult = core.Initialize();
            if (!initializeResult.IsSuccess) { new SmallMessageDialogV1("Error initializing", initializeResult.ErrorMessage, DialogType.Error).ShowDialog(); new LogHelper("Error initializing", initializeResult.Exception, LogHelper.LogType.DataBaseLog); return 0; }
            // The update is awaited, and the library's affected-row count is passed through
            // unchanged.
            Result<int> rowsAffectedResult = await core.EncfUtils.UpdateSequence(sequenceId, sequence);
            // A failure returns 0, the same value as an update that touched no rows, so callers
            // cannot tell the two apart from the return value.
            if (!rowsAffectedResult.IsSuccess) { new SmallMessageDialogV1("Ocurrió un error al actualizar la secuencia de e-NCF:", rowsAffectedResult.ErrorMessage, DialogType.Error).ShowDialog(); new LogHelper("Ocurrió un error al actualizar la secuencia de e-NCF:", rowsAffectedResult.Exception, LogHelper.LogType.DataBaseLog); return 0; }

            return rowsAffectedResult.Data;
        }

        /// <summary>
        /// Maps a pending sale into the signing payload. Header fields come straight from the sale;
        /// item lines and per-rate totals are built from its details below.
        /// </summary>
        private static MiroVia.Invoice GetEncfInvoice(MiroVia.Encf.Encf encf, Entities.POS.InvoiceHeaderTemporary invoiceHeaderTemporary)
        {
            // For InvoiceType 1 the payment condition is "2" and the deadline is Date plus
            // Conditions days. For example, Conditions 30 gives a deadline 30 days after the issue
            // date; other types use the issue date itself. Buyer name falls back to the trimmed
            // RNC, then to a fixed text when RNC is null, and apostrophes are removed from the
            // social reason.
            MiroVia.Invoice? invoice = new MiroVia.Invoice
            {
                ecf = encf.EncfNumber,
                ecfType = encf.Type,
                incomeType = "01",
                sequenceExpDate = encf.ExpirationDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                paymentCondition = invoiceHeaderTemporary.InvoiceType.Equals(1) ? "2" : "1",
                sellerCode = invoiceHeaderTemporary.SellerCode,
                invoiceNumber = invoiceHeaderTemporary.CostCenterCode + invoiceHeaderTemporary.InvoiceCode,
                issueDate = invoiceHeaderTemporary.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                paymentDeadline = invoiceHeaderTemporary.InvoiceType.Equals(1)
                    ? invoiceHeaderTemporary.Date.AddDays(invoiceHeaderTemporary.Conditions).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                    : invoiceHeaderTemporary.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                buyerRnc = invoiceHeaderTemporary.Rnc?.Trim() ?? string.Empty,
                buyerBusinessName = string.IsNullOrEmpty(invoiceHeaderTemporary.SocialReason)
                    ? invoiceHeaderTemporary.Rnc?.Trim() ?? "CLIENTE NO DISPONIBLE"
                    : invoiceHeaderTemporary.SocialReason?.Trim().Replace("'", ""),
                discountAmount = Math.Round(invoiceHeaderTemporary.DiscountAmount, 2, MidpointRounding.AwayFromZero),
                items = new List<MiroVia.Item>(),
                payments = new List<MiroVia.Payment>()
            };

            /// totales por tasa (gross sin impuestos, con valor agregado)
            decimal totalCommercialCharge18 = 0.0M, totalCommercialCharge16 = 0.0M, totalCommercialCharge10 = 0.0M;
            // These sums group gross amounts, discounts and tax by rate. Each rate's taxable base
            // is its gross minus its discount.
            decimal totalCommercialCharge = 0.0M;
            /// totales de descuento por tasa 
            decimal descuento18 = 0.0M, descuento16 = 0.0M, descuento10 = 0.0M;
            decimal descuento = 0.0M;
            /// total de las tasas 
            decimal totalTasa18 = 0.0M, totalTasa16 = 0.0M, totalTasa10 = 0.0M;
            /// total de los exentos
            decimal totalComercialChargeExempt = 0.0M, descuentoExento = 0.0M;

            // Each detail is routed to exactly one rate group, or to the exempt group, before its
            // item line is built.
            foreach (Entities.POS.InvoiceDetailTemporary item in invoiceHeaderTemporary.Details)
            {
                // Category 4 is the default. A taxable line whose percent is not 18, 16 or 10
                // keeps it but adds to no total at all.
                int taxCategory = 4; // EXENTO

                // Exento
                if (invoice.ecfType.Equals("44") || item.HandleTaxes.Equals("E"))
                {
                    // When the e-NCF type is "44", every line goes to the exempt group whatever
                    // its own tax flag or percent, and its tax amount is not summed.
                    totalComercialChargeExempt += item.GrossAmount;
                    descuentoExento += item.DiscountAmount;
                }

                // TASA 18%
                else if (item.TaxPercent == 18.0M)
                {
                    taxCategory = 1;
                    totalCommercialCharge18 += item.GrossAmount;
                    descuento18 += item.DiscountAmount;
                    totalTasa18 += item.TaxAmount;
                }

                // TASA 16%
                else if (item.TaxPercent == 16.0M)
                {
                    taxCategory = 2;
                    totalCommercialCharge16 += item.GrossAmount;
                    descuento16 += item.DiscountAmount;
                    totalTasa16 += item.TaxAmount;
                }

                // TASA 10%
                else if (item.TaxPercent == 10.0M)
                {
                    taxCategory = 3;
                    totalCommercialCharge10 += item.GrossAmount;
                    descuento10 += item.DiscountAmount;
                    totalTasa10 += item.TaxAmount;
                }

                // Bonificaciones
                if (item.BonificationCode > 0 && item.BonificationId == 0 && item.BonificationItemDetailId == 0)
                {
                    taxCategory = 3;
                }

                // Amounts are rounded per line with AwayFromZero, while the per-rate sums use
                // unrounded values, so line sums may differ from totals by cents.
                MiroVia.Item itemToAdd = new MiroVia.Item
                {
                    itemDescription = item.Name,
                    itemQuantity = item.Quantity,
                    unitMeasure = item.UnitEcfEquivalentCode > 0 ? item.UnitEcfEquivalentCode : 43,
                    unitPrice = Math.Round((item.GrossPrice - (item.DiscountAmount > 0.00M ? item.DiscountAmount / item.Quantity : 0.00M)), 2, MidpointRounding.AwayFromZero),
                    itemUnitPrice = Math.Round(item.GrossPrice, 2, MidpointRounding.AwayFromZero),
                    itemAmount = Math.Round(item.GrossAmount - item.DiscountAmount, 2, MidpointRounding.AwayFromZero),
                    taxCategory = taxCategory,
                    itbis = Math.Round(item.TaxAmount, 2, MidpointRounding.AwayFromZero),
                    discountAmount = Math.Round(item.DiscountAmount, 2, MidpointRounding.AwayFromZero),
                    discounts = new List<MiroVia.Discount>()
                };

                // A discount entry is added only for positive discounts. It records the rounded
                // money amount and the percent, and its category matches the item's category,
                // including the bonus override.
                if (item.DiscountAmount > 0.00M)
                {
                    MiroVia.Discount discount = new MiroVia.Discount
                    {
                        valueType = "%",
                        amount = Math.Round(item.DiscountAmount, 2, MidpointRounding.AwayFromZero),
                        percentage = Math.Round(item.DiscountPercent, 2, MidpointRounding.AwayFromZero),
                        isPercentage = false,
                        isRecharge = false,
                        taxCategory = taxCategory.ToString()
                    };

                    itemToAdd.discounts.Add(discount);
                }

                invoice.items.Add(itemToAdd);
            }

            // Only the three taxed groups make up the taxed total; exempt amounts are kept apart.
            totalCommercialCharge = totalCommercialCharge18 + totalCommercialCharge16 + totalCommercialCharge10;
            descuento = descuento18 + descuento16 + descuento10;
            decimal RecalculatedTotalItbis = totalTasa18 + totalTasa16 + totalTasa10;

            // Each rate's taxable base is its gross minus its discount. For example, gross 200 and
            // discount 20 at 18% give totalItbis1 180.00.
            invoice.totalItbis1 = Math.Round(totalCommercialCharge18 - descuento18, 2, MidpointRounding.AwayFromZero);
            invoice.totalItbis2 = Math.Round(totalCommercialCharge16 - descuento16, 2, MidpointRounding.AwayFromZero);
            invoice.totalItbis3 = Math.Round(totalCommercialCharge10 - descuento10, 2, MidpointRounding.AwayFromZero);

            // A rate is reported when its gross is positive, even if discounts bring its base to
            // zero.
            invoice.itbisRate1 = totalCommercialCharge18 > 0.00M ? 18 : 0;
            invoice.itbisRate2 = totalCommercialCharge16 > 0.00M ? 16 : 0;
            invoice.itbisRate3 = totalCommercialCharge10 > 0.00M ? 10 : 0;

            invoice.totalItbisRate1 = Math.Round(totalTasa18, 2, MidpointRounding.AwayFromZero);
            invoice.totalItbisRate2 = Math.Round(totalTasa16, 2, MidpointRounding.AwayFromZero);
            invoice.totalItbisRate3 = Math.Round(totalTasa10, 2, MidpointRounding.AwayFromZero);

            // Worked totals: 18% base 180 with tax 32.40, plus exempt 50 with no discount, give
            // taxed 180.00, exempt 50.00 and tax 32.40.
            invoice.totalTaxedAmount = Math.Round((totalCommercialCharge - descuento), 2, MidpointRounding.AwayFromZero);
            // The exempt total is net of its own discounts, like the taxed total.
            invoice.totalExemptAmount = Math.Round(totalComercialChargeExempt - descuentoExento, 2, MidpointRounding.AwayFromZero);
            invoice.totalItbisAmount = Math.Round(RecalculatedTotalItbis, 2, MidpointRounding.AwayFromZero);
            // The total is the sum of the three already-rounded parts, 262.40 in the example
            // above. The amount due is computed the same way, so the two are always equal.
            invoice.invoiceTotalAmount = Math.Round(invoice.totalTaxedAmount + invoice.totalExemptAmount + invoice.totalItbisAmount, 2, MidpointRounding.AwayFromZero);
            invoice.totalDueAmount = Math.Round(invoice.totalTaxedAmount + invoice.totalExemptAmount + invoice.totalItbisAmount, 2, MidpointRounding.AwayFromZero);
            // Payments are derived from the sale header amounts, not from the item lines.
            invoice.payments = GetPayments(invoiceHeaderTemporary);

            return invoice;
        }

        /// <summary>
        /// Maps an invoice return into the signing payload. It also carries the return code and a
        /// modified block that references the original e-NCF.
        /// </summary>
        private static MiroVia.Invoice GetEncfInvoiceReturn(MiroVia.Encf.Encf encf, Entities.POS.InvoiceReturn returnInProcess)
        {
            // The gap between the original invoice time and the return date is measured in days,
            // including fractions, and its sign is ignored.
            TimeSpan diff = returnInProcess.InvoiceDateAndTime - returnInProcess.Date;
            double days = diff.TotalDays;
            double absDays = Math.Abs(days);

            // A gap of up to 30 days sets creditNoteInd to 0, and anything longer sets it to 1.
            // For example, 30.5 or 45 days gives 1.
            bool isCreditNote = absDays <= 30;

            MiroVia.Invoice invoice = new MiroVia.Invoice
            {
                ecf = encf.EncfNumber,
                ecfType = encf.Type,
                incomeType = "01",
                sequenceExpDate = encf.ExpirationDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                paymentCondition = returnInProcess.InvoiceType.Equals(1) ? "2" : "1",
                sellerCode = returnInProcess.SellerCode,
                invoiceNumber = returnInProcess.CostCenterCode + returnInProcess.InvoiceCode,
                invoiceReturnCode = returnInProcess.ReturnCode?.Trim(),
                issueDate = returnInProcess.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                paymentDeadline = returnInProcess.InvoiceType.Equals(1)
                    ? returnInProcess.Date.AddDays(returnInProcess.Conditions).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                    : returnInProcess.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                buyerRnc = string.IsNullOrEmpty(returnInProcess.Rnc) ? string.Empty : returnInProcess.Rnc.Trim(),
                buyerBusinessName = string.IsNullOrEmpty(returnInProcess.SocialReason)
                    ? returnInProcess.Rnc?.Trim() ?? "CLIENTE NO DISPONIBLE"
                    : returnInProcess.SocialReason?.Trim().Replace("'", ""),
                discountAmount = Math.Round(returnInProcess.DiscountAmount, 2, MidpointRounding.AwayFromZero),
                creditNoteInd = isCreditNote ? 0 : 1,
                modified = new MiroVia.Modified(),
                items = new List<MiroVia.Item>(),
                payments = new List<MiroVia.Payment>()
            };

            // The modified block takes the modification type name and id, the trimmed original
            // NCF, and the original signing date as yyyy-MM-dd.
            invoice.modified.reason = returnInProcess.EncfModificationTypeName;
            invoice.modified.modifiedCode = returnInProcess.EncfModificationTypeId;
            invoice.modified.ecf = returnInProcess.InvoiceNcf?.Trim();
            invoice.modified.emissionDate = returnInProcess.InvoiceEncfSignDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

            /// totales por tasa (gross sin impuestos, con valor agregado)
            decimal totalCommercialCharge18 = 0.0M, totalCommercialCharge16 = 0.0M, totalCommercialCharge10 = 0.0M;
            /// totales de descuento por tasa 
            decimal descuento18 = 0.0M, descuento16 = 0.0M, descuento10 = 0.0M;
            /// total de las tasas 
            decimal totalTasa18 = 0.0M, totalTasa16 = 0.0M, totalTasa10 = 0.0M;
            /// total de los exentos
            decimal totalComercialChargeExempt = 0.0M, descuentoExento = 0.0M;

            // Same grouping as the sale mapping, with two differences: the e-NCF type never forces
            // exemption here, and only the line's E flag does. Zero-quantity lines are dropped.
            foreach (Entities.POS.InvoiceReturnDetail item in returnInProcess.Details)
            {
                // Filtrado: si la cantidad es 0 no se enviara a DGII
                if (item.Quantity == 0) continue;

                // A taxable line whose percent is not 18, 16 or 10 keeps category 4 and adds to no
                // total.
                int taxCategory = 4; // EXENTO

                // Exento
                if (!item.HandleTaxes.Equals("E"))
                {
                    if (item.TaxPercent == 18.0M)
                    {
                        taxCategory = 1;
                        totalCommercialCharge18 += item.GrossAmount;
                        descuento18 += item.DiscountAmount;
                        totalTasa18 += item.TaxAmount;
                    }

                    else if (item.TaxPercent == 16.0M)
                    {
                        taxCategory = 2;
                        totalCommercialCharge16 += item.GrossAmount;
                        descuento16 += item.DiscountAmount;
                        totalTasa16 += item.TaxAmount;
                    }

                    else if (item.TaxPercent == 10.0M)
                    {
                        taxCategory = 3;
                        totalCommercialCharge10 += item.GrossAmount;
                        descuento10 += item.DiscountAmount;
                        totalTasa10 += item.TaxAmount;
                    }

                }
                else
                {
                    totalComercialChargeExempt += item.GrossAmount;
                    descuentoExento += item.DiscountAmount;
                }

                // Bonificaciones
                if (item.BonificationCode > 0 && item.BonificationId == 0 && item.BonificationItemDetailId == 0)
                {
                    taxCategory = 3;
                }

                // Item lines use the same rounding and net unit price rules as the sale mapping.
                MiroVia.Item itemToAdd = new MiroVia.Item
                {
                    itemDescription = item.Name,
                    itemQuantity = item.Quantity,
                    unitMeasure = item.UnitEcfEquivalentCode > 0 ? item.UnitEcfEquivalentCode : 43,
                    unitPrice = Math.Round((item.GrossPrice - (item.DiscountAmount > 0.00M ? item.DiscountAmount / item.Quantity : 0.00M)), 2, MidpointRounding.AwayFromZero),
                    itemUnitPrice = Math.Round(item.GrossPrice, 2, MidpointRounding.AwayFromZero),
                    itemAmount = Math.Round(item.GrossAmount - item.DiscountAmount, 2, MidpointRounding.AwayFromZero),
                    taxCategory = taxCategory,
                    itbis = Math.Round(item.TaxAmount, 2, MidpointRounding.AwayFromZero),
                    discountAmount = Math.Round(item.DiscountAmount, 2, MidpointRounding.AwayFromZero),
                    discounts = new List<MiroVia.Discount>()
                };

                // Discount entries are built only for positive discounts and carry the item's
                // final category.
                if (item.DiscountAmount > 0.00M)
                {
                    MiroVia.Discount discount = new MiroVia.Discount
                    {
                        valueType = "%",
                        amount = Math.Round(item.DiscountAmount, 2, MidpointRounding.AwayFromZero),
                        percentage = Math.Round(item.DiscountPercent, 2, MidpointRounding.AwayFromZero),
                        isPercentage = false,
                        isRecharge = false,
                        taxCategory = taxCategory.ToString()
                    };

                    itemToAdd.discounts.Add(discount);
                }

                invoice.items.Add(itemToAdd);
            }
            decimal totalCommercialCharge = totalCommercialCharge18 + totalCommercialCharge16 + totalCommercialCharge10;
            decimal descuento = descuento18 + descuento16 + descuento10;
            decimal RecalculatedTotalItbis = totalTasa18 + totalTasa16 + totalTasa10;

            // The per-rate bases, rates, tax totals and grand total follow the sale mapping
            // exactly, including equal total and amount-due values.
            invoice.totalItbis1 = Math.Round(totalCommercialCharge18 - descuento18, 2, MidpointRounding.AwayFromZero);
            invoice.totalItbis2 = Math.Round(totalCommercialCharge16 - descuento16, 2, MidpointRounding.AwayFromZero);
            invoice.totalItbis3 = Math.Round(totalCommercialCharge10 - descuento10, 2, MidpointRounding.AwayFromZero);
            invoice.itbisRate1 = totalCommercialCharge18 > 0.00M ? 18 : 0;
            invoice.itbisRate2 = totalCommercialCharge16 > 0.00M ? 16 : 0;
            invoice.itbisRate3 = totalCommercialCharge10 > 0.00M ? 10 : 0;
            invoice.totalItbisRate1 = Math.Round(totalTasa18, 2, MidpointRounding.AwayFromZero);
            invoice.totalItbisRate2 = Math.Round(totalTasa16, 2, MidpointRounding.AwayFromZero);
            invoice.totalItbisRate3 = Math.Round(totalTasa10, 2, MidpointRounding.AwayFromZero);
            invoice.totalTaxedAmount = Math.Round((totalCommercialCharge - descuento), 2, MidpointRounding.AwayFromZero);
            invoice.totalExemptAmount = Math.Round(totalComercialChargeExempt - descuentoExento, 2, MidpointRounding.AwayFromZero);
            invoice.totalItbisAmount = Math.Round(RecalculatedTotalItbis, 2, MidpointRounding.AwayFromZero);
            invoice.invoiceTotalAmount = Math.Round(invoice.totalTaxedAmount + invoice.totalExemptAmount + invoice.totalItbisAmount, 2, MidpointRounding.AwayFromZero);
            invoice.totalDueAmount = Math.Round(invoice.totalTaxedAmount + invoice.totalExemptAmount + invoice.totalItbisAmount, 2, MidpointRounding.AwayFromZero);
            // The return implements the same payment-source interface as the sale, so both share
            // GetPayments.
            invoice.payments = GetPayments(returnInProcess);

            return invoice;
        }

        /// <summary>
        /// Turns the header amounts of a sale or return into payment lines through the shared
        /// interface, so one method serves both mappings.
        /// </summary>
        private static List<MiroVia.Payment> GetPayments(Entities.Interface.IInvoicePaymentSource source)
        {
            List<MiroVia.Payment> payments = new List<MiroVia.Payment>();

            // Si es tipo 1 (financiada), no usa montos individuales, solo el total a crédito
            if (source.InvoiceType == 1)
            {
                return new List<MiroVia.Payment>
                {
                    new MiroVia.Payment { type = 4, amount = Round(source.Amount) }
                };
            }

            // Methods are grouped: cheque and bank transfer count as type 2, and the four bonus,
            // document and advance amounts count as type 8.
            var paymentMappings = new[]
            {
                (1, source.CashAmount),
                (2, source.ChequeAmount + source.BankTransferAmount),
                (3, source.CardAmount),
                (8, source.BonusAmount + source.BussinessBonusAmount + source.DocumentsAmount + source.AdvancePaymentAmount)
            };

            // Only positive sums are added. For example, cash 100 and card 50 with everything else
            // 0 give two payments (1, 100.00) and (3, 50.00). All zeros give an empty list.
            foreach (var (type, amount) in paymentMappings)
            {
                if (amount > 0.00M)
                {
                    payments.Add(new MiroVia.Payment
                    {
                        type = type,
                        amount = Round(amount)
                    });
                }
            }

            return payments;
        }

        /// <summary>
        /// Builds invoice-level discount adjustments, one per group whose discount is positive, in
        /// the order 18%, 16%, 10%, exempt, with categories 1 to 4.
        /// </summary>
        private static List<InvoiceDiscount> GetInvoiceDiscounts(decimal descuento18, decimal descuento16, decimal descuento10, decimal descuentoExento, decimal globalDiscountPercent)
        {
            var discounts = new List<MiroVia.InvoiceDiscount>();

            var taxDiscounts = new[]
            {
                (descuento18, 1),
                (descuento16, 2),
                (descuento10, 3),
                (descuentoExento, 4)
            };

            foreach (var (amount, taxCategory) in taxDiscounts)
            {
                // Every entry gets the same global percent, while the amount is that group's own
                // discount.
                if (amount > 0)
                    discounts.Add(new MiroVia.InvoiceDiscount
                    {
                        adjustmentType = "D",
                        valueType = "%",
                        amount = Round(amount),
                        percentage = Round(globalDiscountPercent),
                        taxCategory = taxCategory
                    });
            }


            return discounts;
        }

        /// <summary>
        /// Rounds to two decimals with ties away from zero. For example, 2.345 becomes 2.35 and
        /// -2.345 becomes -2.35, where the default banker's rounding would give 2.34.
        /// </summary>
        private static decimal Round(decimal val) => Math.Round(val, 2, MidpointRounding.AwayFromZero);
    }
}
