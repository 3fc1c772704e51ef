namespace Entities.POS
{
    /// <summary>
    /// Flags stored as numbers: 1 yes, 0 no (e.g. Product.Weighty, CompanySettings.UseElectronicWeight).
    /// </summary>
    public enum YesNo
    {
        No = 0,
        Yes = 1
    }
}
