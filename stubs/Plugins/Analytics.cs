// Stand-in helper of the analytics SDK stand-ins (TalkingData, DataEye): one log line per call.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

static class AnalyticsLog
{
	static string Format(object arg)
	{
		switch (arg)
		{
			case null:
				return "null";
			case string s:
				return "\"" + s + "\"";
			case Dictionary<string, string> map:
				StringBuilder sb = new StringBuilder("{");
				foreach (KeyValuePair<string, string> p in map)
				{
					sb.Append(sb.Length > 1 ? ", " : "").Append(p.Key).Append('=').Append(p.Value);
				}
				return sb.Append('}').ToString();
			default:
				return System.Convert.ToString(arg, CultureInfo.InvariantCulture);
		}
	}

	/// <summary>"[TalkingData] TDGAAccount.SetLevel(3)" as one Debug.Log line.</summary>
	internal static void Call(string sdk, string method, params object[] args)
	{
		string[] parts = new string[args.Length];
		for (int i = 0; i < args.Length; i++)
		{
			parts[i] = Format(args[i]);
		}
		Debug.Log("[" + sdk + "] " + method + "(" + string.Join(", ", parts) + ")");
	}
}
