using UnityEngine;
using UnityEngine.UI;

public class NetTestMgr : MonoBehaviour
{
    
    public static NetTestMgr inst;
    
    public void SendedMsg(string str)
    {
    }
    
    public void ReceiveMsg(string str)
    {
    }


    void ChangeURL()
    {
    }

   
   
}
