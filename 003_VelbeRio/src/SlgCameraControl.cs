/*
 * Drives a scene camera in one of two ways: it takes player pan and zoom input through a
 * CocCameraControl, or it glides on its own to put a ground point under the screen centre.
 * FocusPos, StartNearFocus and StartDefaultFocus cast a ray from the screen centre to the ground
 * layer, take the horizontal gap to the target, and start an eased move. A request made while a
 * move is running is queued with its position, time and callback list. LateUpdate advances the
 * active move, fires and clears the FocusOver handlers at its end, and then starts the next queued
 * request. When no move is active, it handles input and target following instead. Start also adds
 * a child camera that draws only the front UI layer on top.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// scene相机的平移与缩放
/// </summary>
public class SlgCameraControl : MonoBehaviour
{
    /// <summary>
    /// Awake sets this to the newest instance. The static fields of this class are shared by every
    /// instance and keep their values across scene loads.
    /// </summary>
    public static SlgCameraControl Active;

    CocCameraControl cocControl;

    /// <summary>
    /// Because this is static, the zoom level carries over to the next instance. Start copies it
    /// into DefaultWheelScale, which StartDefaultFocus later restores.
    /// </summary>
    public static float m_wheelScale = 0.0f;

    public float MinWheelScale = -1;
    public float MaxWheelScale = 5.0f;
    public float DefaultWheelScale = 0.0f;
    public float MinNameScale = 23.5f;
    public float MaxNameScale = 35;

    public static float BattleWheelScale = -3.0f;
    public float zoomYAdjusting = 10.0f;
    /// <summary>
    /// Set by StartNearFocus. PositionMemory, called in Start, recentres the next camera on this
    /// point.
    /// </summary>
    public static Vector3 m_lastAttackPos = Global.InvalidPosition;
    public bool FocusMove = false;
    public bool FocusBattleMove = false;
    public float FocusMoveTotalTime = 1.0f;
    public float FocusMoveCurTime = 0;
    public Vector3 FocusMoveEndPos;
    public Vector3 FocusMoveStartPos;

    public static float m_scale = 0.0f;
    public static bool m_updatePos = true;

    /// <summary>
    /// These are parallel queues: index i in all four lists describes one pending request, and the
    /// four entries are always removed together.
    /// </summary>
    private List<string> methods = new List<string>();
    private List<Vector3> positions = new List<Vector3>();
    private List<float> moveTimes = new List<float>();
    private List<List<System.Action>> focusActions = new List<List<System.Action>>();
    public GameObject CameraColiision; // Used for limiting camera
    private Vector3 refVelocityVec3;

    /// <summary>
    /// While requests are queued, a new handler joins the last queued request and fires only when
    /// that request's move ends. Otherwise it joins m_focusOver for the current move. Remove works
    /// on m_focusOver only.
    /// </summary>
    public event System.Action FocusOver
    {
        add
        {
            if (focusActions != null && focusActions.Count > 0)
            {
                focusActions[focusActions.Count - 1].Add(value);
            }
            else
            {
                m_focusOver += value;
            }
        }
        remove
        {
            m_focusOver -= value;
        }
    }

    public event System.Action m_focusOver = null;

    void Awake()
    {
        Active = this;
    }

    // Use this for initialization
    void Start()
    {
        cocControl = null;
        // Without a CameraColiision object, cocControl stays null. Input handling, bounds limits
        // and zoom changes are then skipped, and the focus methods use the raw target positions.
        if (cocControl == null && CameraColiision != null)
        {
            cocControl = new CocCameraControl();
            cocControl.InitParam(CocCameraControl.Mode.SLG, this.transform, CameraColiision, MinWheelScale, MaxWheelScale, m_wheelScale, zoomYAdjusting, MinNameScale, MaxNameScale);
        }

        DefaultWheelScale = m_wheelScale;

        PositionMemory();
        // The main camera stops drawing the front UI layer. The child camera draws only that
        // layer, and with depth one higher and a depth-only clear it renders on top of the main
        // image.
        GetComponent<Camera>().cullingMask &= ~(1 << Global.LAYER_UI_FRONT);

        GameObject go = new GameObject();
        Camera subCamera = go.AddComponent<Camera>();
        go.name = "CameraFront";
        go.transform.parent = this.transform;
        go.transform.localScale = Vector3.one;
        go.transform.localEulerAngles = Vector3.zero;
        go.transform.localPosition = Vector3.zero;

        subCamera.clearFlags = CameraClearFlags.Depth;
        subCamera.cullingMask = 1 << Global.LAYER_UI_FRONT;
        subCamera.orthographic = GetComponent<Camera>().orthographic;
        subCamera.fieldOfView = GetComponent<Camera>().fieldOfView;
        subCamera.nearClipPlane = GetComponent<Camera>().nearClipPlane;
        subCamera.farClipPlane = GetComponent<Camera>().farClipPlane;
        subCamera.depth = GetComponent<Camera>().depth + 1;
    }

    public void EnableCamera()
    {
        this.enabled = true;
    }

    public void DisableCamera()
    {
        this.enabled = false;
    }

    /// <summary>
    /// Slides the camera so the ground point under the screen centre lines up with m_lastAttackPos.
    /// It does nothing while that is still Global.InvalidPosition, or when the ray misses the
    /// ground layer.
    /// </summary>
    public void PositionMemory()
    {
        if (m_lastAttackPos != Global.InvalidPosition)
        {
            Ray ray = this.GetComponent<Camera>().ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));
            RaycastHit rayHit;
            if (Physics.Raycast(ray, out rayHit, float.PositiveInfinity, 1 << Global.LAYER_GROUND))
            {
                Vector3 point = rayHit.point;
                Vector3 diff = point - m_lastAttackPos;
                // y is zeroed so the camera only slides in x and z and keeps its height. The focus
                // methods below use the same step.
                diff.y = 0;
                transform.position -= diff;
            }
        }
    }

    public bool IsAutoMoving()
    {
        return FocusMove || FocusBattleMove;
    }

    /// <summary>
    /// Accelerates evenly during the first half, then decelerates in mirror image, reaching the
    /// midpoint at totalTime/2 and endPos at totalTime. Example: start 0, end 10, total 2 gives
    /// 1.25 at t=0.5, 5 at t=1 and 10 at t=2.
    /// </summary>
    private Vector3 GetSmoothPos(Vector3 startPos, Vector3 endPos, float curTime, float totalTime)
    {
        Vector3 result = Vector3.zero;
        float mTime = totalTime / 2;
        Vector3 mSpeed = (endPos - startPos) / (mTime * mTime);
        if (curTime < mTime)
        {
            result = startPos + mSpeed * (curTime * curTime) / 2;
        }
        else
        {
            float offsetTime = curTime - mTime;
            Vector3 nSpeed = mSpeed * mTime;
            result = startPos + (endPos - startPos) / 2 + nSpeed * offsetTime - mSpeed * (offsetTime * offsetTime) / 2;
        }

        return result;
    }

    protected void LateUpdate()
    {
        // Runs first, so a delayed focus that expires this frame starts its move and advances in
        // the same frame.
        UpdateFocusDelay();

        if (IsAutoMoving())
        {
            if (FocusMoveCurTime < FocusMoveTotalTime)
            {
                FocusMoveCurTime += Time.deltaTime;

                Vector3 targetPos = Vector3.zero;

                // Ease-out: sin(π/2·t/T) rises fast and flattens near 1. Example: with T 1 s, the
                // camera has covered sin(π/4), about 0.71 of the way, at 0.5 s.
                targetPos = FocusMoveStartPos + (FocusMoveEndPos - FocusMoveStartPos) * Mathf.Sin(Mathf.PI * FocusMoveCurTime / FocusMoveTotalTime / 2);

                this.transform.position = targetPos;

                if (FocusMoveCurTime >= FocusMoveTotalTime)
                {
                    // The last frame's time can overshoot T, where the sine passes 1 and starts to
                    // fall, so the camera snaps exactly to the end.
                    this.transform.position = FocusMoveEndPos;

                    if (m_focusOver != null)
                    {
                        // The handlers are copied and the event cleared before they are called. A
                        // handler that subscribes again during the call is kept for the next move
                        // and is not wiped.
                        System.Action focusOver = m_focusOver;
                        m_focusOver = null;
                        focusOver();
                    }
                }
            }

            if (cocControl != null)
            {
                cocControl.ProcessAllEdgeBoundsLimit(this.transform);
            }

            if (FocusMoveCurTime > FocusMoveTotalTime)
            {
                FocusMove = false;
                FocusBattleMove = false;
                if (cocControl != null)
                {
                    cocControl.ClearMouseTrack();
                    cocControl.ClearMouseMomentum();
                }

                // Ending the move clears both flags and the input momentum, then starts the oldest
                // queued request, whose stored callbacks become the new m_focusOver. If that
                // request's raycast misses, no move starts, but its handlers still wait for a
                // later move's end.
                if (methods.Count > 0)
                {
                    switch (methods[0])
                    {
                        case "FocusPos":
                            FocusPos(positions[0], moveTimes[0]);
                            break;
                        case "StartCombatFocus":
                            StartCombatFocus(positions[0]);
                            break;
                        case "StartDefaultFocus":
                            StartDefaultFocus(positions[0]);
                            break;
                    }

                    foreach (System.Action action in focusActions[0])
                    {
                        m_focusOver += action;
                    }

                    methods.RemoveAt(0);
                    positions.RemoveAt(0);
                    moveTimes.RemoveAt(0);
                    focusActions.RemoveAt(0);
                }
            }
        }
        else
        {
            // While the UI manager sets IgnoreOperation, both player input and target following
            // pause.
            if (GlobalFunction.GetUIManager().IgnoreOperation)
            {
                return;
            }

            if (cocControl != null)
            {
                cocControl.ProcessMouseMove();
                cocControl.ProcessMouseZoom();
                cocControl.ProcessMouseMomentum();
            }

            UpdateFollowTarget();
        }
    }

    #region follow target & focus delay

    private GameObject followTarget;
    private bool isFollowing;
    private bool isFocusFollowTargetOK;

    /// <summary>
    /// A new target is ignored while already following; ClearFollowTarget must run first.
    /// </summary>
    public void SetFollowTarget(GameObject target)
    {
        if (target != null && !isFollowing)
        {
            followTarget = target;
            isFollowing = true;
            isFocusFollowTargetOK = false;
        }
    }

    public void ClearFollowTarget()
    {
        followTarget = null;
        isFollowing = false;
        isFocusFollowTargetOK = false;
    }

    /// <summary>
    /// Right after a target is set, the camera glides to it once with FocusPos. After that, every
    /// frame without an active move snaps to the target with FocusPosImmediate.
    /// </summary>
    protected void UpdateFollowTarget()
    {
        if (isFollowing)
        {
            if (followTarget != null)
            {
                if (isFocusFollowTargetOK)
                {

                    FocusPosImmediate(followTarget.transform.position);
                }
                else
                {
                    FocusPos(followTarget.transform.position);
                    isFocusFollowTargetOK = true;
                }
            }
        }
    }

    private float focusDelayTimer = 0.0f;
    private Vector3 focusDelayPos;

    /// <summary>
    /// Counts down the timer set by DelayFocusPos and focuses once it crosses zero. A second
    /// DelayFocusPos before then replaces the pending position and time, and a time of zero or less
    /// focuses at once.
    /// </summary>
    protected void UpdateFocusDelay()
    {
        if (focusDelayTimer > 0.0f)
        {
            focusDelayTimer -= Time.deltaTime;
            if (focusDelayTimer <= 0.0f)
            {
                FocusPos(focusDelayPos);
            }
        }
    }

    public void DelayFocusPos(Vector3 pos, float time)
    {
        if (time > 0.0f)
        {
            focusDelayTimer = time;
            focusDelayPos = pos;
        }
        else
        {
            FocusPos(pos);
        }
    }
    #endregion

    public void FocusPos(Vector3 pos, float specMoveTime = 0.0f, bool isNormalSpeed = false)
    {
        // A FocusPos request made during another FocusPos move is dropped, not queued. Only a
        // running battle move (FocusBattleMove) makes it queue below.
        if (FocusMove)
        {
            return;
        }

        if (IsAutoMoving())
        {
            methods.Add("FocusPos");
            positions.Add(pos);
            moveTimes.Add(specMoveTime);
            focusActions.Add(new List<System.Action>());
        }
        else
        {
            Ray ray = this.GetComponent<Camera>().ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));
            RaycastHit rayHit;
            // If the ray misses the ground layer, the request is dropped and no move starts.
            if (Physics.Raycast(ray, out rayHit, float.PositiveInfinity, 1 << Global.LAYER_GROUND))
            {
                Vector3 point = rayHit.point;
                Vector3 diff = point - pos;
                diff.y = 0;

                FocusMove = true;
                FocusMoveStartPos = transform.position;
                // The camera is shifted by the gap between the centre hit and pos. Example: hit
                // (10,0,10) and pos (12,0,7) give diff (-2,0,3), so the camera moves by (2,0,-3).
                FocusMoveEndPos = this.transform.position - diff;
                FocusMoveCurTime = 0;
                // An explicit time wins. Otherwise isNormalSpeed picks 0.1, 0.25 or 0.5 s by
                // distance, and the default is a flat 1 s.
                if (specMoveTime > 0)
                {
                    FocusMoveTotalTime = specMoveTime;
                }
                else
                {
                    FocusMoveTotalTime = GetFocusMoveTotalTime(FocusMoveEndPos, FocusMoveStartPos, isNormalSpeed);
                }

            }
        }
    }

    public void FocusPosImmediate(Vector3 pos)
    {
        // v is the camera's height above pos divided by |forward.y|, the distance back along
        // forward at which the line of sight hits pos. Example: 10 above with forward.y -0.5 gives
        // v 20. The camera keeps its height, and any automatic move is cancelled.
        float v = (this.transform.position - pos).y / Mathf.Abs(this.transform.forward.y);
        transform.position = pos - this.transform.forward * v;

        FocusMove = false;
        FocusBattleMove = false;
    }

    public float StartCombatFocus(Vector3 pos)
    {
        return StartNearFocus(pos);
    }

    /// <summary>
    /// Returns the expected time until this focus ends. When the request is queued, that is the
    /// rest of the current move plus a normal-speed estimate from the current end to pos, and other
    /// queued requests are not counted. A ray miss returns 0.1 and starts no move.
    /// </summary>
    public float StartNearFocus(Vector3 pos)
    {
        if (IsAutoMoving())
        {
            methods.Add("StartCombatFocus");
            positions.Add(pos);
            moveTimes.Add(0.0f);
            focusActions.Add(new List<System.Action>());
            return FocusMoveTotalTime - FocusMoveCurTime + GetFocusMoveTotalTime(FocusMoveEndPos, pos, true);
        }
        else
        {
            // Recorded even when the raycast misses, so a later PositionMemory recentres on it.
            m_lastAttackPos = pos;

            FocusMoveTotalTime = 0.1f;

            Ray ray = this.GetComponent<Camera>().ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));
            RaycastHit rayHit;
            if (Physics.Raycast(ray, out rayHit, float.PositiveInfinity, 1 << Global.LAYER_GROUND))
            {
                Vector3 point = rayHit.point;
                Vector3 diff = point - pos;
                diff.y = 0;
                FocusBattleMove = true;

                FocusMoveStartPos = transform.position;
                // With cocControl, the end is adjusted by GetNearestPosition and zoom goes to its
                // minimum. StartDefaultFocus instead uses GetDefaultWheelPosition and restores
                // DefaultWheelScale.
                FocusMoveEndPos = cocControl != null ? this.cocControl.GetNearestPosition(this.transform.position - diff) : this.transform.position - diff;
                if (cocControl != null)
                    cocControl.SetWheelScaleToMin();
                FocusMoveCurTime = 0;
                FocusMoveTotalTime = GetFocusMoveTotalTime(FocusMoveEndPos, FocusMoveStartPos, true);
            }
        }
        return FocusMoveTotalTime;
    }

    public void StartDefaultFocus(Vector3 pos)
    {
        if (IsAutoMoving())
        {
            methods.Add("StartDefaultFocus");
            positions.Add(pos);
            moveTimes.Add(0.0f);
            focusActions.Add(new List<System.Action>());
        }
        else
        {
            Ray ray = this.GetComponent<Camera>().ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));
            RaycastHit rayHit;
            if (Physics.Raycast(ray, out rayHit, float.PositiveInfinity, 1 << Global.LAYER_GROUND))
            {
                Vector3 point = rayHit.point;
                Vector3 diff = point - pos;
                diff.y = 0;
                FocusBattleMove = true;

                FocusMoveStartPos = transform.position;
                FocusMoveEndPos = cocControl != null ? this.cocControl.GetDefaultWheelPosition(this.transform.position - diff) : this.transform.position - diff;
                if (cocControl != null)
                    cocControl.SetWheelScale(DefaultWheelScale);
                FocusMoveCurTime = 0;
                FocusMoveTotalTime = GetFocusMoveTotalTime(FocusMoveEndPos, FocusMoveStartPos, true);
            }
        }
    }

    /// <summary>
    /// Example with isNormalSpeed: 0.5 units gives 0.1 s, 3 units gives 0.25 s and 8 units gives
    /// 0.5 s. Without it, every distance takes 1 s.
    /// </summary>
    private float GetFocusMoveTotalTime(Vector3 start, Vector3 end, bool isNormalSpeed)
    {
        float dis = Vector3.Distance(start, end);
        float totalTime = 0.1f;
        if (isNormalSpeed)
        {
            if (dis < 1)
            {
                totalTime = 0.1f;
            }
            else if (dis < 5)
            {
                totalTime = 0.25f;
            }
            else
            {
                totalTime = 0.5f;
            }
        }
        else
        {
            totalTime = 1.0f;
        }

        return totalTime;
    }

    /// <summary>
    /// Runs only without cocControl. It moves the camera back along forward so its height rises by
    /// zoomYAdjusting per scale step. Example: zoomYAdjusting 10, MaxWheelScale 5 and forward.y
    /// -0.5 move it 100 units back and 50 up.
    /// </summary>
    public void SetDefaultWheelScaleToMax()
    {
        if (cocControl == null)
        {
            // The scale is reset to 0 first, so the shift always covers the full range from 0 to
            // MaxWheelScale, whatever the previous zoom was.
            m_wheelScale = 0;
            transform.position += -transform.forward * zoomYAdjusting * (MaxWheelScale - m_wheelScale) / Mathf.Abs(transform.forward.y);
            m_wheelScale = MaxWheelScale;
        }
    }
}
