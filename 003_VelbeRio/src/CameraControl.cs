/*
 * Drives a Unity camera in one of three modes held in m_controlMode, read each frame by Update and
 * LateUpdate. GLOBLE reapplies stored Euler angles and passes mouse pan, zoom and momentum to a
 * CocCameraControl, which Start creates only when CameraColiision is set. OBJECT orbits a chosen
 * target, damping toward it in LateUpdate before locking the orbit. HERO pulls the camera along z
 * toward the hero, clamped by AreaManager limits and by view corners from GetCorners. Start must
 * run first, since it sets m_transform, Active, the screen-scaled button rects and the start
 * position used for zoom scaling.
 */
using System;
using UnityEngine;

public class CameraControl : MonoBehaviour {

    /// <summary>
    /// Selects the branch Update runs; LateUpdate moves the camera only in OBJECT mode with a
    /// target set.
    /// </summary>
    public enum ControlMode {
        GLOBLE = 0,		//全局控制
        OBJECT,			//绕模型
        HERO,			//跟随英雄
    };
    public bool IsDebug = false;
    /// <summary>
    /// Static, so it applies to every instance; when true the OBJECT-mode rotation rects and the
    /// GUI buttons are ignored.
    /// </summary>
    public static bool IsHideGui = false;
    //控制方式
    private ControlMode m_controlMode = ControlMode.GLOBLE;				

    private int buttonW;
    private int buttonH;
    private float xUnit = 1.0f;		//x轴拉伸比
    private float yUnit = 1.0f;		//y轴拉伸比
    /// <summary>
    /// Reference resolution of 800x480; Start turns xUnit and yUnit into the ratio of the real
    /// screen to it, so button sizes scale with the screen.
    /// </summary>
    private float widthStandard = 800.0f;		//宽
    private float heightStandard = 480.0f;	//高

    //Globle
    private float GlobleRotationX;
    private float GlobleRotationY;
    private float GlobleRotationZ;

    //Object
    private float FollowRotationX = 20.0f;
    /// <summary>
    /// Orbit angles and height for OBJECT mode: LateUpdate fills them once damping settles and then
    /// applies them each frame, while Update nudges X and Y by one degree per frame while a
    /// rotation rect is held.
    /// </summary>
    private float FollowRotationY;
    private float FollowRotationZ;
    private float FollowHeight;

    //Hero
    private float HeroCameraSpeed = 5;
    private float OffsetHeroX = -6.0f;
    private float OffsetHeroZMin = 20;
    private float OffsetHeroZMax = 25;

    /// <summary>
    /// -1 means no orbit target, 0 means damping toward a newly chosen target, 1 means the orbit is
    /// locked to the captured angles and height.
    /// </summary>
    private int FollowState = -1;
    private Vector3 LastGloblePos = Vector3.zero;
    private Quaternion LastGlobleRotation = Quaternion.identity;
    private Vector2 m_lastTouchPos1 = Vector2.zero;
    private Vector2 m_lastTouchPos2 = Vector2.zero;

    Rect MoveLeftRect;								//左移按钮
    Rect MoveRightRect;
    Rect MoveForwardRect;							//上移
    Rect MoveBackRect;
    Rect MoveSelfForwardRect;						//向自己方向上移
    Rect MoveSelfBackRect;
    Rect ChangeModeRect;							//模式按钮
    Rect RotationLeftRect;							//左旋按钮
    Rect RotationRightRect;							//右旋按钮
    Rect RotationUpRect;							//上旋按钮
    Rect RotationDownRect;							//下旋按钮

