/*
 * Names a unit, with its id and an ECF equivalent code.
 */
namespace Entities.POS
{
    public class Unit
    {
        public string UnitName { get; set; }
        public int UnitId { get; set; }
        public int EcfEquivalentCode { get; set; }
    }
}
