/*
 * Stores, lists and removes sales put on hold, using a header table and a line table. Both are
 * keyed by company, transaction code and hold code, and every query fixes the transaction to this
 * class's value. Each method builds parameterized SQL and hands it to BaseModel with the settings
 * from AppRepository, returning BaseModel's Response. Header and lines are written and deleted by
 * separate calls: saving a hold means Insert or Update followed by InsertDetail, and removing one
 * means Delete plus DeleteDetails. Reads map stored codes and blanks back into the entity shape
 * through the field lists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    /// <summary>
    /// Sales put on hold, kept as transaction "E" in the pending documents tables; the header
    /// carries the cashier code in vend_codigo.
    /// </summary>
    public class InvoiceOnHoldModel
    {
        readonly string table_name_header = "inv_mov_headx";
        readonly string table_name_details = "inv_mov_itemx";
        readonly string transaction = "E";
        /// <summary>
        /// Blank text columns come back as empty strings and blank amounts as 0. mov_crecon and
        /// mov_ncftp are stored as text and read as integers: a null, empty or all-space mov_crecon
        /// reads as 2, and the same in mov_ncftp reads as 0. InvoiceOnHold is always true for rows
        /// read through these fields.
        /// </summary>
        readonly string fields_header = "cia_codigo as CompanyCode, mov_codigo as InvoiceOnHoldCode, true as InvoiceOnHold, mov_fecha as Date, numcen as CostCenterCode, " +
                                        "vend_codigo as CashierCode, COALESCE(mov_atencion, '') as CashierName, COALESCE(mov_usuario, '') as User, " +
                                        "COALESCE(mov_cliesupl, '') as CustomerCode, COALESCE(mov_cliesupln, '') as CustomerName, COALESCE(mov_cliesupld, '') as CustomerAddress, " +
                                        "COALESCE(mov_cliesuplc, '') as CustomerCity, COALESCE(mov_cliesuplt, '') as CustomerPhone, COALESCE(cedula, '') as CustomerIdCard, " +
                                        "COALESCE(mov_cliesuplr, '') as Rnc, COALESCE(NULLIF(TRIM(mov_crecon), ''), '2')::integer as InvoiceType, " +
                                        "COALESCE(NULLIF(TRIM(mov_ncftp), ''), '0')::integer as NCFTypeId, COALESCE(mov_bruto, 0) as GrossAmount, COALESCE(mov_itbis, 0) as TaxAmount, " +
                                        "COALESCE(mov_descuento, 0) as DiscountAmount, COALESCE(mov_descuentop, 0) as GlobalDiscountPercent, COALESCE(mov_monto, 0) as Amount, " +
                                        "COALESCE(mov_notas1, '') as NoteOne, COALESCE(mov_notas2, '') as NoteTwo";
        /// <summary>
        /// Products are LEFT JOINed, so a line whose product row is missing still loads. Name falls
        /// back to the product name, then to ''. Tax becomes ''. Fractionated is true, because the
        /// CASE sends anything but 'N', NULL included, to true. The original prices repeat the
        /// stored ones, and Price equals the list price. A stored item_mitbis of '=' reads as
        /// HandleTaxes 'E', and anything else as ''. TaxPercent is the first column
        /// fac_impuestoproductos returns for the line's product and date.
        /// </summary>
        readonly string fields_details = "t.cia_codigo as CompanyCode, t.mov_codigo as InvoiceOnHoldCode, TRIM(t.prod_referencia) as Reference, COALESCE(NULLIF(t.item_nombre, ''), TRIM(p.prod_nombre), '') as Name, " +
                                         "t.item_cantidad as Quantity, t.item_rebajar as Reduce, t.item_precio as GrossPrice, t.item_precio2 as ListPrice, t.item_precio as OriginalGrossPrice, " +
                                         "t.item_precio2 as OriginalListPrice, t.item_precio2 as Price, COALESCE(p.prod_itbis, '') as Tax, (CASE WHEN t.item_mitbis = '=' THEN 'E' ELSE '' END)::varchar(1) as HandleTaxes, " +
                                         "t.item_descuento as DiscountPercent, t.alma_codigo as WarehouseCode, COALESCE(t.item_semanap, '') as Net, TRIM(t.item_unidad) as Unit, t.id_unidad as UnitId, " +
                                         "COALESCE(t.porc_desc_config, 0) as ProductDiscountPercent, COALESCE(t.codigo_oferta, 0) as DealId, COALESCE(t.item_kit, '') as Kit, " +
                                         "COALESCE(t.nombre_kit, '') as KitName, COALESCE(t.cantidad_combo, 0) as ComboQuantity, COALESCE(t.item_cosneto, 0) as ItemCost, t.item_fecha as Date, " +
                                         "CASE WHEN (p.prod_fraccionado = 'N') THEN false ELSE true END as Fractionated, COALESCE(p.prod_pesado, 0) as Weighty, COALESCE(p.prod_formato, 0) as Format, " +
                                         "COALESCE(p.prod_clasif_impuesto, 0) as TaxClassification, COALESCE(p.prod_cospromed, 0) as AverageCost, COALESCE(p.prod_cosultimo, 0) as LastCost, " +
                                         "COALESCE(p.aplica_ebt, false) as EbtEligible, COALESCE(p.aplica_wic, false) as WicEligible, true as Authorized, " +
                                         "(SELECT px_itbis FROM fac_impuestoproductos(t.cia_codigo, t.prod_referencia, t.item_fecha::date) AS (px_itbis numeric(6,3), py_itbis numeric(6,3))) as TaxPercent";

        /// <summary>
        /// The cashier's held sales; an empty fromDate or toDate leaves that side open.
        /// </summary>
        public async Task<Response<InvoiceHeaderTemporary>> Get(string companyCode, string cashierCode, string fromDate, string toDate)
        {
            // Only rows with an empty mov_status are listed. Insert writes '' there, so a fresh
            // hold appears in this list.
            string sql = $"SELECT {fields_header} FROM {table_name_header} WHERE cia_codigo = @companyCode AND mov_transaccion = @transaction AND mov_status = '' AND vend_codigo = @cashierCode";
            var parameters = new Dictionary<string, object> { ["companyCode"] = companyCode, ["transaction"] = transaction, ["cashierCode"] = cashierCode };

            // Each date bound is added only when given, and the text is cast to date in SQL, so it
            // must be in a format the database can parse. With both bounds empty, every listed
            // held sale of the cashier is returned.
            if (!string.IsNullOrEmpty(fromDate))
            {
                sql += " AND mov_fecha >= CAST(@fromDate AS date)";
                parameters["fromDate"] = fromDate;
            }

            if (!string.IsNullOrEmpty(toDate))
            {
                sql += " AND mov_fecha <= CAST(@toDate AS date)";
                parameters["toDate"] = toDate;
            }

            sql += " ORDER BY mov_codigo;";
            return await BaseModel.GetList<InvoiceHeaderTemporary>(AppRepository.GetSettings(), sql, parameters);
        }

        public async Task<Response<InvoiceHeaderTemporary>> Get(string companyCode, string invoiceOnHoldCode)
        {
            // Unlike the list, this read ignores mov_status, so it finds a hold by its code
            // whatever its status.
            string sql = $"SELECT {fields_header} FROM {table_name_header} WHERE cia_codigo = @companyCode AND mov_transaccion = @transaction AND mov_codigo = @invoiceOnHoldCode;";
            return await BaseModel.Get<InvoiceHeaderTemporary>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode, ["transaction"] = transaction, ["invoiceOnHoldCode"] = invoiceOnHoldCode });
        }

        public async Task<Response<InvoiceDetailTemporary>> GetDetails(string companyCode, string invoiceOnHoldCode)
        {
            // The LEFT JOIN keeps lines whose product is gone; see the detail fields for the
            // values such lines then hold.
            string sql = $"SELECT {fields_details} FROM {table_name_details} t LEFT JOIN inv_productos p ON (p.cia_codigo = t.cia_codigo AND p.prod_referencia = t.prod_referencia) " +
                         "WHERE t.cia_codigo = @companyCode AND t.mov_transaccion = @transaction AND t.mov_codigo = @invoiceOnHoldCode ORDER BY t.item_serial;";
            return await BaseModel.GetList<InvoiceDetailTemporary>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode, ["transaction"] = transaction, ["invoiceOnHoldCode"] = invoiceOnHoldCode });
        }

        public async Task<Response<InvoiceHeaderTemporary>> Insert(InvoiceHeaderTemporary invoice)
        {
            // mov_status is set to '' so that Get lists the hold. RETURNING gives back the stored
            // row through the same header fields a read uses, defaults included.
            string sql = $"INSERT INTO {table_name_header} (cia_codigo, mov_transaccion, mov_codigo, mov_fecha, numcen, vend_codigo, mov_atencion, mov_usuario, mov_cliesupl, mov_cliesupln, " +
                         "mov_cliesupld, mov_cliesuplc, mov_cliesuplt, cedula, mov_cliesuplr, mov_crecon, mov_ncftp, mov_bruto, mov_itbis, mov_descuento, mov_descuentop, mov_monto, " +
                         "mov_notas1, mov_notas2, mov_status) VALUES (@companyCode, @transaction, @invoiceOnHoldCode, @date, @costCenterCode, @cashierCode, @cashierName, @user, @customerCode, " +
                         "@customerName, @customerAddress, @customerCity, @customerPhone, @customerIdCard, @rnc, @invoiceType, @ncfTypeId, @grossAmount, @taxAmount, @discountAmount, " +
                         $"@globalDiscountPercent, @amount, @noteOne, @noteTwo, '') RETURNING {fields_header};";
            return await BaseModel.Insert<InvoiceHeaderTemporary>(AppRepository.GetSettings(), sql, GetHeaderParameters(invoice));
        }

        public async Task<Response<InvoiceHeaderTemporary>> Update(InvoiceHeaderTemporary invoice)
        {
            // The three key columns appear only in the WHERE clause, so a hold cannot be moved to
            // another code here, and mov_status is left as it is. If no row matches, nothing
            // changes.
            string sql = $"UPDATE {table_name_header} SET mov_fecha = @date, numcen = @costCenterCode, vend_codigo = @cashierCode, mov_atencion = @cashierName, mov_usuario = @user, " +
                         "mov_cliesupl = @customerCode, mov_cliesupln = @customerName, mov_cliesupld = @customerAddress, mov_cliesuplc = @customerCity, mov_cliesuplt = @customerPhone, " +
                         "cedula = @customerIdCard, mov_cliesuplr = @rnc, mov_crecon = @invoiceType, mov_ncftp = @ncfTypeId, mov_bruto = @grossAmount, mov_itbis = @taxAmount, " +
                         "mov_descuento = @discountAmount, mov_descuentop = @globalDiscountPercent, mov_monto = @amount, mov_notas1 = @noteOne, mov_notas2 = @noteTwo " +
                         "WHERE cia_codigo = @companyCode AND mov_transaccion = @transaction AND mov_codigo = @invoiceOnHoldCode;";
            return await BaseModel.Execute<InvoiceHeaderTemporary>(AppRepository.GetSettings(), sql, GetHeaderParameters(invoice));
        }

        /// <summary>
        /// Writes all lines in one statement under the header's hold code.
        /// </summary>
        public async Task<Response<InvoiceDetailTemporary>> InsertDetail(IEnumerable<InvoiceDetailTemporary> details, InvoiceHeaderTemporary invoice)
        {
            // details is enumerated once into a list. An empty list returns an empty Response
            // without touching the database.
            var list = details.ToList();
            if (list.Count == 0)
            {
                return new Response<InvoiceDetailTemporary> { ReturnedObjectList = new List<InvoiceDetailTemporary>() };
            }

            // The four values shared by all lines are bound once. Each line gets its own
            // parameters named with its index, so for three lines reference_0, reference_1 and
            // reference_2 all sit in this one dictionary.
            var parameters = new Dictionary<string, object> { ["companyCode"] = invoice.CompanyCode, ["transaction"] = transaction, ["invoiceOnHoldCode"] = invoice.InvoiceOnHoldCode, ["costCenterCode"] = invoice.CostCenterCode };
            var values = new List<string>();
            for (int i = 0; i < list.Count; i++)
            {
                var detail = list[i];
                values.Add($"(@companyCode, @transaction, @invoiceOnHoldCode, @costCenterCode, @reference_{i}, @name_{i}, @quantity_{i}, @reduce_{i}, @grossPrice_{i}, @listPrice_{i}, " +
                           $"@handleTaxes_{i}, @discountPercent_{i}, @warehouseCode_{i}, @net_{i}, @unit_{i}, @unitId_{i}, @productDiscountPercent_{i}, @dealId_{i}, @kit_{i}, " +
                           $"@kitName_{i}, @comboQuantity_{i}, @itemCost_{i}, @date_{i}, @taxPercent_{i}, @taxAmount_{i}, 'A', '')");
                parameters[$"reference_{i}"] = detail.Reference;
                parameters[$"name_{i}"] = detail.Name;
                parameters[$"quantity_{i}"] = detail.Quantity;
                parameters[$"reduce_{i}"] = detail.Reduce;
                parameters[$"grossPrice_{i}"] = detail.GrossPrice;
                parameters[$"listPrice_{i}"] = detail.ListPrice;
                // HandleTaxes 'E' is stored as '=' and anything else as '+'. When read back, '='
                // becomes 'E' again, but '+' becomes '', so only the exempt flag survives a round
                // trip.
                parameters[$"handleTaxes_{i}"] = detail.HandleTaxes == "E" ? "=" : "+";
                parameters[$"discountPercent_{i}"] = detail.DiscountPercent;
                parameters[$"warehouseCode_{i}"] = detail.WarehouseCode;
                parameters[$"net_{i}"] = detail.Net;
                parameters[$"unit_{i}"] = detail.Unit;
                parameters[$"unitId_{i}"] = detail.UnitId;
                parameters[$"productDiscountPercent_{i}"] = detail.ProductDiscountPercent;
                parameters[$"dealId_{i}"] = detail.DealId;
                parameters[$"kit_{i}"] = detail.Kit;
                parameters[$"kitName_{i}"] = detail.KitName;
                parameters[$"comboQuantity_{i}"] = detail.ComboQuantity;
                parameters[$"itemCost_{i}"] = detail.ItemCost;
                parameters[$"date_{i}"] = detail.Date;
                parameters[$"taxPercent_{i}"] = detail.TaxPercent;
                parameters[$"taxAmount_{i}"] = detail.TaxAmount;
            }

            // The column list and each VALUES tuple must stay in the same order. mov_estado is
            // always 'A' and item_status is always ''. Tax, Price, Fractionated and the other
            // read-only fields are not written.
            string sql = $"INSERT INTO {table_name_details} (cia_codigo, mov_transaccion, mov_codigo, numcen, prod_referencia, item_nombre, item_cantidad, item_rebajar, item_precio, " +
                         "item_precio2, item_mitbis, item_descuento, alma_codigo, item_semanap, item_unidad, id_unidad, porc_desc_config, codigo_oferta, item_kit, nombre_kit, " +
                         "cantidad_combo, item_cosneto, item_fecha, item_itbisp, item_itbis, mov_estado, item_status) VALUES " + string.Join(", ", values) + ";";
            return await BaseModel.Execute<InvoiceDetailTemporary>(AppRepository.GetSettings(), sql, parameters);
        }

        public async Task<Response<InvoiceHeaderTemporary>> Delete(string companyCode, string invoiceOnHoldCode)
        {
            // Removes the header only; the lines stay until DeleteDetails runs with the same
            // codes.
            string sql = $"DELETE FROM {table_name_header} WHERE cia_codigo = @companyCode AND mov_transaccion = @transaction AND mov_codigo = @invoiceOnHoldCode;";
            return await BaseModel.Execute<InvoiceHeaderTemporary>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode, ["transaction"] = transaction, ["invoiceOnHoldCode"] = invoiceOnHoldCode });
        }

        /// <summary>
        /// Clears every line of the hold in one statement and does not touch the header.
        /// </summary>
        public async Task<Response<InvoiceDetailTemporary>> DeleteDetails(string companyCode, string invoiceOnHoldCode)
        {
            string sql = $"DELETE FROM {table_name_details} WHERE cia_codigo = @companyCode AND mov_transaccion = @transaction AND mov_codigo = @invoiceOnHoldCode;";
            return await BaseModel.Execute<InvoiceDetailTemporary>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode, ["transaction"] = transaction, ["invoiceOnHoldCode"] = invoiceOnHoldCode });
        }

        /// <summary>
        /// Shared by Insert and Update so both bind the same names. InvoiceType and NCFTypeId are
        /// sent as strings because the columns hold text, which the header read casts back to
        /// integers.
        /// </summary>
        Dictionary<string, object> GetHeaderParameters(InvoiceHeaderTemporary invoice)
        {
            return new Dictionary<string, object>
            {
                ["companyCode"] = invoice.CompanyCode,
                ["transaction"] = transaction,
                ["invoiceOnHoldCode"] = invoice.InvoiceOnHoldCode,
                ["date"] = invoice.Date,
                ["costCenterCode"] = invoice.CostCenterCode,
                ["cashierCode"] = invoice.CashierCode,
                ["cashierName"] = invoice.CashierName,
                ["user"] = invoice.User,
                ["customerCode"] = invoice.CustomerCode,
                ["customerName"] = invoice.CustomerName,
                ["customerAddress"] = invoice.CustomerAddress,
                ["customerCity"] = invoice.CustomerCity,
                ["customerPhone"] = invoice.CustomerPhone,
                ["customerIdCard"] = invoice.CustomerIdCard,
                ["rnc"] = invoice.Rnc,
                ["invoiceType"] = invoice.InvoiceType.ToString(),
                ["ncfTypeId"] = invoice.NCFTypeId.ToString(),
                ["grossAmount"] = invoice.GrossAmount,
                ["taxAmount"] = invoice.TaxAmount,
                ["discountAmount"] = invoice.DiscountAmount,
                ["globalDiscountPercent"] = invoice.GlobalDiscountPercent,
                ["amount"] = invoice.Amount,
                ["noteOne"] = invoice.NoteOne,
                ["noteTwo"] = invoice.NoteTwo
            };
        }
    }
}
