/*
 * Keeps the server link alive. Awake attaches the Sending prefab and sends Connect at once. While
 * the static connect flag is false, Update resends Connect every sendWait seconds; once it is
 * true, Update sends a heartbeat every heartCD seconds, both timed from lastSend.
 */
using UnityEngine;

public class Heartbeat : MonoBehaviour
{
    public static Heartbeat inst = null;

    public GameObject sendGo;

    public float heartCD = 30f;
    public float sendWait = 10f;

    private float lastSend = -1000;
    public static bool connect = false;

    void Awake()
    {
        inst = this;
        GameObject heartRoot = (GameObject)Resources.Load("BaseRes/Sending");
        sendGo = (GameObject)Instantiate(heartRoot);
        sendGo.transform.parent = transform;

        if (NetMgr.inst.debug)
        {
            Debug.Log("---尝试建立连接---");
        }
        ConnectNet();
    }

    void Update()
    {
        if (!connect)
        {
            // Example: with lastSend 5 and sendWait 10, the retry fires once Time.time passes 15.
            if (Time.time > lastSend + sendWait)
            {
                ConnectNet();
            }
        }
        else
        {
            if (Time.time > lastSend + heartCD)
            {
                SendHeart();
            }
        }
    }

    void ConnectNet()
    {
        lastSend = Time.time;
        HeartHundler.CG_Connect();
    }

    public void ReConnectNet()
    {
        if (NetMgr.inst.debug)
        {
            Debug.Log("---尝试重建连接---");
        }
        lastSend = Time.time;
        HeartHundler.CG_Connect();
        // Re-enables Update after ConnectWait disabled this component on timeout.
        enabled = true;
    }

    void SendHeart()
    {
        lastSend = Time.time;
        HeartHundler.CG_Heartbeat();
    }
}
