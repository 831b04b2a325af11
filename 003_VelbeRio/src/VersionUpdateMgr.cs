/*
 * In Awake, shows version update tips only when ClientMgr.useNet is false.
 */
using UnityEngine;
using System.Security.Cryptography;

public class VersionUpdateMgr : MonoBehaviour
{

    void Awake()
    {
        if (!ClientMgr.useNet)
        {
            GlobalFunction.GetVersionUpdateTips();
        }
    }
}
