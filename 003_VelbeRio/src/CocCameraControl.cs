/*
 * Pans and zooms a Unity camera for two modes, a top-down map (SLG) and a battle scene. InitParam
 * must run first, because every other method reads the camera transform and the ground limits it
 * stores. A caller polls ProcessMouseZoom, ProcessMouseMove and ProcessMouseMomentum each frame. A
 * drag pins the world point first pressed under the pointer, and a release can turn the averaged
 * drag deltas into spring-damped inertia. After each move the camera is pulled back inside the
 * limits, by screen-edge rays in SLG mode or by clamping its position to a box in battle mode.
 */
using System.Collections.Generic;
using UnityEngine;

public class CocCameraControl
{
    /// <summary>
    /// Screen edges sampled by CountEdgePos and CheckBorderline.
    /// </summary>
    public enum BorderLine
    {
        LEFT,
        RIGHT,
        TOP,
        BOTTOM
    }

    //-------------------------------AHC地图摄像机移动————————————————————————；
    public enum Mode
    {
        SLG,
        BATTLE_SCENE
    }

    /// <summary>
    /// Screen position of the pointer on the previous drag frame, used for the per-frame pixel
    /// delta.
    /// </summary>
    private Vector2 LastMousePos = Vector2.zero;
    /// <summary>
    /// World point hit under the pointer at press time; ProcessMouseFix keeps this point under the
    /// pointer while dragging.
    /// </summary>
    private Vector3 PressMouseWorldPos;

    private GameObject BoundsObj = null;
    private Transform CameraTran = null;
    /// <summary>
    /// Set by InitParam. Despite the names, GroundLeft holds the larger x and GroundRight the
    /// smaller; in SLG mode GroundTop holds the smaller z and GroundBottom the larger.
    /// </summary>
    private float GroundLeft = 0;
    private float GroundRight = 0;
    private float GroundTop = 0;
    private float GroundBottom = 0;
    private float GroundForward = 0;
    private float GroundBack = 0;

    /// <summary>
    /// Placeholder limits that InitParam replaces with the caller's range.
    /// </summary>
    private float MinWheelScale = -1;
    private float MaxWheelScale = 5;

    private float DefaultWheelScale = 0;
    private float m_wheelScale = 0;              //记录基准滚动值范围 -1 ~ 5 之间

    /// <summary>
    /// World height gained per unit of wheel scale, set from zoomYOffset in InitParam.
    /// </summary>
    private float zoomYAdjusting = 10; //缩放etDefaultWheelScale Y轴fix值；

    private Mode selectMode = Mode.SLG;
    /// <summary>
    /// True while two fingers are down and their start positions have been captured.
    /// </summary>
    private bool isMouseZonnInited = false;

    /// <summary>
    /// Seconds the current drag has lasted; a release only starts inertia after 0.5 s.
    /// </summary>
    private float mouseHoldTime = 0;


    //用于计算不是一像素移动的像素标记；
    private bool IsMouseMoveEnable = false;

    //惯性滚动
    private bool IsNeedScroll = false;
    // 惯性动量
    private Vector3 mMomentum = Vector3.zero;
    // 平滑动量轨迹
    private List<Vector3> mouseTrack = new List<Vector3>();

    //外部调用方法和变量--------------------    

    private Vector2 ScaleLastTouchPos1 = Vector2.zero;
    private Vector2 ScaleLastTouchPos2 = Vector2.zero;

