/*
 * Describes a report format; the static methods name Id and Description as the value and display
 * members for list binding.
 */
namespace Entities.POS
{
    public class PrintFormat
    {
        public int Id { get; set; }
        public string ReportName { get; set; }
        public int ReportTypeId { get; set; }
        public string Description { get; set; }
        public int ProviderId { get; set; }

        public static string GetValueMember() => "Id";
        public static string GetDisplayMember() => "Description";
    }
}
