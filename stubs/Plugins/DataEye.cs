// Stand-in of the DataEye game analytics SDK (DCAgent, DCEvent, DCLevels, DCItem, DCCoin, DCVirtualCurrency): each call is logged.
using System.Collections.Generic;

/// <summary>
/// Unlike the DataEye SDK, which collects these calls and sends them to its service, nothing here
/// is queued, stored or sent: each method only writes one log line. setReportMode, setDebugMode and
/// setUploadInterval therefore change nothing about later calls, and uploadNow and
/// onKillProcessOrExit have nothing to flush.
/// </summary>
public class DCAgent
{
	static readonly DCAgent s_Instance = new DCAgent();

	public static DCAgent getInstance()
	{
		return s_Instance;
	}

	public void initWithAppIdAndChannelId(string appId, string channelId)
	{
		AnalyticsLog.Call("DataEye", "DCAgent.initWithAppIdAndChannelId", appId, channelId);
	}

	/// <summary>The mode is the game's own DCReportMode enum (003/DCEnum.cs), which this assembly cannot see.</summary>
	public static void setReportMode(object mode)
	{
		AnalyticsLog.Call("DataEye", "DCAgent.setReportMode", mode);
	}

	public static void setDebugMode(bool mode)
	{
		AnalyticsLog.Call("DataEye", "DCAgent.setDebugMode", mode);
	}

	public static void setUploadInterval(uint seconds)
	{
		AnalyticsLog.Call("DataEye", "DCAgent.setUploadInterval", seconds);
	}

	public static void uploadNow()
	{
		AnalyticsLog.Call("DataEye", "DCAgent.uploadNow");
	}

	public static void reportError(string title, string error)
	{
		AnalyticsLog.Call("DataEye", "DCAgent.reportError", title, error);
	}

	public static void onKillProcessOrExit()
	{
		AnalyticsLog.Call("DataEye", "DCAgent.onKillProcessOrExit");
	}
}

public class DCEvent
{
	public static void onEvent(string eventId)
	{
		AnalyticsLog.Call("DataEye", "DCEvent.onEvent", eventId);
	}

	public static void onEvent(string eventId, string label)
	{
		AnalyticsLog.Call("DataEye", "DCEvent.onEvent", eventId, label);
	}

	public static void onEvent(string eventId, Dictionary<string, string> map)
	{
		AnalyticsLog.Call("DataEye", "DCEvent.onEvent", eventId, map);
	}

	public static void onEventCount(string eventId, int count)
	{
		AnalyticsLog.Call("DataEye", "DCEvent.onEventCount", eventId, count);
	}

	public static void onEventBegin(string eventId)
	{
		AnalyticsLog.Call("DataEye", "DCEvent.onEventBegin", eventId);
	}

	public static void onEventBegin(string eventId, Dictionary<string, string> map)
	{
		AnalyticsLog.Call("DataEye", "DCEvent.onEventBegin", eventId, map);
	}

	public static void onEventBegin(string eventId, Dictionary<string, string> map, string flag)
	{
		AnalyticsLog.Call("DataEye", "DCEvent.onEventBegin", eventId, map, flag);
	}

	public static void onEventEnd(string eventId)
	{
		AnalyticsLog.Call("DataEye", "DCEvent.onEventEnd", eventId);
	}

	public static void onEventEnd(string eventId, string flag)
	{
		AnalyticsLog.Call("DataEye", "DCEvent.onEventEnd", eventId, flag);
	}

	public static void onEventDuration(string eventId, long duration)
	{
		AnalyticsLog.Call("DataEye", "DCEvent.onEventDuration", eventId, duration);
	}

	public static void onEventDuration(string eventId, string label, long duration)
	{
		AnalyticsLog.Call("DataEye", "DCEvent.onEventDuration", eventId, label, duration);
	}

	public static void onEventDuration(string eventId, Dictionary<string, string> map, long duration)
	{
		AnalyticsLog.Call("DataEye", "DCEvent.onEventDuration", eventId, map, duration);
	}
}

public class DCLevels
{
	public static void begin(string levelId)
	{
		AnalyticsLog.Call("DataEye", "DCLevels.begin", levelId);
	}

	public static void complete(string levelId)
	{
		AnalyticsLog.Call("DataEye", "DCLevels.complete", levelId);
	}

	public static void fail(string levelId, string failPoint)
	{
		AnalyticsLog.Call("DataEye", "DCLevels.fail", levelId, failPoint);
	}
}

public class DCItem
{
	public static void buy(string itemId, string itemType, int itemCount, long virtualCurrency, string currencyType, string consumePoint)
	{
		AnalyticsLog.Call("DataEye", "DCItem.buy", itemId, itemType, itemCount, virtualCurrency, currencyType, consumePoint);
	}

	public static void get(string itemId, string itemType, int itemCount, string reason)
	{
		AnalyticsLog.Call("DataEye", "DCItem.get", itemId, itemType, itemCount, reason);
	}

	public static void consume(string itemId, string itemType, int itemCount, string reason)
	{
		AnalyticsLog.Call("DataEye", "DCItem.consume", itemId, itemType, itemCount, reason);
	}
}

public class DCCoin
{
	public static void setCoinNum(long total, string coinType)
	{
		AnalyticsLog.Call("DataEye", "DCCoin.setCoinNum", total, coinType);
	}

	public static void gain(string reason, string coinType, long gain, long left)
	{
		AnalyticsLog.Call("DataEye", "DCCoin.gain", reason, coinType, gain, left);
	}

	public static void lost(string reason, string coinType, long lost, long left)
	{
		AnalyticsLog.Call("DataEye", "DCCoin.lost", reason, coinType, lost, left);
	}
}

public class DCVirtualCurrency
{
	public static void paymentSuccess(string orderId, string iapId, double currencyAmount, string currencyType, string paymentType)
	{
		AnalyticsLog.Call("DataEye", "DCVirtualCurrency.paymentSuccess", orderId, iapId, currencyAmount, currencyType, paymentType);
	}
}