    /// <summary>
    /// The bounds object must carry a Collider, since every limit is read from its world-space
    /// bounds. The two name-scale arguments are not stored.
    /// </summary>
    public void InitParam(Mode mode, Transform cameraTran, GameObject bounds, float MinZommScale, float MaxZoomScale,
        float startWheelScale, float zoomYOffset, float _minNameScale, float _maxNameScale)
    {
        CameraTran = cameraTran;
        BoundsObj = bounds;
        selectMode = mode;
        if (selectMode == Mode.SLG)
        {
            GroundLeft = BoundsObj.GetComponent<Collider>().bounds.center.x + BoundsObj.GetComponent<Collider>().bounds.extents.x;
            GroundRight = BoundsObj.GetComponent<Collider>().bounds.center.x - BoundsObj.GetComponent<Collider>().bounds.extents.x;
            GroundTop = BoundsObj.GetComponent<Collider>().bounds.center.z - BoundsObj.GetComponent<Collider>().bounds.extents.z;
            GroundBottom = BoundsObj.GetComponent<Collider>().bounds.center.z + BoundsObj.GetComponent<Collider>().bounds.extents.z;
        }
        else
        {
            GroundLeft = BoundsObj.GetComponent<Collider>().bounds.center.x + BoundsObj.GetComponent<Collider>().bounds.extents.x;
            GroundRight = BoundsObj.GetComponent<Collider>().bounds.center.x - BoundsObj.GetComponent<Collider>().bounds.extents.x;
            // Battle mode centres the vertical limits on the box's y centre but sizes them with
            // its z extent.
            GroundTop = BoundsObj.GetComponent<Collider>().bounds.center.y + BoundsObj.GetComponent<Collider>().bounds.extents.z;
            GroundBottom = BoundsObj.GetComponent<Collider>().bounds.center.y - BoundsObj.GetComponent<Collider>().bounds.extents.z;

            GroundForward = BoundsObj.GetComponent<Collider>().bounds.center.z - BoundsObj.GetComponent<Collider>().bounds.extents.z;
            GroundBack = BoundsObj.GetComponent<Collider>().bounds.center.z + BoundsObj.GetComponent<Collider>().bounds.extents.z;

        }
        MinWheelScale = MinZommScale;
        MaxWheelScale = MaxZoomScale;
        DefaultWheelScale = startWheelScale;
        m_wheelScale = startWheelScale;
        zoomYAdjusting = zoomYOffset;
    }

    /*处理手机触摸，实现双指缩放*/
    public bool ProcessMouseZoom()
    {

        // The two touch positions are captured only on the first frame with two touches, giving
        // the pinch its baseline.
        if (Input.touchCount >= 2)
        {
            if (isMouseZonnInited == false)
            {
                ScaleLastTouchPos1 = GameInput.GetMousePoint(0);
                ScaleLastTouchPos2 = GameInput.GetMousePoint(1);
                isMouseZonnInited = true;
            }
        }
        else
        {
            isMouseZonnInited = false;
        }

        float ZoomScale = 0;
        // The scroll wheel is negated, so scrolling up lowers the wheel scale; with two touches
        // the pinch value below replaces it.
        ZoomScale -= Input.GetAxis("Mouse ScrollWheel");

        //双指缩放
        if (Input.touchCount >= 2)
        {
            ZoomScale = 0;
            if (GameInput.OnHeld(0) && GameInput.OnHeld(1))
            {
                Vector2 curPos1 = GameInput.GetMousePoint(0);
                Vector2 curPos2 = GameInput.GetMousePoint(1);
                float curDistance = Vector2.Distance(curPos2, curPos1);

                float lastDistance = Vector2.Distance(ScaleLastTouchPos2, ScaleLastTouchPos1);

                // The ratio of finger spread is turned into a scale step. Example: spread goes
                // from 100 to 110 pixels, 110/100 - 1 = 0.1, times -2 gives -0.2, so spreading the
                // fingers lowers the wheel scale.
                ZoomScale = -2 * (curDistance / lastDistance - 1);
            }
        }


        // Once the scale reaches either limit it is clamped to it, so it stays in range and zoom
        // keeps working.
        if (ZoomScale != 0 && m_wheelScale <= MaxWheelScale && m_wheelScale >= MinWheelScale)
        {
            SetWheelScaleWithPos(ZoomScale + m_wheelScale);
            if (selectMode == Mode.SLG)
            {
                ProcessAllEdgeBoundsLimit(CameraTran);
            }
            else
            {
                ProcessBattleSceneBoundsLimit(CameraTran);
            }


            // The baseline is refreshed only after a zoom is applied, so each frame's ratio is
            // measured against the last applied pinch.
            if (Input.touchCount >= 2)
            {
                ScaleLastTouchPos1 = Input.GetTouch(0).position;
                ScaleLastTouchPos2 = Input.GetTouch(1).position;
            }

            return true;
        }

        return false;
    }

    public float GetWheelScale()
    {
        return m_wheelScale;
    }

    /// <summary>
    /// Changes only the stored value; the camera does not move, unlike SetWheelScaleWithPos.
    /// </summary>
    public void SetWheelScale(float scale)
    {
        m_wheelScale = scale;
    }

