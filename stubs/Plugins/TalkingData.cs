// Stand-in of the TalkingData game analytics SDK (TalkingDataGA, TDGAAccount, TDGAVirtualCurrency): each call is logged.
public class TalkingDataGA
{
	public static void OnStart(string appId, string channelId)
	{
		AnalyticsLog.Call("TalkingData", "TalkingDataGA.OnStart", appId, channelId);
	}

	public static void OnEnd()
	{
		AnalyticsLog.Call("TalkingData", "TalkingDataGA.OnEnd");
	}
}

public class TDGAAccount
{
	readonly string m_AccountId;

	TDGAAccount(string accountId)
	{
		m_AccountId = accountId;
	}

	public static TDGAAccount SetAccount(string accountId)
	{
		AnalyticsLog.Call("TalkingData", "TDGAAccount.SetAccount", accountId);
		return new TDGAAccount(accountId);
	}

	public void SetAccountName(string accountName)
	{
		AnalyticsLog.Call("TalkingData", "TDGAAccount.SetAccountName", m_AccountId, accountName);
	}

	/// <summary>The type is the game's own AccountType enum (003/AccountType.cs), which this assembly cannot see.</summary>
	public void SetAccountType(object type)
	{
		AnalyticsLog.Call("TalkingData", "TDGAAccount.SetAccountType", m_AccountId, type);
	}

	public void SetGameServer(string gameServer)
	{
		AnalyticsLog.Call("TalkingData", "TDGAAccount.SetGameServer", m_AccountId, gameServer);
	}

	public void SetLevel(int level)
	{
		AnalyticsLog.Call("TalkingData", "TDGAAccount.SetLevel", m_AccountId, level);
	}
}

public class TDGAVirtualCurrency
{
	public static void OnChargeRequest(string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType)
	{
		AnalyticsLog.Call("TalkingData", "TDGAVirtualCurrency.OnChargeRequest", orderId, iapId, currencyAmount, currencyType, virtualCurrencyAmount, paymentType);
	}

	public static void OnChargeSuccess(string orderId)
	{
		AnalyticsLog.Call("TalkingData", "TDGAVirtualCurrency.OnChargeSuccess", orderId);
	}
}
