/*
 * Maps a numbering range row keyed by id. The row holds a request number, issue and expiration
 * dates, a per-cashbox flag, serie, type, the start, end, current and alert numbers, and a used
 * count.
 */
using System;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using MiroVia.Interface;

namespace MiroVia.Ncf;
public class NcfSequence : IHasPrimaryKey
{
    [Column("id")]
		public int Id { get; set; }
    [Column("cia_codigo")]
		public string CompanyCode { get; set; }
		[Column("numero_solicitud")]
    public int RequestNumber { get; set; }
		[Column("fecha_emision")]
    public DateTime IssueDate { get; set; }
		[Column("fecha_vencimiento")]
    public DateTime ExpirationDate { get; set; }
		[Column("distribuir_por_caja")]
    public bool DistributeByCashbox { get; set; }
		[Column("serie")]
    public string Serie { get; set; }
		[Column("secuencia_inicial")]
    public int InitialSequence { get; set; }
		[Column("secuencia_final")]
    public int FinalSequence { get; set; }
		[Column("secuencia_actual")]
    public int CurrentSequence { get; set; }
		[Column("secuencia_aviso")]
    public int AlertSequence { get; set; }
		/// <summary>
		/// UsedQuantity is stored apart from CurrentSequence, and no property here computes one
		/// from the other.
		/// </summary>
		[Column("cantidad_usada")]
    public int UsedQuantity { get; set; }
		[Column("tipo")]
    public string Type { get; set; }
    /// <summary>
    /// Returns "id", matching the Column attribute on Id.
    /// </summary>
    [JsonIgnore]
    public string PrimaryKey
    {
        get { return "id"; }
    }
}
