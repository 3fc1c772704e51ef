using System;

namespace Entities.POS
{
    /// <summary>
    /// One configured comment line for fiscal printing, with type, identifier, style, barcode
    /// options, order and alignment; SetValue stores its text padded for the line width.
    /// </summary>
    public class FiscalComment
    {

        public string CompanyCode { get; set; }


        public string CashboxCode { get; set; }


        public string CommentType { get; set; }


        public string Identifier { get; set; }


        public string IdentifierLabel { get; set; }


        public string Style { get; set; }

        public bool IsBarcode { get; set; }


        public int BarcodeType { get; set; }


        public int Order { get; set; }

        public string IdentifierDescription { get; set; }

        public string IdentifierEntity { get; set; }


        public string Alignment { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// Alignment must be set before calling. For a width of 40 and a 10-character text, "R"
        /// adds 30 leading spaces, "C" adds 15 and any other value leaves the text as it is. Longer
        /// text is neither padded nor cut.
        /// </summary>
        public void SetValue(string value, int lineLenght)
        {
            Value = value;

            if (Alignment.Equals("R"))
                Value = new string(' ', Math.Max(0, lineLenght - Value.Length)) + Value;
            else if (Alignment.Equals("C"))
                Value = new string(' ', Math.Max(0, (lineLenght - Value.Length) / 2)) + Value;
        }
    }
}
