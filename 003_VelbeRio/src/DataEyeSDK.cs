using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Constructing this class runs the SDK setup, so build only one instance for the whole process.
/// </summary>
public class DataEyeSDK
{

    public DataEyeSDK()
    {
        DCAgent.setReportMode(DCReportMode.DC_DEFAULT); // 设置上报策略为实时上报，这是默认设置
        DCAgent.getInstance().initWithAppIdAndChannelId(ClientMgr.AppID, ClientMgr.ChannelID); // 填入您的游戏的AppID和您的渠道ID, 游戏内请不要调用二次初始化方法        
        DCAgent.setDebugMode(ClientMgr.DebugMode);

    }

    #region
    /// <summary>
    /// 游戏退出onDestroy
    /// </summary>
    public void OnDestroy()
    {
        // Call this once when the game exits. SDKManager calls it from its own OnDestroy.
        DCAgent.onKillProcessOrExit();
    }


    #endregion

    #region 对关卡、任务的一些操作

    /// <summary>
    /// 关卡、任务开始
    /// </summary>
    /// <param name="LevelTypeId">关卡、任务的名称(ID)</param>
    public void BeginLevel(string LevelTypeId)
    {
        DCLevels.begin(LevelTypeId);
    }
    /// <summary>
    /// 玩家完成关卡、任务之后
    /// </summary>
    /// <param name="LevelName">关卡、任务的名称</param>
    public void CompleteLevel(string LevelName)
    {
        DCLevels.complete(LevelName);
    }
    /// <summary>
    /// 玩家失败关卡、任务之后
    /// </summary>
    /// <param name="LevelName">关卡、任务的名称</param>
    /// <param name="Reason">失败原因</param>
    public void FailLevel(string LevelName, string Reason)
    {
        DCLevels.fail(LevelName, Reason);
    }

    #endregion

    #region 玩家购买虚拟物品

    /// <summary>
    /// 玩家购买虚拟物品
    /// </summary>
    /// <param name="ItemName">虚拟商品名称</param>
    /// <param name="ItemType">虚拟商品类型</param>
    /// <param name="ItemCount">商品个数</param>
    /// <param name="virtualCurrency">所消费的虚拟币</param>
    /// <param name="Currency">所消费的虚拟币父类(标准币),比如减了10个金币，金币属于标准币;例如魔币的影射为10个金币;如果消费的钱比金币更稀有，例如钻石，则Currency参数设为金币或魔币</param>
    /// <param name="consumePoint">虚拟币消费点</param>
    public void BuyItem(string ItemName, string ItemType, int ItemCount, long virtualCurrency, string Currency, string consumePoint)
    {
        // virtualCurrency is the amount spent, counted in the unit named by Currency.
        DCItem.buy(ItemName, ItemType, ItemCount, virtualCurrency, Currency, consumePoint);
    }


    #endregion

    #region 玩家获得虚拟物品(玩家获得虚拟物品是玩家在游戏过程中完成某些任务或者玩法获得的虚拟物品，并不是花费货币购买的)

    /// <summary>
    /// 玩家获得虚拟物品
    /// </summary>
    /// <param name="ItemName">抛出的奖品或道具的名称</param>
    /// <param name="ItemType">虚拟物品类型</param>
    /// <param name="ItemCount">虚拟物品的个数</param>
    /// <param name="Reason">抛出虚拟商品的原因</param>
    public void GetItem(string ItemName, string ItemType, int ItemCount, string Reason)
    {
        DCItem.get(ItemName, ItemType, ItemCount, Reason);
    }
    #endregion

    #region 玩家消费虚拟物品

    /// <summary>
    /// 玩家消费虚拟物品
    /// </summary>
    /// <param name="ItemName">消费的虚拟物品的名称</param>
    /// <param name="ItemType">虚拟物品类型</param>
    /// <param name="ItemCount">虚拟物品的个数</param>
    /// <param name="Reason">消费点</param>
    public void ConsumeItem(string ItemName, string ItemType, int ItemCount, string Reason)
    {
        DCItem.consume(ItemName, ItemType, ItemCount, Reason);
    }



