/*
 * Manages the pending point-of-sale sale: it builds the in-progress header, stores detail lines
 * for it and turns the finished sale into a permanent invoice. Every method is static and reads
 * and writes shared state such as invoiceHeaderTemporary, company, cashbox, cashboxBalancing and
 * invoiceDate, so InitializeTemporarySale (or SetSaleInitialData) must fill the header before
 * lines are added or the sale is finalized. Detail rows are keyed by company code and cashbox
 * balancing sequence, and each new row gets a RecordNumber one past the highest number in
 * invoiceHeaderTemporary.Details. FinalizeSale checks the sale's source documents, draws an
 * invoice number and a fiscal number, then writes header, details, payments and currencies in one
 * transaction before updating related records after the commit.
 */
using BusinessLayer.Models.POS;
using DataLayer;
using Entities;
using Entities.POS;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    /// <summary>
    /// Holds no instance state: each method builds a fresh model object for every storage call and
    /// reads the shared static sale state, so calls that work on the same sale must not overlap.
    /// </summary>
    public class InvoiceTemporaryRepository : AppRepository
    {
        /// <summary>
        /// Para inicializar una venta temporal
        /// </summary>
        public static void InitializeTemporarySale()
        {
            // Replaces the shared header, so any details held in memory by the previous header are
            // dropped along with it.
            invoiceHeaderTemporary = new InvoiceHeaderTemporary();
            invoiceHeaderTemporary.CompanyCode = company.CompanyCatalogCode;
            // Runs after CompanyCode is set; SetSaleInitialData fills the remaining session fields
            // and re-stamps the dates on the new header's details.
            SetSaleInitialData();
        }

        /// <summary>
        /// Copies the current user, cashier, cashbox, balancing sequence, cost center and currency
        /// onto the existing header. It can be called on its own to refresh a header that already
        /// has lines, because it overwrites only these fields and keeps the details.
        /// </summary>
        public static void SetSaleInitialData()
        {
            invoiceHeaderTemporary.Date = invoiceDate; // Setting the invoice date.
            invoiceHeaderTemporary.UserId = user.UserId;
            invoiceHeaderTemporary.User = user.Login;
            invoiceHeaderTemporary.CashierCode = cashier.CashierCode;
            invoiceHeaderTemporary.CashierName = cashier.Name;
            invoiceHeaderTemporary.CashboxCode = cashbox.CashboxCode;
            invoiceHeaderTemporary.CashboxBalancingSequence = cashboxBalancing.Sequence;
            invoiceHeaderTemporary.CostCenterCode = costCenter.CostCenterCode;
            invoiceHeaderTemporary.SellerCode = user.SellerCode;
            invoiceHeaderTemporary.NCFTypeId = cashbox.DefaultNcfTypeId;
            // When functionalCurrency is null, the id falls back to the company's functional
            // currency and the rate to 1.0, while Currency itself stays null; FinalizeSale fills
            // the currency fields again only when CurrencyId is still the default value.
            invoiceHeaderTemporary.CurrencyId = functionalCurrency != null ? functionalCurrency.CurrencyId : company.FunctionalCurrencyId;
            invoiceHeaderTemporary.CurrencyRate = functionalCurrency != null ? functionalCurrency.Rate : 1.0M;
            invoiceHeaderTemporary.Currency = functionalCurrency;
            // A cashbox with no express sale price configured gets the literal "4"; InsertDetail
            // passes the cashbox value, not this header field, to product.GetSalePrice.
            invoiceHeaderTemporary.ExpressSalePrice = string.IsNullOrEmpty(cashbox.ExpressSalePrice) ? "4" : cashbox.ExpressSalePrice;
            // Reset on every call, so a fiscal type chosen earlier is treated as not chosen after
            // the header is refreshed.
            invoiceHeaderTemporary.NcfTypeSelected = false;
            // Realigns every existing line with the current invoiceDate, so refreshing the header
            // after the date changes does not leave lines carrying the old date.
            foreach (var detail in invoiceHeaderTemporary.Details)
            {
                detail.Date = invoiceDate;
            }
        }

        /// <summary>
        /// Para obtener los detalles de la venta temporal.
        /// </summary>
        /// <returns></returns>
        public static async Task<Response<InvoiceDetailTemporary>> GetDetails()
        {
            // A new model object is built on every call; no connection or cache is kept in this
            // class.
            var model = new InvoiceTemporaryModel();
            // Lines are looked up by company, cashbox balancing sequence and the invoice date
            // formatted as yyyy-MM-dd, so lines saved under another date or balancing sequence are
            // not returned.
            return await model.Get(
                company.CompanyCatalogCode,
                cashboxBalancing.Sequence,
                invoiceDate.Date.ToString("yyyy-MM-dd"));
        }

        #region Operaciones

        /// <summary>
        /// Para insertar un detalle en una venta temporal.
        /// </summary>
        /// <param name="product">El producto a insertar como detalle.</param>
        /// <param name="quantity">La cantidad a insertar de este producto</param>
        /// <returns></returns>
        public static async Task<Response<InvoiceDetailTemporary>> InsertDetail(Product product, decimal quantity)
        {

            var model = new InvoiceTemporaryModel();
            // Builds a line from the product with no deal, discount, kit or combo data.
            // HandleTaxes becomes "E" only when the product's Tax is exactly "N". ItemCost uses
            // LastCost when company.CostMethod is 1 and AverageCost for any other value.
            // RecordNumber is one past the largest number in the in-memory Details, for example 1,
            // 2 and 5 give 6, and an empty list gives 1. Reference and Unit are trimmed, so a null
            // value on the product throws here.
            var invoiceDetail = new InvoiceDetailTemporary
            {
                CompanyCode = company.CompanyCatalogCode,
                Reference = product.Reference.Trim(),
                Quantity = quantity,
                Reduce = product.Factor,
                Deal = 0.0M,
                Date = invoiceDate,
                Tax = product.Tax,
                HandleTaxes = product.Tax.Equals("N") ? "E" : "",
                DiscountPercent = 0M,
                DiscountAmount = 0M,
                WarehouseCode = cashbox.WarehouseCode,
                Net = product.Net,
                Unit = product.Unit.Trim(),
                CashboxBalancingSequence = cashboxBalancing.Sequence,
                RecordNumber = invoiceHeaderTemporary.Details.Count > 0 ? invoiceHeaderTemporary.Details.Max(t => t.RecordNumber) + 1 : 1,
                ProductDiscountPercent = 0M,
                UnitId = product.UnitId,
                Kit = "",
                ComboQuantity = 0,
                KitName = "",
                Fractionated = product.Fractionated,
                Weighty = product.Weighty,
                BonificationCode = product.BonificationCode,
                ListPrice = product.GetSalePrice(cashbox.ExpressSalePrice),
                // Tax classification 
                Format = product.Format,
                TaxClassification = product.ClassificationTax,
                TaxIdentifier = product.TaxIdentifier,
                AverageCost = product.AverageCost,
                LastCost = product.LastCost,
                Price = product.Price,
                ItemCost = company.CostMethod == 1 ? product.LastCost : product.AverageCost,
                EbtEligible = product.EbtEligible,
                WicEligible = product.WicEligible
            };
            // GrossPrice is derived from the ListPrice just set, with generalSettings.ApplyTax
            // choosing how tax enters the result; product.GetGrossPrice does that calculation.
            invoiceDetail.GrossPrice = product.GetGrossPrice(invoiceDetail.ListPrice, generalSettings.ApplyTax);
            // The Original fields get the same values as the working prices, so the line keeps its
            // starting price next to the values that later updates may change.
            invoiceDetail.OriginalGrossPrice = product.GetGrossPrice(invoiceDetail.ListPrice, generalSettings.ApplyTax);
            invoiceDetail.OriginalListPrice = product.GetSalePrice(cashbox.ExpressSalePrice);

            // Only the storage row is written here; invoiceHeaderTemporary.Details is not changed,
            // so the next RecordNumber depends on the caller reloading or adding the line to that
            // list.
            return await model.Insert(invoiceDetail);
        }

        /// <summary>
        /// Para insertar detalle de productos bonificados en una venta temporal.
        /// </summary>
        /// <param name="productBonusDetail">El producto a insertar como detalle.</param>
        /// <returns></returns>
        public static async Task<Response<InvoiceDetailTemporary>> InsertProductBonusDetail(ProductBonificationDetail productBonusDetail, Product product)
        {
            // Overload for a bonus line tied to a catalog Product: the bonus record supplies
            // quantity, unit, warehouse and price, and the product supplies format, tax data and
            // costs.
            var model = new InvoiceTemporaryModel();
            // The bonus price fills ListPrice, GrossPrice and both Original prices, and Tax,
            // HandleTaxes and Net are left empty. ItemOfferType "B" and
            // BonificationProductReference link the line to the product that earned the bonus.
            // ItemCost uses the same rule as InsertDetail: LastCost when company.CostMethod is 1,
            // otherwise AverageCost. RecordNumber is one past the in-memory maximum, or 1 for an
            // empty list.
            var invoiceDetail = new InvoiceDetailTemporary
            {
                CompanyCode = company.CompanyCatalogCode,
                Reference = productBonusDetail.Reference.Trim(),
                Quantity = productBonusDetail.Quantity,
                Reduce = productBonusDetail.Reduce,
                Deal = 0.0M,
                ListPrice = productBonusDetail.PriceInBonification,
                GrossPrice = productBonusDetail.PriceInBonification,
                Date = invoiceDate,
                Tax = string.Empty,
                HandleTaxes = string.Empty,
                DiscountPercent = 0M,
                DiscountAmount = 0M,
                WarehouseCode = productBonusDetail.WarehouseCode,
                Net = string.Empty,
                Unit = productBonusDetail.UnitName,
                CashboxBalancingSequence = cashboxBalancing.Sequence,
                RecordNumber = invoiceHeaderTemporary.Details.Count > 0 ? invoiceHeaderTemporary.Details.Max(t => t.RecordNumber) + 1 : 1,
                ProductDiscountPercent = 0M,
                UnitId = productBonusDetail.UnitId,
                Kit = string.Empty,
                ComboQuantity = 0,
                KitName = string.Empty,
                OriginalGrossPrice = productBonusDetail.PriceInBonification,
                OriginalListPrice = productBonusDetail.PriceInBonification,
                BonificationId = productBonusDetail.BonificationId,
                BonificationCode = productBonusDetail.BonificationCode,
                HeaderQuantity = productBonusDetail.HeaderQuantity,
                OfferType = productBonusDetail.OfferType,
                ItemOfferType = "B",
                BonificationProductReference = product.Reference,
                Format = product.Format,
                Fractionated = product.Fractionated,
                Weighty = product.Weighty,
                TaxClassification = product.ClassificationTax,
                TaxIdentifier = product.TaxIdentifier,
                AverageCost = product.AverageCost,
                LastCost = product.LastCost,
                Price = product.Price,
                ItemCost = company.CostMethod == 1 ? product.LastCost : product.AverageCost,
                EbtEligible = product.EbtEligible,
                WicEligible = product.WicEligible
            };

            // Returns the model's insert response unchanged; nothing is added to the in-memory
            // Details here.
            return await model.Insert(invoiceDetail);
        }

        /// <summary>
        /// Para insertar detalle de productos bonificados en una venta temporal.
        /// </summary>
        /// <param name="productBonusDetail">El producto a insertar como detalle.</param>
        /// <returns></returns>
        public static async Task<Response<InvoiceDetailTemporary>> InsertProductBonusDetail(ProductBonificationDetail productBonusDetail, InvoiceDetailTemporary product)
        {
            // Overload that takes its product data from an existing sale line instead of a
            // Product. TaxClassification and ItemCost are copied from that line, so no cost method
            // is applied again.
            var model = new InvoiceTemporaryModel();
            // Builds the same bonus line as the Product overload: prices from PriceInBonification,
            // empty tax fields, ItemOfferType "B", and a RecordNumber one past the in-memory
            // maximum.
            var invoiceDetail = new InvoiceDetailTemporary
            {
                CompanyCode = company.CompanyCatalogCode,
                Reference = productBonusDetail.Reference.Trim(),
                Quantity = productBonusDetail.Quantity,
                Reduce = productBonusDetail.Reduce,
                Deal = 0.0M,
                ListPrice = productBonusDetail.PriceInBonification,
                GrossPrice = productBonusDetail.PriceInBonification,
                Date = invoiceDate,
                Tax = string.Empty,
                HandleTaxes = string.Empty,
                DiscountPercent = 0M,
                DiscountAmount = 0M,
                WarehouseCode = productBonusDetail.WarehouseCode,
                Net = string.Empty,
                Unit = productBonusDetail.UnitName,
                CashboxBalancingSequence = cashboxBalancing.Sequence,
                RecordNumber = invoiceHeaderTemporary.Details.Count > 0 ? invoiceHeaderTemporary.Details.Max(t => t.RecordNumber) + 1 : 1,
                ProductDiscountPercent = 0M,
                UnitId = productBonusDetail.UnitId,
                Kit = string.Empty,
                ComboQuantity = 0,
                KitName = string.Empty,
                OriginalGrossPrice = productBonusDetail.PriceInBonification,
                OriginalListPrice = productBonusDetail.PriceInBonification,
                BonificationId = productBonusDetail.BonificationId,
                BonificationCode = productBonusDetail.BonificationCode,
                HeaderQuantity = productBonusDetail.HeaderQuantity,
                OfferType = productBonusDetail.OfferType,
                ItemOfferType = "B",
                BonificationProductReference = product.Reference,
                Format = product.Format,
                Fractionated = product.Fractionated,
                Weighty = product.Weighty,
                TaxClassification = product.TaxClassification,
                TaxIdentifier = product.TaxIdentifier,
                AverageCost = product.AverageCost,
                LastCost = product.LastCost,
                Price = product.Price,
                ItemCost = product.ItemCost,
                EbtEligible = product.EbtEligible,
                WicEligible = product.WicEligible
            };

            // The new line is stored exactly as built; the source line passed as product is not
            // changed.
            return await model.Insert(invoiceDetail);
        }

        /// <summary>
        /// Para insertar multiples detalles en una venta temporal.
        /// </summary>
        /// <param name="details">Los detalles a insertar.</param>
        /// <returns></returns>
        public static async Task<Response<InvoiceDetailTemporary>> InsertDetails(List<InvoiceDetailTemporary> details, string comboCode = "", bool clean = false, int bonificationCode = 0)
        {
            // Inserts caller-built lines and fills in only company, record number, date and
            // balancing sequence, leaving every other field as the caller set it.
            var model = new InvoiceTemporaryModel();
            // With clean set and a combo code given, the combo's existing rows are deleted first,
            // so re-adding a combo replaces its rows instead of duplicating them. The result of
            // that deletion is not checked.
            if (clean && !string.IsNullOrEmpty(comboCode))
            {
                await new InvoiceTemporaryModel().DeleteCombo(
                company.CompanyCatalogCode,
                cashboxBalancing.Sequence,
                comboCode);
            }
            // Same replacement rule for bonus rows: clean with a code above zero deletes rows of
            // that bonus first; zero or a negative code skips the deletion.
            if (clean && bonificationCode > 0)
            {
                await new InvoiceTemporaryModel().DeleteBonificaton(
                company.CompanyCatalogCode,
                cashboxBalancing.Sequence,
                bonificationCode);
            }

            // The numbering start is read from the in-memory Details, so rows deleted from storage
            // just above still count toward the maximum if they remain in that list.
            decimal recordNumber = 0;
            // default gives 0 for an empty list, so the first new line is numbered 1.
            recordNumber = invoiceHeaderTemporary.Details.Count > 0 ? invoiceHeaderTemporary.Details.Max(t => t.RecordNumber) : default;
            // Numbers run on from the maximum, one per line: a maximum of 4 with three lines gives
            // 5, 6 and 7. The caller's objects are modified in place.
            foreach (var detail in details)
            {
                recordNumber++;
                detail.CompanyCode = company.CompanyCatalogCode;
                detail.RecordNumber = recordNumber;
                detail.Date = invoiceDate;
                detail.CashboxBalancingSequence = cashboxBalancing.Sequence;
            }
            // All lines go to the model in one call, with an empty string as the second argument.
            return await model.Insert(details, "");
        }

        /// <summary>
        /// Single-line form of InsertDetails with the same optional combo and bonus clean-up before
        /// the insert.
        /// </summary>
        public static async Task<Response<InvoiceDetailTemporary>> InsertDetail(InvoiceDetailTemporary detail, string comboCode = "", bool clean = false, int bonificationCode = 0)
        {
            var model = new InvoiceTemporaryModel();
            // As in InsertDetails, clean must be true and comboCode non-empty for the combo rows
            // to be deleted.
            if (clean && !string.IsNullOrEmpty(comboCode))
            {
                await new InvoiceTemporaryModel().DeleteCombo(
                company.CompanyCatalogCode,
                cashboxBalancing.Sequence,
                comboCode);
            }
            // Bonus rows are deleted only when clean is true and bonificationCode is above zero.
            if (clean && bonificationCode > 0)
            {
                await new InvoiceTemporaryModel().DeleteBonificaton(
                company.CompanyCatalogCode,
                cashboxBalancing.Sequence,
                bonificationCode);
            }

            decimal recordNumber = 0;
            // Numbering comes from the in-memory Details: an empty list gives 1, and a maximum of
            // 7 gives 8.
            recordNumber = invoiceHeaderTemporary.Details.Count > 0 ? invoiceHeaderTemporary.Details.Max(t => t.RecordNumber) : default;
            recordNumber++;
            detail.CompanyCode = company.CompanyCatalogCode;
            detail.RecordNumber = recordNumber;
            detail.Date = invoiceDate;
            detail.CashboxBalancingSequence = cashboxBalancing.Sequence;
            // The passed-in detail is modified in place before it is stored.
            return await model.Insert(detail);
        }

        /// <summary>
        /// Para actualizar el número de factura en la venta temporal.
        /// </summary>
        /// <returns></returns>
        public static async Task<Response<InvoiceHeaderTemporary>> SetInvoiceSequence()
        {
            // Draws the next invoice number and writes it into the shared header as InvoiceCode;
            // FinalizeSale calls it inside its transaction.
            Response<InvoiceHeaderTemporary> response = new Response<InvoiceHeaderTemporary>();
            // ReturnedObject is the shared header itself, so the InvoiceCode assigned below lands
            // on invoiceHeaderTemporary even if the caller ignores the response.
            response.ReturnedObject = invoiceHeaderTemporary;

            // Stays 0 when the lookup fails, and the code built below then ends in eight zeros.
            double sequenceNumber = 0;

            // Setting 1 uses the cashbox's own counter, setting 2 the counter of the cashbox named
            // in UseSequenceCode, and any other value the general sales counter.
            if (cashbox.InvoiceSequenceSetting == 1 || cashbox.InvoiceSequenceSetting == 2)
            {
                var sequenceCodeResponse = await GetSequenceByCashbox(cashbox.InvoiceSequenceSetting == 1 ? cashbox.CashboxCode : cashbox.UseSequenceCode);
                if (!sequenceCodeResponse.Error && sequenceCodeResponse.ReturnedObject != null)
                {
                    // InvoiceType 1 reads the credit counter and any other type reads the cash
                    // counter. The value is taken as read before the update in
                    // GetSequenceByCashbox, plus 1.
                    sequenceNumber = invoiceHeaderTemporary.InvoiceType == 1 ? sequenceCodeResponse.ReturnedObject.CreditInvoiceSequence + 1 : sequenceCodeResponse.ReturnedObject.CashInvoiceSequence + 1;
                }
                else
                {
                    // The inner ResponseError object is reused, so prefixing the message here also
                    // changes it on the inner response.
                    response.Error = sequenceCodeResponse.Error;
                    response.ResponseError = sequenceCodeResponse.ResponseError;
                    response.ResponseError.Message = $"Error obteniendo la secuencia por caja: {sequenceCodeResponse.ResponseError.Message}";
                }
            }
            else
            {
                var sequenceCodeResponse = await GetGeneralSequence();
                if (!sequenceCodeResponse.Error && sequenceCodeResponse.ReturnedObject != null)
                {
                    // Same choice as the cashbox branch: InvoiceType 1 reads the credit sales
                    // counter, any other type the cash sales counter, and 1 is added.
                    sequenceNumber = invoiceHeaderTemporary.InvoiceType == 1 ? sequenceCodeResponse.ReturnedObject.CreditSalesSequence + 1 : sequenceCodeResponse.ReturnedObject.CashSalesSequence + 1;
                }
                else
                {
                    response.Error = sequenceCodeResponse.Error;
                    response.ResponseError = sequenceCodeResponse.ResponseError;
                    response.ResponseError.Message = $"Error obteniendo la secuencia general: {sequenceCodeResponse.ResponseError.Message}";
                }
            }

            // The code is characters 2 and 3 of the company code followed by the number padded to
            // eight digits: a company code "0102" and number 125 give "0200000125". A company code
            // shorter than four characters makes Substring throw. This line also runs after an
            // error, so the header still receives a code built from 0.
            response.ReturnedObject.InvoiceCode = company.CompanyCatalogCode.Substring(2, 2) + sequenceNumber.ToString().PadLeft(8, '0');

            return response;
        }

        /// <summary>
        /// Locks the cashbox sequence table, reads the cashbox settings and advances the credit or
        /// cash counter. The returned settings hold the values from before that update.
        /// </summary>
        private static async Task<Response<CashboxSettings>> GetSequenceByCashbox(string cashboxCode)
        {
            Response<CashboxSettings> response = new Response<CashboxSettings>();

            try
            {
                // The table name is built from the cashbox code, and the lock uses the same
                // settings as FinalizeSale's transaction so the counter read and its update happen
                // under the lock.
                BaseModel.LockTable(GetSettings(), $"inv_caja{cashboxCode}");
                
                // Read before the update, which is why SetInvoiceSequence adds 1 to the value
                // returned here.
                response = await new CashboxSettingsModel().Get(company.CompanyCatalogCode, cashboxCode);

                // When the settings are missing or the read fails, no counter is updated and the
                // response is returned as it came from the model.
                if (!response.Error && response.ReturnedObject != null)
                {
                    // InvoiceType 1 advances the credit counter and any other type the cash
                    // counter, which matches the counter SetInvoiceSequence reads.
                    var sequenceResponse =
                        invoiceHeaderTemporary.InvoiceType == 1 ?
                        await new CashboxSettingsModel().UpdateCreditSequence(company.CompanyCatalogCode, cashboxCode) :
                        await new CashboxSettingsModel().UpdateCashSequence(company.CompanyCatalogCode, cashboxCode);

                    // A failed update counts as an error only when no rows were affected; a
                    // response with Error set and rows affected is left as a success.
                    if (sequenceResponse.Error && sequenceResponse.AffectedRows == 0)
                    {
                        BaseModel.RollBack();
                        response.Error = sequenceResponse.Error;
                        response.ResponseError = sequenceResponse.ResponseError;
                        response.ResponseError.Message = $"Error actualizando la secuencia por caja: {sequenceResponse.ResponseError.Message}";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception rolls back the open transaction and is logged, and the message
                // returned carries the exception text, source and stack trace.
                BaseModel.RollBack();
                new LogHelper(ex, LogHelper.LogType.Error);
                response.Error = true;
                response.ResponseError.Message = "\n\n" + ex.Message + "\n\nSource: " + ex.Source + "\n\nStackTrace: " + ex.StackTrace;
            }

            return response;
        }

        /// <summary>
        /// Reads the company's sales sequence record and advances its cash or credit counter,
        /// returning the record as read before the update.
        /// </summary>
        private static async Task<Response<SalesSequence>> GetGeneralSequence()
        {
            Response<SalesSequence> response = new Response<SalesSequence>();

            try
            {
                // sequenceSettings.Sales of 0 or 2 selects a record per cost center; any other
                // value selects a single record for the whole company.
                response =
                    sequenceSettings.Sales == 0 || sequenceSettings.Sales == 2 ?
                    await new SalesSequenceModel().Get(company.CompanyCatalogCode, costCenter.CostCenterCode) :
                    await new SalesSequenceModel().Get(company.CompanyCatalogCode);

                if (!response.Error && response.ReturnedObject != null)
                {
                    // InvoiceType 2 advances the cash counter and every other type the credit
                    // counter; the model receives the record just read.
                    var sequenceResponse =
                        invoiceHeaderTemporary.InvoiceType == 2 ?
                        await new SalesSequenceModel().UpdateCashSequence(response.ReturnedObject) :
                        await new SalesSequenceModel().UpdateCreditSequence(response.ReturnedObject);

                    // As in GetSequenceByCashbox, only an update that failed and touched no rows
                    // rolls back and reports an error.
                    if (sequenceResponse.Error && sequenceResponse.AffectedRows == 0)
                    {
                        BaseModel.RollBack();
                        response.Error = sequenceResponse.Error;
                        response.ResponseError = sequenceResponse.ResponseError;
                        response.ResponseError.Message = $"Error actualizando la secuencia general: {sequenceResponse.ResponseError.Message}";
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions roll back, are logged and come back as an error whose message
                // includes the stack trace.
                BaseModel.RollBack();
                new LogHelper(ex, LogHelper.LogType.Error);
                response.Error = true;
                response.ResponseError.Message = $"Error obteniendo la secuencia general:\n\n{ex.Message}" + "\n\nSource: " + ex.Source + "\n\nStackTrace: " + ex.StackTrace;
            }

            return response;
        }

        /// <summary>
        /// Para pasar los datos de la venta temporal a la venta definitiva.
        /// </summary>
        /// <returns></returns>
        public static async Task<Response<InvoiceHeaderTemporary>> FinalizeSale(bool editing = false)
        {
            // Steps run in a fixed order: source-document checks, then a transaction holding the
            // invoice number, fiscal number, loyalty points, header, details, payments, payment
            // documents and currencies, then commit. Work after the commit, such as gift cards,
            // status changes and fiscal counter updates, is outside the transaction.
            var response = new Response<InvoiceHeaderTemporary>();
            try
            {
                // A header that never received a currency takes the functional currency here;
                // functionalCurrency must then be non-null, or the exception reaches the catch
                // block.
                if (invoiceHeaderTemporary.CurrencyId == default)
                {
                    invoiceHeaderTemporary.CurrencyId = functionalCurrency.CurrencyId;
                    invoiceHeaderTemporary.CurrencyRate = functionalCurrency.Rate;
                    invoiceHeaderTemporary.CurrencyName = functionalCurrency.Name;
                    invoiceHeaderTemporary.Currency = functionalCurrency;
                }

                // An order can be invoiced only once: if an invoice already holds this
                // OrderSequence, the sale stops with an alert naming that invoice, its date and
                // its user.
                if (invoiceHeaderTemporary.OrderSequence > 0)
                {
                    // These checks run before the transaction starts, so their early returns need
                    // no rollback.
                    var validateOrderResponse = await InvoiceRepository.GetByOrder(invoiceHeaderTemporary.OrderSequence);
                    if (validateOrderResponse != null && !validateOrderResponse.Error)
                    {
                        if (validateOrderResponse.ReturnedObject != null && validateOrderResponse.ReturnedObject.OrderSequence == invoiceHeaderTemporary.OrderSequence)
                        {
                            response.Error = true;
                            response.MessageType = MessageType.Alert;
                            response.ResponseError.Message = $"El pedido no puede ser facturado porque ya está incluido en la factura #{validateOrderResponse.ReturnedObject.InvoiceCode} de fecha " +
                                $"{validateOrderResponse.ReturnedObject.DateAndTime} por el usuario {validateOrderResponse.ReturnedObject.User.Trim()}.";
                            return response;
                        }
                    }
                    else
                    {
                        // A failed or null lookup stops the sale with the lookup's own error.
                        response.Error = validateOrderResponse.Error;
                        response.ResponseError = validateOrderResponse.ResponseError;
                        response.ResponseError.Message = $"Error al cargar el pedido: {validateOrderResponse.ResponseError.Message}";
                        return response;
                    }
                }

                // Same single-use rule for quotations, matched by QuotationSequence.
                if (invoiceHeaderTemporary.QuotationSequence > 0)
                {
                    var validateQuotationResponse = await InvoiceRepository.GetByQuotation(invoiceHeaderTemporary.QuotationSequence);
                    if (validateQuotationResponse != null && !validateQuotationResponse.Error)
                    {
                        // Only a returned invoice whose QuotationSequence equals the header's
                        // blocks the sale; a null result lets it continue.
                        if (validateQuotationResponse.ReturnedObject != null && validateQuotationResponse.ReturnedObject.QuotationSequence == invoiceHeaderTemporary.QuotationSequence)
                        {
                            response.Error = true;
                            response.MessageType = MessageType.Alert;
                            response.ResponseError.Message = $"La cotización no puede ser facturada porque ya está incluida en la factura #{validateQuotationResponse.ReturnedObject.InvoiceCode} de fecha " +
                                $"{validateQuotationResponse.ReturnedObject.DateAndTime} por el usuario {validateQuotationResponse.ReturnedObject.User.Trim()}.";
                            return response;
                        }
                    }
                    else
                    {
                        response.Error = validateQuotationResponse.Error;
                        response.ResponseError = validateQuotationResponse.ResponseError;
                        response.ResponseError.Message = $"Error al cargar la cotización: {validateQuotationResponse.ResponseError.Message}";
                        return response;
                    }
                }

                // Layaways are matched by code with both sides trimmed, so padding differences do
                // not hide an existing invoice.
                if (invoiceHeaderTemporary.FromLayaway)
                {
                    var validateLayawayResponse = await InvoiceRepository.GetByLayaway(invoiceHeaderTemporary.LayawayCode);
                    if (validateLayawayResponse != null && !validateLayawayResponse.Error)
                    {
                        if (validateLayawayResponse.ReturnedObject != null && validateLayawayResponse.ReturnedObject.LayawayCode?.Trim() == invoiceHeaderTemporary.LayawayCode?.Trim())
                        {
                            response.Error = true;
                            response.MessageType = MessageType.Alert;
                            response.ResponseError.Message = $"El apartado no puede ser facturado porque ya está incluido en la factura #{validateLayawayResponse.ReturnedObject.InvoiceCode} de fecha " +
                                $"{validateLayawayResponse.ReturnedObject.DateAndTime} por el usuario {validateLayawayResponse.ReturnedObject.User.Trim()}.";
                            return response;
                        }
                    }
                    else
                    {
                        response.Error = validateLayawayResponse.Error;
                        response.ResponseError = validateLayawayResponse.ResponseError;
                        response.ResponseError.Message = $"Error al cargar el apartado: {validateLayawayResponse.ResponseError.Message}";
                        return response;
                    }
                }

                // Every database step from here until Commit shares this transaction, and each
                // failure path below rolls it back before returning.
                BaseModel.BeginTransacction(GetSettings());

                if (!editing) // Si no es edición de factura. Para que no coja secuencia nueva.
                {
                    // Editing keeps the header's existing InvoiceCode; a new sale draws a code and
                    // retries when the code is already taken.
                    var generatedSequence = false;
                    // Allows three attempts. Trace: the first code exists, counter 2; the second
                    // exists, counter 1; the third exists, counter 0, and the sale is rolled back
                    // with an alert.
                    var sequenceCounter = 3;
                    while (!generatedSequence && sequenceCounter > 0)
                    {
                        // Each attempt reads and advances the counter again, so a retry asks for a
                        // fresh number instead of reusing the taken one.
                        response = await SetInvoiceSequence();
                        // Failing to get a number aborts the whole sale.
                        if (response.Error || response.ReturnedObject == null) { BaseModel.RollBack(); return response; }
                        invoiceHeaderTemporary = response.ReturnedObject;
                        // The generated code is looked up among saved invoices; a returned header
                        // means the code is already used.
                        var validateInvoiceResponse = await InvoiceRepository.GetHeader(invoiceHeaderTemporary);
                        if (validateInvoiceResponse.Error)
                        {
                            BaseModel.RollBack();
                            response.Error = validateInvoiceResponse.Error;
                            response.MessageType = validateInvoiceResponse.MessageType;
                            response.ResponseError = validateInvoiceResponse.ResponseError;
                            response.ResponseError.Message = $"Error revisando si el código generado existe: {response.ResponseError.Message}";
                            return response;
                        }
                        else if (validateInvoiceResponse.ReturnedObject != null)
                        {
                            // A collision uses up one attempt and the loop asks for another
                            // number.
                            sequenceCounter--;

                            if (sequenceCounter == 0)
                            {
                                BaseModel.RollBack();

                                response.Error = true;
                                response.MessageType = MessageType.Alert;
                                response.ResponseError.Message = $"Ya existe una factura con el código generado [{response.ReturnedObject.InvoiceCode}].";
                                return response;
                            }
                        }
                        else generatedSequence = true;
                    }
                }

                // With editing set, response is still the fresh object from the start of the
                // method, so Error is false and the sale continues.
                if (response.Error) return response;

                // Electronic fiscal numbers are used only when both the company and the cashbox
                // have electronic billing turned on; otherwise a regular NCF is taken.
                if (company.ElectronicBilling && cashbox.ElectronicBilling)
                {
                    // The fiscal type code is derived from the header's NCFTypeId.
                    var validateEncfResponse = await EncfRepository.GetEncfSequence(EncfRepository.GetEncfTypeCode(invoiceHeaderTemporary.NCFTypeId), false);
                    // An error flagged as Alert does not stop the sale; any other error rolls back
                    // and returns.
                    if (validateEncfResponse.Error && validateEncfResponse.MessageType != MessageType.Alert)
                    {
                        BaseModel.RollBack();
                        response.Error = validateEncfResponse.Error;
                        response.MessageType = validateEncfResponse.MessageType;
                        response.ResponseError = validateEncfResponse.ResponseError;
                        response.ResponseError.Message = $"Error obteniendo la secuencia de e-NCF: {validateEncfResponse.ResponseError.Message}";
                        response.ResponseError.Exception = validateEncfResponse.ResponseError.Exception;
                        return response;
                    }
                    else if (validateEncfResponse.ReturnedObject == null)
                    {
                        // No e-NCF returned stops the sale with a Warning, using a new
                        // ResponseError when the lookup supplied none.
                        BaseModel.RollBack();
                        response.Error = true;
                        response.MessageType = MessageType.Warning;
                        response.ResponseError = validateEncfResponse.ResponseError == null ? new ResponseError() : validateEncfResponse.ResponseError;
                        response.ResponseError.Message = $"Error obteniendo la secuencia de e-NCF: {response.ResponseError.Message}";
                        response.ResponseError.Exception = validateEncfResponse.ResponseError.Exception;
                        return response;
                    }

                    // Copied even on success, so an alert raised by the e-NCF lookup reaches the
                    // caller along with the finished invoice.
                    response.MessageType = validateEncfResponse.MessageType;
                    response.ResponseError = validateEncfResponse.ResponseError;

                    // The Sequence and SequenceId are kept so the e-NCF counter can be advanced
                    // after the commit.
                    invoiceHeaderTemporary.EncfNumber = validateEncfResponse.ReturnedObject.EncfNumber;
                    invoiceHeaderTemporary.EncfExpirationDate = validateEncfResponse.ReturnedObject.ExpirationDate;
                    invoiceHeaderTemporary.EncfSequence = validateEncfResponse.ReturnedObject.Sequence;
                    invoiceHeaderTemporary.EncfSequenceId = validateEncfResponse.ReturnedObject.SequenceId;

                    // The e-NCF number also fills the regular NCF fields, so code that reads NCF
                    // works for both kinds of billing.
                    invoiceHeaderTemporary.NCF = validateEncfResponse.ReturnedObject.EncfNumber;
                    invoiceHeaderTemporary.NCFExpirationDate = validateEncfResponse.ReturnedObject.ExpirationDate;
                    invoiceHeaderTemporary.NCFTypeCode = validateEncfResponse.ReturnedObject.Type;
                    invoiceHeaderTemporary.NcfMessage = validateEncfResponse.ReturnedObject.EcfType.Name;

                    // The signature code, date and URL come from the signing result attached to
                    // the e-NCF response.
                    invoiceHeaderTemporary.EncfSecurityCode = validateEncfResponse.ReturnedObject.EcfSignResult.Data.code;
                    invoiceHeaderTemporary.EncfSignDate = validateEncfResponse.ReturnedObject.EcfSignResult.Data.DateTime;
                    invoiceHeaderTemporary.EncfUrl = validateEncfResponse.ReturnedObject.EcfSignResult.Data.url;
                }
                else
                {
                    // Non-electronic path: any error from the NCF lookup rolls back and stops the
                    // sale, with no exception made for alerts.
                    var validateNcfResponse = await NcfRepository.GetNcfSequence(NcfRepository.GetNcfTypeCode(invoiceHeaderTemporary.NCFTypeId));
                    if (validateNcfResponse.Error)
                    {
                        BaseModel.RollBack();
                        response.Error = validateNcfResponse.Error;
                        response.MessageType = validateNcfResponse.MessageType;
                        response.ResponseError = validateNcfResponse.ResponseError;
                        response.ResponseError.Message = $"Error obteniendo la secuencia de NCF: {validateNcfResponse.ResponseError.Message}";
                        response.ResponseError.Exception = validateNcfResponse.ResponseError.Exception;
                        return response;
                    }
                    else if (validateNcfResponse.ReturnedObject == null)
                    {
                        // A missing NCF result stops the sale with a Warning, in the same way as
                        // the e-NCF path.
                        BaseModel.RollBack();
                        response.Error = true;
                        response.MessageType = MessageType.Warning;
                        response.ResponseError = validateNcfResponse.ResponseError == null ? new ResponseError() : validateNcfResponse.ResponseError;
                        response.ResponseError.Message = $"Error obteniendo la secuencia de NCF: {response.ResponseError.Message}";
                        response.ResponseError.Exception = validateNcfResponse.ResponseError.Exception;
                        return response;
                    }

                    // The NCF lookup's message type and error object pass on to the caller even
                    // when the sale succeeds.
                    response.MessageType = validateNcfResponse.MessageType;
                    response.ResponseError = validateNcfResponse.ResponseError;

                    invoiceHeaderTemporary.NCF = validateNcfResponse.ReturnedObject.NcfNumber;
                    invoiceHeaderTemporary.NCFExpirationDate = validateNcfResponse.ReturnedObject.ExpirationDate;
                    invoiceHeaderTemporary.NCFTypeCode = validateNcfResponse.ReturnedObject.Type;
                    invoiceHeaderTemporary.NcfMessage = validateNcfResponse.ReturnedObject.NcfType.Name;
                    invoiceHeaderTemporary.NcfSequence = validateNcfResponse.ReturnedObject.Sequence;
                    invoiceHeaderTemporary.NcfSequenceId = validateNcfResponse.ReturnedObject.SequenceId;
                }

                // A sale with no customer code is saved under the name "CONTADO".
                if (string.IsNullOrEmpty(invoiceHeaderTemporary.CustomerCode))
                {
                    invoiceHeaderTemporary.CustomerName = "CONTADO";
                }

                // The final timestamp comes from the server clock rather than the local machine.
                var serverDateTime = await GetServerDateTime();
                invoiceHeaderTemporary.FinalDateTime = serverDateTime.DateAndTime;

                // Loyalty points are assigned inside the transaction, so a failure later in this
                // method rolls them back as well.
                var loyaltyResponse = await LoyaltyCardRepository.SetPreferencialCustomerPoints();
                if (loyaltyResponse.Error)
                {
                    BaseModel.RollBack();
                    response.Error = loyaltyResponse.Error;
                    response.MessageType = loyaltyResponse.MessageType;
                    response.ResponseError = loyaltyResponse.ResponseError;
                    response.ResponseError.Message = $"Error al asignar puntos al cliente preferencial: {response.ResponseError.Message}";
                    return response;
                }

                // Writes the header from the shared state; InvoiceRepository.Insert takes no
                // arguments.
                var headerResponse = await InvoiceRepository.Insert();
                if (headerResponse.Error) // Error insertando la factura
                {
                    BaseModel.RollBack();
                    response.Error = headerResponse.Error;
                    response.MessageType = headerResponse.MessageType;
                    response.ResponseError = headerResponse.ResponseError;
                    response.ResponseError.Message = $"Error al insertar el header de la factura: {response.ResponseError.Message}";
                    return response;
                }

                // The id is looked up by company, cost center and invoice code after the insert.
                // When no row is found, InvoiceId keeps its earlier value and the sale continues.
                var invoiceIdResponse = await InvoiceRepository.GetInvoiceId(invoiceHeaderTemporary.CompanyCode, invoiceHeaderTemporary.CostCenterCode, invoiceHeaderTemporary.InvoiceCode);
                if (invoiceIdResponse.Error)
                {
                    BaseModel.RollBack();
                    response.Error = invoiceIdResponse.Error;
                    response.MessageType = invoiceIdResponse.MessageType;
                    response.ResponseError = invoiceIdResponse.ResponseError;
                    response.ResponseError.Message = $"Error al obtener el id de la factura: {response.ResponseError.Message}";
                    return response;
                }
                if (invoiceIdResponse.ReturnedObject != null)
                {
                    invoiceHeaderTemporary.InvoiceId = invoiceIdResponse.ReturnedObject.InvoiceId;
                }

                // The detail insert runs after InvoiceId is set, and its returned list is used
                // after the commit to attach gift cards.
                var responseDetails = await InvoiceRepository.InsertDetails();
                if (responseDetails.Error)
                {
                    BaseModel.RollBack();
                    response.Error = responseDetails.Error;
                    response.MessageType = responseDetails.MessageType;
                    response.ResponseError = responseDetails.ResponseError;
                    response.ResponseError.Message = $"Error al insertar los detalles de la factura: {response.ResponseError.Message}";
                    return response;
                }

                // Payment lines, payment documents, their balances and invoice currencies are
                // written in this order, and the first failure rolls back all the earlier writes.
                var paymentResponse = await PaymentDetailRepository.InsertAll();

                if (paymentResponse.Error)
                {
                    BaseModel.RollBack();
                    response.Error = paymentResponse.Error;
                    response.MessageType = paymentResponse.MessageType;
                    response.ResponseError = paymentResponse.ResponseError;
                    response.ResponseError.Message = $"Error al insertar los detalles de pago: {response.ResponseError.Message}";
                    return response;
                }

                var paymentDocumentsResponse = await PaymentDocumentsRepository.InsertAll();
                if (paymentDocumentsResponse.Error)
                {
                    BaseModel.RollBack();
                    response.Error = paymentDocumentsResponse.Error;
                    response.MessageType = paymentDocumentsResponse.MessageType;
                    response.ResponseError = paymentDocumentsResponse.ResponseError;
                    response.ResponseError.Message = $"Error al insertar los documentos de pago: {response.ResponseError.Message}";
                    return response;
                }

                var balanceResponse = await PaymentDocumentsRepository.UpdateAllPaymentDocumentsBalance();
                if (balanceResponse.Error)
                {
                    BaseModel.RollBack();
                    response.Error = balanceResponse.Error;
                    response.MessageType = balanceResponse.MessageType;
                    response.ResponseError = balanceResponse.ResponseError;
                    response.ResponseError.Message = $"Error al actualizar balances de los documentos de pago: {response.ResponseError.Message}";
                    return response;
                }

                var currencyResponse = await CurrencyRepository.InsertInvoiceCurrencies();
                if (currencyResponse.Error)
                {
                    BaseModel.RollBack();
                    response.Error = currencyResponse.Error;
                    response.MessageType = currencyResponse.MessageType;
                    response.ResponseError = currencyResponse.ResponseError;
                    response.ResponseError.Message = $"Error al insertar las monedas de la factura: {response.ResponseError.Message}";
                    return response;
                }

                // After this commit the invoice is saved, and later failures can no longer undo
                // it.
                BaseModel.Commit();

                // Gift cards are recorded per detail flagged IsGiftCard, using the detail ids
                // returned by the insert above. A failure returns at once and skips the status and
                // fiscal counter updates below.
                if (invoiceHeaderTemporary.IsGiftCardSale)
                {
                    foreach (var detail in responseDetails.ReturnedObjectList)
                    {
                        if (detail.IsGiftCard)
                        {
                            // Needs both the invoice id and the detail id, so it can run only
                            // after the header and details exist.
                            var giftCardResponse = await GiftCardRepository.InsertInvoiceGiftcard(invoiceHeaderTemporary.InvoiceId, detail.InvoiceDetailId, detail.GiftCards);
                            if (giftCardResponse.Error)
                            {
                                response.Error = giftCardResponse.Error;
                                response.ResponseError = giftCardResponse.ResponseError;
                                response.MessageType = giftCardResponse.MessageType;
                                response.ResponseError.Message = $"Error al insertar las giftcards: {response.ResponseError.Message}";
                                return response;
                            }
                        }
                    }
                }
                
                // A failed status change on the order, quotation or layaway marks the response as
                // an error but does not stop the remaining steps.
                if (invoiceHeaderTemporary.OrderSequence > 0)
                {
                    var orderResponse = await OrderRepository.ChangeOrderStatus();
                    if (orderResponse.Error)
                    {
                        response.Error = orderResponse.Error;
                        response.MessageType = orderResponse.MessageType;
                        response.ResponseError = orderResponse.ResponseError;
                        response.ResponseError.Message = $"Error al actualizar el estado del pedido: {orderResponse.ResponseError.Message}";
                    }
                }

                // Same handling as the order: an error is reported and processing continues.
                if (invoiceHeaderTemporary.QuotationSequence > 0)
                {
                    var quotationResponse = await QuotationRepository.ChangeQuotationStatus();
                    if (quotationResponse.Error)
                    {
                        response.Error = quotationResponse.Error;
                        response.MessageType = quotationResponse.MessageType;
                        response.ResponseError = quotationResponse.ResponseError;
                        response.ResponseError.Message = $"Error al actualizar el estado de la cotización: {quotationResponse.ResponseError.Message}";
                    }
                }

                if (invoiceHeaderTemporary.FromLayaway)
                {
                    // The layaway is marked "F" once its sale is committed.
                    var layawayResponse = await LayawayRepository.UpdateStatus("F");
                    if (layawayResponse.Error)
                    {
                        response.Error = layawayResponse.Error;
                        response.MessageType = layawayResponse.MessageType;
                        response.ResponseError = layawayResponse.ResponseError;
                        response.ResponseError.Message = $"Error al actualizar el estado del apartado: {layawayResponse.ResponseError.Message}";
                    }
                }

                // The counter chosen uses the same electronic billing test as the fiscal number
                // step, negated. These updates run after the commit and their outcome does not
                // change the returned response.
                if (!company.ElectronicBilling || !cashbox.ElectronicBilling)
                {
                    NcfRepository.UpdateNcfSequence(
                        invoiceHeaderTemporary.NcfSequenceId,
                        invoiceHeaderTemporary.NCFTypeCode,
                        invoiceHeaderTemporary.NcfSequence);
                }
                else
                {
                    EncfRepository.UpdateEncfSequence(invoiceHeaderTemporary.EncfSequenceId, invoiceHeaderTemporary.EncfSequence);
                }
            }
            catch (Exception ex)
            {
                // An exception from any step rolls back, is logged and returns as a Warning whose
                // message includes the stack trace.
                BaseModel.RollBack();
                new LogHelper(ex, LogHelper.LogType.Error);
                response.Error = true;
                response.MessageType = MessageType.Warning;
                response.ResponseError.Message = "\n\n" + ex.Message + "\n\nSource: " + ex.Source + "\n\nStackTrace: " + ex.StackTrace;
            }
            // Returns whatever the last step left in response, including messages copied from the
            // fiscal number lookups.
            return response;
        }

        /// <summary>
        /// Para limpiar todos los detalles de la venta temporal.
        /// </summary>
        /// <returns></returns>
        public static async Task<Response<InvoiceDetailTemporary>> Delete()
        {
            // Removes every line of the pending sale for this company and cashbox balancing
            // sequence; the in-memory header is not touched.
            var model = new InvoiceTemporaryModel();
            return await model.Delete(company.CompanyCatalogCode, cashboxBalancing.Sequence);
        }

        /// <summary>
        /// Para eliminar un detalle de la venta temporal
        /// </summary>
        /// <param name="detail">El detalle a eliminar.</param>
        /// <returns></returns>
        public static async Task<Response<InvoiceDetailTemporary>> DeleteDetail(InvoiceDetailTemporary detail)
        {
            // The detail is passed whole, and the model chooses the row to remove, within the
            // current company and balancing sequence.
            var model = new InvoiceTemporaryModel();
            return await model.DeleteDetail(
                company.CompanyCatalogCode,
                cashboxBalancing.Sequence,
                detail);
        }

        /// <summary>
        /// Para eliminar una combo de la venta temporal
        /// </summary>
        /// <param name="comboCode">El código de combo.</param>
        /// <returns></returns>
        public static async Task<Response<InvoiceDetailTemporary>> DeleteCombo(string comboCode)
        {
            // Removes all rows of one combo from the current balancing sequence; InsertDetail and
            // InsertDetails call the same model method when clean is set.
            var model = new InvoiceTemporaryModel();
            return await model.DeleteCombo(
                company.CompanyCatalogCode,
                cashboxBalancing.Sequence,
                comboCode);
        }

        /// <summary>
        /// Para actualizar un detalle de la venta temporal.
        /// </summary>
        /// <param name="detail">El detalle a actualizar.</param>
        /// <returns></returns>
        public static async Task<Response<InvoiceDetailTemporary>> UpdateDetail(InvoiceDetailTemporary detail)
        {
            // The detail is sent to the model as it is, with no company, sequence or date set
            // here, so the caller must keep those fields correct.
            var model = new InvoiceTemporaryModel();
            return await model.Update(detail);
        }
        #endregion

        /// <summary>
        /// Unlike the other lookups, the combo list is filtered by company, combo code and invoice
        /// date, not by the balancing sequence.
        /// </summary>
        public static async Task<Response<InvoiceDetailTemporary>> GetComboList(string comboCode)
        {
            var model = new InvoiceTemporaryModel();
            return await model.GetComboList(
                company.CompanyCatalogCode,
                comboCode,
                invoiceDate.Date.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// Removes the rows of one bonus from the current balancing sequence.
        /// </summary>
        public static async Task<Response<InvoiceDetailTemporary>> DeleteBonification(int bonificatonCode)
        {
            var model = new InvoiceTemporaryModel();
            return await model.DeleteBonificaton(
                company.CompanyCatalogCode,
                cashboxBalancing.Sequence,
                bonificatonCode);
        }
    }
}
