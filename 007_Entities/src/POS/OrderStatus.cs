/*
 * A name/value pair for list controls. The static methods return the property names used as
 * display and value members, so they must be updated if Name or Value is renamed.
 */
using System.Runtime.InteropServices.ComTypes;

namespace Entities.POS
{
    public class OrderStatus
    {
        public OrderStatus() //Es necesario para los combos enlazados
        {

        }
        /// <summary>
        /// The parameters share the properties' names, so this. is needed to assign the properties.
        /// </summary>
        public OrderStatus(string Name,string Value) {
            this.Name = Name;
            this.Value = Value;
        }
        public string Name { get; set; }
        public string Value { get; set; }

        public static string GetDisplayMember() => "Name";
        public static string GetValueMember() => "Value";
    }
}
