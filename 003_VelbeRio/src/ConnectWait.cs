/*
 * Times an outstanding request. StartSend activates the object so Update counts seconds, and
 * SendSuccess resets the count and deactivates it. Past NetMgr.offlineWait it opens the message
 * box and disables Heartbeat.
 */
using UnityEngine;

public class ConnectWait : MonoBehaviour
{
    public static ConnectWait inst;
    public float connect;


    void Awake()
    {
        inst = this;
        // Starts hidden; Update counts only while the object is active.
        gameObject.SetActive(false);
    }

    void Update()
    {
        connect += Time.deltaTime;
        if (connect > NetMgr.offlineWait)
        {
            if (NetMgr.inst.debug)
            {
                Debug.Log("---连接已断开---");
            }
            MsgBoxMgr.inst.OpenMsgBox();

            Heartbeat.inst.enabled = false;

            SendSuccess(); // 停止发送
        }
    }


    public void StartSend()
    {
        gameObject.SetActive(true);
    }

    public void SendSuccess()
    {
        connect = 0;
        gameObject.SetActive(false);
    }
}
