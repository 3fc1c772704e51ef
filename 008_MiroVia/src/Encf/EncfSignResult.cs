/*
 * Holds a signing response either as success fields or as message, error and status code. Setting
 * date also fills DateTime, and GetMessage flattens a string or string-array message into text.
 */
using System;
using CYVINIX_Utilities;

namespace MiroVia.Encf;

public class EncfSignResult
{
	/// <summary>
	/// Every string starts empty, but message is a bare object. GetMessage therefore returns empty
	/// until a string or a string array is assigned.
	/// </summary>
	public EncfSignResult()
	{
		date = string.Empty;
		code = string.Empty;
		url = string.Empty;
		id = string.Empty;
		status = string.Empty;
		message = new();
		error = string.Empty;
		statusCode = 0;
		ecf = string.Empty;
	}
	public EncfSignResult(string date, string code, string url, string id, string status)
	{
		this.date = date;
		this.code = code;
		this.url = url;
		this.id = id;
		this.status = status;
	}
  /// <summary>
  /// Any field not passed to this constructor stays null or default.
  /// </summary>
  public EncfSignResult(string message, string error, int statusCode)
  {
    this.message = message;
    this.error = error;
    this.statusCode = statusCode;
  }

  #region SuccessResponse
  public string code { get; set; }
  public string url { get; set; }
  public string id{ get; set; }
  public string status { get; set; }
  public object message { get; set; }
  public string error { get; set; }
  public int statusCode {get; set;}
  public string ecf {get;set;}
  public DateTime DateTime { get; set; }
  private string strDate { get; set; }
  public string date {
    get => strDate;
    set {
      strDate = value ?? string.Empty;
      // A null or empty date leaves DateTime at DateTime.MinValue without calling the parser.
      DateTime = !string.IsNullOrEmpty(value)
      ? DateUtil.StrToDatetime(value) : DateTime.MinValue;    }
  }
  public string GetMessage()
  {
    if ( message is string message1 )
      return message1;
    else if ( message is string[] messages ) {
      return string.Join(", ",messages);
    }
    return string.Empty;
  }
  #endregion

}
