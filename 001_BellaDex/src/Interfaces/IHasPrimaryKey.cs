/*
 * Lets an entity name its key property, which DatabaseHelperOld uses to build key-based SQL.
 */
namespace BellaDex.Interfaces
{
    public interface IHasPrimaryKey
    {
         string PrimaryKey { get; }
    }
}
