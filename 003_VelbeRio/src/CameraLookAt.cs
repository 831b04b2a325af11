/// <summary>
/// 摄像机永远看着一个物体,用法是 把该脚本挂到摄像机上;设置lookObj为摄像机要看的物体
/// </summary>
using UnityEngine;

public class CameraLookAt : MonoBehaviour {
	
	public GameObject lookObj;
    void Start()
    {
        LookAt();
    }
    void LateUpdate()
    {
        // Re-aims only on frames whose count is divisible by 10, so a moving target can be lagged
        // by up to nine frames.
        if(Time.frameCount%10==0)
            LookAt();
    }
    void LookAt()
    {
        if(lookObj && GetComponent<Camera>())
            GetComponent<Camera>().transform.LookAt(lookObj.transform);
    }
}
