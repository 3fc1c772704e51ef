/*
 * Carries one assigned EncfNumber with its serie, type, sequence, sequence row id, alert flag,
 * message, expiration date and EcfType. It also holds the sign result wrapped in Result.
 */
using System;
using CYVINIX_Utilities;

namespace MiroVia.Encf;
public class Encf
{
	public string EncfNumber { get; set; }
	public string Serie { get; set; }
	public string Type { get; set; }
	public int Sequence { get; set; }
	public int SequenceId { get; set; }
	public bool Alert { get; set; }
	public string Message { get; set; }
	public DateTime ExpirationDate { get; set; }
	public EcfType EcfType { get; set; }
  public Result<EncfSignResult> EcfSignResult { get; set; }
}
