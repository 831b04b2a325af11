/*
 * Persistent network root. Awake registers inst, adds HttpMgr, takes the device unique identifier
 * as userId, survives scene loads and creates the serializer that HttpMgr uses. It also loads data
 * tables, adds Heartbeat when ClientMgr.useNet is set and attaches the MsgBox prefab. SendHttp
 * forwards to HttpMgr.request; userId and session are static and go into each request's headers.
 */
using UnityEngine;

public class NetMgr : MonoBehaviour
{
    public static int reqid = 0;

    public static string userId = string.Empty;

    public static string session = string.Empty;

    public static NetMgr inst;
    
    public static float offlineWait = 30f;
    
    
    public bool debug = true;
    [HideInInspector]public HttpMgr http;
    
    
    public ProtoMsgSerializer serializer;
    public Heartbeat heart;

    
    
    
    void Awake()
    {
        // Set first because the Heartbeat added below reads inst in its Awake.
        inst = this;
        http = gameObject.AddComponent<HttpMgr>();
        
        userId = SystemInfo.deviceUniqueIdentifier;

    
        DontDestroyOnLoad(this);
        
        serializer = new ProtoMsgSerializer();
        
        GlobalFunction.GetDataTables();

        if (ClientMgr.useNet)
        {
            CreatHeartbeat();
        }

        GameObject loading = (GameObject)Resources.Load("BaseRes/MsgBox");
        GameObject newload = (GameObject)Instantiate(loading);
        newload.transform.parent = transform;
    }

    public void SorcketConnect()
    {
       

    }
 

    public void SendSorcket(string nOpCode,object body)
    {
    }

    void OnDestroy()
    {
    }
    

    
    public void SendHttp(string nOpCode,string url,object body)
    {
        http.request(nOpCode,url,body);
        
    }

    void CreatHeartbeat()
    {
        if (heart == null)
        {
            heart = gameObject.AddComponent<Heartbeat>();
        }
    }
}
