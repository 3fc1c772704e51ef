/*
 * Returns voucher supplier data by creating a VoucherSupplierModel and awaiting its Get, with no
 * arguments or shared state involved.
 */
using System;
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
  public class VoucherSupplierRepository : AppRepository
  {
    #region Actions
    public static async Task<Response<VoucherSupplier>> Get()
    {
      VoucherSupplierModel voucherSupplierModel = new VoucherSupplierModel();

      return await voucherSupplierModel.Get();
    }
    #endregion Actions
  }
}
