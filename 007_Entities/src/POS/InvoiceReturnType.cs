/*
 * Describes a kind of invoice return, with its name, note and date. The static methods give
 * ReturnTypeId and ReturnTypeName as the value and display members for list binding.
 */
using System;

namespace Entities.POS
{
    public class InvoiceReturnType
    {
        public int ReturnTypeId { get; set; }
        public string ReturnTypeName { get; set; }
        public string ReturnTypeNote { get; set; }
        public DateTime ReturnTypeDate { get; set; }

        /// <summary>
        /// The returned string must match a property name exactly, so renaming ReturnTypeId
        /// requires updating this.
        /// </summary>
        public static string GetValueMember()
        {
            return "ReturnTypeId";
        }

        public static string GetDisplayMember()
        {
            return "ReturnTypeName";
        }

        public InvoiceReturnType() { }
    }
}
