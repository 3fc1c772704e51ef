namespace MiroVia.Encf
{
	/// <summary>
	/// The message part of the provider's validation payload.
	/// </summary>
	public class EtaxcoreMsj
	{
		public string TrackId { get; set; }
		public string Codigo { get; set; }
		public string Estado { get; set; }
		public string Rnc { get; set; }
		public string ENCF { get; set; }
		public bool SecuenciaUtilizada { get; set; }
		public string FechaRecepcion { get; set; }
	}
}