    void Start()
    {
        timeleft = updateInterval;

        // Example: a 1600x960 screen gives xUnit = yUnit = 2, so buttonW = 400 and buttonH = 50.
        xUnit = (float)Screen.width / widthStandard * xUnit;
        yUnit = (float)Screen.height / heightStandard * yUnit;
        buttonW = (int)(xUnit * 200);
        buttonH = (int)(yUnit * 25);

        // Movement rects form a column at the right edge, half a button wide and two rows tall;
        // with buttonW 400 and buttonH 50 they sit at x = 1400, y = 0, 100, up to 500, each
        // 200x100.
        MoveLeftRect = new Rect(Screen.width - buttonW / 2, 0, buttonW / 2, buttonH * 2);
        MoveRightRect = new Rect(Screen.width - buttonW / 2, buttonH * 2, buttonW / 2, buttonH * 2);
        MoveForwardRect = new Rect(Screen.width - buttonW / 2, buttonH * 4, buttonW / 2, buttonH * 2);
        MoveBackRect = new Rect(Screen.width - buttonW / 2, buttonH * 6, buttonW / 2, buttonH * 2);
        MoveSelfForwardRect = new Rect(Screen.width - buttonW / 2, buttonH * 8, buttonW / 2, buttonH * 2);
        MoveSelfBackRect = new Rect(Screen.width - buttonW / 2, buttonH * 10, buttonW / 2, buttonH * 2);
        // Centred along the bottom edge in GUI space, whose origin is the top-left corner.
        ChangeModeRect = new Rect(Screen.width / 2 - buttonW / 2, Screen.height - buttonH * 2, buttonW, buttonH * 2);
        // Rotation rects stack on the left edge, starting one double row down.
        RotationLeftRect = new Rect(0, buttonH * 2, buttonW / 2, buttonH * 2);
        RotationRightRect = new Rect(0, buttonH * 4, buttonW / 2, buttonH * 2);
        RotationUpRect = new Rect(0, buttonH * 6, buttonW / 2, buttonH * 2);
        RotationDownRect = new Rect(0, buttonH * 8, buttonW / 2, buttonH * 2);

        // GLOBLE mode writes these angles back every Update, so they start from the camera's
        // placed orientation.
        GlobleRotationX = transform.eulerAngles.x;
        GlobleRotationY = transform.eulerAngles.y;
        GlobleRotationZ = transform.eulerAngles.z;

        // Reference for UpdatePosition, which turns height above this point into a wheel scale.
        m_InitCameroPos = transform.position;

		Active = this;

        cocControl = null;
        // Without a collision object cocControl stays null, and GLOBLE mode then only applies the
        // stored angles.
        if (cocControl == null && CameraColiision != null)
        {
            cocControl = new CocCameraControl();

            cocControl.InitParam(CocCameraControl.Mode.BATTLE_SCENE, transform, CameraColiision, MinWheelScale, MaxWheelScale,
                                 m_wheelScale, zoomYAdjusting, MinNameScale, MaxNameScale);
        }

        m_transform = transform;
        // Clears any approach state so HERO mode begins with normal following.
        ResetNearToHeroValue();
    }

    #region camera data
    /// <summary>
    /// Assigned in Start, so the most recently started instance is the one reachable through it.
    /// </summary>
    public static CameraControl Active;
    private CocCameraControl cocControl;
    //碰撞器
    public GameObject CameraColiision = null;
    /// <summary>
    /// When true, GLOBLE mode stops forwarding mouse input to cocControl.
    /// </summary>
    public bool IgnoreControl = false;
    public Transform m_transform;
    public static bool StopMoveWithHero = false;
	#endregion /*camera data*/

	#region follow data
	// The target we are following
	private Transform followGameObjTr;
	// The distance in the x-z plane to the target
	private float distance = 10.0f;
	// the height we want the camera to be above the target
	private float height = 5.0f;
	/// <summary>
	/// Both dampings are multiplied by Time.deltaTime as Lerp factors in LateUpdate, so larger
	/// values settle faster.
	/// </summary>
	private float heightDamping = 2.0f;
	private float rotationDamping = 3.0f;
	#endregion /*follow data*/

    private Vector2 LastMousePos;

    private string m_showlog = string.Empty;

	#region FPS Text
	float updateInterval = 0.5F;
	private float accum = 0; // FPS accumulated over the interval
	private float frames = 0; // Frames drawn over the interval
	private float timeleft; // Left time for current interval
    #endregion /*FPS Text*/

