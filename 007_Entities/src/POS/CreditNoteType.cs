/*
 * Describes one credit note type, with a bracketed code-plus-name label and the property names
 * used as value and display members, for example "[A] Returns".
 */
namespace Entities.POS
{
    public class CreditNoteType
    {
        public string CompanyCode { get; set; }

        public string NcTypeCode { get; set; }

        public string NcTypeName { get; set; }

        public string NcType { get; set; }

        public string NcDebit { get; set; }

        public string NcCredit { get; set; }

        public int GeneratesNcf { get; set; }

        public string DisplayName => $"[{NcTypeCode}] {NcTypeName}";

        public static string GetValueMember() => "NcTypeCode";

        public static string GetDisplayMember() => "DisplayName";
    }
}
