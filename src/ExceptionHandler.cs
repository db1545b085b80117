using UnityEngine;

/// <summary>Reports errors that the code catches and goes on from; they go to the error log.</summary>
public class ExceptionHandler : Singleton.Data.SingletonData<ExceptionHandler>
{
	public void SendLog(string _log)
	{
		Debug.LogError("[ExceptionHandler] " + _log);
	}
}
