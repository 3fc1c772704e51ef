namespace Entities.POS
{
    /// <summary>
    /// Product department (inv_departamentos) shown as a tile at the sale screen.
    /// </summary>
    public class Classification
    {
        public string CompanyCode { get; set; }
        public int ClassificationId { get; set; }
        public string ClassificationCode { get; set; }
        public string ClassificationName { get; set; }
        public bool DontShowInRestaurant { get; set; }
        public string ImageName { get; set; }
    }
}
