/*
 * Lists every voucher provider in proveedores_vouchers as VoucherSupplier rows with id and name,
 * unfiltered and unordered.
 */
using Entities.POS;
using DataLayer;
using BusinessLayer.Repositories.POS;
using Entities;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    public class VoucherSupplierModel
    {
        private readonly string table_name = "proveedores_vouchers";
        private readonly string fields = "codigo as VoucherSupplierId, nombre as Name";

        public async Task<Response<VoucherSupplier>> Get()
        {
            string sql = "SELECT " + this.fields + " FROM " + this.table_name;
            return await BaseModel.GetList<VoucherSupplier>(AppRepository.GetSettings(), sql);
        }
    }
}