    #endregion

    #region 对玩家虚拟币的个数进行统计

    /// <summary>
    /// 对玩家虚拟币的个数进行统计
    /// </summary>
    /// <param name="CoinNum">玩家的当前游戏币的个数</param>
    /// <param name="CoinType">货币的类型,例如:金币 CoinType="gold",钻石CoinType="zhuanshi",魔币CoinType="mobi",点券CoinType="roll"</param>
    public void SetCoinNum(long CoinNum, string CoinType)
    {
        // This sets the absolute balance. GainCoin and LostCoin instead take the change plus the
        // balance left afterwards.
        DCCoin.setCoinNum(CoinNum, CoinType);
    }

    /// <summary>
    /// 玩家增加虚拟币
    /// </summary>
    /// <param name="Reason">增加虚拟币的原因</param>
    /// <param name="coinType">虚拟币类型</param>
    /// <param name="gain">交易发生的金额</param>
    /// <param name="left">交易后玩家剩余的金额</param>
    public void GainCoin(string Reason, string coinType, long gain, long left)
    {
        // gain is the change and left is the balance after it. For example, holding 100 and
        // gaining 20 gives gain 20 and left 120.
        DCCoin.gain(Reason, coinType, gain, left);
    }

    /// <summary>
    /// 玩家消费虚拟币
    /// </summary>
    /// <param name="Reason">虚拟币消费支出点</param>
    /// <param name="coinType">虚拟币类型</param>
    /// <param name="lost">交易发生的金额</param>
    /// <param name="left">交易后玩家剩余的金额</param>
    public void LostCoin(string Reason, string coinType, long lost, long left)
    {
        // For example, holding 120 and spending 30 gives lost 30 and left 90.
        DCCoin.lost(Reason, coinType, lost, left);
    }

    #endregion

    #region
    /// <summary>
    /// 自定义事件
    /// </summary>
    /// <param name="EventID"></param>
    public void Event(string EventID)
    {
        DCEvent.onEvent(EventID);
    }
    /// <summary>
    /// 自定义事件
    /// </summary>
    /// <param name="EventName"></param>
    /// <param name="Label"></param>
    public void Event(string EventName, string Label)
    {
        DCEvent.onEvent(EventName, Label);
    }

    /// <summary>
    /// 自定义事件
    /// </summary>
    /// <param name="EventName">用户自定义事件ID，长度不能超过128字节。</param>
    /// <param name="dic">事件的属性目录</param>
    public void Event(string EventName, Dictionary<string, string> dic)
    {
        DCEvent.onEvent(EventName, dic);
    }

    /// <summary>
    /// 自定义计数事件
    /// </summary>
    /// <param name="EventName">用户自定义事件ID，长度不能超过128字节。</param>
    /// <param name="times">计数器累加值。</param>
    public void EventTimes(string EventName, int times)
    {
        DCEvent.onEventCount(EventName, times);
    }

    /// <summary>
    /// 自定义持续事件开始统计
    /// </summary>
    /// <param name="EventName">用户自定义事件ID，长度不能超过128字节。</param>
    public void EventBegin(string EventName)
    {
        DCEvent.onEventBegin(EventName);
    }

    /// <summary>
    /// 自定义持续事件结束统计
    /// </summary>
    /// <param name="EventName">用户自定义事件ID，长度不能超过128字节</param>
    public void EventEnd(string EventName)
    {
        DCEvent.onEventEnd(EventName);
    }

    /// <summary>
    /// 自定义持续事件开始统计
    /// </summary>
    /// <param name="EventName">用户自定义事件ID，长度不能超过128字节。</param>
    /// <param name="dic">事件的属性目录。</param>
    public void EventBegin(string EventName, Dictionary<string, string> dic)
    {
        DCEvent.onEventBegin(EventName, dic);

    }

