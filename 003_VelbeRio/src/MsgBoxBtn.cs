/*
 * Sends a click on this object to MsgBoxMgr.inst with its button type.
 */
using UnityEngine;

public class MsgBoxBtn : MonoBehaviour {

    public MsgBoxBtnType type;

    void OnMouseUp()
    {
        MsgBoxMgr.inst.BtnEvent(type);
    }
}
