using System;

namespace MiroVia;

/// <summary>
/// Outcome of a library call: the data on success, the message and exception on failure.
/// </summary>
public class Result<T>
{
	public bool IsSuccess { get; private set; }
	public T Data { get; private set; }
	public string ErrorMessage { get; private set; }
	public Exception Exception { get; private set; }

	public static Result<T> Success(T data)
	{
		return new Result<T> { IsSuccess = true, Data = data };
	}

	public static Result<T> Failure(string errorMessage, Exception exception = null)
	{
		return new Result<T> { IsSuccess = false, ErrorMessage = errorMessage, Exception = exception };
	}
}
