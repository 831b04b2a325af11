/*
 * Scrolls a vertical ScrollRect to an item's position, either instantly through the static helpers
 * or animated: TargetSkillItem records start, target and start time, and Update interpolates
 * toward the target each frame until the duration passes.
 */
using UnityEngine;
using UnityEngine.UI;



public class UIScrollTool : MonoBehaviour {

	private float totalTime = 0.3f;
	private bool targetSkillStart = false;
	private float startPos;
	private float endPos;
	private float startTime;

	private ScrollRect scroll;

	void Start () {
		scroll = GetComponent<ScrollRect>();
		if (scroll == null)
		{
			Debug.LogError("scroll is null.");
		}
	}

	//index 需要滚动到的item索引
	//speed 速度
	public void TargetSkillItem(int index,float speed = 0.3f)
	{
		// The speed argument is used as a duration in seconds, not as a rate.
		totalTime = speed;
		targetSkillStart = true;
		startTime = Time.time;
		startPos = scroll.verticalNormalizedPosition;
		int i = 0;
		for (int j = 0; j < scroll.content.transform.childCount;j++ )
		{
			if (scroll.content.transform.GetChild(j).gameObject.activeInHierarchy)
			{
				i++;
			}
		}
		// This reduces to 1 - index/(i-1) over active children only: with 5 active items, index 2
		// gives 0.5, index 0 gives the top (1) and index 4 the bottom (0).
		endPos = i > 1 ? 1 - (float)index/(float)i *((float)i/(float)(i-1)) : 1f;

	}

	// Update is called once per frame
	void UpdateTargetSkillItem()
    {
	    if(targetSkillStart)
        {
            // Lerp clamps its fraction, so the last frame lands exactly on endPos.
            var delta = Mathf.Lerp(startPos,endPos,(Time.time - startTime) / totalTime);
	        scroll.verticalNormalizedPosition = delta;
	        if(Time.time - startTime >= totalTime)
            {
		        targetSkillStart = false;
	        }
	    }
	}

	//把列表滚动到指定Index 的位置
	public static void SetPostion(ScrollRect sr, int index)
	{
		// Unlike TargetSkillItem, this counts inactive children too.
		int i = sr.content.transform.childCount;
		sr.verticalNormalizedPosition = i > 1 ? 1 - (float)index/(float)i *((float)i/(float)(i-1)) : 1f;
	}

	//把列表滚动到最底下
	public static void SetPostionInBottom(ScrollRect sr)
	{
		sr.verticalNormalizedPosition = 0;
	}

	private void Update () {
		UpdateTargetSkillItem();
	}
}
