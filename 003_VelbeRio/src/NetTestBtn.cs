/*
 * Declares five button kinds; each NetTestBtn stores one of them in its type field.
 */
using UnityEngine;

public enum NetTestBtnType
{
    sure,
    clear,
    levelup,
    change,
    reLink
}
public class NetTestBtn : MonoBehaviour
{
   
    public NetTestBtnType type;

    void OnClick()
    {
    }
}
