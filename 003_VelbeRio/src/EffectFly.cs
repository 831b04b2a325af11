/*
 * Moves a GameObject in a straight line from a start to an end position over a given time, then
 * notifies listeners and can destroy the object. AddEffectFly reuses or adds the component and
 * calls Init, which resets the elapsed time and snaps the object to the start. Update advances a
 * linear Lerp each frame. Once the elapsed time exceeds moveTime, Update fires the SendMessage
 * callback set by SetFinishFunction and the onFinished delegate, each only once. It then destroys
 * the GameObject if needDestroySelf is set.
 */
using UnityEngine;

/// <summary>
/// 该类会对绑定的对象应用相对应的运动
/// </summary>
public class EffectFly : MonoBehaviour
{
    //运动类型
    public enum FLY_TYPE
    {
        DIRECTION = 0         //直线运动
    }
    //委托类型
    public delegate void OnFinished();
    public OnFinished onFinished = null;

    private FLY_TYPE type = FLY_TYPE.DIRECTION;

    private Vector3 originPos;  //出发的地点坐标
    private Vector3 targetPos;  //终点坐标

    private float moveTime;       //飞行所用时间
    private float curMoveTime;    //当前运动时间

    public bool needDestroySelf = true;       //是否将飞的物件回收
    //当飞完后回调的订阅对象及函数名
    private GameObject eventReceiver = null;
    private string callWhenFinished = null;

    //回调中传的参数
    public string param1;
    public string param2;
    public string param3;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// 静态方法：往对象中添加EffectFly脚本对象
    /// </summary>
    /// <param name="go"> 绑定的对象</param>
    /// <param name="originPos"> 起始坐标</param>
    /// <param name="targetPos"> 终点坐标</param>
    /// <param name="moveTime"> 运动时间</param>
    /// <param name="type"> 运动类型</param>
    /// <returns></returns>
    public static EffectFly AddEffectFly(GameObject go, Vector3 originPos, Vector3 targetPos, float moveTime, FLY_TYPE type = FLY_TYPE.DIRECTION)
    {
        // Reusing an existing component restarts its flight from the new origin. Any finish
        // callback or onFinished delegate set earlier stays attached.
        EffectFly curEffectFly = go.GetComponent<EffectFly>();

        if (curEffectFly == null)
        {
            curEffectFly = go.AddComponent<EffectFly>();
        }

        curEffectFly.Init(originPos, targetPos, moveTime, type);

        return curEffectFly;
    }

    public void Init(Vector3 originPos, Vector3 targetPos, float moveTime, FLY_TYPE type = FLY_TYPE.DIRECTION)
    {
        this.originPos = originPos;
        this.targetPos = targetPos;
        this.moveTime = moveTime;
        this.type = type;
        this.curMoveTime = 0f;

        // Snapping to the origin makes the flight start there, not wherever the object happened to
        // be.
        RecoverPos();
    }

    //设置运动结束时回调的方法
    public void SetFinishFunction(GameObject go, string functionName, string param1 = "", string param2 = "", string param3 = "")
    {
        eventReceiver = go;
        callWhenFinished = functionName;
        this.param1 = param1;
        this.param2 = param2;
        this.param3 = param3;
    }

    // Update is called once per frame
    void Update()
    {
        // A moveTime of zero or less makes Update do nothing. The object never moves, and neither
        // finish callback fires.
        if (moveTime > 0f)
        {
            // The clamped Lerp has already placed the object on targetPos, so the finish steps run
            // on the frame after it arrives.
            if (curMoveTime > moveTime)
            {
                if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
                {
                    // The EffectFly itself is passed as the message argument, so the receiver can
                    // read param1 to param3.
                    eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
                    // Both fields are cleared so the message is sent only once, even when
                    // needDestroySelf is false and Update keeps running.
                    eventReceiver = null;
                    callWhenFinished = string.Empty;
                }

                if (onFinished != null)
                {
                    onFinished();
                    onFinished = null;
                }

                if (needDestroySelf)
                {
                    Destroy(this.gameObject);
                }
            }
            else
            {
                switch (type)
                {
                    case FLY_TYPE.DIRECTION:
                        {
                            PlayDirection();
                            break;
                        }
                }
            }
        }
    }

    //播放直线运动的效果
    private void PlayDirection()
    {
        curMoveTime += Time.deltaTime;
        // Example: with moveTime 0.5, the object is halfway after 0.25 s. Vector3.Lerp clamps a
        // ratio above 1 to the target.
        transform.position = Vector3.Lerp(originPos, targetPos, curMoveTime / moveTime);
    }

    public void RecoverPos()
    {
        transform.position = originPos;
    }
}
