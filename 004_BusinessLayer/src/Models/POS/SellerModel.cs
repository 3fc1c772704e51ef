/*
 * Looks up sellers in cxc_vendedores for one company: the whole list ordered by code, one seller
 * by code, or one by the key stored in vend_clave. The shared column list maps each column to a
 * Seller property by its alias.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class SellerModel
    {
        readonly string table_name = "cxc_vendedores";
        /// <summary>
        /// COALESCE turns null columns into 0, false or an empty string, so every mapped property
        /// gets a value even on rows with unset columns.
        /// </summary>
        readonly string fields = "cia_codigo as CompanyCode, vend_codigo as SellerCode, vend_nombre as SellerName, COALESCE(vend_comision, 0) as Commission, " +
                                 "COALESCE(vend_usuario, '') as UserName, COALESCE(vend_status, 0) as Status, COALESCE(vend_pormayor, false) as Wholesale, " +
                                 "COALESCE(vend_descuento, 0) as Discount, COALESCE(vend_tipoventa, 0) as SaleType, COALESCE(vend_clave, '') as SellerPassword";

        public async Task<Response<Seller>> Get(string companyCode)
        {
            string sql = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = @companyCode ORDER BY vend_codigo;";
            return await BaseModel.GetList<Seller>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode });
        }

        public async Task<Response<Seller>> Get(string companyCode, string sellerCode)
        {
            string sql = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = @companyCode AND vend_codigo = @sellerCode;";
            return await BaseModel.Get<Seller>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode, ["sellerCode"] = sellerCode });
        }

        public async Task<Response<Seller>> GetByPin(string companyCode, string pin)
        {
            // The COALESCE in fields does not apply to this WHERE, so a row whose vend_clave is
            // null matches no pin, not even an empty one.
            string sql = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = @companyCode AND vend_clave = @pin;";
            return await BaseModel.Get<Seller>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode, ["pin"] = pin });
        }
    }
}
