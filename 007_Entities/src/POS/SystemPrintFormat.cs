/*
 * Describes a selectable print format with its program code, names, note and default flag. The
 * static helpers use nameof to give Id as the value member and Description as the display member.
 */
namespace Entities.POS
{
    public class SystemPrintFormat
    {
        public int Id { get; set; }
        public string PrgCode { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public string Note { get; set; }
        public bool Default { get; set; }

        public static string GetValueMember()
        {
            return nameof(Id);
        }

        public static string GetDisplayMember()
        {
            return nameof(Description);
        }
    }
}
