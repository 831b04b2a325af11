using UnityEngine;

public class SoundTriggerByClick : MonoBehaviour {
    /// <summary>
    /// Name of the effect meant to sound when the button is clicked.
    /// </summary>
    public string clickSoundName;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    //Ugui按钮回调
    public void ClickPlaySound()
    {
    }
}
