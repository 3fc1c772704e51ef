/*
 * Maps one row of a company's numbering range, keyed by the id column. The row holds serie and
 * type, the start, end, current and alert numbers, an expiration date and an active flag.
 */
using System;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using MiroVia.Interface;

namespace MiroVia.Encf;
public class EcfSequence : IHasPrimaryKey
{
    [Column("id")]
    public int Id { get; set; }
    [Column("cia_codigo")]
		public string CompanyCode { get; set; }
		[Column("serie")]
    public string Serie { get; set; }
		[Column("tipo")]
    public string Type { get; set; }
		[Column("secuencia_inicial")]
    public int InitialSequence { get; set; }
		[Column("secuencia_final")]
    public int FinalSequence { get; set; }
		/// <summary>
		/// CurrentSequence, InitialSequence and FinalSequence are independent ints, and nothing
		/// here keeps the current number inside the range.
		/// </summary>
		[Column("secuencia_actual")]
    public int CurrentSequence { get; set; }
		[Column("secuencia_aviso")]
    public int AlertSequence { get; set; }
		[Column("fecha_vencimiento")]
    public DateTime ExpirationDate { get; set; }
		[Column("activa")]
    public bool Active { get; set; }
    /// <summary>
    /// Returns the key column's name, not its value, and JsonIgnore leaves it out of serialized
    /// output.
    /// </summary>
    [JsonIgnore]
    public string PrimaryKey
    {
        get { return "id"; }
    }
}
