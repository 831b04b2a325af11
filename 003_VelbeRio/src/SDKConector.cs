/*
 * Calls into the current Android activity to log in and to buy. The single instance from Inst
 * builds a fixed table of fourteen product codes. DoPay maps a 1-based game product id onto that
 * table and asks the activity either to log in or, once AndroidBackMsg reports a login, to buy
 * that code.
 */
using UnityEngine;
using System.Collections.Generic;

public class SDKConector
{

    #region SDK商品編號與遊戲Product ID映照
    /// <summary>
    /// Index i holds the code for game product id i + 1.
    /// </summary>
    private List<string> ProductCode = new List<string>();
    #endregion



    #region 構造
    private SDKConector()
    {
        #region 產生Sdk儲存的字串商品編號陣列
        ProductCode.Clear();
        ProductCode.Add("mbs01");
        ProductCode.Add("mbs02");
        ProductCode.Add("mbs03");
        ProductCode.Add("mbs04");
        ProductCode.Add("mbs05");
        ProductCode.Add("mbs06");
        ProductCode.Add("mbs07");
        ProductCode.Add("mbs08");
        ProductCode.Add("mbs09");
        ProductCode.Add("mbs10");
        ProductCode.Add("mbs11");
        ProductCode.Add("mbs12");
        ProductCode.Add("mbs13");
        ProductCode.Add("mbs14");
        #endregion
    }

    #endregion


    #region 單例宣告
    private static SDKConector Instance = null;

    /// <summary>
    /// The constructor is private, so this lazy getter is the only way to get an instance.
    /// </summary>
    public static SDKConector Inst()
    {
        if (Instance == null)
        {
            Instance = new SDKConector();
        }
        return Instance;
    }
    #endregion

    #region SDK初始化

    public void Init()
    {

    }
    #endregion

    #region SDK登入
    public void Login()
    {
        // Gets the running activity from UnityPlayer.currentActivity and calls its Java method
        // Login. The using blocks dispose the Java references.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("Login", "login");
            }
        }
    }

    #endregion

    #region SDK付款
    public void DoPay(int productid)
    {
        // Valid ids run from 1 to ProductCode.Count (14). For example, id 3 sends "mbs03" from
        // ProductCode[2]. Zero, negative or larger ids only show an error tip.
        if (productid > 0 && productid <= ProductCode.Count)
        {

            #region SDK付款程序
            if (!AndroidBackMsg.GetInstance().IsLogin)
            {
                // Nothing is bought here; the player must call DoPay again after LoginBackHandle
                // sets IsLogin.
                Login();
            }
            else
            {
                using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                {
                    using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                    {
                        jo.Call("Buy", ProductCode[productid - 1], 1);
                    }
                }
            }
            #endregion
        }
        else
        {

            UITips.SetFailInfo("该礼包ID错误");
        }
    }

    #endregion

}
