namespace MiroVia.Encf;

/// <summary>
/// One electronic receipt type (31, 32, ...) of the catalogue.
/// </summary>
public class EcfType
{
	public int Id { get; set; }
	public string Code { get; set; }
	public string Name { get; set; }
	public string Description { get; set; }
}
