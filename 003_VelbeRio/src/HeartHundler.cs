/*
 * Sends the Connect, Heartbeat and Offline opcodes to conn.do, each with a freshly built NullData_
 * whose data field is set to 2, and handles their replies. A Connect reply sets Heartbeat.connect
 * to true and then forwards the reply body to Data_Hundler.CG_MsgData under the Data_AI opcode; a
 * Heartbeat reply only logs when NetMgr.inst.debug is on, and an Offline reply does nothing.
 */
using ProtoMsg;
using UnityEngine;

public class HeartHundler
{
    private static string url = "conn.do";
    #region 建立连接
    /// <summary>
    /// 请求建立连接
    /// </summary>
    public static void CG_Connect()
    {
        NullData_ testCon = new NullData_();
        testCon.data = 2;
        NetMgr.inst.SendHttp("Connect", url, testCon);
    }


    /// <summary>
    /// 服务器返回和客户端建立了连接
    /// </summary>
    /// <param name="body"></param>
    public static void GC_Connect(ProtoMsg.NullData_ body)
    {
        Debug.Log("---成功建立连接---");
        Heartbeat.connect = true;
        Data_Hundler.CG_MsgData("Data_AI", body);

    }
    #endregion

    #region 发送心跳包
    public static void CG_Heartbeat()
    {
        NullData_ testCon = new NullData_();
        testCon.data = 2;
        NetMgr.inst.SendHttp("Heartbeat", url, testCon);
    }


    /// <summary>
    /// 返回心跳包
    /// </summary>
    /// <param name="body"></param>
    public static void GC_Heartbeat(ProtoMsg.NullData_ body)
    {
        if (NetMgr.inst.debug)
            Debug.Log("---收到心跳---");
    }

    #endregion


    #region 发送断开
    public static void CG_Offline()
    {

        NullData_ testCon = new NullData_();
        testCon.data = 2;
        NetMgr.inst.SendHttp("Offline", url, testCon);
    }


    /// <summary>
    /// 返回断开
    /// </summary>
    /// <param name="body"></param>
    public static void GC_Offline(ProtoMsg.NullData_ body)
    {
    }
    #endregion

}
