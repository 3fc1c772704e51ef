/*
 * Static entry points for reading, inserting and updating vouchers. Each one creates a fresh
 * VouchersModel or VouchersLogModel and awaits a single call on it. InsertVoucher and
 * UpdateInvoiceVouchers also pass context the caller does not supply: company, cashbox and user
 * data, and the temporary invoice header. These come from members reached through the
 * AppRepository base, so those two methods act on whatever that shared state holds at call time.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
  public class VouchersRepository : AppRepository
  {
    #region Actions
    public static async Task<Response<LogVouchers>> GetVouchersLog(int TransactionID)
    {
      VouchersLogModel vouchersLogModel = new VouchersLogModel();

      return await vouchersLogModel.Get(TransactionID);
    }

    public static async Task<Response<Vouchers>> GetVouchers(string TransactionType, int TransactionID)
    {
      VouchersModel vouchersModel = new VouchersModel();

      return await vouchersModel.Get(TransactionType, TransactionID);
    }

    public static async Task<Response<LogVouchers>> InsertLog(LogVouchers logVouchers)
    {
      VouchersLogModel invoiceTaxesHistoricModel = new VouchersLogModel();

      return await invoiceTaxesHistoricModel.InsertLog(logVouchers);
    }

    public static async Task<Response<Vouchers>> InsertVoucher(Vouchers voucher)
    {
      VouchersModel vouchersModel = new VouchersModel();

      // Alongside the voucher, the model receives the company code, cashbox code, user id and user
      // name, all taken from the shared base state.
      return await vouchersModel.InsertVoucher(company.CompanyCode, voucher, cashbox.CashboxCode, user.UserId, user.Name);
    }

    public static async Task<Response<Vouchers>> UpdateVoucher(Vouchers voucher)
    {
      VouchersModel vouchersModel = new VouchersModel();

      return await vouchersModel.Update(voucher);
    }

    public static async Task<Response<Vouchers>> UpdateInvoiceVouchers(List<Vouchers> vouchers)
    {
      VouchersModel vouchersModel = new VouchersModel();

      // The whole list is updated together with the invoiceHeaderTemporary held in the base, not a
      // header passed in by the caller.
      return await vouchersModel.Update(vouchers, invoiceHeaderTemporary);
    }
    #endregion Actions
  }
}