    /// <summary>
    /// 自定义持续事件结束统计
    /// </summary>
    /// <param name="EventName">用户自定义事件ID，长度不能超过128字节。</param>
    /// <param name="Label">事件标签，不能超过256字节。</param>
    public void EventEnd(string EventName, string Label)
    {
        DCEvent.onEventEnd(EventName, Label);
    }

    /// <summary>
    /// 自定义持续事件时长统计
    /// </summary>
    /// <param name="EventName">用户自定义事件ID，长度不能超过128字节。</param>
    /// <param name="duration">事件持续时间 单位:毫秒。</param>
    public void EventDuration(string EventName, long duration)
    {
        // duration is in milliseconds, so 2.5 seconds is passed as 2500.
        DCEvent.onEventDuration(EventName, duration);
    }

    /// <summary>
    /// 自定义持续事件时长统计
    /// </summary>
    /// <param name="EventName">用户自定义事件ID，长度不能超过128字节。</param>
    /// <param name="Label">事件标签，不能超过256字节。</param>
    /// <param name="duration">事件持续时间 单位:毫秒。</param>
    public void EventDuration(string EventName, string Label, long duration)
    {
        DCEvent.onEventDuration(EventName, Label, duration);
    }

    /// <summary>
    /// 自定义持续事件时长统计
    /// </summary>
    /// <param name="EventName">用户自定义事件ID，长度不能超过128字节。</param>
    /// <param name="dic">事件的属性目录，不能超过256字节。</param>
    /// <param name="duration">事件持续时间 单位:毫秒。</param>
    public void EventDuration(string EventName, Dictionary<string, string> dic, long duration)
    {
        DCEvent.onEventDuration(EventName, dic, duration);
    }

    /// <summary>
    /// 自定义持续事件开始统计（登录前）
    /// </summary>
    /// <param name="EventName">用户自定义事件ID，长度不能超过128字节。</param>
    public void EventBeforeLogin(string EventName)
    {
        // This forwards to the same call as EventBegin. Only the method name marks the event as
        // happening before login.
        DCEvent.onEventBegin(EventName);
    }

    /// <summary>
    /// 自定义持续事件开始统计（登录前）
    /// </summary>
    /// <param name="EventName">用户自定义事件ID，长度不能超过128字节。</param>
    /// <param name="dic">事件的属性目录。</param>
    public void EventBeforeLogin(string EventName, Dictionary<string, string> dic)
    {
        DCEvent.onEventBegin(EventName, dic);

    }

    /// <summary>
    /// 自定义持续事件开始统计（登录前）
    /// </summary>
    /// <param name="EventName">用户自定义事件ID，长度不能超过128字节。</param>
    /// <param name="dic">事件的属性目录。</param>
    public void EventBeforeLogin(string EventName, Dictionary<string, string> dic, string Flag)
    {
        // Flag is passed through to the SDK unchanged.
        DCEvent.onEventBegin(EventName, dic, Flag);
    }
    #endregion

    #region

    /// <summary>
    /// 异常信息
    /// </summary>
    /// <param name="Title">程序报错</param>
    /// <param name="Error">具体需要发送的信息</param>
    public void Error(string Title, string Error)
    {
        DCAgent.reportError(Title, Error);
    }

    /// <summary>
    /// 上报函数
    /// </summary>
    public void Upload()
    {
        DCAgent.uploadNow();
    }


    /// <summary>
    ///  设置定时上报间隔
    /// </summary>
    /// <param name="second"></param>
    public void SetUploadInterval(uint second)
    {
        // The uint type keeps negative intervals out. The value is taken as seconds.
        DCAgent.setUploadInterval(second);
    }

    #endregion


    #region 玩家充值

    /// <param name="iapID">礼包的ID</param>
    /// <param name="amount">充值的金额，单位为 元</param>
    public void PaySuccessAmount(string iapID, double amount)
    {
        // Every payment is reported with the same fixed serial string, the currency "RMB" and the
        // same last argument. Only iapID and amount vary, and amount is in yuan.
        DCVirtualCurrency.paymentSuccess("默认流水号", iapID, amount, "RMB", "XY");
    }
    #endregion
}
