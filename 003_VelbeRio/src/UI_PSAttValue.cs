/*
 * Shows one attribute row with a title, a current value and a next value, and hides the whole row
 * when the given attribute has an empty title.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_PSAttValue : MonoBehaviour {

    public Text AttTitle;
    public Text ThisValue;
    public Text NextValue;
    GameObject go;
	// Use this for initialization
	void Start () {
        go = this.gameObject;
        IfActive(true);
	}
    void IfActive(bool isActive)
    {
        // Refresh can run before Start, so the GameObject is cached lazily here as well.
        if (go == null)
        {
            go = this.gameObject;
        }
        go.SetActive(isActive);
    }
    public void Refresh(UI_PSAtts psa) 
    {
        if (psa.Title == string.Empty)
        {
            IfActive(false);
            return;
        }
        IfActive(true);
        if (AttTitle != null)
        {
            AttTitle.text = psa.Title;
        }
        if (ThisValue != null) 
        {
            ThisValue.text = psa.ThisV;
        }
        if (NextValue != null)
        {
            // NextV is wrapped in a rich-text color tag after a leading space, so Text needs rich
            // text enabled to show it as intended.
            NextValue.text = " <color=#000000>" + psa.NextV + "</color>";
        }
    }
}
