/*
 * Holds a static address and port, an HTTP endpoint string and two compile-time frame-timing
 * constants.
 */
using System;

public class NetConst
{
    public static String ip = "127.0.0.1";
    public static Int32 port = 8000;

    public const float fixedDeltaTime = 1f;
    public const int targetFrameRate = 30;
    
     public static String net_urlhttp = "http://203.0.113.10:8080/wns/master.do";          //内测 


    public static void ChangeIPPort()
    {
    }
}
