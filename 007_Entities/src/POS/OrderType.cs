/*
 * A name/value pair for list controls. The static methods name Name and Value as the display and
 * value members for binding.
 */
namespace Entities.POS
{
  public  class OrderType
    {
        public OrderType() //Es necesario para los combos enlazados
        {

        }
        public OrderType(string Name, string Value)
        {
            this.Name = Name;
            this.Value = Value;
        }
        public string Name { get; set; }
        public string Value { get; set; }
        public static string GetDisplayMember() => "Name";
        public static string GetValueMember() => "Value";
    }
}