    /// <summary>
    /// Clamps the target into [MinWheelScale, MaxWheelScale] and moves the camera back along its
    /// forward axis by the scale change.
    /// </summary>
    public void SetWheelScaleWithPos(float scale)
    {
        if (scale >= MaxWheelScale)
        {
            scale = MaxWheelScale;
        }
        else if (scale <= MinWheelScale)
        {
            scale = MinWheelScale;
        }

        // Dividing by |forward.y| makes the height change exactly zoomYAdjusting per unit.
        // Example: forward.y = -0.5, zoomYAdjusting = 10, scale rises by 1, so the camera moves 20
        // units along -forward and rises 10. The camera must not look horizontally, or this
        // divides by zero.
        CameraTran.position += -CameraTran.forward * zoomYAdjusting * ((scale - m_wheelScale) / Mathf.Abs(CameraTran.forward.y));
        SetWheelScale(scale);
    }


    //直接滚到最下层；
    public void SetWheelScaleToMin()
    {
        // Moves nothing; only the stored scale jumps to the minimum.
        m_wheelScale = MinWheelScale;
    }

    public Vector3 GetBattlePositionIgnoreAdjust(Vector3 pos)
    {
        // Shifts pos along the view direction by the gap to SlgCameraControl.BattleWheelScale,
        // without the zoomYAdjusting factor used elsewhere.
        return pos + CameraTran.forward * (m_wheelScale - SlgCameraControl.BattleWheelScale) / Mathf.Abs(CameraTran.forward.y);
    }

    public Vector3 GetDefaultWheelPositionIgnoreAdjust(Vector3 pos)
    {
        return pos + CameraTran.forward * (m_wheelScale - DefaultWheelScale) / Mathf.Abs(CameraTran.forward.y);
    }

    //获取最近的位置；
    public Vector3 GetNearestPosition(Vector3 pos)
    {
        // Undoes SetWheelScaleWithPos: gives where the camera at pos would sit if the scale were
        // MinWheelScale, using the same |forward.y| scaling.
        var vest = pos + CameraTran.forward * zoomYAdjusting * ((m_wheelScale - MinWheelScale) / Mathf.Abs(CameraTran.forward.y));
        return vest;
    }

    public Vector3 GetDefaultWheelPosition(Vector3 pos)
    {
        // Same reversal as GetNearestPosition, but to DefaultWheelScale.
        var vest = pos + CameraTran.forward * zoomYAdjusting * ((m_wheelScale - DefaultWheelScale) / Mathf.Abs(CameraTran.forward.y));
        return vest;
    }

    //战斗场景边界缩进；
    public void ProcessBattleSceneBoundsLimit(Transform tran)
    {
        // Clamps each axis on its own: x between GroundRight and GroundLeft, y between
        // GroundBottom and GroundTop, z between GroundForward and GroundBack.
        Vector3 endPos = tran.position;

        if (endPos.x > GroundLeft)
        {
            endPos.x = GroundLeft;
        }

        if (endPos.x < GroundRight)
        {
            endPos.x = GroundRight;
        }

        if (endPos.y > GroundTop)
        {
            endPos.y = GroundTop;
        }

        if (endPos.y < GroundBottom)
        {
            endPos.y = GroundBottom;
        }
        if (endPos.z < GroundForward)
        {
            endPos.z = GroundForward;
        }
        if (endPos.z > GroundBack)
        {
            endPos.z = GroundBack;
        }

        tran.position = endPos;
    }

    //地图边界缩进；
    public void ProcessAllEdgeBoundsLimit(Transform tran)
    {
        // Finds where rays through the four screen-edge midpoints hit the edge layer and shifts
        // the camera so that no hit passes its limit. On a miss TouchPos stays Vector3.zero and is
        // compared as a hit.
        Vector3 TouchPos;
        Vector3 FixPosition = Vector3.zero;

        CountEdgePos(BorderLine.LEFT, out TouchPos);
        if (TouchPos.x > GroundLeft)
        {
            FixPosition.x = TouchPos.x - GroundLeft;
        }

        CountEdgePos(BorderLine.RIGHT, out TouchPos);
        if (TouchPos.x < GroundRight)
        {
            // If the left and right checks both trigger, this right correction replaces the left
            // one; top and bottom behave the same way on z.
            FixPosition.x = TouchPos.x - GroundRight;
        }

        CountEdgePos(BorderLine.TOP, out TouchPos);
        if (TouchPos.z < GroundTop)
        {
            FixPosition.z = TouchPos.z - GroundTop;
        }

        CountEdgePos(BorderLine.BOTTOM, out TouchPos);
        if (TouchPos.z > GroundBottom)
        {
            FixPosition.z = TouchPos.z - GroundBottom;
        }

        // Subtracting the overshoot moves the camera by the distance its edge ray passed the
        // limit, so the view edge lands on that limit.
        tran.position = tran.position - FixPosition;

    }

