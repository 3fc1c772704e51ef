/*
 * Maps one numbering range row keyed by id. The row holds a request number, issue and expiration
 * dates, a per-cashbox flag, serie, NCF type and sequence bounds.
 */
using System;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations.Schema;
using MiroVia.Interface;

namespace MiroVia.Ncf;
public class NcfCashboxSequence : IHasPrimaryKey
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
		/// <summary>
		/// Here the type is stored in the tipo_ncf column, whereas NcfSequence uses tipo and also
		/// tracks cantidad_usada.
		/// </summary>
		[Column("tipo_ncf")]
    public string NcfType { get; set; }
		[Column("secuencia_inicial")]
    public int InitialSequence { get; set; }
		[Column("secuencia_final")]
    public int FinalSequence { get; set; }
		[Column("secuencia_actual")]
    public int CurrentSequence { get; set; }
    /// <summary>
    /// The alert number is stored beside the bounds, and nothing here makes it lie between
    /// InitialSequence and FinalSequence.
    /// </summary>
    [Column("secuencia_aviso")]
    public int AlertSequence { get; set; }
		[JsonIgnore]
    public string PrimaryKey
    {
        get { return "id"; }
    }
}
