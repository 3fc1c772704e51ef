/*
 * Maps one company's signing settings, keyed by cia_codigo. They cover the provider type, the
 * signing endpoint, credentials, an API key, an active flag and a retry count.
 */
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using MiroVia.Interface;

namespace MiroVia.Encf;
public class EcfSetting : IHasPrimaryKey
{
	[Column("cia_codigo")]
	public string CompanyCode { get; set; }
	[Column("provider_type")]
	public string ProviderType { get; set; }
	[Column("endpoint_firmar_cfe")]
	public string EndpointSignCfe { get; set; }
	[Column("username")]
	public string UserName { get; set; }
	[Column("userpassword")]
	public string UserPassword { get; set; }
	[Column("api_key")]
	public string ApiKey { get; set; }
	[Column("activa")]
	public bool Active { get; set; }
	[Column("cantidad_intentos_valida_encf")]
	public int RetryNumber { get; set; }
	/// <summary>
	/// Returns cia_codigo, the same column that CompanyCode maps to through its Column attribute.
	/// </summary>
	[JsonIgnore]
	public string PrimaryKey
	{
		get { return "cia_codigo"; }
	}
}
