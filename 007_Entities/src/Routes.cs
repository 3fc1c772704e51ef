/*
 * Holds one string per API operation, such as login and token calls, list and find queries for
 * cashiers, cashboxes, companies, payments, orders, quotations, sales, warehouses, product data
 * and units, plus NCF sequence calls. The constructor sets nothing, so every route stays null
 * until assigned. Api exposes an instance as routes.
 */
namespace Entities
{
    public class Routes
    {
        public Routes()
        {
        }

        /// <summary>
        /// These token routes are used for logging in, registering and reading token info.
        /// </summary>
        public string TokenLogin { get; set; }
        public string TokenRegister { get; set; }
        public string TokenInfo { get; set; }
        /// <summary>
        /// The names follow a pattern: All* lists every record, All*By* narrows the list by company
        /// or a parent record, and Find* looks up one record.
        /// </summary>
        public string AllCashiers { get; set; }
        public string AllCashiersByCompany { get; set; }
        public string FindCashier { get; set; }
        public string FindCashierByFingerprint { get; set; }
        public string AllCashboxes { get; set; }
        public string FindCashbox { get; set; }
        public string AllCashboxesByCompany { get; set; }
        public string AllCashboxesByCostCenter { get; set; }
        public string AllCompanies { get; set; }
        public string FindCompany { get; set; }
        public string AllPaymentDetails { get; set; }
        public string FindPaymentDetail { get; set; }
        public string AllPaymentMethods { get; set; }
        public string FindPaymentMethod { get; set; }
        public string AllOrders { get; set; }
        public string AllOrdersByCompany { get; set; }
        public string FindOrder { get; set; }
        public string AllQuotations { get; set; }
        public string AllQuotationsByCompany { get; set; }
        public string FindQuotation { get; set; }
        /// <summary>
        /// These sale routes include inserts for a header, for a detail and for details copied from
        /// the temporary tables.
        /// </summary>
        public string AllSales { get; set; }
        public string FindSale { get; set; }
        public string InsertSale { get; set; }
        public string InsertSaleDetail { get; set; }
        public string InsertSaleDetailsFromTemp { get; set; }
        /// <summary>
        /// These temporary-sale routes include inserts, deletes and an ID update for details, plus
        /// delete of the whole temporary sale. Together they support staging a sale before it is
        /// saved.
        /// </summary>
        public string AllTemporarySales { get; set; }
        public string FindTemporarySale { get; set; }
        public string InsertTemporarySale { get; set; }
        public string InsertTemporarySaleDetail { get; set; }
        public string DeleteTemporarySaleDetails { get; set; }
        public string UpdateTemporarySaleDetailsId { get; set; }
        public string DeleteTemporarySale { get; set; }
        public string AllWarehouses { get; set; }
        public string AllWarehousesByCompany { get; set; }
        public string FindWarehouse { get; set; }
        /// <summary>
        /// Classification, subclassification, family and group routes each have list, by-company
        /// and find forms. Subclassifications can also be listed by classification.
        /// </summary>
        public string AllClassifications { get; set; }
        public string AllClassificationsByCompany { get; set; }
        public string FindClassification { get; set; }
        public string AllSubclassifications { get; set; }
        public string AllSubclassificationsByCompany { get; set; }
        public string AllSubclassificationsByClassification { get; set; }
        public string FindSubclassification { get; set; }
        public string AllFamilies { get; set; }
        public string AllFamiliesByCompany { get; set; }
        public string FindFamily { get; set; }
        public string AllGroups { get; set; }
        public string AllGroupsByCompany { get; set; }
        public string FindGroup { get; set; }
        public string AllBrands { get; set; }
        public string FindBrand { get; set; }
        /// <summary>
        /// Product-warehouse and product-barcode routes add filters by warehouse and by reference.
        /// </summary>
        public string AllProductWarehouses { get; set; }
        public string AllProductWarehousesByCompany { get; set; }
        public string AllProductWarehousesByWarehouse { get; set; }
        public string FindProductWarehouse { get; set; }
        public string AllProductBarcodes { get; set; }
        public string AllProductBarcodesByCompany { get; set; }
        public string AllProductBarcodesByReference { get; set; }
        public string FindProductBarcode { get; set; }
        public string AllProductTypes { get; set; }
        public string AllProductTypesByCompany { get; set; }
        public string FindProductType { get; set; }
        public string AllUnits { get; set; }
        public string FindUnit { get; set; }
        /// <summary>
        /// Unit details can be found either by details or by ID.
        /// </summary>
        public string AllUnitDetails { get; set; }
        public string AllUnitDetailsByCompany { get; set; }
        public string FindUnitDetails { get; set; }
        public string FindUnitDetailById { get; set; }
        /// <summary>
        /// Products can be found by code, by reference or by criteria, besides the list and find
        /// forms.
        /// </summary>
        public string AllProducts { get; set; }
        public string AllProductsByCompany { get; set; }
        public string FindProduct { get; set; }
        public string FindProductByCode { get; set; }
        public string FindProductByReference { get; set; }
        public string FindProductByCriteria { get; set; }
        /// <summary>
        /// This pair reads and then updates the NCF sequence.
        /// </summary>
        public string GetNewNcfSequence { get; set; }
        public string UpdateNewNcfSequence { get; set; }
    }
}
