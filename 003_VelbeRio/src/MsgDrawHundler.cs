/*
 * Sends a chest-opening DrawSend body to gift.do under the DrawRequest opcode and handles the
 * reply: null is only logged, a nonzero resultCode shows the server message, and a zero code
 * passes the reply to UIDraw.Active.DrawServersCallBack.
 */
using ProtoMsg;
using UnityEngine;

public class MsgDrawHundler
{
    private static string url = "gift.do";

    #region 开宝箱
    /// <summary>
    /// 开宝箱
    /// </summary>
    public static void CG_Msg_Draw(ProtoMsg.DrawSend body)
    {
        Debug.Log("发送Opcode：-----DrawRequest-----请求数据");
        NetMgr.inst.SendHttp("DrawRequest", url, body);
    }

    /// <summary>
    /// 开宝箱请求返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_Draw(ProtoMsg.GetDrawAwardBack_ backdata)
    {
        if (backdata != null)
        {
            if (backdata.ResultInfo.resultCode != 0)
            {
                UITips.SetFailInfo(backdata.ResultInfo.msg);
            }
            else
            {
                UIDraw.Active.DrawServersCallBack(backdata);
            }

        }
        else
        {
            Debug.Log("Error:" + "DrawRequest" + "服务器获取数据为null！！！！！！！！！！！");
        }

    }
    #endregion
}
