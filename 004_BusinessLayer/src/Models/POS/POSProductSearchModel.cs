/*
 * Builds a PostgreSQL product search query from a ProductSearchFilter and passes it to
 * BaseModel.GetList with the settings from AppRepository, returning POSProductSearch rows. Get
 * serves the general point of sale, and GetForRestaurant adds a per-user department restriction.
 * Both choose between a barcode query and a search query. The search query unions each product's
 * main unit with its active alternate units, so one product can yield several rows. Company and
 * classification codes pass through Quote; Condition, Posprice, UnitPrice and UserId go into the
 * SQL text as given.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using DataLayer;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class POSProductSearchModel
    {
        /// <summary>
        /// Doubles each single quote so the value fits inside a '...' literal. Null stays null,
        /// which concatenation or interpolation then renders as the empty literal ''.
        /// </summary>
        private static string Quote(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// The classification filter only affects the search query; the barcode query never uses
        /// innerDepartamento or condicionDepartamento.
        /// </summary>
        public async Task<Response<POSProductSearch>> Get(ProductSearchFilter filter)
        {
            string sql;
            string condicionDepartamento = string.Empty;
            string innerDepartamento = string.Empty;

            // Both strings are set together because the condition refers to alias d, which exists
            // only when the join is added. A null or blank ClassificationCode leaves both empty.
            if (filter.Classification != null && !string.IsNullOrWhiteSpace(filter.Classification.ClassificationCode))
            {
                innerDepartamento = " INNER JOIN inv_departamentos d ON p.cia_codigo = d.cia_codigo AND p.depa_codigo = d.depa_codigo";
                condicionDepartamento = " AND d.depa_codigo = '" + Quote(filter.Classification.ClassificationCode) + "'";
            }

            if (filter.ByBarCode)
            {
                // DISTINCT collapses the duplicates the barcode join produces when a product has
                // several matching inv_productos_codbarras rows. Condition is appended after the
                // fixed predicates, so it must be empty or start with AND. This form has no LIMIT
                // and no prod_venta check.
                sql = $@"
            SELECT DISTINCT p.prod_codigo AS ProductCode, p.prod_referencia AS Reference, p.prod_nombre AS Name,
                p.prod_unidad AS Unit, {filter.Posprice} AS Price, p.prod_existencia AS Existence, p.prod_neto AS Net,
                p.prod_itbis AS Tax, COALESCE(p.prod_2daref, '')::VARCHAR(18) AS SecondReference, p.id_unidad AS UnitID,
                p.recno AS ProductId, FALSE AS SecondaryUnit, p.prod_imagen1 AS ImageName
            FROM inv_productos p
            INNER JOIN inv_productos_codbarras b ON p.cia_codigo = b.cia_codigo AND p.prod_referencia = b.prod_referencia
            WHERE p.cia_codigo = '{Quote(filter.CompanyCatalogCode)}'
                AND p.prod_status <> 'N'
                {filter.Condition}
            ORDER BY p.prod_nombre;";
            }
            else
            {
                string orderBy;

                // Maps the search column to an output alias, because ORDER BY on a UNION must name
                // result columns. For example, p.prod_codigo gives ORDER BY ProductCode,
                // ProductId. Any other value, null included, falls to name, which matches the
                // unquoted alias Name because PostgreSQL folds unquoted identifiers to lower case.
                switch (filter.ProductSearchField)
                {
                    case "p.prod_referencia":
                        orderBy = "Reference";
                        break;

                    case "p.prod_codigo":
                        orderBy = "ProductCode";
                        break;

                    case "p.prod_2daref":
                        orderBy = "SecondReference";
                        break;

                    default:
                        orderBy = "name";
                        break;
                }

                // Second half of the union: one row per active inv_unidadest unit, with its own
                // unit code and id, UnitPrice as price, stock fixed at 0 and SecondaryUnit TRUE.
                // Column order and casts must match the first half or UNION ALL fails.
                string secondUnitSql = $@"
            SELECT p.prod_codigo AS ProductCode, p.prod_referencia AS Reference, p.prod_nombre AS Name,
                u.unid_codigo::VARCHAR(15) AS Unit, {filter.UnitPrice} AS Price, 0::NUMERIC(14,2) AS Existence,
                p.prod_neto AS Net, p.prod_itbis AS Tax, COALESCE(p.prod_2daref,'')::VARCHAR(18) AS SecondReference,
                u.id_unidad AS UnitID, p.recno AS ProductId, TRUE AS SecondaryUnit, p.prod_imagen1 AS ImageName
            FROM inv_productos p
            INNER JOIN inv_unidadest u ON p.cia_codigo = u.cia_codigo AND p.prod_referencia = u.prod_referencia
            {innerDepartamento}
            WHERE p.prod_status <> 'N'
                AND p.prod_venta = 'S'
                AND u.unid_activa = TRUE
                AND p.cia_codigo = '{Quote(filter.CompanyCatalogCode)}'
                {condicionDepartamento}
                {filter.Condition}";

                // ORDER BY and LIMIT 50 apply to the whole union. A product's rows share every
                // sortable column, so the ProductId tie-breaker keeps them adjacent.
                sql = $@"
            SELECT p.prod_codigo AS ProductCode, p.prod_referencia AS Reference, p.prod_nombre AS Name,
                p.prod_unidad::VARCHAR(15) AS Unit, {filter.Posprice} AS Price, p.prod_existencia::NUMERIC(14,2) AS Existence,
                p.prod_neto AS Net, p.prod_itbis AS Tax, COALESCE(p.prod_2daref,'')::VARCHAR(18) AS SecondReference,
                p.id_unidad AS UnitID, p.recno AS ProductId, FALSE AS SecondaryUnit, p.prod_imagen1 AS ImageName
            FROM inv_productos p
            {innerDepartamento}
            WHERE p.cia_codigo = '{Quote(filter.CompanyCatalogCode)}'
                {filter.Condition}
                AND p.prod_status <> 'N'
                AND p.prod_venta = 'S'
                {condicionDepartamento}
            UNION ALL
            {secondUnitSql}
            ORDER BY {orderBy}, ProductId
            LIMIT 50;";
            }

            return await BaseModel.GetList<POSProductSearch>(AppRepository.GetSettings(), sql, true);
        }

        /// <summary>
        /// Every branch joins inv_departamentos and sis_usu_departamento, keeping only departments
        /// linked to filter.UserId whose depa_no_bar_restaurant is FALSE.
        /// </summary>
        public async Task<Response<POSProductSearch>> GetForRestaurant(ProductSearchFilter filter)
        {
            string sql;

            string condicionDepartamento = string.Empty;
            // Only the condition is built here, since alias d is always joined below.
            if (filter.Classification != null && !string.IsNullOrWhiteSpace(filter.Classification.ClassificationCode))
            {
                condicionDepartamento = " AND d.depa_codigo = '" + Quote(filter.Classification.ClassificationCode) + "'";
            }

            if (filter.ByBarCode)
            {
                // Unlike Get's barcode query, this one requires prod_venta = 'S', applies the
                // classification condition and stops at 50 rows. DISTINCT also absorbs duplicates
                // from several matching user-department rows.
                sql = $@"
            SELECT DISTINCT p.prod_codigo AS ProductCode, p.prod_referencia AS Reference, p.prod_nombre AS Name,
                p.prod_unidad AS Unit, {filter.Posprice} AS Price, p.prod_existencia AS Existence, p.prod_neto AS Net,
                p.prod_itbis AS Tax, COALESCE(p.prod_2daref, '')::VARCHAR(18) AS SecondReference, p.id_unidad AS UnitID,
                p.recno AS ProductId, FALSE AS SecondaryUnit, p.prod_imagen1 AS ImageName
            FROM inv_productos p
            INNER JOIN inv_productos_codbarras b ON p.cia_codigo = b.cia_codigo AND p.prod_referencia = b.prod_referencia
            INNER JOIN inv_departamentos d ON p.cia_codigo = d.cia_codigo AND p.depa_codigo = d.depa_codigo
            INNER JOIN sis_usu_departamento u2 ON d.cia_codigo = u2.cia_codigo AND d.depa_codigo = u2.depa_codigo
            WHERE p.cia_codigo = '{Quote(filter.CompanyCatalogCode)}'
                AND p.prod_status <> 'N'
                AND p.prod_venta = 'S'
                AND d.depa_no_bar_restaurant = FALSE
                AND u2.usua_item = {filter.UserId}
                {condicionDepartamento}
                {filter.Condition}
            ORDER BY p.prod_nombre
            LIMIT 50;";
            }
            else
            {
                string orderBy;

                switch (filter.ProductSearchField)
                {
                    case "p.prod_referencia":
                        orderBy = "Reference";
                        break;

                    case "p.prod_codigo":
                        orderBy = "ProductCode";
                        break;

                    case "p.prod_2daref":
                        orderBy = "SecondReference";
                        break;

                    default:
                        orderBy = "name";
                        break;
                }

                // Uses the same user and department joins as the main half, so alternate units are
                // filtered exactly like main units.
                string secondUnitSql = $@"
            SELECT p.prod_codigo AS ProductCode, p.prod_referencia AS Reference, p.prod_nombre AS Name,
                u.unid_codigo::VARCHAR(15) AS Unit, {filter.UnitPrice} AS Price, 0::NUMERIC(14,2) AS Existence,
                p.prod_neto AS Net, p.prod_itbis AS Tax, COALESCE(p.prod_2daref,'')::VARCHAR(18) AS SecondReference,
                u.id_unidad AS UnitID, p.recno AS ProductId, TRUE AS SecondaryUnit, p.prod_imagen1 AS ImageName
            FROM inv_productos p
            INNER JOIN inv_unidadest u ON p.cia_codigo = u.cia_codigo AND p.prod_referencia = u.prod_referencia
            INNER JOIN inv_departamentos d ON p.cia_codigo = d.cia_codigo AND p.depa_codigo = d.depa_codigo
            INNER JOIN sis_usu_departamento u2 ON d.cia_codigo = u2.cia_codigo AND d.depa_codigo = u2.depa_codigo
            WHERE p.prod_status <> 'N'
                AND p.prod_venta = 'S'
                AND u.unid_activa = TRUE
                AND p.cia_codigo = '{Quote(filter.CompanyCatalogCode)}'
                AND d.depa_no_bar_restaurant = FALSE
                AND u2.usua_item = {filter.UserId}
                {condicionDepartamento}
                {filter.Condition}";

                // UserId is written without quotes, so its text must be a valid value for
                // usua_item.
                sql = $@"
            SELECT p.prod_codigo AS ProductCode, p.prod_referencia AS Reference, p.prod_nombre AS Name,
                p.prod_unidad::VARCHAR(15) AS Unit, {filter.Posprice} AS Price, p.prod_existencia::NUMERIC(14,2) AS Existence,
                p.prod_neto AS Net, p.prod_itbis AS Tax, COALESCE(p.prod_2daref,'')::VARCHAR(18) AS SecondReference,
                p.id_unidad AS UnitID, p.recno AS ProductId, FALSE AS SecondaryUnit, p.prod_imagen1 AS ImageName
            FROM inv_productos p
            INNER JOIN inv_departamentos d ON p.cia_codigo = d.cia_codigo AND p.depa_codigo = d.depa_codigo
            INNER JOIN sis_usu_departamento u2 ON d.cia_codigo = u2.cia_codigo AND d.depa_codigo = u2.depa_codigo
            WHERE p.cia_codigo = '{Quote(filter.CompanyCatalogCode)}'
                AND d.depa_no_bar_restaurant = FALSE
                AND u2.usua_item = {filter.UserId}
                AND p.prod_status <> 'N'
                AND p.prod_venta = 'S'
                {condicionDepartamento}
                {filter.Condition}
            UNION ALL
            {secondUnitSql}
            ORDER BY {orderBy}, ProductId
            LIMIT 50;";
            }

            return await BaseModel.GetList<POSProductSearch>(AppRepository.GetSettings(), sql, true);
        }
    }
}
