/*
 * Receives payment and login results as strings and turns them into game reactions. A successful
 * payment goes to one UI handler, picked by the first ClientMgr purchase flag that is set. Any
 * other payment result shows a failure tip. A login result sets IsLogin, which SDKConector.DoPay
 * reads before starting a purchase.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class AndroidBackMsg : MonoBehaviour
{
    private static AndroidBackMsg Instance = null;

    public bool IsLogin = false;

    /// <summary>
    /// On first use, creates a GameObject with this component. Awake then runs, which also sets
    /// Instance and keeps the object across scene loads.
    /// </summary>
    public static AndroidBackMsg GetInstance()
    {
        if (Instance == null)
        {
            GameObject obj = new GameObject("AndroidBackMsg");
            Instance = obj.AddComponent<AndroidBackMsg>();
        }
        return Instance;
    }


    private void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// 支付成功回调！
    /// </summary>
    /// <param name="value"></param>
    public void PayBackHandle(string value)
    {
        // Only this exact string counts as success. The flags are checked in this order, so if
        // several are set only the first matching handler runs, and if none is set nothing
        // happens.
        if (value.Equals("Pay_Success"))
        {
            if (ClientMgr.IsGiftBuy)
                UIGift.GetInstance().BuyByRMBBackHandle();
            else if(ClientMgr.IsNewGiftBuy)
                UIGiftNew.GetInstance().BuyByRMBBackHandle();
            else if (ClientMgr.IsBigSKillBuy)//大招技能购买
                UIBattle.Active.BuyBigSkillHandle();
            else if (ClientMgr.isResurrection)//复活购买
                UIBattle.Active.BuyResurrection();
            else if(ClientMgr.IsBuySkillOrSolt)
                UISkill.Active.BuyBackHandle();
            else if (ClientMgr.IsShopBuy)
                UIShop.Active.PayBackHandle();
        }
        else
        {
            UITips.SetFailInfo(Global.GetString(122));
        }
    }

    public void LoginBackHandle(string value)
    {
        if (value.Equals("Login_Success"))
        {
            // This lets the next DoPay go straight to buying. The tip asks the player to tap buy
            // again because the purchase that started the login was never sent.
            IsLogin = true;
            UITips.SetFailInfo("请重新点击购买");
        }
        else
        {
            IsLogin = false;
        }
    }

    public void LogInfo(string value)
    {
        UITips.SetFailInfo(value);
    }
}
