/*
 * Controls one message box object: Awake hides it and publishes this instance as inst, OpenMsgBox
 * shows it, and the button handlers quit or ask Heartbeat.inst to reconnect and then hide the box.
 */
using UnityEngine;

public class MsgBoxMgr : MonoBehaviour {

    public static MsgBoxMgr inst = null;
    public GameObject box;

    void Awake()
    {
        inst = this;
        box.SetActive(false);
    }

    public void BtnEvent(MsgBoxBtnType type)
    {
        // Types other than quit and reConnect have no effect.
        switch (type)
        {
            case MsgBoxBtnType.quit:

                Application.Quit();
                break;
            case MsgBoxBtnType.reConnect:
                Heartbeat.inst.ReConnectNet();
                box.SetActive(false);
                break;
        }
    }

    // 关闭游戏（点击"退出"按钮）
    public void BtnEventQuit()
    {
        Application.Quit();
        box.SetActive(false);
        Debug.Log("---客户端已退出----");
    }

    // 重新连接（点击"重新连接"按钮）
    public void BtnEventReConnect()
    {
        Heartbeat.inst.ReConnectNet();
        box.SetActive(false);
    }

    public void OpenMsgBox()
    {
        box.SetActive(true);
    }
}
