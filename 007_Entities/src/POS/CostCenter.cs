namespace Entities.POS
{
    /// <summary>
    /// Cost center (branch) of the company (cntrecen).
    /// </summary>
    public class CostCenter
    {
        public CostCenter()
        {
        }

        /// <summary>
        /// List entry without a code, e.g. "(Todos)" for all cost centers.
        /// </summary>
        public CostCenter(string description)
        {
            CostCenterCode = string.Empty;
            Description = description;
            DescriptionText = description;
        }

        public string CompanyCode { get; set; }
        public string CostCenterCode { get; set; }
        public string Description { get; set; }
        public string Logo { get; set; }
        public string Address { get; set; }
        public string Phones { get; set; }
        public string DescriptionText { get; set; }

        public static string GetValueMember() => "CostCenterCode";
        public static string GetDisplayMember() => "DescriptionText";

        /// <summary>
        /// Two entries are the same cost center when their codes are, so the session's cost
        /// center selects its entry in a list loaded on its own.
        /// </summary>
        public override bool Equals(object obj) => obj is CostCenter costCenter && costCenter.CostCenterCode == CostCenterCode;
        public override int GetHashCode() => CostCenterCode?.GetHashCode() ?? 0;

        /// <summary>
        /// Looks up a property by name. An unknown name makes GetProperty return null, and the call
        /// then throws NullReferenceException.
        /// </summary>
        public object GetValue(string propertyName)
        {
            return typeof(CostCenter).GetProperty(propertyName).GetValue(this, null);
        }
    }
}