    //只判断进入的边界
    public void ProcessEdgeBoundsLimit(Transform tran, float xDirctor, float yDirctor)
    {
        Vector3 TouchPos;
        Vector3 FixPosition = Vector3.zero;

        if (xDirctor > 0)
        {
            CountEdgePos(BorderLine.LEFT, out TouchPos);
            if (TouchPos.x > GroundLeft)
            {
                FixPosition.x = TouchPos.x - GroundLeft;
            }
        }
        if (xDirctor < 0)
        {
            CountEdgePos(BorderLine.RIGHT, out TouchPos);
            if (TouchPos.x < GroundRight)
            {
                FixPosition.x = TouchPos.x - GroundRight;
            }
        }
        // yDirctor < 0 means position.z is falling toward GroundTop, the smaller z limit.
        if (yDirctor < 0)
        {
            CountEdgePos(BorderLine.TOP, out TouchPos);
            if (TouchPos.z < GroundTop)
            {
                FixPosition.z = TouchPos.z - GroundTop;
            }
        }
        if (yDirctor > 0)
        {
            CountEdgePos(BorderLine.BOTTOM, out TouchPos);
            if (TouchPos.z > GroundBottom)
            {
                FixPosition.z = TouchPos.z - GroundBottom;
            }
        }

        tran.position = tran.position - FixPosition;

    }

    //恢复惯性动量
    private void AddMouseTrack(Vector3 track)
    {
        //战斗场景大于90度，xz轴反转
        if (selectMode == Mode.BATTLE_SCENE)
        {
            Vector3 temp = track;
            track.x = temp.z;
            track.z = temp.x;
        }

        // Keeps at most the five newest samples, so the release momentum reflects only the end of
        // the drag.
        if (mouseTrack.Count < 5)
        {
            mouseTrack.Add(track);
        }
        else
        {
            mouseTrack.RemoveAt(0);
            mouseTrack.Add(track);
        }
    }

    public void ClearMouseTrack()
    {
        mouseTrack.Clear();
    }

    public void ClearMouseMomentum()
    {
        mMomentum = Vector3.zero;
    }

    /// <summary>
    /// Averages the stored samples. Each sample is a raw per-frame pixel delta, not yet scaled by
    /// deltaTime.
    /// </summary>
    private Vector3 CountMouseTrackMomentum()
    {
        Vector3 momentum = Vector3.zero;
        for (int i = 0; i < mouseTrack.Count; i++)
        {
            momentum += mouseTrack[i];
        }

        momentum /= (float)mouseTrack.Count;

        return momentum;
    }

    // 处理操作滑动动量回复效果（惯性滚动）
    public void ProcessMouseMomentum()
    {
        // Inertia runs only with no finger on screen, so a new touch stops it at once.
        if (Input.touchCount <= 0)
        {
            if (IsNeedScroll == true)
            {
                if (mMomentum.magnitude > 0.01f)
                {
                    // SpringDampen eases mMomentum toward zero and returns this frame's step. The
                    // step goes through the scroll clamp of 0.6 per axis, and inertia ends once
                    // the momentum falls to 0.01 or less.
                    Vector3 offset = NGUIMath.SpringDampen(ref mMomentum, 9f, Time.deltaTime);
                    ProcessMove(offset, -offset.x, -offset.z, true, true);
                }
                else
                {
                    IsNeedScroll = false;
                }
            }
        }
    }

