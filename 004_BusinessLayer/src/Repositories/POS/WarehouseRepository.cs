/*
 * Looks up warehouses through WarehouseModel. Every query is scoped by the company catalog code
 * and the user id held in the AppRepository base, so results depend on the current company and
 * user.
 */
using System;
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
  public class WarehouseRepository : AppRepository
  {
    public static async Task<Response<Warehouse>> GetAll()
    {
      WarehouseModel warehouseModel = new WarehouseModel();

      return await warehouseModel.GetAll(company.CompanyCatalogCode, user.UserId);
    }

    public static async Task<Response<Warehouse>> Get(string warehouseCode)
    {
      WarehouseModel warehouseModel = new WarehouseModel();

      // Adds the requested warehouseCode to the same company catalog and user filter that GetAll
      // uses.
      return await warehouseModel.Get(company.CompanyCatalogCode, user.UserId, warehouseCode);
    }

    public static async Task<Response<Warehouse>> GetDefault(string warehouseCode)
    {
      WarehouseModel warehouseModel = new WarehouseModel();

      return await warehouseModel.GetDefault(company.CompanyCatalogCode, user.UserId);
    }
  }
}
