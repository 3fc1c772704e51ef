namespace Entities.POS
{
    /// <summary>
    /// Id and name pair for modification types, exposing its binding member names.
    /// </summary>
    public class EcfModificationType
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public static string GetValueMember() => "Id";

        public static string GetDisplayMember() => "Name";
    }
}
