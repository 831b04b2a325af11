/*
 * A Unity component whose constructor, Start, Update and PlaySfx all do nothing.
 */
using UnityEngine;

public class UIEventHandler : MonoBehaviour
{
    public UIEventHandler()
    {
    }

    void Start()
    {

    }

    void Update()
    {
    }

    void PlaySfx(string name) { }
}