    void Update()
    {
        // The FPS accumulators reset every updateInterval seconds; accum sums per-frame rates,
        // scaled by timeScale, over that window.
        timeleft -= Time.deltaTime;
        accum += Time.timeScale / Time.deltaTime;
        ++frames;

        // Interval ended - start new interval
        if (timeleft <= 0.0)
        {
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }

        switch (m_controlMode)
        {
        case ControlMode.GLOBLE:
            // Written every frame, so in this mode any rotation applied to the transform elsewhere
            // is overwritten on the next Update.
            transform.eulerAngles = new Vector3(GlobleRotationX, GlobleRotationY, GlobleRotationZ);
            // While IsAboutToSelect is true, mouse pan and zoom are suspended.
            if (IsAboutToSelect)
            {
                
            }
            else if (cocControl != null && !IgnoreControl)
            {
                cocControl.ProcessMouseMove();
                cocControl.ProcessMouseZoom();
                cocControl.ProcessMouseMomentum();
            }
            break;
        case ControlMode.OBJECT:
            // The else-if chain lets only one direction apply per frame, and each step is one
            // degree per frame, so the turn rate depends on frame rate.
            if (!IsHideGui && IsMouseInRect(RotationLeftRect))
            {
                FollowRotationY--;
            }
            else if (!IsHideGui && IsMouseInRect(RotationRightRect))
            {
                FollowRotationY++;
            }
            else if (!IsHideGui && IsMouseInRect(RotationUpRect))
            {
                FollowRotationX--;
            }
            else if (!IsHideGui && IsMouseInRect(RotationDownRect))
            {
                FollowRotationX++;
            }
            break;
        case ControlMode.HERO:
            // Following pauses while Spawner.Active.ShakeEffect is set.
            if (followGameObjTr && Spawner.Active != null && Spawner.Active.ShakeEffect == null)
            {
                // Skipped only when the hero is both in HURT state and in a KnockUp hurt type.
                if (Spawner.Active.GetHeroActor().ActorState != Actor.Actor_State.HURT || Spawner.Active.GetHeroActor().m_hurtManager.CurType != HurtManager.HurtType.KnockUp)
                {
                    Vector3 screenClickWordPos = Vector3.zero;
                    RaycastHit hit;
                    // Casts through the point at half the screen width and 40 percent of its
                    // height, measured from the bottom, onto the ground layer; on a miss the point
                    // stays at the world origin before its y is replaced.
                    Ray ray = GetComponent<Camera>().ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height * 40 / 100, 0));
                    if (Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << Global.LAYER_GROUND))
                    {
                        screenClickWordPos = hit.point;
                    }
                    // Levelling the point to the hero's height keeps the pull horizontal; the move
                    // is offset times HeroCameraSpeed times deltaTime, so a 2-unit gap, speed 5
                    // and a 0.02 s frame move the camera 0.2 units.
                    screenClickWordPos.y = followGameObjTr.position.y;
                    Vector3 clickForwardPos = followGameObjTr.position - screenClickWordPos;
                    Vector3 forceMoveToPos = transform.position + clickForwardPos * HeroCameraSpeed * Time.deltaTime;
                    // During the approach started by CameraNearHero the lerp in
                    // NearToHeroWhenShowWin owns the position, so the follow step is skipped.
                    if (!m_closeToHero)
                    {
                        LimitCameraMove(forceMoveToPos);
                    }
                    NearToHeroWhenShowWin();
                }
            }
            break;
        default:
            break;
        }
    }
    private bool m_closeToHero = false;
    private bool m_endCloseToHero = false;
    private float m_nearHeroTime = 0f;
    public float NearHeroX = 3f;
    public float NearHeroY = 1.3f;
    public float NearSpeed = 2f;
    public float ResetSpeed = 1f;
    private Vector3 oldPos = Vector3.zero;
    /// <summary>
    /// Only z follows newPos; x and y keep their values. The z range keeps both view edges inside
    /// the area, e.g. left 50, right 10 and half-width 8 allow z from 18 to 42.
    /// </summary>
    void LimitCameraMove(Vector3 newPos)
    {
        Vector3[] corners = GetCorners();
        // Half the z distance between the top-left and top-right view corners at the hero's depth.
        float width = Mathf.Abs((corners[1].z - corners[0].z) / 2);
        if (AreaManager.Active)
        {
            float arealeftlimit = AreaManager.Active.GetAreaLeftLimit();
            float arearightlimit = AreaManager.Active.GetCurrentAreaRightLimit();
            float camearMaxLeftPos = arealeftlimit - width;
            float camearMaxRightPos = arearightlimit + width;
            Vector3 pos = transform.position;
            transform.position = new Vector3(pos.x, pos.y, Mathf.Clamp(newPos.z, camearMaxRightPos, camearMaxLeftPos));
        }
        else
        {
            Debug.LogError("AreaManager.Active is null");
        }
    }
    /// <summary>
    /// 摄像机视图左边
    /// </summary>
    /// <returns></returns>
    public Vector3 GetLeftViewPoint()
    {
        // Top-left corner at the hero's depth.
        Vector3[] corners = GetCorners();
        return corners[0];
    }
    /// <summary>
    /// 摄像机视图右边
    /// </summary>
    /// <returns></returns>
    public Vector3 GetRightViewPoint()
    {
        Vector3[] corners = GetCorners();
        // Top-right corner at the hero's depth.
        return corners[1];
    }
    void ResetNearToHeroValue()
    {
            // oldPos is refilled only by CameraNearHero.
            oldPos = Vector3.zero;
            m_closeToHero = false;
            m_endCloseToHero = false;
            m_nearHeroTime = 0f;
    }
    /// <summary>
    /// 靠向英雄坐标流程开始
    /// </summary>
    public void CameraNearHero()
    {
        // The position captured here is both the start of the approach and the destination of the
        // later ResetCameraX return.
        m_nearHeroTime = 0f;
        oldPos = m_transform.position;
        m_closeToHero = true;
        m_endCloseToHero = false;
    }
    /// <summary>
    /// 远离英雄坐标流程开始
    /// </summary>
    public void ResetCameraX()
    {
        // Restarts t at zero with the oldPos saved by CameraNearHero; clearing m_closeToHero lets
        // the HERO follow and its z clamp run again.
        m_closeToHero = false;
        m_endCloseToHero = true;
        m_nearHeroTime = 0f;
    }
    void NearToHeroWhenShowWin()
    {
        
        if (followGameObjTr == null)
        {
            return;
        }
        // t grows by NearSpeed per second, so NearSpeed 2 finishes in about 0.5 s; Mathf.Lerp
        // clamps t at 1 and the flag clears on the first frame past 1. The z target tracks the
        // hero's live position.
        if (m_closeToHero)
        {
            m_nearHeroTime += NearSpeed * Time.deltaTime;
            transform.position = new Vector3(Mathf.Lerp(oldPos.x, NearHeroX, m_nearHeroTime)
                                             , Mathf.Lerp(oldPos.y, NearHeroY, m_nearHeroTime),
                                             Mathf.Lerp(oldPos.z, followGameObjTr.position.z, m_nearHeroTime));
            if (m_nearHeroTime > 1f)
            {
                m_closeToHero = false;
            }

        }
        // The return runs the same lerps in reverse at ResetSpeed, about 1 s at the default 1; the
        // two phases never run together because each starter clears the other flag.
        if (m_endCloseToHero)
        {
            m_nearHeroTime += ResetSpeed * Time.deltaTime;
            transform.position = new Vector3(Mathf.Lerp(NearHeroX, oldPos.x, m_nearHeroTime),
                                             Mathf.Lerp(NearHeroY, oldPos.y, m_nearHeroTime),
                                            Mathf.Lerp(followGameObjTr.position.z, oldPos.z, m_nearHeroTime));
            if (m_nearHeroTime > 1f)
            {
                m_endCloseToHero = false;
            }
        }
    }
    /// <summary>
    /// Draws the view quad at the hero's depth as debug lines, joining top-left, top-right,
    /// bottom-right and bottom-left.
    /// </summary>
    void Test()
    {
        Vector3[] corners = GetCorners();
        Debug.DrawLine(corners[0], corners[1], Color.yellow);
        Debug.DrawLine(corners[1], corners[3], Color.yellow);
        Debug.DrawLine(corners[3], corners[2], Color.yellow);
        Debug.DrawLine(corners[2], corners[0], Color.yellow);
    }
    /// <summary>
    /// 用来获得相机的边界坐标
    /// </summary>
    /// <returns>摄像机边界坐标</returns>
    public Vector3[] GetCorners()
    {
        Camera camera = GetComponent<Camera>();
        //Hero
        float distance = Mathf.Abs(m_transform.position.x - Spawner.Active.GetHeroActor().Position.x);
        // The viewport depth is the x distance from camera to hero, and the corners come out as 0
        // top-left, 1 top-right, 2 bottom-left, 3 bottom-right; Spawner.Active and m_transform
        // must be set.
        Vector3[] corners = new Vector3[4];
        corners[0] = camera.ViewportToWorldPoint(new Vector3(0, 1, distance));
        corners[1] = camera.ViewportToWorldPoint(new Vector3(1, 1, distance));
        corners[2] = camera.ViewportToWorldPoint(new Vector3(0, 0, distance));
        corners[3] = camera.ViewportToWorldPoint(new Vector3(1, 0, distance));
        return corners;
    }

    public void UpdatePosition(Vector3 pos)
    {
        transform.position= pos;
        //desire zoom 
        m_wheelScale = (pos.y - m_InitCameroPos.y) /zoomYAdjusting;
        // Example: with m_InitCameroPos.y 10 and zoomYAdjusting 4, height 16 gives 1.5, and height
        // 20 gives 2.5, clamped to MaxWheelScale 2.
        m_wheelScale = Mathf.Clamp(m_wheelScale, MinWheelScale, MaxWheelScale);
        if (cocControl != null)
        {
            cocControl.SetWheelScale(m_wheelScale);
        }
    }

    //--Zoom effect--
    public bool IsAboutToSelect
    {
        get { return m_isAboutToSelect; }
        set { m_isAboutToSelect = value; }
    }
    /// <summary>
    /// 屏幕显示坐标．不是摄像机坐标
    /// </summary>
    [HideInInspector]
    public Vector3 m_InitCameroPos = Vector3.zero;
    bool m_isAboutToSelect = false;
    enum Zoom
    {
        Zoom1,
        Zoom2,
        Zoom3
    }
    /// <summary>
    /// Remembers the current snap level so each ZoomN call moves only by the difference between
    /// levels.
    /// </summary>
    Zoom m_zoom = Zoom.Zoom1;
    //--------------
    public void UpdateCameraPos()
    {
    }
    /// <summary>
    /// Each level sits one step along the camera's backward axis; dividing by the absolute
    /// forward.y makes the height change exactly zoomYAdjusting when the camera looks down, e.g. 4
    /// with forward.y -0.5 moves 8 back and 4 up.
    /// </summary>
    public void Zoom1()
    {
        if (m_zoom == Zoom.Zoom1)
        {
            return;
        }
        else if (m_zoom == Zoom.Zoom2)
        {
            // Subtracting the backward step moves the camera forward, undoing one level from Zoom2
            // or two from Zoom3.
            GetComponent<Camera>().transform.position -= -transform.forward * zoomYAdjusting / Mathf.Abs(transform.forward.y);
        }
        else if (m_zoom == Zoom.Zoom3)
        {
            GetComponent<Camera>().transform.position -= -transform.forward * zoomYAdjusting * 2 / Mathf.Abs(transform.forward.y);
        }
        m_zoom = Zoom.Zoom1;
    }
    public void Zoom2()
    {
        if (m_zoom == Zoom.Zoom2)
        {
            return;
        }
        else if (m_zoom == Zoom.Zoom1)
        {
            // From Zoom1 it backs off one level; from Zoom3 it comes forward one.
            GetComponent<Camera>().transform.position += -transform.forward * zoomYAdjusting / Mathf.Abs(transform.forward.y);
        }
        else if (m_zoom == Zoom.Zoom3)
        {
            GetComponent<Camera>().transform.position -= -transform.forward * zoomYAdjusting / Mathf.Abs(transform.forward.y);
        }
        m_zoom = Zoom.Zoom2;
    }
    public void Zoom3()
    {
        if (m_zoom == Zoom.Zoom3)
        {
            return;
        }
        else if (m_zoom == Zoom.Zoom1)
        {
            // Backs off two levels from Zoom1, one from Zoom2.
            GetComponent<Camera>().transform.position += -transform.forward * zoomYAdjusting * 2 / Mathf.Abs(transform.forward.y);
        }
        else if (m_zoom == Zoom.Zoom2)
        {
            GetComponent<Camera>().transform.position += -transform.forward * zoomYAdjusting / Mathf.Abs(transform.forward.y);
        }
        m_zoom = Zoom.Zoom3;
    }
    void LateUpdate()
    {
        // Runs only in OBJECT mode with a target, after Update, so it sees where the target moved
        // this frame.
        if (followGameObjTr && m_controlMode != ControlMode.GLOBLE && m_controlMode != ControlMode.HERO)
        {
            // Each frame LerpAngle and Lerp close a deltaTime-scaled fraction of the gap:
            // rotationDamping 3 and a 0.02 s frame close 6 percent of the yaw difference.
            if (FollowState == 0)
            {
                // Calculate the current rotation angles
                float wantedRotationAngle = followGameObjTr.eulerAngles.y;
                float wantedHeight = followGameObjTr.position.y + height;

                float currentRotationAngle = transform.eulerAngles.y;
                float currentHeight = transform.position.y;

                // Damp the rotation around the y-axis
                currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

                // Damp the height
                currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

                // Convert the angle into a rotation
                var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

                // Set the position of the camera on the x-z plane to:
                // distance meters behind the target
                transform.position = followGameObjTr.position;
                transform.position -= currentRotation * Vector3.forward * distance;

                // Set the height of the camera
                transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);

                // Always look at the target
                transform.LookAt(followGameObjTr);

                // Once within 1 degree of yaw and 0.1 units of height, the angles and height are
                // frozen and state 1 takes over, so later turns of the target no longer swing the
                // camera.
                if (Mathf.Abs(currentRotationAngle - wantedRotationAngle) < 1.0f
                    && Mathf.Abs(currentHeight - wantedHeight) < 0.1f)
                {
                    FollowRotationX = transform.eulerAngles.x;
                    FollowRotationY = transform.eulerAngles.y;
                    FollowRotationZ = transform.eulerAngles.z;

                    FollowHeight = wantedHeight;

                    FollowState = 1;
                }
            }
            else if (FollowState == 1)
            {
                // Sits distance units behind the target along the stored rotation at the stored
                // absolute height, so the target's later height changes do not move the camera
                // vertically.
                transform.position = followGameObjTr.position;
                transform.eulerAngles = new Vector3(FollowRotationX, FollowRotationY, FollowRotationZ);
                transform.position -= transform.rotation * Vector3.forward * distance;
                transform.position = new Vector3(transform.position.x, FollowHeight, transform.position.z);
            }
        }
    }

    void OnGUI()
    {
    }

    void FllowActorProcess()
    {
        if (!IsHideGui)
        {
            // A press on an Actor within 100 units of the main camera makes it the orbit target
            // and restarts damping; only the first Actor in the hit array is taken.
            if (GameInput.OnPressed(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(GameInput.GetMousePoint(0));
                RaycastHit[] hitInfos = Physics.RaycastAll(ray, 100);
                foreach (RaycastHit hit in hitInfos)
                {
                    Actor actor = hit.collider.gameObject.GetComponent<Actor>();
                    if (actor)
                    {
                        Debug.Log(" Name: " + (actor.gameObject).name);
                        followGameObjTr = actor.gameObject.transform;
                        FollowState = 0;
                        break;
                    }
                }
            }

            if (GUI.Button(RotationLeftRect, "Rotat Left"))
            {
                GlobleRotationY--;
            }
            if (GUI.Button(RotationRightRect, "Rotat Right"))
            {
                GlobleRotationY++;
            }
            if (GUI.Button(RotationUpRect, "Rotat Up"))
            {
                GlobleRotationX--;
            }
            if (GUI.Button(RotationDownRect, "Rotat Down"))
            {
                GlobleRotationX++;
            }
            // Goes back to the saved global pose, drops the target and sets FollowState to -1.
            if (GUI.Button(ChangeModeRect, "GlobelCamera"))
            {
                transform.position = LastGloblePos;
                transform.rotation = LastGlobleRotation;
                followGameObjTr = null;
                FollowState = -1;
                m_controlMode = ControlMode.GLOBLE;
            }
        }
    }
    void GlobleGuiProcess()
    {
        if (!IsHideGui)
        {
            // GUI.Button is true on the frame of a click, so each click turns the view one degree.
            if (GUI.Button(RotationLeftRect, "Rotat Left"))
            {
                GlobleRotationY--;
            }
            if (GUI.Button(RotationRightRect, "Rotat Right"))
            {
                GlobleRotationY++;
            }
            if (GUI.Button(RotationUpRect, "Rotat Up"))
            {
                GlobleRotationX--;
            }
            if (GUI.Button(RotationDownRect, "Rotat Down"))
            {
                GlobleRotationX++;
            }
        }
    }

    public bool IsMouseInRect(Rect rect)
    {
        if (GameInput.OnHeld(0))
        {
            Vector2 mausePoint = (Vector2)GameInput.GetMousePoint(0);
            // Flipping y maps the pointer into the top-origin GUI space of the Rects; the test
            // runs only while button 0 is held.
            mausePoint.y = Screen.height - mausePoint.y;
            if (rect.Contains(mausePoint))
            {
                return true;
            }
        }
        return false;
    }

    public void SetLookAtHero(GameObject heroObj)
    {
        if (heroObj!=null)
        {
            // Saves the previous mode and target for ResetCamera; a second call before ResetCamera
            // overwrites them with the HERO state. A null heroObj changes nothing.
            m_lastControlMode = m_controlMode;
            m_lastFollowGameObjTr = followGameObjTr;
            followGameObjTr = heroObj.transform;
            m_controlMode = ControlMode.HERO;
        }
    }

    public void SetGlobal()
    {
        // followGameObjTr is kept, but LateUpdate ignores it in GLOBLE mode.
        m_controlMode =ControlMode.GLOBLE;
    }

    private ControlMode m_lastControlMode;
    private Transform m_lastFollowGameObjTr;

    public void ResetCamera()
    {
        // Restores what the last SetLookAtHero saved; before any such call these hold GLOBLE and
        // null.
        followGameObjTr = m_lastFollowGameObjTr;
        m_controlMode = m_lastControlMode;
    }

    public bool IsHeroMode()
    {
        if (m_controlMode == ControlMode.HERO)
        {
            return true;
        }
        return false;
    }
    
    private void CameraAnimationOver(string animName)
    {

    }

    public enum BorderLine
    {
        LEFT = 0,
        RIGHT,
        TOP,
        BOTTOM
    }

    /// <summary>
    /// Zoom level in cocControl's scale, kept between MinWheelScale and MaxWheelScale by
    /// UpdatePosition.
    /// </summary>
    private float m_wheelScale = 0f;
    public float MaxWheelScale = 2.0f;
    public float MinWheelScale = 0.0f;
    public float MinNameScale = 23.5f;
    public float MaxNameScale = 35.0f;
    public bool IsHaveMoveLimit = false;
    private float shapeRadius = 4f;
    public float cameraScrollSpeed = 5f;
    public float edgePercantage = 0.25f;
    /// <summary>
    /// Height per unit of wheel scale, and the size of each ZoomN step.
    /// </summary>
    public float zoomYAdjusting = 4f;

    public bool CountEdgePos(BorderLine type,out Vector3 pos)
    {
        // Casts through the midpoint of the chosen screen edge onto the ground layer, screen y
        // counted from the bottom; on a miss, such as an edge above the horizon, pos stays zero
        // and false is returned.
        Vector3 TempV = Vector3.zero;
        pos = Vector3.zero;
        switch (type)
        {
            case BorderLine.LEFT:
                TempV = new Vector3(0,Screen.height/2,0);
                break;
            case BorderLine.RIGHT:
                TempV = new Vector3(Screen.width, Screen.height/2, 0);
                break;
            case BorderLine.TOP:
                TempV = new Vector3(Screen.width/2,Screen.height,0);
                break;
            case BorderLine.BOTTOM:
                TempV = new Vector3(Screen.width/2,0,0);
                break;
        }
        RaycastHit hit;
        Ray ray = GetComponent<Camera>().ScreenPointToRay(TempV);
        if (Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << Global.LAYER_GROUND))
        {
            pos = hit.point;
            return true;
        }
        return false;
    }
}
