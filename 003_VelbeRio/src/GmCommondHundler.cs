/*
 * Sends a GM command body to gm.do under the GM_GmCommond opcode and handles the reply: a null
 * reply is only logged, a nonzero resultCode shows the server message through UITips.SetFailInfo,
 * and a zero code passes the reply to GmCommand.Active.GmCommondCallBack.
 */
using ProtoMsg;
using UnityEngine;

public class GmCommondHundler
{
    private static string url = "gm.do";

    #region 发送Gm指令
    /// <summary>
    /// 发送请求Gm指令
    /// </summary>
    public static void CG_Msg_GmCommond(ProtoMsg.GmCommondSend_ body)
    {
        Debug.Log("发送Opcode：-----GM_GmCommond-----请求数据");
        NetMgr.inst.SendHttp("GM_GmCommond", url, body);

    }

    /// <summary>
    /// Gm指令返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_GmCommond(ProtoMsg.GetGmCommondBack_ backdata)
    {
        if (backdata != null)
        {
            if (backdata.ResultInfo.resultCode != 0)
            {
                UITips.SetFailInfo(backdata.ResultInfo.msg);
            }
            else
            {
                GmCommand.Active.GmCommondCallBack(backdata);
            }

        }
        else
        {
            Debug.Log("Error:" + "GM_GmCommond" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion

}
