/*
 * Reads combos (kits) for a company. GetComboList returns one row per kit item, joined with its
 * kit header and its product, while GetComboHeader returns only the header columns. Both narrow
 * the result to one kit when a code is given and return every kit of the company when the code is
 * the empty string.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System.Threading.Tasks;
using static BusinessLayer.Repositories.POS.AppRepository;

namespace BusinessLayer.Models.POS
{
    public class CombosModel
    {

        public async Task<Response<Combos>> GetComboList(string companyCatalogCode, string comboCode)
        {
            // Only the empty string skips the filter; a null comboCode passes the test and, since
            // null concatenates as nothing, produces kit_codigo = '' instead.
            string conditional = (comboCode != "") ? " AND k.kit_codigo = '" + comboCode?.Replace("'", "''") + "' " : "";

            // The LEFT JOIN keeps kit items whose reference has no matching product row, leaving
            // the product columns null; items with a prod_cantidad of zero or less are excluded.
            string sql = "SELECT h.kit_codigo AS KitCode,h.kit_nombre AS KitName,h.kit_fecha as KitDate,h.kit_precio as KitPrice, h.kit_costo as KitCost,h.kit_modificable AS AllowModify,h.kit_imprim AS AllowPrint, k.prod_referencia AS Reference,p.prod_nombre AS ProductName,p.prod_unidad AS ProductUnit, k.prod_cantidad AS ProductQuantity, k.prod_precio AS ProductGrossPrice,k.prod_costo AS ProductCost, k.prod_preciov AS ProductPrice, p.prod_neto AS ProductNet,p.prod_codigo AS ProductCode, p.sdepa_codigo AS ProductClassificationCode, p.prod_itbis AS ProductTax,p.prod_empaque AS WriteQuantity, p.prod_precio3 AS ProductPriceThree, p.prod_precio4 AS ProductPriceFour,p.id_unidad AS UnitID FROM inv_kit_item k INNER JOIN inv_kit_head h ON (k.cia_codigo = h.cia_codigo AND k.kit_codigo = h.kit_codigo)  LEFT JOIN inv_productos p ON (p.cia_codigo = k.cia_codigo AND p.prod_referencia = k.prod_referencia)  WHERE k.cia_codigo = '" + companyCatalogCode?.Replace("'", "''") + "' " + conditional + " AND k.prod_cantidad>0";

            Response<Combos> Resp = await BaseModel.GetList<Combos>(GetSettings(), sql, true);

            return Resp;
        }
        public async Task<Response<Combos>> GetComboHeader(string companyCatalogCode, string comboCode)
        {
            // Same empty-versus-null rule as GetComboList, applied to the header alias h.
            string conditional = (comboCode != "") ? " AND h.kit_codigo = '" + comboCode?.Replace("'", "''") + "' " : "";

            string sql = "SELECT h.kit_codigo AS KitCode, h.kit_nombre AS KitName, h.kit_fecha as KitDate, h.kit_precio as KitPrice, h.kit_costo as KitCost, h.kit_modificable AS AllowModify, h.kit_imprim AS AllowPrint FROM inv_kit_head h WHERE h.cia_codigo = '" + companyCatalogCode?.Replace("'", "''") + "' " + conditional + " ";

            Response<Combos> Resp = await BaseModel.GetList<Combos>(GetSettings(), sql, true);

            return Resp;
        }
    }
}