    //处理鼠标按下事件；
    public void DoMousePerssed()
    {
        IsMouseMoveEnable = false;
        LastMousePos = GameInput.GetMousePoint(0);

        RaycastHit hitInfo;
        // SLG mode anchors on the ground layer and battle mode on the edge layer. On a miss
        // PressMouseWorldPos keeps its previous value.
        Ray ray = CameraTran.GetComponent<Camera>().ScreenPointToRay(LastMousePos);
        if (Physics.Raycast(ray, out hitInfo, float.PositiveInfinity,
            (selectMode == Mode.SLG) ? (1 << Global.LAYER_GROUND) : (1 << Global.LAYER_EDGE)))
        {
            PressMouseWorldPos = hitInfo.point;
        } 
        else 
        {
            //点在拖拽处打断当前跟随，再 拖拽后复位当前跟随；
            if (SlgCameraControl.Active)
            {
                SlgCameraControl.Active.FocusPosImmediate(Vector3.zero);
            }
        }
        // A new press cancels any inertia and starts a fresh track and hold timer.
        mMomentum = Vector3.zero;
        IsMouseMoveEnable = true;
        IsNeedScroll = false;
        ClearMouseTrack();
        mouseHoldTime = 0;
    }

    public void ProcessMouseMove()
    {
        if (Input.touchCount >= 2)
        {
            // Disabling the drag here means the first single-finger held frame after a pinch goes
            // through DoMousePerssed again, re-anchoring instead of jumping.
            IsMouseMoveEnable = false;
            return;
        }

        //鼠标按下；
        if (GameInput.OnPressed(0))
        {
            DoMousePerssed();
        }
        else if (GameInput.OnHeld(0))
        {
            if (IsMouseMoveEnable)
            {
                Vector2 CurMousePos = GameInput.GetMousePoint(0);
                // The delta is last minus current, so the camera is later moved against the
                // pointer and the content follows the finger.
                Vector2 CurWorldScreenMove = LastMousePos - CurMousePos;

                Vector3 move = new Vector3(CurWorldScreenMove.x, 0, CurWorldScreenMove.y);//鼠标移动距离；

                //追踪拖动的轨迹，处理鼠标释放后的动量;
                AddMouseTrack(move);

                // The pixel delta is scaled by frame time and then clamped to 0.4 per axis inside
                // ProcessMove, which caps drag speed.
                move *= Time.deltaTime;


                //战斗场景大于90度，xz轴反转
                if (selectMode == Mode.BATTLE_SCENE)
                {
                    Vector3 temp = move;
                    move.x = temp.z;
                    move.z = temp.x;
                }

                ProcessMove(move, -move.x, -move.z, true, false);

                // LastMousePos is updated before the anchor correction, so the next frame's delta
                // starts from the current pointer.
                LastMousePos = GameInput.GetMousePoint(0);
                // After the speed-limited move, this correction pulls the pressed world point back
                // under the pointer.
                ProcessMouseFix();
                mouseHoldTime += Time.deltaTime;

                //拖拽后清空跟随，预留，开启作为拖拽不归位代码；
                if (SlgCameraControl.Active != null)
                {
                    SlgCameraControl.Active.ClearFollowTarget();
                }

            }
            else
            {
                DoMousePerssed();
            }
        }
        //鼠标松开，回复惯性；
        else if (GameInput.OnReleased(0))
        {
            LastMousePos = GameInput.GetMousePoint(0);
            IsMouseMoveEnable = false;

            // Inertia needs an average over 5 pixels per frame and a hold over 0.5 s. Example:
            // samples averaging 8 pixels after a 0.7 s drag start scrolling, and the momentum is
            // scaled by this frame's deltaTime.
            mMomentum = CountMouseTrackMomentum();
            if (mMomentum.magnitude > 5 && mouseHoldTime > 0.5f)
            {
                mMomentum = mMomentum * Time.deltaTime;
                IsNeedScroll = true;
            }
            else
            {
                IsNeedScroll = false;
            }

            if (selectMode == Mode.BATTLE_SCENE)
            {
                // Battle mode never keeps inertia, whatever the drag was.
                IsNeedScroll = false;
            }
            ClearMouseTrack();
        }
    }

    //修复鼠标偏移值；
    public void ProcessMouseFix()
    {
        if (GameInput.OnHeld(0))
        {
            Vector2 CurMousePos = GameInput.GetMousePoint(0);
            Vector3 TouchPos = Vector3.zero;

            RaycastHit hitInfo;
            Ray ray = CameraTran.GetComponent<Camera>().ScreenPointToRay(CurMousePos);
            if (Physics.Raycast(ray, out hitInfo, float.PositiveInfinity,
                 (selectMode == Mode.SLG) ? (1 << Global.LAYER_GROUND) : (1 << Global.LAYER_EDGE)))
            {
                TouchPos = hitInfo.point;

                // Only the horizontal gap counts. Example: anchor at x = 10, pointer now hits x =
                // 12, so Offset.x = 2 and the camera moves -2 in x, putting the anchor back under
                // the pointer.
                Vector3 Offset = TouchPos - PressMouseWorldPos;

                Offset.y = 0;

                Vector3 NewMove = new Vector3(Offset.x, 0, Offset.z);

                // No speed clamp here, so the full correction is applied in one frame.
                ProcessMove(NewMove, -NewMove.x, -NewMove.z, false, false);
            }

        }
    }

