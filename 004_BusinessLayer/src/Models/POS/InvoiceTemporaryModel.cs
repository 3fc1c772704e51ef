/*
 * Keeps the lines of a sale in progress in one table, driving all SQL from a single
 * column-to-property map so that inserts, updates and reads stay in step. Parameters are filled by
 * reflection from that map and named after the columns, with an index suffix when several lines go
 * into one statement. Reads and inserts return rows through the same field list, which adds the
 * row serial, a fallback name and the product's tax percent. Lines are removed singly by record
 * number or in groups by sequence, combo or bonification. GetComboList builds unsaved lines from a
 * combo's definition.
 */
using System;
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
    /// Lines of the sale in progress, kept per company and cashbox balancing sequence so an
    /// interrupted sale can be reloaded. A line is identified by its record number.
    /// </summary>
    public class InvoiceTemporaryModel
    {
        readonly string table_name = "inv_factura_temporal";

        /// <summary>
        /// Stored columns and the property each one holds, in insert order.
        /// </summary>
        static readonly (string Column, string Property)[] columns =
        {
            ("cia_codigo", "CompanyCode"), ("cuad_secuencia", "CashboxBalancingSequence"), ("item_fecha", "Date"), ("item_registro", "RecordNumber"),
            ("mov_codigo", "InvoiceCode"), ("prod_referencia", "Reference"), ("item_nombre", "Name"), ("item_cantidad", "Quantity"), ("item_rebajar", "Reduce"),
            ("item_oferta", "Deal"), ("item_precio", "GrossPrice"), ("item_precio2", "ListPrice"), ("item_precioorig", "OriginalGrossPrice"),
            ("item_precio2orig", "OriginalListPrice"), ("item_impuesto", "Tax"), ("item_mitbis", "HandleTaxes"), ("item_identificador", "TaxIdentifier"),
            ("clasif_impuestos", "TaxClassification"), ("alma_codigo", "WarehouseCode"), ("item_neto", "Net"), ("item_unidad", "Unit"), ("id_unidad", "UnitId"),
            ("item_descuentop", "DiscountPercent"), ("item_descuento", "DiscountAmount"), ("porc_desc_config", "ProductDiscountPercent"), ("item_kit", "Kit"),
            ("cantidad_combo", "ComboQuantity"), ("nombre_kit", "KitName"), ("item_fraccionado", "Fractionated"), ("item_pesado", "Weighty"),
            ("item_formato", "Format"), ("codigo_oferta", "DealId"), ("codigo_bonificacion", "BonificationCode"), ("id_bonificacion", "BonificationId"),
            ("cantidad_cabecera", "HeaderQuantity"), ("tipo_oferta", "OfferType"), ("item_tipo_oferta", "ItemOfferType"),
            ("prod_referencia_bonificacion", "BonificationProductReference"), ("costo_promedio", "AverageCost"), ("ultimo_costo", "LastCost"),
            ("item_costo", "ItemCost"), ("prod_precio", "Price"), ("item_autorizado", "Authorized"), ("item_modificable", "AllowModify"),
            ("item_imprimir", "AllowPrint"), ("aplica_ebt", "EbtEligible"), ("aplica_wic", "WicEligible")
        };

        /// <summary>
        /// Name falls back to the product's name and TaxPercent is the product's tax for the line
        /// date, so a line inserted from a bare product comes back complete.
        /// </summary>
        readonly string fields = "t.item_serial as DetailId, " + string.Join(", ", columns.Where(c => c.Property != "Name").Select(c => $"t.{c.Column} as {c.Property}")) +
                                 ", COALESCE(NULLIF(t.item_nombre, ''), (SELECT TRIM(p.prod_nombre) FROM inv_productos p WHERE p.cia_codigo = t.cia_codigo AND p.prod_referencia = t.prod_referencia LIMIT 1), '') as Name" +
                                 ", COALESCE((SELECT px_itbis FROM fac_impuestoproductos(t.cia_codigo, t.prod_referencia, t.item_fecha::date) AS (px_itbis numeric(6,3), py_itbis numeric(6,3))), 0) as TaxPercent";

        /// <summary>
        /// Reads each mapped property by reflection into a parameter named after the column plus
        /// the suffix, adding to the dictionary passed in and returning it. With suffix "_2", for
        /// example, the company goes to cia_codigo_2. A property name missing from the entity makes
        /// GetProperty return null, and GetValue then throws.
        /// </summary>
        static Dictionary<string, object> GetParameters(InvoiceDetailTemporary detail, Dictionary<string, object> parameters, string suffix = "")
        {
            foreach (var column in columns)
            {
                parameters[column.Column + suffix] = typeof(InvoiceDetailTemporary).GetProperty(column.Property).GetValue(detail);
            }
            return parameters;
        }

        static string GetValues(string suffix = "") => "(" + string.Join(", ", columns.Select(c => "@" + c.Column + suffix)) + ")";

        public async Task<Response<InvoiceDetailTemporary>> Get(string companyCode, double cashboxBalancingSequence, string date)
        {
            // Only the date part of item_fecha is compared, so lines from other days under the
            // same sequence are not returned. Rows come back in record-number order.
            string sql = $"SELECT {fields} FROM {table_name} t WHERE t.cia_codigo = @companyCode AND t.cuad_secuencia = @sequence AND t.item_fecha::date = CAST(@date AS date) ORDER BY t.item_registro;";
            return await BaseModel.GetList<InvoiceDetailTemporary>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode, ["sequence"] = cashboxBalancingSequence, ["date"] = date });
        }

        public async Task<Response<InvoiceDetailTemporary>> Insert(InvoiceDetailTemporary detail)
        {
            // The table is aliased t because the RETURNING field list refers to t. The inserted
            // row comes back in read form, with DetailId and the computed fields.
            string sql = $"INSERT INTO {table_name} AS t ({string.Join(", ", columns.Select(c => c.Column))}) VALUES {GetValues()} RETURNING {fields};";
            return await BaseModel.Insert<InvoiceDetailTemporary>(AppRepository.GetSettings(), sql, GetParameters(detail, new Dictionary<string, object>()));
        }

        /// <summary>
        /// Inserts all lines in one statement. A non-empty invoiceCode is written on every line;
        /// an empty one keeps each line's own.
        /// </summary>
        public async Task<Response<InvoiceDetailTemporary>> Insert(List<InvoiceDetailTemporary> details, string invoiceCode)
        {
            if (details == null || details.Count == 0)
            {
                return new Response<InvoiceDetailTemporary> { ReturnedObjectList = new List<InvoiceDetailTemporary>() };
            }

            var parameters = new Dictionary<string, object>();
            for (int i = 0; i < details.Count; i++)
            {
                // When invoiceCode is given, the caller's objects are changed in place, so the
                // list passed in carries the new code afterwards.
                if (!string.IsNullOrEmpty(invoiceCode))
                {
                    details[i].InvoiceCode = invoiceCode;
                }
                // Each line binds under its own suffix into the shared dictionary, and the VALUES
                // tuples below use the same index, so line i reads @cia_codigo_i.
                GetParameters(details[i], parameters, "_" + i);
            }

            string sql = $"INSERT INTO {table_name} AS t ({string.Join(", ", columns.Select(c => c.Column))}) VALUES " +
                         string.Join(", ", details.Select((d, i) => GetValues("_" + i))) + $" RETURNING {fields};";
            return await BaseModel.Insert<InvoiceDetailTemporary>(AppRepository.GetSettings(), sql, parameters);
        }

        /// <summary>
        /// Saves every stored column of the line; AffectedRows 0 means the line was not found.
        /// </summary>
        public async Task<Response<InvoiceDetailTemporary>> Update(InvoiceDetailTemporary detail)
        {
            // The key columns are set from the same parameters they are matched by, so they stay
            // unchanged. Every other mapped column overwrites the stored value, including blanks
            // and nulls on the entity.
            string sql = $"UPDATE {table_name} SET " + string.Join(", ", columns.Select(c => $"{c.Column} = @{c.Column}")) +
                         " WHERE cia_codigo = @cia_codigo AND cuad_secuencia = @cuad_secuencia AND item_registro = @item_registro;";
            return await BaseModel.Execute<InvoiceDetailTemporary>(AppRepository.GetSettings(), sql, GetParameters(detail, new Dictionary<string, object>()));
        }

        public async Task<Response<InvoiceDetailTemporary>> Delete(string companyCode, double cashboxBalancingSequence)
        {
            // Removes every line of the sequence whatever its date, unlike Get, which reads only
            // one day.
            string sql = $"DELETE FROM {table_name} WHERE cia_codigo = @companyCode AND cuad_secuencia = @sequence;";
            return await BaseModel.Execute<InvoiceDetailTemporary>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode, ["sequence"] = cashboxBalancingSequence });
        }

        public async Task<Response<InvoiceDetailTemporary>> DeleteDetail(string companyCode, double cashboxBalancingSequence, InvoiceDetailTemporary detail)
        {
            // Only RecordNumber is taken from detail; company and sequence come from the
            // arguments, not from the line.
            string sql = $"DELETE FROM {table_name} WHERE cia_codigo = @companyCode AND cuad_secuencia = @sequence AND item_registro = @recordNumber;";
            return await BaseModel.Execute<InvoiceDetailTemporary>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode, ["sequence"] = cashboxBalancingSequence, ["recordNumber"] = detail.RecordNumber });
        }

        public async Task<Response<InvoiceDetailTemporary>> DeleteCombo(string companyCode, double cashboxBalancingSequence, string comboCode)
        {
            // Removes all lines that share item_kit, so every component of that combo goes in one
            // call. If the same combo was added twice, both copies are removed together.
            string sql = $"DELETE FROM {table_name} WHERE cia_codigo = @companyCode AND cuad_secuencia = @sequence AND item_kit = @comboCode;";
            return await BaseModel.Execute<InvoiceDetailTemporary>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode, ["sequence"] = cashboxBalancingSequence, ["comboCode"] = comboCode });
        }

        public async Task<Response<InvoiceDetailTemporary>> DeleteBonificaton(string companyCode, double cashboxBalancingSequence, int bonificationCode)
        {
            // Like DeleteCombo, this removes a group: all lines with this bonification code,
            // whatever their record numbers.
            string sql = $"DELETE FROM {table_name} WHERE cia_codigo = @companyCode AND cuad_secuencia = @sequence AND codigo_bonificacion = @bonificationCode;";
            return await BaseModel.Execute<InvoiceDetailTemporary>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode, ["sequence"] = cashboxBalancingSequence, ["bonificationCode"] = bonificationCode });
        }

        /// <summary>
        /// The components of one combo as sale lines for the given date: one unit of the combo,
        /// priced as the combo defines them.
        /// </summary>
        public async Task<Response<InvoiceDetailTemporary>> GetComboList(string companyCode, string comboCode, string date)
        {
            // Component lines come with Reduce 1, Deal 0 and ComboQuantity 1. Prices are taken
            // from the combo item rather than the product list, and Quantity is the item's
            // quantity in one combo. Components with zero or negative quantity are skipped. A
            // missing product still yields a line, with blank or zero product fields and
            // Fractionated true. Record number, sequence and invoice code are not selected here.
            string sql = "SELECT k.cia_codigo as CompanyCode, CAST(@date AS date) as Date, TRIM(k.prod_referencia) as Reference, COALESCE(TRIM(p.prod_nombre), '') as Name, " +
                         "k.prod_cantidad as Quantity, 1 as Reduce, 0 as Deal, k.prod_precio as GrossPrice, k.prod_preciov as ListPrice, k.prod_precio as OriginalGrossPrice, " +
                         "k.prod_preciov as OriginalListPrice, COALESCE(p.prod_itbis, '') as Tax, COALESCE(p.prod_neto, '') as Net, COALESCE(TRIM(p.prod_unidad), '') as Unit, " +
                         "COALESCE(p.id_unidad, 0) as UnitId, TRIM(h.kit_codigo) as Kit, TRIM(h.kit_nombre) as KitName, 1 as ComboQuantity, " +
                         "COALESCE(h.kit_modificable, false) as AllowModify, COALESCE(h.kit_imprim, false)::int as AllowPrint, k.prod_costo as ItemCost, " +
                         "COALESCE(p.prod_cospromed, 0) as AverageCost, COALESCE(p.prod_cosultimo, 0) as LastCost, k.prod_preciov as Price, " +
                         "CASE WHEN (p.prod_fraccionado = 'N') THEN false ELSE true END as Fractionated, COALESCE(p.prod_pesado, 0) as Weighty, COALESCE(p.prod_formato, 0) as Format, " +
                         "COALESCE(p.prod_clasif_impuesto, 0) as TaxClassification, COALESCE(ci.identificador, '') as TaxIdentifier, " +
                         "COALESCE(p.aplica_ebt, false) as EbtEligible, COALESCE(p.aplica_wic, false) as WicEligible, " +
                         "COALESCE((SELECT px_itbis FROM fac_impuestoproductos(k.cia_codigo, k.prod_referencia, CAST(@date AS date)) AS (px_itbis numeric(6,3), py_itbis numeric(6,3))), 0) as TaxPercent " +
                         "FROM inv_kit_item k INNER JOIN inv_kit_head h ON (k.cia_codigo = h.cia_codigo AND k.kit_codigo = h.kit_codigo) " +
                         "LEFT JOIN inv_productos p ON (p.cia_codigo = k.cia_codigo AND p.prod_referencia = k.prod_referencia) " +
                         "LEFT JOIN inv_clasificacion_impuesto ci ON (ci.id_clasificacion = p.prod_clasif_impuesto) " +
                         "WHERE k.cia_codigo = @companyCode AND k.kit_codigo = @comboCode AND k.prod_cantidad > 0 ORDER BY k.prod_referencia;";
            return await BaseModel.GetList<InvoiceDetailTemporary>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode, ["comboCode"] = comboCode, ["date"] = date });
        }
    }
}
