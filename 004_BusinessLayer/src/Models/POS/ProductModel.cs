/*
 * Builds PostgreSQL query text for product lookups, promotion (bonification) checks and a layaway
 * counter update on the product tables, and runs each one through BaseModel with the settings from
 * AppRepository.GetSettings(). String values compared in WHERE clauses or passed to database
 * functions are quoted through EscapeSql, and numbers are interpolated directly. Get is the entry
 * point for a typed or scanned criteria. It first calls GetProductSearch to learn which field
 * matched, then picks one of three SELECTs based on that field. Most SELECTs repeat one long
 * column list aliased to Product property names, so a column change usually has to be repeated in
 * each copy.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    /// <summary>
    /// Holds no state besides the constant table_name. Each method builds its SQL, awaits one
    /// BaseModel call and returns that Response. The exception is Get, which runs two queries and
    /// may build its own Response from the search result.
    /// </summary>
    public class ProductModel
    {
        /// <summary>
        /// Used only by Get's reference-field branch and by UpdateLayaway. Every other query spells
        /// inv_productos out, so renaming the table means editing those strings as well.
        /// </summary>
        private readonly string table_name = "inv_productos";

        /// <summary>
        /// Doubles every single quote so the value stays inside the surrounding '...' literal
        /// instead of closing it early; for example, it's becomes it''s. A null argument returns
        /// null, which string interpolation writes as nothing, so the query receives an empty
        /// literal ''.
        /// </summary>
        private static string EscapeSql(string value) => value?.Replace("'", "''");

        /// <summary>
        /// Runs the database function fn_inv_buscar_producto on the catalog code and criteria. Its
        /// row carries the matched reference, unit name, quantity and SearchField, the name of the
        /// field that matched, which Get uses to choose its query.
        /// </summary>
        public async Task<Response<ProductSearch>> GetProductSearch(string companyCatalogCode, string criteria)
        {
            // The LEFT JOIN adds prod_status for the reference the function returned
            // (vreferencia), not for the raw criteria. COALESCE turns a missing product row or a
            // NULL status into an empty string rather than NULL.
            string query = "SELECT fn.vreferencia as Reference, fn.vunidad as UnitName, fn.vbarra as IsUnitBarcode, fn.vcantidad as Quantity, fn.vcampo_busqueda as SearchField, " +
                "coalesce(p.prod_status,'') as Status " +
                $"FROM fn_inv_buscar_producto('{EscapeSql(companyCatalogCode)}', '{EscapeSql(criteria)}') fn " +
                $"LEFT JOIN inv_productos p ON(p.cia_codigo = '{EscapeSql(companyCatalogCode)}' AND p.prod_referencia = fn.vreferencia);";

            // Get reads ReturnedObject of this response as a single ProductSearch. When Get builds
            // no product query, it copies this response's Error, MessageType and ResponseError.
            return await BaseModel.Get<ProductSearch>(AppRepository.GetSettings(), query, true);
        }
        
        /// <summary>
        /// Resolves criteria into product rows with two queries. GetProductSearch finds which field
        /// matched, then one of three SELECTs reads the full product, the tax percent for date and
        /// the price from the posPrice expression. date must be text that PostgreSQL's ::date cast
        /// accepts. posPrice is written into the SELECT list as SQL text rather than as a quoted
        /// value, so it has to be a column or an expression over the alias p.
        /// </summary>
        public async Task<Response<Product>> Get(string companyCatalogCode, string criteria, string date = "", string posPrice = "")
        {
            string query = "";

            // Defaults to today's date as yyyy-MM-dd, a form the ::date casts below accept. It
            // feeds fac_impuestoproductos, so the tax percent is looked up for today.
            if (string.IsNullOrEmpty(date))
                date = DateTime.Now.ToString("yyyy-MM-dd");

            // Without a price column, the one the sale screen takes when the cashbox names none.
            if (string.IsNullOrEmpty(posPrice))
                posPrice = "p.prod_precio4";

            // This call has to run before a query is chosen, because the branches below depend on
            // its SearchField, Quantity and IsActive values.
            var productSearch = await GetProductSearch(companyCatalogCode, criteria);

            // A product query is built only when the search succeeded, returned an object, reports
            // Quantity above zero and IsActive is true. Otherwise query stays empty and the method
            // returns early below. For example, a search that errors, or one whose Quantity is 0,
            // never reaches the product tables.
            if (!productSearch.Error && productSearch.ReturnedObject != null && productSearch.ReturnedObject.Quantity > 0 && productSearch.ReturnedObject.IsActive)
            {
                // All three names are plain columns of inv_productos, so a single SELECT serves
                // them and SearchField is written unquoted into the WHERE clause as the column to
                // compare with criteria. The list's Contains uses exact, case-sensitive string
                // equality, so only these spellings enter this branch.
                if (new List<string>() { "prod_codigo", "prod_referencia", "prod_2daref" }.Contains(productSearch.ReturnedObject.SearchField))
                {
                    // Reads the product at its base unit. Factor is fixed at 1 and AddSubtract at
                    // 'x'. Fractionated is false only when prod_fraccionado equals 'N'; any other
                    // value, including NULL, falls to the ELSE and gives true. TaxPercent is the
                    // px_itbis column of fac_impuestoproductos for this product and date. The AS
                    // (...) list is the column definition PostgreSQL requires when selecting from
                    // a function that returns an untyped record.
                    query = "SELECT cia_codigo as CompanyCode, recno as ProductId, prod_codigo as ProductCode, TRIM(prod_referencia) as Reference, TRIM(prod_2daref) as SecondReference, " +
                        "TRIM(prod_nombre) as Name, TRIM(prod_marca) as Brand, prod_uso as Use, TRIM(prod_unidad) as Unit, TRIM(prod_codbarra) as Barcode, " +
                        "depa_codigo as ClassificationCode, sdepa_codigo as SubclassificationCode, prod_itbis as Tax, prod_inventario as Inventory, " +
                        "prod_status as Status, prod_venta as SaleProduct, prod_neto as Net, prod_netodetalle as NetDetail, prod_cospromed as AverageCost, " +
                        "prod_cosultimo as LastCost, prod_precio1 as PriceOne, prod_precio2 as PriceTwo, prod_precio3 as PriceThree, prod_precio4 as PriceFour, " +
                        "COALESCE(cod_familia,0) as FamilyId, id_marca as BrandId, id_unidad as UnitId, prod_digitacant as WriteQuantity, prod_pesado as Weighty, " +
                        "prod_refprodinv as InventoryReference, id_grupo as GroupId, id_fabricante as ManufacturerId, COALESCE(id_tipo_producto,'') as ProductTypeId, " +
                        "prod_facturarsinprecio as SellWithoutPrice, id_undpresentacion as PresentationUnitId, prod_factdebajocosto as SellBelowCost, " +
                        "COALESCE(cod_tipo_producto,0) as ProductTypeCode, COALESCE(cod_clasificacion,0) as ClassificationId, COALESCE(cod_subclas,0) as SubclassificationId, " +
                        "prod_clasif_impuesto as ClassificationTax, COALESCE(prod_monto_boletas, 0) as TicketsAmount, COALESCE(prod_cant_boletas, 0) as TicketsQuantity, " +
                        "prod_existencia as Existence, 1 as Factor, CASE WHEN (prod_fraccionado = 'N') THEN false else true END as Fractionated, true as SearchedByReference, " +
                        "false as SearchedByBarcode, false as SearchedByUnitBarcode, 'x' as AddSubtract, " +
                        $"(select px_itbis from fac_impuestoproductos(cia_codigo,prod_referencia,'{EscapeSql(date)}'::date) as (px_itbis numeric(6,3), py_itbis numeric(6,3))) as TaxPercent, " +
                        "prod_bene1 as BenefitOne, prod_bene2 as BenefitTwo, prod_bene3 as BenefitThree, prod_bene4 as BenefitFour, prod_formato as Format, " +
                        $"COALESCE(ci.identificador, '') as TaxIdentifier, {posPrice} as Price, COALESCE(p.prod_clasif_impuesto, 0) as ClassificationTax, "+
                        $"COALESCE(p.prod_apartado, 0) as LayawayQuantity, p.aplica_ebt as EbtEligible, p.aplica_wic as WicEligible " +
                        $"FROM {table_name} p LEFT JOIN inv_clasificacion_impuesto ci ON (p.prod_clasif_impuesto = ci.id_clasificacion) " +
                        $"WHERE cia_codigo = '{EscapeSql(companyCatalogCode)}' AND {productSearch.ReturnedObject.SearchField} = '{EscapeSql(criteria)}' ORDER BY prod_codigo";
                }
                else if (productSearch.ReturnedObject.SearchField.Equals("codigo_barra"))
                {
                    // Criteria matched an extra barcode, so inv_productos is joined to
                    // inv_productos_codbarras on company and reference and filtered on
                    // c.codigo_barra. The INNER JOIN drops products that have no barcode row.
                    // Shared columns are qualified with p. or c. to avoid ambiguity. Otherwise the
                    // columns match the reference branch, including Factor 1 and the product row's
                    // own four prices.
                    query = "SELECT p.cia_codigo as CompanyCode, recno as ProductId, prod_codigo as ProductCode, TRIM(p.prod_referencia) as Reference, TRIM(prod_2daref) as SecondReference, " +
                        "TRIM(prod_nombre) as Name, TRIM(prod_marca) as Brand, prod_uso as Use, TRIM(prod_unidad) as Unit, TRIM(prod_codbarra) as Barcode, "+
                        "depa_codigo as ClassificationCode, sdepa_codigo as SubclassificationCode, prod_itbis as Tax, prod_inventario as Inventory, " +
                        "prod_status as Status, prod_venta as SaleProduct, prod_neto as Net, prod_netodetalle as NetDetail, prod_cospromed as AverageCost, " +
                        "prod_cosultimo as LastCost, prod_precio1 as PriceOne, prod_precio2 as PriceTwo, prod_precio3 as PriceThree, prod_precio4 as PriceFour, " +
                        "COALESCE(cod_familia, 0) as FamilyId, id_marca as BrandId, p.id_unidad as UnitId, prod_digitacant as WriteQuantity, prod_pesado as Weighty, " +
                        "prod_refprodinv as InventoryReference, id_grupo as GroupId, id_fabricante as ManufacturerId, COALESCE(id_tipo_producto, '') as ProductTypeId, " +
                        "prod_facturarsinprecio as SellWithoutPrice, id_undpresentacion as PresentationUnitId, prod_factdebajocosto as SellBelowCost, " +
                        "COALESCE(cod_tipo_producto, 0) as ProductTypeCode, COALESCE(cod_clasificacion, 0) as ClassificationId, COALESCE(cod_subclas, 0) as SubclassificationId, " +
                         "prod_clasif_impuesto as ClassificationTax, COALESCE(prod_monto_boletas, 0) as TicketsAmount, COALESCE(prod_cant_boletas, 0) as TicketsQuantity, " +
                        "prod_existencia as Existence, 1 as Factor, CASE WHEN(prod_fraccionado = 'N') THEN false else true END as Fractionated, true as SearchedByReference, " +
                        "false as SearchedByBarcode, false as SearchedByUnitBarcode, 'x' as AddSubtract, " +
                        $"(select px_itbis from fac_impuestoproductos(c.cia_codigo, p.prod_referencia, '{EscapeSql(date)}'::date) as (px_itbis numeric(6, 3), py_itbis numeric(6,3))) as TaxPercent, " +
                        "prod_bene1 as BenefitOne, prod_bene2 as BenefitTwo, prod_bene3 as BenefitThree, prod_bene4 as BenefitFour, prod_formato as Format, " +
                        $"COALESCE(ci.identificador, '') as TaxIdentifier, {posPrice} as Price, COALESCE(p.prod_clasif_impuesto, 0) as ClassificationTax, " +
                        $"COALESCE(p.prod_apartado, 0) as LayawayQuantity, p.aplica_ebt as EbtEligible, p.aplica_wic as WicEligible " +
                        $"FROM inv_productos p INNER JOIN inv_productos_codbarras c ON(p.cia_codigo = c.cia_codigo AND p.prod_referencia = c.prod_referencia) " +
                        $"LEFT JOIN inv_clasificacion_impuesto ci ON (p.prod_clasif_impuesto = ci.id_clasificacion) " +
                        $"WHERE c.cia_codigo = '{EscapeSql(companyCatalogCode)}' AND c.codigo_barra = '{EscapeSql(criteria)}' ORDER BY prod_codigo";
                }
                else if (productSearch.ReturnedObject.SearchField.Equals("unid_barra"))
                {
                    // Criteria matched a unit barcode in inv_unidadest. Here Unit, Barcode,
                    // PriceOne to PriceFour, UnitId, Factor, Fractionated and AddSubtract come
                    // from the unit row u instead of the product, and SearchedByUnitBarcode is
                    // true. Costs, existence and the other product fields still come from p. The
                    // price named by posPrice is likewise evaluated on p, not u.
                    query = "SELECT p.cia_codigo as CompanyCode, recno as ProductId, prod_codigo as ProductCode, TRIM(p.prod_referencia) as Reference, TRIM(prod_2daref) as SecondReference, " +
                        "TRIM(prod_nombre) as Name, prod_marca as Brand, prod_uso as Use, TRIM(u.unid_codigo) as Unit, u.unid_barra as Barcode, depa_codigo as ClassificationCode, sdepa_codigo as SubclassificationCode, " +
                        "prod_itbis as Tax, prod_inventario as Inventory, prod_status as Status, prod_venta as SaleProduct, prod_neto as Net, prod_netodetalle as NetDetail, prod_cospromed as AverageCost, " +
                        "prod_cosultimo as LastCost, u.unid_precio1 as PriceOne, u.unid_precio2 as PriceTwo, u.unid_precio3 as PriceThree, u.unid_precio4 as PriceFour, COALESCE(cod_familia,0) as FamilyId, " +
                        "id_marca as BrandId, u.id_unidad as UnitId, prod_digitacant as WriteQuantity, prod_pesado as Weighty, prod_refprodinv as InventoryReference, id_grupo as GroupId, id_fabricante as ManufacturerId, " +
                        "COALESCE(id_tipo_producto,'') as ProductTypeId, prod_facturarsinprecio as SellWithoutPrice, id_undpresentacion as PresentationUnitId, prod_factdebajocosto as SellBelowCost, " +
                        "COALESCE(cod_tipo_producto,0) as ProductTypeCode, COALESCE(cod_clasificacion,0) as ClassificationId, COALESCE(cod_subclas,0) as SubclassificationId, " +
                        "prod_clasif_impuesto as ClassificationTax, COALESCE(prod_monto_boletas, 0) as TicketsAmount, COALESCE(prod_cant_boletas, 0) as TicketsQuantity, prod_existencia as Existence, " +
                        "u.unid_factor as Factor, u.unid_fraccionada as Fractionated, false as SearchedByReference, false as SearchedByBarcode, true as SearchedByUnitBarcode, u.unid_sumaresta as AddSubtract, " +
                        $"(select px_itbis from fac_impuestoproductos(p.cia_codigo,p.prod_referencia,'{EscapeSql(date)}'::date) as (px_itbis numeric(6,3), py_itbis numeric(6,3))) as TaxPercent, prod_bene1 as BenefitOne, prod_bene2 as BenefitTwo, " +
                        "prod_bene3 as BenefitThree, prod_bene4 as BenefitFour, prod_formato as Format, " +
                        $"COALESCE(ci.identificador, '') as TaxIdentifier, {posPrice} as Price, COALESCE(p.prod_clasif_impuesto, 0) as ClassificationTax, "+
                        $"COALESCE(p.prod_apartado, 0) as LayawayQuantity, p.aplica_ebt as EbtEligible, p.aplica_wic as WicEligible " +
                        "FROM inv_productos p INNER JOIN inv_unidadest u ON(p.cia_codigo = u.cia_codigo AND p.prod_referencia = u.prod_referencia) " +
                        "LEFT JOIN inv_clasificacion_impuesto ci ON (p.prod_clasif_impuesto = ci.id_clasificacion) " +
                        $"WHERE p.cia_codigo = '{EscapeSql(companyCatalogCode)}' AND u.unid_barra = '{EscapeSql(criteria)}' ORDER BY prod_codigo";
                }
            }
            
            // Reached with an empty query when the search failed, found no quantity, was inactive
            // or matched a field no branch handles. The caller then gets the search's error fields
            // and no product is assigned. After a successful search that was stopped by Quantity
            // or IsActive, Error is copied as false, so Error alone does not show that no product
            // was found.
            if (string.IsNullOrEmpty(query)) return new Response<Product> { Error = productSearch.Error, MessageType = productSearch.MessageType, ResponseError = productSearch.ResponseError };

            // This is the only product lookup in the class that goes through BaseModel.GetList.
            // Rows reach it ordered by prod_codigo.
            return await BaseModel.GetList<Product>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Reads the product whose prod_referencia equals reference in the catalog, with the same
        /// base-unit columns as Get. It selects no Price column, so only PriceOne to PriceFour
        /// carry prices. date defaults to today and only affects TaxPercent.
        /// </summary>
        public async Task<Response<Product>> GetByReference(string companyCatalogCode, string reference, string date = "")
        {
            if (string.IsNullOrEmpty(date)) date = DateTime.Now.ToString("yyyy-MM-dd");

            string query =  "SELECT cia_codigo as CompanyCode, recno as ProductId, prod_codigo as ProductCode, TRIM(prod_referencia) as Reference, TRIM(prod_2daref) as SecondReference, " +
                "TRIM(prod_nombre) as Name, TRIM(prod_marca) as Brand, prod_uso as Use, TRIM(prod_unidad) as Unit, TRIM(prod_codbarra) as Barcode, " +
                "depa_codigo as ClassificationCode, sdepa_codigo as SubclassificationCode, prod_itbis as Tax, prod_inventario as Inventory, " +
                "prod_status as Status, prod_venta as SaleProduct, prod_neto as Net, prod_netodetalle as NetDetail, prod_cospromed as AverageCost, " +
                "prod_cosultimo as LastCost, prod_precio1 as PriceOne, prod_precio2 as PriceTwo, prod_precio3 as PriceThree, prod_precio4 as PriceFour, " +
                "COALESCE(cod_familia,0) as FamilyId, id_marca as BrandId, id_unidad as UnitId, prod_digitacant as WriteQuantity, prod_pesado as Weighty, " +
                "prod_refprodinv as InventoryReference, id_grupo as GroupId, id_fabricante as ManufacturerId, COALESCE(id_tipo_producto,'') as ProductTypeId, " +
                "prod_facturarsinprecio as SellWithoutPrice, id_undpresentacion as PresentationUnitId, prod_factdebajocosto as SellBelowCost, " +
                "COALESCE(cod_tipo_producto,0) as ProductTypeCode, COALESCE(cod_clasificacion,0) as ClassificationId, COALESCE(cod_subclas,0) as SubclassificationId, prod_clasif_impuesto as ClassificationTax, " +
                "COALESCE(prod_monto_boletas, 0) as TicketsAmount, COALESCE(prod_cant_boletas, 0) as TicketsQuantity, prod_existencia as Existence, 1 as Factor, " +
                "CASE WHEN (prod_fraccionado = 'N') THEN false else true END as Fractionated, true as SearchedByReference, false as SearchedByBarcode, " +
                "false as SearchedByUnitBarcode, 'x' as AddSubtract, " +
                $"(select px_itbis from fac_impuestoproductos(cia_codigo,prod_referencia,'{EscapeSql(date)}'::date) as (px_itbis numeric(6,3), py_itbis numeric(6,3))) as TaxPercent, prod_bene1 as BenefitOne, prod_bene2 as BenefitTwo, prod_bene3 as BenefitThree, prod_bene4 as BenefitFour, " +
                "prod_formato as Format, COALESCE(ci.identificador, '') as TaxIdentifier, COALESCE(p.prod_apartado, 0) as LayawayQuantity, p.aplica_ebt as EbtEligible, p.aplica_wic as WicEligible " +
                $"FROM inv_productos p LEFT JOIN inv_clasificacion_impuesto ci ON (p.prod_clasif_impuesto = ci.id_clasificacion) WHERE cia_codigo = '{EscapeSql(companyCatalogCode)}' AND prod_referencia = '{EscapeSql(reference)}' " +
                "ORDER BY prod_codigo";

            // Goes through BaseModel.Get, in contrast to Get's GetList call. ORDER BY prod_codigo
            // fixes the order of the rows BaseModel receives when more than one matches.
            return await BaseModel.Get<Product>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Same query and defaults as GetByReference, except that the filter compares prod_codigo
        /// with productCode instead of comparing the reference.
        /// </summary>
        public async Task<Response<Product>> GetByCode(string companyCatalogCode, string productCode, string date = "")
        {
            if (string.IsNullOrEmpty(date)) date = DateTime.Now.ToString("yyyy-MM-dd");

            string query =  "SELECT cia_codigo as CompanyCode, recno as ProductId, prod_codigo as ProductCode, TRIM(prod_referencia) as Reference, TRIM(prod_2daref) as SecondReference, " +
                "TRIM(prod_nombre) as Name, TRIM(prod_marca) as Brand, prod_uso as Use, TRIM(prod_unidad) as Unit, TRIM(prod_codbarra) as Barcode, " +
                "depa_codigo as ClassificationCode, sdepa_codigo as SubclassificationCode, prod_itbis as Tax, prod_inventario as Inventory, " +
                "prod_status as Status, prod_venta as SaleProduct, prod_neto as Net, prod_netodetalle as NetDetail, prod_cospromed as AverageCost, " +
                "prod_cosultimo as LastCost, prod_precio1 as PriceOne, prod_precio2 as PriceTwo, prod_precio3 as PriceThree, prod_precio4 as PriceFour, " +
                "COALESCE(cod_familia,0) as FamilyId, id_marca as BrandId, id_unidad as UnitId, prod_digitacant as WriteQuantity, prod_pesado as Weighty, " +
                "prod_refprodinv as InventoryReference, id_grupo as GroupId, id_fabricante as ManufacturerId, COALESCE(id_tipo_producto,'') as ProductTypeId, " +
                "prod_facturarsinprecio as SellWithoutPrice, id_undpresentacion as PresentationUnitId, prod_factdebajocosto as SellBelowCost, " +
                "COALESCE(cod_tipo_producto,0) as ProductTypeCode, COALESCE(cod_clasificacion,0) as ClassificationId, COALESCE(cod_subclas,0) as SubclassificationId, prod_clasif_impuesto as ClassificationTax, " +
                "COALESCE(prod_monto_boletas, 0) as TicketsAmount, COALESCE(prod_cant_boletas, 0) as TicketsQuantity, prod_existencia as Existence, 1 as Factor, " +
                "CASE WHEN (prod_fraccionado = 'N') THEN false else true END as Fractionated, true as SearchedByReference, false as SearchedByBarcode, " +
                "false as SearchedByUnitBarcode, 'x' as AddSubtract, " +
                $"(select px_itbis from fac_impuestoproductos(cia_codigo,prod_referencia,'{EscapeSql(date)}'::date) as (px_itbis numeric(6,3), py_itbis numeric(6,3))) as TaxPercent, prod_bene1 as BenefitOne, prod_bene2 as BenefitTwo, prod_bene3 as BenefitThree, " +
                "prod_bene4 as BenefitFour, prod_formato as Format, COALESCE(ci.identificador, '') as TaxIdentifier, COALESCE(p.prod_apartado, 0) as LayawayQuantity, p.aplica_ebt as EbtEligible, p.aplica_wic as WicEligible " +
                $"FROM inv_productos p LEFT JOIN inv_clasificacion_impuesto ci ON (p.prod_clasif_impuesto = ci.id_clasificacion) WHERE cia_codigo = '{EscapeSql(companyCatalogCode)}' AND prod_codigo = '{EscapeSql(productCode)}' " +
                "ORDER BY prod_codigo";

            return await BaseModel.Get<Product>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Combines GetByCode and GetByReference. Each non-empty argument adds its own AND
        /// condition, so passing both requires a row matching both. Passing neither leaves only the
        /// company filter, which matches every product of that company.
        /// </summary>
        public async Task<Response<Product>> GetProduct(string companyCatalogCode, string reference = "", string productCode = "", string date = "")
        {
            if (string.IsNullOrEmpty(date)) date = DateTime.Now.ToString("yyyy-MM-dd");

            string query =  "SELECT cia_codigo as CompanyCode, recno as ProductId, prod_codigo as ProductCode, TRIM(prod_referencia) as Reference, TRIM(prod_2daref) as SecondReference, " +
                "TRIM(prod_nombre) as Name, TRIM(prod_marca) as Brand, prod_uso as Use, TRIM(prod_unidad) as Unit, TRIM(prod_codbarra) as Barcode, " +
                "depa_codigo as ClassificationCode, sdepa_codigo as SubclassificationCode, prod_itbis as Tax, prod_inventario as Inventory, " +
                "prod_status as Status, prod_venta as SaleProduct, prod_neto as Net, prod_netodetalle as NetDetail, prod_cospromed as AverageCost, " +
                "prod_cosultimo as LastCost, prod_precio1 as PriceOne, prod_precio2 as PriceTwo, prod_precio3 as PriceThree, prod_precio4 as PriceFour, " +
                "COALESCE(cod_familia,0) as FamilyId, id_marca as BrandId, id_unidad as UnitId, prod_digitacant as WriteQuantity, prod_pesado as Weighty, " +
                "prod_refprodinv as InventoryReference, id_grupo as GroupId, id_fabricante as ManufacturerId, COALESCE(id_tipo_producto,'') as ProductTypeId, " +
                "prod_facturarsinprecio as SellWithoutPrice, id_undpresentacion as PresentationUnitId, prod_factdebajocosto as SellBelowCost, COALESCE(cod_tipo_producto,0) as ProductTypeCode, " +
                "COALESCE(cod_clasificacion,0) as ClassificationId, COALESCE(cod_subclas,0) as SubclassificationId, prod_clasif_impuesto as ClassificationTax, COALESCE(prod_monto_boletas, 0) as TicketsAmount, " +
                "COALESCE(prod_cant_boletas, 0) as TicketsQuantity, prod_existencia as Existence, 1 as Factor, " +
                "CASE WHEN (prod_fraccionado = 'N') THEN false else true END as Fractionated, true as SearchedByReference, false as SearchedByBarcode, " +
                "false as SearchedByUnitBarcode, 'x' as AddSubtract, " +
                $"(select px_itbis from fac_impuestoproductos(cia_codigo,prod_referencia,'{EscapeSql(date)}'::date) as (px_itbis numeric(6,3), py_itbis numeric(6,3))) as TaxPercent, prod_bene1 as BenefitOne, prod_bene2 as BenefitTwo, " +
                "prod_bene3 as BenefitThree, prod_bene4 as BenefitFour, prod_formato as Format, COALESCE(ci.identificador, '') as TaxIdentifier, COALESCE(p.prod_apartado, 0) as LayawayQuantity, p.aplica_ebt as EbtEligible, p.aplica_wic as WicEligible " +
                $"FROM inv_productos p LEFT JOIN inv_clasificacion_impuesto ci ON (p.prod_clasif_impuesto = ci.id_clasificacion) WHERE cia_codigo = '{EscapeSql(companyCatalogCode)}'";

            // These conditions are appended before ORDER BY is added below, because SQL requires
            // WHERE conditions to come first. The query already ends inside its WHERE clause, so
            // each addition starts with AND.
            if (!string.IsNullOrEmpty(productCode)) query += $" AND prod_codigo = '{EscapeSql(productCode)}'";

            if (!string.IsNullOrEmpty(reference)) query += $" AND prod_referencia = '{EscapeSql(reference)}'";

            query += " ORDER BY prod_codigo";

            return await BaseModel.Get<Product>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Reads a product as sold in one of its units. The INNER JOIN to inv_unidadest on company
        /// and reference, plus u.id_unidad = unitId, selects that unit's row. As in Get's
        /// unit-barcode branch, the unit's prices, barcode, factor, fractionation and AddSubtract
        /// replace the product's own. No row is returned when the product lacks that unit. date is
        /// inserted as given, with no default here.
        /// </summary>
        public async Task<Response<Product>> GetProductByUnit(string companyCatalogCode, string reference, int unitId, string date = "")
        {
            // unitId is an int, so it is interpolated without quotes. company and reference go
            // through EscapeSql, and there is no ORDER BY clause.
            string query =  "SELECT p.cia_codigo as CompanyCode, recno as ProductId, prod_codigo as ProductCode, TRIM(p.prod_referencia) as Reference, TRIM(prod_2daref) as SecondReference, " +
                "TRIM(prod_nombre) as Name, prod_marca as Brand, prod_uso as Use, TRIM(u.unid_codigo) as Unit, u.unid_barra as Barcode, depa_codigo as ClassificationCode, sdepa_codigo as SubclassificationCode, " +
                "prod_itbis as Tax, prod_inventario as Inventory, prod_status as Status, prod_venta as SaleProduct, prod_neto as Net, prod_netodetalle as NetDetail, prod_cospromed as AverageCost, " +
                "prod_cosultimo as LastCost, u.unid_precio1 as PriceOne, u.unid_precio2 as PriceTwo, u.unid_precio3 as PriceThree, u.unid_precio4 as PriceFour, COALESCE(cod_familia,0) as FamilyId, " +
                "id_marca as BrandId, u.id_unidad as UnitId, prod_digitacant as WriteQuantity, prod_pesado as Weighty, prod_refprodinv as InventoryReference, id_grupo as GroupId, id_fabricante as ManufacturerId, " +
                "COALESCE(id_tipo_producto,'') as ProductTypeId, prod_facturarsinprecio as SellWithoutPrice, id_undpresentacion as PresentationUnitId, prod_factdebajocosto as SellBelowCost, " +
                "COALESCE(cod_tipo_producto,0) as ProductTypeCode, COALESCE(cod_clasificacion,0) as ClassificationId, COALESCE(cod_subclas,0) as SubclassificationId, " +
                "prod_clasif_impuesto as ClassificationTax, COALESCE(prod_monto_boletas, 0) as TicketsAmount, COALESCE(prod_cant_boletas, 0) as TicketsQuantity, prod_existencia as Existence, " +
                "u.unid_factor as Factor, u.unid_fraccionada as Fractionated, false as SearchedByReference, false as SearchedByBarcode, true as SearchedByUnitBarcode, u.unid_sumaresta as AddSubtract, " +
                $"(select px_itbis from fac_impuestoproductos(p.cia_codigo,p.prod_referencia,'{EscapeSql(date)}'::date) as (px_itbis numeric(6,3), py_itbis numeric(6,3))) as TaxPercent, prod_bene1 as BenefitOne, prod_bene2 as BenefitTwo, " +
                "prod_bene3 as BenefitThree, prod_bene4 as BenefitFour, prod_formato as Format, COALESCE(ci.identificador, '') as TaxIdentifier, COALESCE(p.prod_apartado, 0) as LayawayQuantity, p.aplica_ebt as EbtEligible, p.aplica_wic as WicEligible " +
                "FROM inv_productos p INNER JOIN inv_unidadest u ON(p.cia_codigo = u.cia_codigo AND p.prod_referencia = u.prod_referencia) " +
                "LEFT JOIN inv_clasificacion_impuesto ci ON (p.prod_clasif_impuesto = ci.id_clasificacion) " +
                $"WHERE p.cia_codigo = '{EscapeSql(companyCatalogCode)}'" +
                $" AND u.prod_referencia = '{EscapeSql(reference)}' AND u.id_unidad = {unitId}";

            return await BaseModel.Get<Product>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Runs fn_inv_revisa_bonificacion_und and returns its rows as ProductBonificationDetail.
        /// The arguments are passed by position: company, reference, quantity, date, warehouse,
        /// customer, invoice, unit id. That order must match the function's parameter order.
        /// customerCode defaults to an empty literal, invoice to 0 and date to today.
        /// </summary>
        public async Task<Response<ProductBonificationDetail>> GetProductBonificationDetails(Product product, decimal quantity, 
            string warehouseCode, string customerCode = "", string date = "", int invoice = 0)
        {
            if (string.IsNullOrEmpty(date)) date = DateTime.Now.ToString("yyyy-MM-dd");

            // COALESCE on every output column replaces NULLs with 0 or '', so each mapped detail
            // gets defaults instead of nulls. The AS (...) list declares each column the
            // record-returning function yields. Its types must agree with what the function
            // returns, or PostgreSQL rejects the query.
            string query = "SELECT COALESCE(BonificationId, 0) AS BonificationId, COALESCE(OfferType, 0) AS OfferType, COALESCE(HeaderQuantity, 0) AS HeaderQuantity, " +
                "COALESCE(Reference, '') AS Reference, COALESCE(Quantity, 0) AS Quantity, COALESCE(PriceInBonification, 0) AS PriceInBonification, COALESCE(UnitId, 0) AS UnitId, " +
                "COALESCE(UnitName, '') AS UnitName, COALESCE(BonificationCode, 0) AS BonificationCode, COALESCE(BrandName, '') AS BrandName, COALESCE(Use, '') AS Use, " +
                "COALESCE(WarehouseCode, '') AS WarehouseCode, COALESCE(Name, '') AS Name, COALESCE(ProductCode, '') AS ProductCode, COALESCE(ClassificationCode, '') AS ClassificationCode, " +
                "COALESCE(Format, 0) AS Format, COALESCE(Reduce, 0) AS Reduce, COALESCE(DiscountInBonification, 0) AS DiscountInBonification " +
                "FROM public.fn_inv_revisa_bonificacion_und" +
                $" ('{EscapeSql(product.CompanyCode)}', '{EscapeSql(product.Reference)}', {quantity}, '{EscapeSql(date)}', '{EscapeSql(warehouseCode)}', '{EscapeSql(customerCode)}', {invoice}, {product.UnitId})" +
                " AS ( " +
                "BonificationId INTEGER, OfferType SMALLINT, HeaderQuantity NUMERIC(14, 2), Reference VARCHAR(19), Quantity NUMERIC(14, 2), " +
                "PriceInBonification NUMERIC(14, 2), UnitId INTEGER, UnitName VARCHAR(10), BonificationCode INTEGER, BrandName VARCHAR(45), Use VARCHAR(20), WarehouseCode VARCHAR(3), " +
                "Name VARCHAR(50), ProductCode VARCHAR(6), ClassificationCode VARCHAR(6), Format SMALLINT, Reduce NUMERIC(14, 2), DiscountInBonification NUMERIC(8, 2) );";

            // quantity, invoice and product.UnitId are interpolated as numbers without quotes.
            // Each text argument is quoted through EscapeSql.
            return await BaseModel.GetList<ProductBonificationDetail>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Same query as the Product overload above, but CompanyCode, Reference and UnitId are read
        /// from an InvoiceDetailTemporary. A change to one copy of the query belongs in both.
        /// </summary>
        public async Task<Response<ProductBonificationDetail>> GetProductBonificationDetails(InvoiceDetailTemporary product,
            decimal quantity, string warehouseCode, string customerCode = "", string date = "", int invoice = 0)
        {
            if (string.IsNullOrEmpty(date)) date = DateTime.Now.ToString("yyyy-MM-dd");

            string query = "SELECT COALESCE(BonificationId, 0) AS BonificationId, COALESCE(OfferType, 0) AS OfferType, COALESCE(HeaderQuantity, 0) AS HeaderQuantity, " +
                "COALESCE(Reference, '') AS Reference, COALESCE(Quantity, 0) AS Quantity, COALESCE(PriceInBonification, 0) AS PriceInBonification, COALESCE(UnitId, 0) AS UnitId, " +
                "COALESCE(UnitName, '') AS UnitName, COALESCE(BonificationCode, 0) AS BonificationCode, COALESCE(BrandName, '') AS BrandName, COALESCE(Use, '') AS Use, " +
                "COALESCE(WarehouseCode, '') AS WarehouseCode, COALESCE(Name, '') AS Name, COALESCE(ProductCode, '') AS ProductCode, COALESCE(ClassificationCode, '') AS ClassificationCode, " +
                "COALESCE(Format, 0) AS Format, COALESCE(Reduce, 0) AS Reduce, COALESCE(DiscountInBonification, 0) AS DiscountInBonification " +
                "FROM public.fn_inv_revisa_bonificacion_und" +
                $" ('{EscapeSql(product.CompanyCode)}', '{EscapeSql(product.Reference)}', {quantity}, '{EscapeSql(date)}', '{EscapeSql(warehouseCode)}', '{EscapeSql(customerCode)}', {invoice}, {product.UnitId})" +
                " AS ( " +
                "BonificationId INTEGER, OfferType SMALLINT, HeaderQuantity NUMERIC(14, 2), Reference VARCHAR(19), Quantity NUMERIC(14, 2), " +
                "PriceInBonification NUMERIC(14, 2), UnitId INTEGER, UnitName VARCHAR(10), BonificationCode INTEGER, BrandName VARCHAR(45), Use VARCHAR(20), WarehouseCode VARCHAR(3), " +
                "Name VARCHAR(50), ProductCode VARCHAR(6), ClassificationCode VARCHAR(6), Format SMALLINT, Reduce NUMERIC(14, 2), DiscountInBonification NUMERIC(8, 2) );";

            return await BaseModel.GetList<ProductBonificationDetail>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Finds at most one offer row in inv_bonificacion_prod for the product's reference and
        /// unit that applies on date to the given quantity and customer. product.Reference must not
        /// be null, because it is trimmed before quoting. date defaults to today.
        /// </summary>
        public async Task<Response<ProductBonification>> GetProductBonification(Product product, decimal quantity, string customerCode = "", string date = "")
        {
            if (string.IsNullOrEmpty(date)) date = DateTime.Now.ToString("yyyy-MM-dd");
            // Customers are looked up in cxc_clientes under the company's cia_rcxc. If an offer
            // has an inv_bonificacion_tipcxc row with a non-zero type, the customer's cod_tipo_cxc
            // must equal it. If it has an inv_bonificacion_clientes row, the customer's
            // clie_codigo must equal that row's. With no customer or an unknown code, cli is NULL
            // and those comparisons are NULL. Restricted offers then drop out, while unrestricted
            // ones still qualify.
            string query = "";

            // An offer qualifies when several conditions hold. The product exists with a status
            // other than 'n' in any letter case, and the offer is stored under the company's
            // cia_rdatos with prod_estado 1. date must lie between the start and expiry dates
            // inclusive, and cantidad_usada must be below cantidad_limite. Its threshold
            // prod_cantidad must be at most quantity: with a threshold of 6, quantity 5 excludes
            // the offer while 6 or 12 include it.
            query = "SELECT o.cia_codigo CompanyCode, o.codigo BonificationId, o.prod_referencia ProductReference, o.prod_cantidad Quantity, o.prod_fecha_inicial StartDate, " +
            "o.prod_fecha_expira ExpirationDate, o.tipo_oferta OfferType, o.cantidad_limite LimitQuantity, o.cantidad_usada UsedQuantity, o.clasificacion_bonificacion OfferClassification, " +
            "o.id_unidad UnitId, o.aplica_para_descuento ApplyForDiscount, o.descripcion Description, " +
            "COALESCE(o.mostrar_menu_bre, false) ShowInPos" +
                " FROM inv_bonificacion_prod o INNER JOIN inv_productos p ON(o.cia_codigo = p.cia_codigo AND o.prod_referencia = p.prod_referencia AND lower(p.prod_status) <> 'n') " +
                $" INNER JOIN sis_companias c ON(c.cia_codigo = '{EscapeSql(product.CompanyCode)}') LEFT JOIN cxc_clientes cli ON(c.cia_rcxc = cli.cia_codigo AND cli.clie_codigo = '{EscapeSql(customerCode)}')" +
                " LEFT JOIN inv_bonificacion_tipcxc tcxc ON(tcxc.codigo_bonificacion = o.CODIGO and tcxc.cia_codigo = o.cia_codigo)" +
                " LEFT JOIN inv_bonificacion_clientes bcli ON(bcli.codigo_bonificacion = o.CODIGO and bcli.cia_codigo = o.cia_codigo)" +
                $" WHERE o.cia_codigo = c.cia_rdatos AND o.prod_estado = 1 AND o.prod_referencia = '{EscapeSql(product.Reference.Trim())}'" +
                $" AND o.id_unidad = {product.UnitId} AND '{EscapeSql(date)}'::date BETWEEN o.prod_fecha_inicial and o.prod_fecha_expira " +
                $"AND o.cantidad_usada < cantidad_limite AND o.prod_cantidad <= {quantity} AND CASE WHEN COALESCE(tcxc.codigo_tipocxc, 0) > 0 THEN tcxc.codigo_tipocxc = cli.cod_tipo_cxc ELSE TRUE END AND CASE WHEN COALESCE(bcli.codigo_bonificacion, 0) > 0 THEN bcli.clie_codigo = cli.clie_codigo ELSE TRUE END ORDER BY o.codigo DESC LIMIT 1;";

            // ORDER BY o.codigo DESC LIMIT 1 keeps only the highest-numbered qualifying offer, so
            // BaseModel.Get receives either one row or none.
            return await BaseModel.Get<ProductBonification>(AppRepository.GetSettings(), query, true);
        }
        /// <summary>
        /// Same offer query as the Product overload, but CompanyCode, Reference and UnitId are read
        /// from an InvoiceDetailTemporary. Both copies have to be changed together.
        /// </summary>
        public async Task<Response<ProductBonification>> GetProductBonification(InvoiceDetailTemporary product, decimal quantity, string customerCode = "", string date = "")
        {
            if (string.IsNullOrEmpty(date)) date = DateTime.Now.ToString("yyyy-MM-dd");
            string query = "";
            
            query = "SELECT o.cia_codigo CompanyCode, o.codigo BonificationId, o.prod_referencia ProductReference, o.prod_cantidad Quantity, o.prod_fecha_inicial StartDate, " +
            "o.prod_fecha_expira ExpirationDate, o.tipo_oferta OfferType, o.cantidad_limite LimitQuantity, o.cantidad_usada UsedQuantity, o.clasificacion_bonificacion OfferClassification, " +
            "o.id_unidad UnitId, o.aplica_para_descuento ApplyForDiscount, o.descripcion Description, " +
            "COALESCE(o.mostrar_menu_bre, false) ShowInPos" +
                " FROM inv_bonificacion_prod o INNER JOIN inv_productos p ON(o.cia_codigo = p.cia_codigo AND o.prod_referencia = p.prod_referencia AND lower(p.prod_status) <> 'n') " +
                $" INNER JOIN sis_companias c ON(c.cia_codigo = '{EscapeSql(product.CompanyCode)}') LEFT JOIN cxc_clientes cli ON(c.cia_rcxc = cli.cia_codigo AND cli.clie_codigo = '{EscapeSql(customerCode)}')" +
                " LEFT JOIN inv_bonificacion_tipcxc tcxc ON(tcxc.codigo_bonificacion = o.CODIGO and tcxc.cia_codigo = o.cia_codigo)" +
                " LEFT JOIN inv_bonificacion_clientes bcli ON(bcli.codigo_bonificacion = o.CODIGO and bcli.cia_codigo = o.cia_codigo)" +
                $" WHERE o.cia_codigo = c.cia_rdatos AND o.prod_estado = 1 AND o.prod_referencia = '{EscapeSql(product.Reference.Trim())}'" +
                $" AND o.id_unidad = {product.UnitId} AND '{EscapeSql(date)}'::date BETWEEN o.prod_fecha_inicial and o.prod_fecha_expira " +
                $"AND o.cantidad_usada < cantidad_limite AND o.prod_cantidad <= {quantity} AND CASE WHEN COALESCE(tcxc.codigo_tipocxc, 0) > 0 THEN tcxc.codigo_tipocxc = cli.cod_tipo_cxc ELSE TRUE END AND CASE WHEN COALESCE(bcli.codigo_bonificacion, 0) > 0 THEN bcli.clie_codigo = cli.clie_codigo ELSE TRUE END ORDER BY o.codigo DESC LIMIT 1;";

            return await BaseModel.Get<ProductBonification>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Adds quantity to the product's prod_apartado, the column the lookups above return as
        /// LayawayQuantity; a negative quantity lowers it. The addition is done inside the UPDATE,
        /// so concurrent calls each apply their own change instead of overwriting one another. A
        /// NULL prod_apartado stays NULL after the addition, and the lookups report it as 0 through
        /// COALESCE.
        /// </summary>
        public async Task<Response<Product>> UpdateLayaway(string companyCode, string reference, decimal quantity)
        {
            // quantity is a decimal interpolated without quotes. RETURNING * makes the statement
            // yield the updated rows for BaseModel.Update to read. A company and reference pair
            // that matches no row updates nothing and returns no row.
            string query = $"UPDATE {table_name}" +
                $" SET prod_apartado = prod_apartado + {quantity}" +
                $" WHERE cia_codigo = '{EscapeSql(companyCode)}' AND prod_referencia = '{EscapeSql(reference)}' RETURNING *;";

            return await BaseModel.Update<Product>(AppRepository.GetSettings(), query, true);
        }
    }
}
