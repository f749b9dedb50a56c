/*
 * Static logging helpers that format with string.Format and forward to Unity's log, warning and
 * error output. Each is Conditional, so calls disappear unless the calling file defines the
 * matching symbol.
 */
#define DEBUG_LEVEL_ALL
#define DEBUG_LEVEL_ERROR
#define DEBUG_LEVEL_LOG
#define DEBUG_LEVEL_WARNING
using UnityEngine;
public static class D
{
	[System.Diagnostics.Conditional("DEBUG_LEVEL_ALL")]
	public static void log(string log, params object[] argument)
	{
		Debug.Log(string.Format(log, argument));
	}
	[System.Diagnostics.Conditional("DEBUG_LEVEL_WARNING")]
	public static void warning(string log, params object[] argument)
	{
		Debug.LogWarning(string.Format(log, argument));
	}
	[System.Diagnostics.Conditional("DEBUG_LEVEL_ERROR")]
	public static void error(string log, params object[] argument)
	{
		Debug.LogError(string.Format(log, argument));
	}
}
