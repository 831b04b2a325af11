/*
 * Holds process-wide static switches. useNet picks HttpMgr's endpoints, turns on the NetMgr
 * heartbeat and the ConnectWait timer, and suppresses version tips in VersionUpdateMgr.
 * ControlNetSwitch overwrites useNet and useNetPD in its Awake, so anything read before that keeps
 * the default here.
 */
using System;

public class ClientMgr
{
    /// <summary>
    /// Read in the Awake of HttpMgr and NetMgr, so it must be set before those run.
    /// </summary>
    public static Boolean useNet = false;                               //最重要的开关         决定了程序的方向
    public static Boolean useNetPD = false;                               //最重要的开关         决定了程序的方向
     
    public static Boolean useDataEye = true;   
    
    public static Boolean DebugMode = true;
    
      public static String AppID = "YOUR_APP_ID";

    public static String ChannelID = "mi";         //渠道 hw dangle oppo uc mi

    public static bool IsGiftBuy;         //一次登录不允许同时购买礼包
    public static bool IsNewGiftBuy;      //一轮中购买新解锁礼包不影响当前弹窗提示

    public static bool IsBigSKillBuy;     //是否购买超杀技
    
    public static bool isResurrection;    //是否已经复活
    
    public static Boolean IsBuySkillOrSolt;           //是否购买符卡或者卡槽

    public static bool IsShopBuy;         //是否购买过商品
    
    
    public static bool IsLocalRes = true;                  //是否开启本地md5读取
    
    
    public static Boolean UseSFNet = false;
    
    public static bool IsSDKOpen = true;                     //是否启用SDK
    
    public static Boolean IsCloseTeach=false;                //关闭教学引导

    public static Boolean IsUnLockAllLevel=false;            //解锁所有关卡

    public static Boolean IsMuchMoney=false;                 //玩家携带大量游戏币

}
