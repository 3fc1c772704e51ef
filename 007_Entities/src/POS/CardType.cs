/*
 * Describes a card type and the description each terminal supplier uses for it. GetValueMember and
 * GetDisplayMember name the id and name properties for data binding.
 */
namespace Entities.POS
{
    /// <summary>
    /// Card type (sis_tipo_tarjeta) with the names the terminals report for it.
    /// </summary>
    public class CardType
    {
        /// <summary>
        /// Lets loaders create an empty instance and set the properties one at a time.
        /// </summary>
        public CardType()
        {
        }

        public CardType(int cardTypeId, string cardTypeName)
        {
            CardTypeId = cardTypeId;
            CardTypeName = cardTypeName;
        }

        public string CompanyCode { get; set; }
        public int CardTypeId { get; set; }
        public string CardTypeName { get; set; }
        public string QuaberixDescription { get; set; }
        public string CardNetDescription { get; set; }

        /// <summary>
        /// These strings must match the property names exactly. Renaming CardTypeId or CardTypeName
        /// breaks any binding that uses them.
        /// </summary>
        public static string GetValueMember() => "CardTypeId";
        public static string GetDisplayMember() => "CardTypeName";
    }
}
