
namespace Entities.POS
{
    /// <summary>
    /// Identifier with a description, entity and label, offered as a choice in lists. The
    /// description is the display member and the identifier is the value member.
    /// </summary>
    public class FiscalCommentIdentifier
    {
        public FiscalCommentIdentifier()
        {
        }

        /// <summary>
        /// The parameters share the property names, so this is needed to reach the properties; the
        /// label defaults to an empty string.
        /// </summary>
        public FiscalCommentIdentifier(string Identifier, string IdentifierDescription, string IdentifierEntity,string IdentifierLabel = "")
        {
            this.Identifier = Identifier;
            this.IdentifierDescription = IdentifierDescription;
            this.IdentifierEntity = IdentifierEntity;
            this.IdentifierLabel = IdentifierLabel;
        }

        public string Identifier { get; set; }

        public string IdentifierDescription { get; set; }

        public string IdentifierEntity { get; set; }

        public string IdentifierLabel { get; set; }

        public static string GetValueMember() => "Identifier";

        public static string GetDisplayMember() => "IdentifierDescription";

    }
}
