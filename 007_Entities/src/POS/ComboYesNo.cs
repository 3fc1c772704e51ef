namespace Entities.POS
{
    /// <summary>
    /// Yes/no/all choice for filter combos: Value 1 yes, 0 no, -1 all.
    /// </summary>
    public class ComboYesNo
    {
        public ComboYesNo(string Name, int Value)
        {
            this.Name = Name;
            this.Value = Value;
        }

        public string Name { get; set; }
        public int Value { get; set; }

        public static string GetDisplayMember() => "Name";
        public static string GetValueMember() => "Value";
    }
}
