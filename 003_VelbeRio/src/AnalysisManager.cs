/*
 * Reports game analytics to the TalkingData Game Analytics SDK from a single persistent
 * MonoBehaviour. The first instance survives scene loads, starts a session and registers an
 * account from the graphics device id plus the player's level. Losing focus, pausing or quitting
 * ends the session, and regaining focus or resuming starts it again. The static setters pass
 * account data through only on iPhone, Android and WP8, and only after SetAccount has stored an
 * account. A purchase is logged as a charge request at once, and its success is sent 0.3 seconds
 * later through a saved order id.
 */
using UnityEngine;
using System;


public class AnalysisManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance's Awake; HardCurrencyCharegeOK calls Invoke on it, so a manager
    /// must already exist in the scene before a purchase is reported.
    /// </summary>
    public static AnalysisManager Active;
    /// <summary>
    /// Handle returned by TDGAAccount.SetAccount; it stays null on other platforms, which turns
    /// every account setter below into a no-op there.
    /// </summary>
    private static TDGAAccount TalkingGameAccount;

    
    public void Awake()
    {
        // Singleton guard: only the first instance is kept across scene loads and initialises
        // tracking, and any later copy destroys its own GameObject.
        if( Active == null )
        {
            DontDestroyOnLoad( this.gameObject );
            Active = this;
            Init();
        }
        else
        {
            Destroy( this.gameObject );
        }
    }

    public void Start()
    {
    }

    void Update()
    {
    }

    void OnApplicationFocus( bool focus )
    {
        if ( focus )
        {
            Init();
        }
        else
        {
            End();
        }
    }

    void OnApplicationPause( bool pause )
    {
        if ( pause )
        {
            End();
        }
        else
        {
            Init();
        }
    }

    void OnApplicationQuit()
    {
        End();
    }


    /// <summary>
    /// True only on iPhone, Android and WP8 players; every other runtime, including the editor,
    /// skips the static reporting calls.
    /// </summary>
    private static bool FilterPlatform()
    {
        bool ret = ( Application.platform == RuntimePlatform.IPhonePlayer ||Application.platform == RuntimePlatform.Android ||
                     Application.platform == RuntimePlatform.WP8Player );
        return ret;
    }
    

    //初始化和启动
    void Init()
    {
		string appId = "YOUR_TALKINGDATA_APP_ID";
		string channelId = "UnKonw";

        // OnStart runs without the FilterPlatform check, unlike the static helpers below.
        TalkingDataGA.OnStart( appId, channelId );

        // SetAccount must come first: SetLevel does nothing until TalkingGameAccount has been
        // stored.
        SetAccount(WalnutTools.GetGraphicsDeviceID());

        SetLevel(PlayerData.Inst.Level);
    }

    //停止
    void End()
    {
        TalkingDataGA.OnEnd();
    }

    /**
     * 设置帐号
     */
    public static void SetAccount( string uuid )
    {
        if ( FilterPlatform() )
        {
            // Stored so the other setters can reach the same account object.
            TalkingGameAccount = TDGAAccount.SetAccount( uuid );
        }
    }

    /**
     * 设置帐号类型
     */
    public static void SetAccountType( AccountType accountType )
    {
        if ( FilterPlatform() && TalkingGameAccount != null )
        {
            TalkingGameAccount.SetAccountType( accountType );
        }
    }
 
    /**
     * 设置帐号名称
     */
    public static void SetAccountName( string nickname )
    {
        if ( FilterPlatform() && TalkingGameAccount != null )
        {
            TalkingGameAccount.SetAccountName( nickname );
        }
    }
    /// <summary>
    /// 设置game的服名项目
    /// </summary>
    public static void SetAccountServer( string server )
    {
        if ( FilterPlatform() && TalkingGameAccount != null )
        {
            TalkingGameAccount.SetGameServer( server );
        }
    }
    /**
     * 设置角色等级(默认为1级)
     */
    public static void SetLevel( int level )
    {
        if ( FilterPlatform() && TalkingGameAccount != null )
        {
            TalkingGameAccount.SetLevel( level );
        }
    }

    /**
     * 虚拟币购买请求
     */
    static void HardCurrencyChargeRequest( string orderId, string iapId, double currencyAmount, string currencyType, double virtualCurrencyAmount, string paymentType )
    {
        if ( FilterPlatform() )
        {
            TDGAVirtualCurrency.OnChargeRequest( orderId, iapId, currencyAmount, currencyType, virtualCurrencyAmount, paymentType );
        }
    }

    //订单号
    static string saveOrderId = string.Empty;


    /**
     * 虚拟币购买成功
     */
    static void HardCurrencyChargeSuccess( string orderId )
    {
        if ( FilterPlatform() )
        {
            TDGAVirtualCurrency.OnChargeSuccess( orderId );   
        }
    }

    /// <summary>
    /// Invoked by name through Invoke, so the string in HardCurrencyCharegeOK must match this
    /// method name exactly; clearing the id makes a repeated call do nothing.
    /// </summary>
    void InvakeHardCurrencyChargeSuccess()
    {
        if ( FilterPlatform() && saveOrderId != string.Empty )
        {
            TDGAVirtualCurrency.OnChargeSuccess( saveOrderId );
            saveOrderId = string.Empty;
        }
    }

    public static void HardCurrencyCharegeOK( string itemId, double currencyAmount, double virtualCurrencyAmount )
    {
        // A fresh GUID gives each purchase a unique order id; currency and payment type are fixed
        // constants.
        string orderId = System.Guid.NewGuid().ToString();
        string currencyType = "CNY";
        string paymentType = "AllPay";

        // 玩家充值
        HardCurrencyChargeRequest( orderId, itemId, currencyAmount, currencyType, virtualCurrencyAmount, paymentType );
        // The request is logged first and its id saved, so the success event, scheduled 0.3
        // seconds later on Active, pairs with this request.
        saveOrderId = orderId;

        // 玩家充值成功
        Active.Invoke( "InvakeHardCurrencyChargeSuccess", 0.3f );
    }
}
