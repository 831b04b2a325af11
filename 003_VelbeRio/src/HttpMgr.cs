/*
 * Posts a serialized request over HTTP and dispatches the verified reply. request serializes body
 * into m, signs it, gzips it when over 100 bytes, fills headers and starts getData. getData posts
 * with WWW, reads the reply headers and unpacks the body. It hands the body to
 * MsgMgr.AnalyticalMsg only when the error code is 0 and the recomputed signature matches. m,
 * headers, curOpcode and httpURL are overwritten by each request.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;
using System.IO;

public class HttpMgr : MonoBehaviour
{
    public static HttpMgr inst;

    private Dictionary<string, string> headers = new Dictionary<string, string>();
   
    public static string httpURL;
    public static string baseURL;
    public static string serverURL;                                         //服务器地址（如 http://127.0.0.1:9090/），设置后替换下面固定地址的 host:port
    
    private string netkey = "YOUR_NET_KEY";
    
    
    public MemoryStream m;
    
    public string curOpcode;                                                //发送消息的协议号

    /// <summary>
    /// Chooses the endpoint pair from ClientMgr.useNet once, when the component awakes; changing
    /// useNet later does not move requests.
    /// </summary>
    void Awake()
    {
        if (!ClientMgr.useNet)
        {
            httpURL = "http://192.168.1.106:8081/wns/master.do";
            baseURL = "http://192.168.1.106:8081/wns/";
        }
        else
        {
            httpURL = "http://192.168.1.106:9090/ipman/data.do?" ;
            baseURL ="http://192.168.1.106:9090/ipman/";
        }
        if (!string.IsNullOrEmpty(serverURL))
        {
            baseURL = serverURL.TrimEnd('/') + baseURL.Substring(baseURL.IndexOf('/', 7));
        }
    }

    public void request(string nOpCode, string url, object body)
    {
        
        m = new MemoryStream();
        NetMgr.inst.serializer.Serialize(m, body);
        
        WWWForm form = new WWWForm(); 
        headers = form.headers;            
        curOpcode = nOpCode;
        headers["cmd"] = nOpCode;
        headers["user"] = NetMgr.userId;
        headers["Content-Type"] = "application/octet-stream";
        headers["Cookie"] = NetMgr.session;

        // Signed before compression, so the signature covers the serialized bytes, opcode, user id
        // and netkey, not the gzip bytes.
        string sign = Security.Page_Load(m.ToArray(), Security.StrToByte(nOpCode), Security.StrToByte(NetMgr.userId),Security.StrToByte(netkey));
        
        // Example: an 80-byte body goes out raw with compress 0; a 150-byte body is gzipped and
        // flagged 1.
        if (m.ToArray().Length > 100)
        {
            headers["compress"] = "1";                                                                     //对传输数据进行压缩
            m = ByteCompress2.Compress(m.ToArray());
        }
        else
        {
            headers["compress"] = "0";
        }

        headers["sign"] = sign;

        // Starts the offline timer; only the successful-response path in getData stops it.
        if (ClientMgr.useNet)
        {
            ConnectWait.inst.StartSend();            
        }
        
        // Rebuilt per call, so url is relative to baseURL.
        httpURL = baseURL +url + "?fhjsdr";
        
        StartCoroutine(getData(form));
    }

    
    
    IEnumerator getData(WWWForm form)
    {
        WWW download = null;
       
        // StartCoroutine runs up to this yield at once, so m and headers are taken while request
        // is still executing.
        download = new WWW(httpURL, m.ToArray(),headers);
        yield return download;

        // Transport errors are only logged, so in net mode ConnectWait runs on to its timeout.
        if (download.error != null)
        {
            string errInfo = download.error;

            Debug.Log("request:-------------errInfo.IndexOf-   "+curOpcode+"    "+errInfo);
            if (errInfo.IndexOf("not connect") != -1)
            {
                errInfo = "连接失败! 请检查您的网络。";
            }

            if (errInfo.IndexOf("timed out") != -1)
            {
                errInfo = "连接超时! 请检查您的网络。";
            }
        }
        else
        {
            Dictionary<string,string> responseHeader = download.responseHeaders;

            string _cmd = "无cmd消息号";            
            string sign = string.Empty;
            string code = string.Empty;
            string message = string.Empty;
            string compress = "0";
            
            
            // Header names match only in these uppercase forms. A COOKIE value becomes the session
            // sent as Cookie on the next request.
            foreach (KeyValuePair<string, string> p in responseHeader)
            {
                if (p.Key == "SIGN")
                {
                    sign = p.Value;
                }

                if (p.Key == "CMD")
                {
                    _cmd = p.Value;
                }

                if (p.Key == "ERRORCODE")
                {
                    code = p.Value;                    
                }

                if (p.Key == "ERRORMSG")
                {
                    message = p.Value;
                }

                if (p.Key == "COOKIE")
                {
                    NetMgr.session = p.Value;
                }
                
                if (p.Key == "COMPRESS")
                {
                    compress = p.Value;
                }              
            }
          
            MemoryStream memStream = new MemoryStream();                            // 存放数据流
            
            // Any COMPRESS value other than 0, including 1, takes the gunzip branch.
            if (compress.Equals("0"))                                           // 进行解压操作
            {
                Debug.Log("不用解压");
                memStream.Write(download.bytes, 0, download.bytes.Length);
            }
            else
            {
                Debug.Log("要解压");
                memStream = ByteCompress2.Decompress(download.bytes);
            }
            
            // Both branches leave the position at the end, so the stream is rewound before the
            // handler reads it.
            memStream.Seek(0, SeekOrigin.Begin);
            if (ClientMgr.useNet)
            {
                ConnectWait.inst.SendSuccess();            
            }
            
            Debug.Log("----code-----------------------------"+code + "   _cmd "+_cmd);
            // A code of 0 means success; any other code is logged by its ErrorServer name and
            // nothing is dispatched.
            if (Int32.Parse(code)!=0)
            {
                Debug.Log("错误信息：" + (ErrorServer)Int32.Parse(code));
            }
            else
            {
                // The check uses the reply's CMD, not curOpcode; a mismatch drops the reply
                // silently.
                string sign2 = Security.Page_Load(memStream.ToArray(), Security.StrToByte(_cmd), Security.StrToByte(NetMgr.userId), Security.StrToByte(netkey));  
                if (Security.Verification(sign,sign2))
                {
                    MsgMgr.AnalyticalMsg(_cmd, memStream);
                }
            }
        }
    }

    void errHandler(Boolean value)
    {

    }
}
