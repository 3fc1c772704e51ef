/*
 * Reports whether an Encf was found, with a status code, text fields and the provider data in
 * Result. Two factory methods build the found case and the not-found case.
 */
using System.Text.Json.Serialization;

namespace MiroVia.Encf;
public class EncfValidationResult
{
  public bool Exists { get; set; }
  public int StatusCode { get; set; }
  public string Message { get; set; }
  public string Error { get; set; }
  public string Date { get; set; }
  public string Code { get; set; }
  public string Ecf { get; set; }
  public string Id { get; set; }
  public string SignedAt { get; set; }
  public string Status { get; set; }
  public string TrackId { get; set; }
	public string Url { get; set; }


	public EtaxcoreValidationData Result { get; set; }

	/// <summary>
	/// Sets only Exists and StatusCode, so every text field and Result stay null.
	/// </summary>
	public static EncfValidationResult ExistsResult(int statusCode)
  {
    return new EncfValidationResult {
      Exists = true,
      StatusCode = statusCode,
    };
  }
  /// <summary>
  /// When error is omitted it is null, the same as leaving Error unset.
  /// </summary>
  public static EncfValidationResult NotFoundResult(int statusCode, string message, string error = null)
  {
    return new EncfValidationResult {
      Exists = false,
      StatusCode = statusCode,
      Message = message,
      Error = error,
    };
  }
}
