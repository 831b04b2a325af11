/*
 * Empty MonoBehaviour type that declares no fields or behaviour of its own.
 */
using UnityEngine;

public class Gradient :MonoBehaviour
{
}
