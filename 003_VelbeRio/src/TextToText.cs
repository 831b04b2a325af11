using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each frame copies the target TextMesh text plus a fixed suffix into this UI Text.
/// </summary>
public class TextToText : MonoBehaviour
{
	Text thisText;
	public TextMesh targetText;
	public string tex;
	// Use this for initialization
	void Awake ()
	{
		thisText = this.GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		thisText.text = targetText.text + tex;
	}
}
