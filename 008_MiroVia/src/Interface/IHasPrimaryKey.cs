/*
 * Lets an entity report the name of its key column rather than the key's value.
 */
namespace MiroVia.Interface;
public interface IHasPrimaryKey
{
	string PrimaryKey { get; }
}
