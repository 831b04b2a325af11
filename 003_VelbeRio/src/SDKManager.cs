using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every call checks ClientMgr.useDataEye before it touches deSDK.
/// </summary>
public class SDKManager : MonoBehaviour
{
    
    private static SDKManager Instance;

    private DataEyeSDK deSDK;


    #region 单例
    public static SDKManager m_Inst = null;
    public static SDKManager GetInstance()
    {
        if (Instance == null)
        {
            GameObject obj = new GameObject("SDKManager");
            Instance = obj.AddComponent<SDKManager>();
        }
        return Instance;
    }
    #endregion

    void Awake()
    {

        // AddComponent in GetInstance runs Awake right away, so deSDK is already set up when
        // GetInstance returns.
        Instance = this;
        DontDestroyOnLoad(gameObject);

        // Each Awake builds a new DataEyeSDK and so runs the SDK setup again. Only one SDKManager
        // should ever awaken.
        InitSDK();
    }

    /// <summary>
    /// 初始化SDK
    /// </summary>
    void InitSDK()
    {
        if (ClientMgr.useDataEye)
            deSDK = new DataEyeSDK();
    }


    void OnDestroy()
    {
        // deSDK stays null if useDataEye was false during Awake. The wrappers below check only the
        // flag, so they rely on it not turning true after Awake.
        if (ClientMgr.useDataEye && deSDK != null)
            deSDK.OnDestroy();
    }


    #region DataEye
    /// <summary>
    /// DataEye开始关卡
    /// </summary>
    /// <param name="levelTypeId">关卡的ID（自己定义）</param>
    public void BeginLevel(string levelTypeId)
    {
        if (ClientMgr.useDataEye)
            deSDK.BeginLevel(levelTypeId);
    }
    public void CompleteLevel(string LevelName)
    {
        if (ClientMgr.useDataEye)
            deSDK.CompleteLevel(LevelName);
    }

    /// <summary>
    /// DataEye关卡结束之后
    /// </summary>
    /// <param name="LevelName"></param>
    /// <param name="Reason"></param>
    public void FailLevel(string LevelName, string Reason = "通关失败")
    {
        if (ClientMgr.useDataEye)
            deSDK.FailLevel(LevelName, Reason);
    }

    /// <summary>
    /// dataeye统计购买
    /// </summary>
    /// <param name="ItemName"></param>
    /// <param name="ItemType"></param>
    /// <param name="ItemCount"></param>
    /// <param name="virtualCurrency"></param>
    /// <param name="Currency"></param>
    /// <param name="consumePoint"></param>
    public void BuyItem(string ItemName, string ItemType, int ItemCount, long virtualCurrency, string Currency, string consumePoint)
    {
        if (ClientMgr.useDataEye)
            deSDK.BuyItem(ItemName, ItemType, ItemCount, virtualCurrency, Currency, consumePoint);
    }


    /// <summary>
    /// DataEye玩家获得虚拟物品
    /// </summary>
    /// <param name="ItemName"></param>
    /// <param name="ItemType"></param>
    /// <param name="ItemCount"></param>
    /// <param name="Reason"></param>
    public void GetItem(string ItemName, string ItemType, int ItemCount, string Reason)
    {
        if (ClientMgr.useDataEye)
            deSDK.GetItem(ItemName, ItemType, ItemCount, Reason);
    }

    /// <summary>
    /// dataeye消费虚拟物品
    /// </summary>
    /// <param name="ItemName"></param>
    /// <param name="ItemType"></param>
    /// <param name="ItemCount"></param>
    /// <param name="Reason"></param>
    public void ConsumeItem(string ItemName, string ItemType, int ItemCount, string Reason)
    {
        if (ClientMgr.useDataEye)
            deSDK.ConsumeItem(ItemName, ItemType, ItemCount, Reason);
    }

    /// <summary>
    /// deateye上传数据
    /// </summary>
    public void Upload()
    {
        if (ClientMgr.useDataEye)
            deSDK.Upload();
    }

    /// <summary>
    /// Dataeye异常信息上报
    /// </summary>
    /// <param name="Title"></param>
    /// <param name="Error"></param>
    public void Error(string Title, string Error)
    {
        if (ClientMgr.useDataEye)
            deSDK.Error(Title, Error);
    }

    /// <summary>
    /// DataEye通用事件统计
    /// </summary>
    /// <param name="EventName"></param>
    /// <param name="Label"></param>
    public void Event(string EventName, string Label)
    {
        if (ClientMgr.useDataEye)
            deSDK.Event(EventName, Label);
    }

    /// <summary>
    /// DataEye通用事件统计
    /// </summary>
    /// <param name="EventName"></param>
    public void Event(string EventName)
    {
        if (ClientMgr.useDataEye)
            deSDK.Event(EventName);
    }

    /// <summary>
    /// DataEye通用事件统计
    /// </summary>
    /// <param name="EventName"></param>
    /// <param name="dic"></param>
    public void Event(string EventName, Dictionary<string, string> dic)
    {
        if (ClientMgr.useDataEye)
            deSDK.Event(EventName, dic);
    }

    /// <summary>
    /// Dataeye玩家充值
    /// </summary>
    /// <param name="ipaId"></param>
    /// <param name="amount"></param>
    public void PaySuccessAmount(string ipaId, double amount)
    {
        // amount is passed on in yuan.
        if (ClientMgr.useDataEye)
            deSDK.PaySuccessAmount(ipaId, amount);
    }

    #endregion
}
