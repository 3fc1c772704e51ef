/*
 * Looks up products, product families and bonifications for the sale being entered. Each query is
 * scoped by the company's catalog code and by the invoice date formatted as yyyy-MM-dd; both come
 * from shared inherited state. GetProduct also derives costs for an invoice line. When the line
 * uses a unit other than the product's own, it swaps in that unit's prices, barcode and factor.
 */
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class ProductRepository : AppRepository
    {
        public static async Task<Response<Product>> Get(string criteria, string posPrice)
        {
            // criteria and posPrice are passed through unchanged. The time of day is dropped from
            // invoiceDate, so only the calendar date filters the query.
            return await new Models.POS.ProductModel().Get(company.CompanyCatalogCode, criteria, invoiceDate.Date.ToString("yyyy-MM-dd"), posPrice);
        }

        public static async Task<Response<Product>> GetByReference(string reference)
        {
            // GetByReference and GetByCode call the same model method; each fills one lookup
            // argument and passes the other as an empty string.
            return await new Models.POS.ProductModel().GetProduct(company.CompanyCatalogCode, reference, "", invoiceDate.Date.ToString("yyyy-MM-dd"));
        }

        public static async Task<Response<Product>> GetByUnit(string reference, int unitId)
        {
            return await new Models.POS.ProductModel().GetProductByUnit(company.CompanyCatalogCode, reference, unitId, invoiceDate.Date.ToString("yyyy-MM-dd"));
        }
        public static async Task<Response<Product>> GetByCode(string productCode)
        {
            return await new Models.POS.ProductModel().GetProduct(company.CompanyCatalogCode, "", productCode, invoiceDate.Date.ToString("yyyy-MM-dd"));
        }

        public static async Task<Response<Product>> GetProduct(InvoiceDetailTemporary detail)
        {
            var productResponse = await new Models.POS.ProductModel().GetProduct(company.CompanyCatalogCode, detail.Reference, "", invoiceDate.Date.ToString("yyyy-MM-dd"));
            // On an error or an empty result, the model's response is returned without any cost
            // work.
            if (productResponse.Error ||productResponse.ReturnedObject == null) return productResponse;

            // A factor of zero or less is treated as 1, so the multiplication below cannot wipe
            // out the cost.
            productResponse.ReturnedObject.Factor = productResponse.ReturnedObject.Factor > 0 ? productResponse.ReturnedObject.Factor : 1;
            // LastCost falls back to AverageCost when it is not positive.
            productResponse.ReturnedObject.LastCost = productResponse.ReturnedObject.LastCost > 0 ? productResponse.ReturnedObject.LastCost : productResponse.ReturnedObject.AverageCost;
            // Tax is added only when ApplyTax is 1 and the product's Tax flag is "S". Example:
            // LastCost 100 with TaxPercent 18 gives 118.00; without tax it gives 100.00. Either
            // way the result is rounded to 2 places.
            productResponse.ReturnedObject.CalculatedCost = generalSettings.ApplyTax == 1 && productResponse.ReturnedObject.Tax == "S" ?
                Math.Round((productResponse.ReturnedObject.LastCost * productResponse.ReturnedObject.TaxPercent / 100) + productResponse.ReturnedObject.LastCost, 2) :
                Math.Round(productResponse.ReturnedObject.LastCost, 2);
            // UnitCost keeps the cost of a single unit before the factor is applied.
            productResponse.ReturnedObject.UnitCost = productResponse.ReturnedObject.CalculatedCost;
            // Example: a unit cost of 118 with factor 12 gives a CalculatedCost of 1416.
            productResponse.ReturnedObject.CalculatedCost = productResponse.ReturnedObject.CalculatedCost * productResponse.ReturnedObject.Factor;

            // A line with no unit (UnitId 0) or with the product's own unit keeps the
            // factor-scaled cost. Only this path sets MinimumPrice, using the cashbox's
            // ExpressSalePrice.
            if (productResponse.ReturnedObject.UnitId == detail.UnitId || detail.UnitId == 0)
            {
                productResponse.ReturnedObject.MinimumPrice = productResponse.ReturnedObject.GetMinimumPrice(cashbox.ExpressSalePrice);
                return productResponse;
            }                      

            // For any other unit, the cost starts again from the single-unit cost before that
            // unit's factor is applied.
            productResponse.ReturnedObject.CalculatedCost = productResponse.ReturnedObject.UnitCost;

            var productUnitResponse = await ProductUnitRepository.Get(detail.Reference, detail.UnitId);
            // A failed unit lookup copies its error fields onto the product response. The returned
            // product then carries the single-unit cost and its own unit.
            if (productUnitResponse.Error)
            {
                productResponse.Error = productUnitResponse.Error;
                productResponse.MessageType = productUnitResponse.MessageType;
                productResponse.ResponseError = productUnitResponse.ResponseError;
                return productResponse;
            }

            // The unit record overrides the product's conversion operator, factor, four prices,
            // unit, barcode and Fractionated flag.
            productResponse.ReturnedObject.AddSubtract = productUnitResponse.ReturnedObject.AddSubtract;
            productResponse.ReturnedObject.Factor = productUnitResponse.ReturnedObject.Factor;
            productResponse.ReturnedObject.PriceOne = productUnitResponse.ReturnedObject.PriceOne;
            productResponse.ReturnedObject.PriceTwo = productUnitResponse.ReturnedObject.PriceTwo;
            productResponse.ReturnedObject.PriceThree = productUnitResponse.ReturnedObject.PriceThree;
            productResponse.ReturnedObject.PriceFour = productUnitResponse.ReturnedObject.PriceFour;
            productResponse.ReturnedObject.PriceFour = productUnitResponse.ReturnedObject.PriceFour;
            productResponse.ReturnedObject.UnitId = productUnitResponse.ReturnedObject.UnitId;
            productResponse.ReturnedObject.Unit = productUnitResponse.ReturnedObject.Unit;
            productResponse.ReturnedObject.Barcode = productUnitResponse.ReturnedObject.Barcode;
            productResponse.ReturnedObject.Fractionated = productUnitResponse.ReturnedObject.Fractionated;

            // "/" divides by the factor, and any other non-empty operator multiplies by it.
            // Example: a unit cost of 118 with factor 6 gives 19.666… for "/" and 708 otherwise.
            // This result is not rounded.
            if (!string.IsNullOrEmpty(productResponse.ReturnedObject.AddSubtract) && productResponse.ReturnedObject.Factor > 0)
            {
                productResponse.ReturnedObject.CalculatedCost = productResponse.ReturnedObject.AddSubtract.Equals("/") ?
                        productResponse.ReturnedObject.CalculatedCost / productResponse.ReturnedObject.Factor :
                        productResponse.ReturnedObject.CalculatedCost * productResponse.ReturnedObject.Factor;
            }

            return productResponse;
        }

        public static async Task<Response<ProductFamily>> GetProductFamily(Product product)
        {
            // The family is looked up by the product's own CompanyCode and FamilyId, not by the
            // company's catalog code.
            return await new Models.POS.ProductFamilyModel().Get(product.CompanyCode, product.FamilyId);
        }

        public static async Task<Response<ProductBonificationDetail>> GetProductBonificationDetails(Product product, decimal quantity)
        {
            // Both bonification-detail overloads add the cashbox warehouse and the current
            // invoice's customer code to the query.
            return await new Models.POS.ProductModel().GetProductBonificationDetails(product, quantity, cashbox.WarehouseCode, invoiceHeaderTemporary.CustomerCode, invoiceDate.Date.ToString("yyyy-MM-dd"), 0);
        }

        public static async Task<Response<ProductBonificationDetail>> GetProductBonificationDetails(InvoiceDetailTemporary detail, decimal quantity)
        {
            return await new Models.POS.ProductModel().GetProductBonificationDetails(detail, quantity, cashbox.WarehouseCode, invoiceHeaderTemporary.CustomerCode, invoiceDate.Date.ToString("yyyy-MM-dd"), 0);
        }

        public static async Task<Response<ProductBonification>> GetProductBonification(Product product, decimal quantity)
        {
            // Both bonification overloads pass the current invoice's customer code and the invoice
            // date, but no warehouse.
            return await new Models.POS.ProductModel().GetProductBonification(product, quantity, invoiceHeaderTemporary.CustomerCode, invoiceDate.Date.ToString("yyyy-MM-dd"));
        }

        public static async Task<Response<ProductBonification>> GetProductBonification(InvoiceDetailTemporary detail, decimal quantity)
        {
            return await new Models.POS.ProductModel().GetProductBonification(detail, quantity, invoiceHeaderTemporary.CustomerCode, invoiceDate.Date.ToString("yyyy-MM-dd"));
        }
    }
}
