/*
 * Holds a company row mapped to table columns through Column attributes. Setting CompanyRnc also
 * derives a separate copy of it that keeps only the digits, exposed as rnc.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using System.Linq;
using MiroVia.Interface;

namespace MiroVia;
public class Company : IHasPrimaryKey
{
	[JsonIgnore] string company_rnc;
	[Column("cia_codigo")]
	public string CompanyCode { get; set; }
	[Column("cia_nombre")]
	public string Name { get; set; }
	[Column("cia_direccion")]
	public string Address { get; set; }
	[Column("cia_facturacionelectronica")]
	public bool ElectronicBilling { get; set; }
	[Column("cia_rnc")]
	public string CompanyRnc
	{
		get { return company_rnc; }
		// A null value becomes empty in both fields. For example, " 1-01-23456-7 " stores
		// "1-01-23456-7" and sets rnc to "101234567".
		set
		{
				company_rnc = value?.Trim() ?? string.Empty;
				rnc = new string(value?.Where(char.IsDigit).ToArray()).Trim();
		}
	}
	public string rnc { get; private set; }
	[JsonIgnore]
	public string PrimaryKey { get { return "cia_codigo"; } }
}
