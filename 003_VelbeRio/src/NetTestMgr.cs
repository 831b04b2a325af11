/*
 * Registers itself as the static inst in Awake so other code can reach its methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class NetTestMgr : MonoBehaviour
{
    
    public static NetTestMgr inst;
    
    void Awake()
    {
        inst = this;
    }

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
