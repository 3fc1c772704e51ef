/*
 * Holds a tax classification's identifier, description, rate and the FromDate to ToDate range it
 * covers.
 */
using System;

namespace Entities.POS
{
    public class TaxClassification
    {
        public int ClassificationId { get; set; }
        public string Description { get; set; }
        public string Identifier { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public double Tax { get; set; }
    }
}
