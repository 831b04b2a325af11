/*
 * Serializable holder for one Unity object reference, read through GetObj.
 */
using UnityEngine;

[System.Serializable]
public class WalnutVar
{
    [SerializeField]
    private Object objectValue;

    public Object GetObj(){
        return objectValue;
    }
}