    //处理摄像机移动

    private void ProcessMove(Vector3 fixVecotr, float xFix, float yFix, bool IsNeedSpeedFix, bool IsScroll)
    {
        //最大修正值，控制移动时的移动速度；
        float maxXFix = 0.4f;
        float maxYFix = 0.4f;

        if (IsNeedSpeedFix)
        {
            if (!IsScroll)
            {
                fixVecotr.x = Mathf.Clamp(fixVecotr.x, -maxXFix, maxXFix);
                fixVecotr.z = Mathf.Clamp(fixVecotr.z, -maxYFix, maxYFix);
            }
            else
            {
                float inertance_maxXFix = 0.6f;
                float inertance_maxYFix = 0.6f;
                fixVecotr.x = Mathf.Clamp(fixVecotr.x, -inertance_maxXFix, inertance_maxXFix);
                fixVecotr.z = Mathf.Clamp(fixVecotr.z, -inertance_maxYFix, inertance_maxYFix);
            }
        }

        CameraTran.position -= fixVecotr;
        if (selectMode == Mode.SLG)
        {
            ProcessEdgeBoundsLimit(CameraTran, xFix, yFix);
        }
        else
        {
            ProcessBattleSceneBoundsLimit(CameraTran);
        }

    }


    /// <summary>
    /// Reports whether a ray through the chosen screen-edge midpoint hits the ground layer. Unity
    /// screen y grows upward, so TOP here samples y = 0, the opposite of CountEdgePos.
    /// </summary>
    private bool CheckBorderline(BorderLine type)
    {
        Vector3 CameraPoint = Vector3.zero;
        switch (type)
        {
            case BorderLine.LEFT:
                {
                    // Screen.height / 2 is integer division, so odd heights round down.
                    CameraPoint = new Vector3(0, Screen.height / 2, 0);
                }
                break;
            case BorderLine.RIGHT:
                {
                    CameraPoint = new Vector3(Screen.width, Screen.height / 2, 0);
                }
                break;
            case BorderLine.TOP:
                {
                    CameraPoint = new Vector3(Screen.width / 2, 0, 0);
                }
                break;
            case BorderLine.BOTTOM:
                {
                    CameraPoint = new Vector3(Screen.width / 2, Screen.height, 0);
                }
                break;
        }

        RaycastHit hitInfo;
        Ray ray = CameraTran.GetComponent<Camera>().ScreenPointToRay(CameraPoint);
        if (Physics.Raycast(ray, out hitInfo, float.PositiveInfinity, (1 << Global.LAYER_GROUND)))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Writes the edge-layer hit under the chosen screen-edge midpoint to pos. The result is false
    /// on a miss, and pos is then Vector3.zero.
    /// </summary>
    private bool CountEdgePos(BorderLine type, out Vector3 pos)
    {
        Vector3 CameraPoint = Vector3.zero;
        pos = Vector3.zero;
        switch (type)
        {
            case BorderLine.LEFT:
                {
                    CameraPoint = new Vector3(0, Screen.height / 2, 0);
                }
                break;
            case BorderLine.RIGHT:
                {
                    CameraPoint = new Vector3(Screen.width, Screen.height / 2, 0);
                }
                break;
            case BorderLine.TOP:
                {
                    CameraPoint = new Vector3(Screen.width / 2, Screen.height, 0);
                }
                break;
            case BorderLine.BOTTOM:
                {
                    CameraPoint = new Vector3(Screen.width / 2, 0, 0);
                }
                break;
        }

        RaycastHit hitInfo;
        Ray ray = CameraTran.GetComponent<Camera>().ScreenPointToRay(CameraPoint);
        if (Physics.Raycast(ray, out hitInfo, float.PositiveInfinity, (1 << Global.LAYER_EDGE)))
        {
            pos = hitInfo.point;
            return true;
        }

        return false;
    }
}
