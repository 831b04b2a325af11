/*
 * Sends two character requests, buying a character and setting characters to battle, as HTTP posts
 * to the shared "data.do" path through NetMgr. Each server reply's data value becomes a call on
 * the active UIChooseCharacter screen. A reply of 0 means refused and 1 means accepted; any other
 * value, or a null reply, is only logged.
 */
using ProtoMsg;
using UnityEngine;

public class CharactersHundler : MonoBehaviour
{
    private static string url = "data.do";

    #region + 请求购买角色返回返回
    //请求购买角色
    public static void CG_BuyCharacters(ProtoMsg.NullData_ body)
    {
        NetMgr.inst.SendHttp("BuyCharacters", url, body);
    }

    //收到服务器返回购买角色请求数据
    public static void GC_BuyCharacters(ProtoMsg.NullData_ testBack)
    {
        if (testBack != null)
        {
            // Only 0 and 1 reach the UI, so any other value leaves the screen without a callback.
            if (testBack.data == 0) //不能购买
            {
                UIChooseCharacter.Active.BuyThisCharacterNO();
            }
            else if (testBack.data == 1) //可以购买,并己购买
            {
                UIChooseCharacter.Active.BuyThisCharacterOK();
            }
            else
            {
                Debug.Log("收到服务器返回的购买角色数据错误！！");
            }
        }
        else
            Debug.Log("Error:" + "BuyCharacters".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }
    #endregion

    #region + 请求设置角色上阵返回
    //请求设置角色上阵数据
    public static void CG_SetCharactersBattle(ProtoMsg.NullData_ body)
    {
        // The opcode sent is "SetDebutCharacters", not the method's own name, and it matches the
        // reply handler GC_SetDebutCharacters.
        NetMgr.inst.SendHttp("SetDebutCharacters", url, body);
    }
    //收到服务器返回设置角色上阵数据
    public static void GC_SetDebutCharacters(ProtoMsg.NullData_ testBack)
    {
        if (testBack != null)
        {
            if (testBack.data == 0)
            {
                Debug.Log("设置角色上阵数据失败！");
            }
            else if (testBack.data == 1)//测试返回,请求数据发送成功！
            {
                UIChooseCharacter.Active.SetDebutCharactersOK();
            }
            else
            {
                Debug.Log("收到服务器返回的设置角色上阵数据错误！！");
            }
        }
        else
            Debug.Log("Error:" + "SetDebutCharacters".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }
    #endregion
}
