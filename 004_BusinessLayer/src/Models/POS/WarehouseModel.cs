/*
 * Reads the warehouses a user may use in a company. Each query joins inv_almacenes with the
 * assignment table sis_usu_almacen on company and warehouse code, and keeps only status 'A' rows
 * for that user. GetAll returns the whole list ordered by code, Get narrows it to one warehouse
 * code, and GetDefault narrows it to the assignment marked predeterminado.
 */
using Entities;
using Entities.POS;
using DataLayer;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class WarehouseModel
    {
        public async Task<Response<Warehouse>> GetAll(string companyCode, int userId)
        {
            string sql = "SELECT a.cia_codigo as CompanyCode, a.alma_codigo as WarehouseCode, a.alma_nombre as WarehouseName, " +
                         "ua.predeterminado as DefaultWarehouse " +
                         "FROM inv_almacenes a INNER JOIN sis_usu_almacen ua ON (ua.cia_codigo = a.cia_codigo AND ua.alma_codigo = a.alma_codigo) " +
                         "WHERE a.cia_codigo = '" + companyCode?.Replace("'", "''") + "' AND a.alma_status = 'A'" +
                         $" AND ua.usua_item = {userId}" +
                         $" ORDER BY a.alma_codigo ASC;";
            return await BaseModel.GetList<Warehouse>(AppRepository.GetSettings(), sql);
        }

        public async Task<Response<Warehouse>> Get(string companyCode, int userId, string warehouseCode)
        {
            string sql = "SELECT a.cia_codigo as CompanyCode, a.alma_codigo as WarehouseCode, a.alma_nombre as WarehouseName, " +
                         "ua.predeterminado as DefaultWarehouse " +
                         "FROM inv_almacenes a INNER JOIN sis_usu_almacen ua ON (ua.cia_codigo = a.cia_codigo AND ua.alma_codigo = a.alma_codigo) " +
                         "WHERE a.cia_codigo = '" + companyCode?.Replace("'", "''") + "' AND a.alma_status = 'A'" +
                         $" AND ua.usua_item = {userId}" +
                         $" AND a.alma_codigo = '" + warehouseCode?.Replace("'", "''") + "';";
            return await BaseModel.Get<Warehouse>(AppRepository.GetSettings(), sql);
        }

        public async Task<Response<Warehouse>> GetDefault(string companyCode, int userId)
        {
            string sql = "SELECT a.cia_codigo as CompanyCode, a.alma_codigo as WarehouseCode, a.alma_nombre as WarehouseName, " +
                         "ua.predeterminado as DefaultWarehouse " +
                         "FROM inv_almacenes a INNER JOIN sis_usu_almacen ua ON (ua.cia_codigo = a.cia_codigo AND ua.alma_codigo = a.alma_codigo) " +
                         "WHERE a.cia_codigo = '" + companyCode?.Replace("'", "''") + "' AND a.alma_status = 'A'" +
                         $" AND ua.usua_item = {userId}" +
                         $" AND ua.predeterminado;";
            return await BaseModel.Get<Warehouse>(AppRepository.GetSettings(), sql);
        }
    }
}
