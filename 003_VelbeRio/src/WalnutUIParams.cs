/*
 * MonoBehaviour holding one object, int, string and vector parameter.
 */
using UnityEngine;

public class WalnutUIParams : MonoBehaviour {
    public GameObject objParam;
    public int intParam;
    public string stringParam;
    public Vector3 vectorParam;
}
