using T = System.String;

namespace Entities.POS
{
    /// <summary>
    /// Fiscal comment identifier listed in selection controls, with a description and an entity.
    /// </summary>
    public class FiscalCommentIdentifier
    {
        public FiscalCommentIdentifier()
        {
        }

        /// <summary>
        /// The parameters share the property names, which is why this. is needed. IdentifierLabel
        /// is optional and defaults to empty.
        /// </summary>
        public FiscalCommentIdentifier(T Identifier, T IdentifierDescription, T IdentifierEntity,T IdentifierLabel = "")
        {
            this.Identifier = Identifier;
            this.IdentifierDescription = IdentifierDescription;
            this.IdentifierEntity = IdentifierEntity;
            this.IdentifierLabel = IdentifierLabel;
        }

        public T Identifier { get; set; }

        public T IdentifierDescription { get; set; }

        public T IdentifierEntity { get; set; }

        public T IdentifierLabel { get; set; }

        /// <summary>
        /// These return binding member names, which must match the property names.
        /// </summary>
        public static T GetValueMember() => "Identifier";

        public static T GetDisplayMember() => "IdentifierDescription";

    }
}
