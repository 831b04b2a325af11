/*
 * Sends a FirstTest body to data.do and, on the FirstTestBack reply, logs its four test fields and
 * group count and passes them to NetTestMgr.inst.ReceiveMsg as one text.
 */
using ProtoMsg;
using System;
using System.Linq;
using UnityEngine;

public class MsgTestHundler
{
    private static string url = "data.do";

    #region 发送Msg_Test
    /// <summary>
    /// 发送请求Test
    /// </summary>
    public static void CG_MsgTest(ProtoMsg.FirstTest body)
    {
        NetMgr.inst.SendHttp("FirstTest", url, body);

    }

    /// <summary>
    /// Test返回
    /// </summary>
    /// <param name="testBack"></param>
    public static void GC_MsgTest(ProtoMsg.FirstTestBack testBack)
    {
        Debug.Log("收到返回消息-------------  " + testBack.testInt1);
        Debug.Log("收到返回消息-------------  " + testBack.testStr2);
        Debug.Log("收到返回消息-------------  " + testBack.testStr3);
        Debug.Log("收到返回消息-------------  " + testBack.testStr4);
        Debug.Log("收到返回消息-------------  " + testBack.group.Count);
        // Builds five lines, e.g. Int1=3, Str2=a, Str3=b, Str4=c and groupCount=2, each on its own
        // line.
        NetTestMgr.inst.ReceiveMsg(string.Format("Int1={0} \nStr2={1} \nStr3={2} \nStr4={3} \ngroupCount={4}", testBack.testInt1, testBack.testStr2, testBack.testStr3, testBack.testStr4, testBack.group.Count));
    }
    #endregion
}
