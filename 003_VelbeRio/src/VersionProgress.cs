/*
 * Animates a percentage in secTex whenever the number in this object's TextMesh changes; each
 * change restarts a counter rising toward 100, paced by VersionMgr.inst.secProgressLength, while
 * "100" shows 100 % at once.
 */
using UnityEngine;
using VersionTool;

public class VersionProgress : MonoBehaviour
{

	public TextMesh secTex;

	string lastNum = "0";
	bool grow;
	int maxLength;
	float tempProgress;
	float gress;
	TextMesh tex;

	// Use this for initialization
	void Awake ()
	{

		tex = this.GetComponent<TextMesh> ();
	}

	void LateUpdate ()
	{
		if (lastNum != tex.text)
		{
			SetNewProgress();
			lastNum = tex.text;
		}
		if (grow)
		{
			// With secProgressLength 2,000,000 the value rises 50 per second, reaching 100 after
			// two seconds.
			gress += 100000000 * Time.deltaTime;
			tempProgress = Mathf.RoundToInt (gress / maxLength);
			if (tempProgress > 100)
			{
				tempProgress = 100;
				grow = false;
			}
			if(tex.text =="100")
			{
				secTex.text = "100 %";
				
			}else{
			secTex.text = tempProgress.ToString () + " %";
			}
		}
	}

	void SetNewProgress ()
	{
		if(tex.text =="100")
				{
					secTex.text = "100 %";
					return;
				}

		maxLength = VersionMgr.inst.secProgressLength;

		gress = 0;
		grow = true;
	}


	
}
