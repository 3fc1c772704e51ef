/*
 * Describes a warehouse with its code, name and default flag. The helpers return WarehouseCode and
 * WarehouseName as literal strings, which do not follow a property rename.
 */
namespace Entities.POS
{
    public class Warehouse
    {
        public string CompanyCode { get; set; }
        public string WarehouseCode { get; set; }
        public string WarehouseName { get; set; }
        public bool DefaultWarehouse { get; set; }

        public static string GetValueMember() { return "WarehouseCode"; }
        public static string GetDisplayMember() { return "WarehouseName"; }
    }
}
