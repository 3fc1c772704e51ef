/*
 * Carries an assigned NcfNumber and its sequence details, mirroring Encf but with NcfType and no
 * sign result.
 */
using System;

namespace MiroVia.Ncf;

public class Ncf
{
	public string NcfNumber { get; set; }
	public string Serie { get; set; }
	public string Type { get; set; }
	public int Sequence { get; set; }
	public int SequenceId { get; set; }
	public bool Alert { get; set; }
	public string Message { get; set; }
	public DateTime ExpirationDate { get; set; }
	public NcfType NcfType  { get; set; }
}
