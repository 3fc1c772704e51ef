namespace MiroVia.Ncf;

/// <summary>
/// One receipt type (01, 02, ...) of the catalogue; lists bind Id as value and Name as text.
/// </summary>
public class NcfType
{
	public int Id { get; set; }
	public string Code { get; set; }
	public string Name { get; set; }
	public string Description { get; set; }

	public static string GetDisplayMember() => nameof(Name);
	public static string GetValueMember() => nameof(Id);
}
