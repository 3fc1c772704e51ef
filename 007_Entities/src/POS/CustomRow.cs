namespace Entities.POS
{
    /// <summary>
    /// Generic pair of a value string and a display string; the parameterless constructor leaves
    /// both null.
    /// </summary>
    public class CustomRow
    {
        public CustomRow()
        {
        }
        public CustomRow(string valueMember, string displayMember)
        {
            ValueMember = valueMember;
            DisplayMember = displayMember;
        }
        public string ValueMember { get; set; }

        public string DisplayMember { get; set; }
    }
}
