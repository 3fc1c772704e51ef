/*
 * Holds validation response data: a message object, error text, state, QR data, signature and
 * signature time.
 */
namespace MiroVia.Encf
{
	public class EtaxcoreValidationData
	{
		public EtaxcoreMsj Msj { get; set; }
		public string MsjError { get; set; }
		public string Estado { get; set; }
		public string QrData { get; set; }
		public string Signature { get; set; }
		public string SignatureDateTime { get; set; }
	}
}
