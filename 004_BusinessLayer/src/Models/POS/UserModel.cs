/*
 * Authenticates a user against sis_usuarios and joins the seller table to add the seller's name.
 */
using Entities;
using Entities.POS;
using DataLayer;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class UserModel
    {
        private readonly string table_name = "sis_usuarios";
        private readonly string fields = "usua_item::integer UserId, usua_tipo UserType, usua_cajero CashierCode, usua_login Login, usua_clave as Password, usua_nombre as Name, u.vend_codigo SellerCode, coalesce(usua_venta,1)::smallint as UserSale, " +
                                         "usu_caja CashboxCode, usua_precio_predet DefaultPrice, usua_cambiar_itbis ChangeTax, set_desc_producto ProductDiscount, coalesce(v.vend_nombre,'') as SellerName";

        public Task<Response<User>> Get(string user, string password)
        {
            // The user text may match either the cashier code or the login. The password is
            // compared only in the form Utilities.Encrypt produces, so stored values must use the
            // same encryption. The LEFT JOIN and coalesce give an empty SellerName for users
            // without a seller.
            string sql = "SELECT " + this.fields + " FROM " + this.table_name + " u LEFT JOIN cxc_vendedores v ON (v.vend_codigo = u.vend_codigo) WHERE (usua_cajero = '" + user?.Replace("'", "''") + "' OR usua_login = '" + user?.Replace("'", "''") + "') AND usua_clave = '" + Utilities.Encrypt(password) + "'";
            return DataLayer.BaseModel.Get<User>(AppRepository.GetSettings(), sql);
        }



    }
}
