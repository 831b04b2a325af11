/*
 * Appends messages as new lines to this object's TextMesh via inst; without one they are dropped.
 */
using UnityEngine;

public class ShowBugMgr : MonoBehaviour
{
	public static ShowBugMgr inst;

	string text;
	TextMesh tex;

	void Awake ()
	{
		inst = this;
		tex = this.GetComponent<TextMesh> ();
	}

	public void ShowBug (string str)
	{
		if (tex == null) {
			return;
		}
		text = text + "\n" + str;
		tex.text = text;
	}
}
