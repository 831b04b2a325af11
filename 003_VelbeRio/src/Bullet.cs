/*
 * Drives one projectile from setup to removal: InitBullet reads the missile table entry, picks a
 * motion type and works out the layers it may hit. FixedUpdate then moves it in the way that type
 * asks for. OnTriggerEnter and the fly-time countdown lead to Hit and Explode, which run skill
 * behaviors for the owning ActorData. Hit can also spawn one follow-up bullet toward a new target
 * and copy the rebound state into it. Destroy removes the physics parts and starts a short linger,
 * after which Update deletes the GameObject.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using VelbeRio.Table;

public class Bullet : MonoBehaviour
{
    /// <summary>
    /// Hidden by Destroy while the GameObject lingers for m_removeTime so that attached effects can
    /// finish.
    /// </summary>
    public GameObject m_DestroyMesh;

    public string BornSound = string.Empty;
    public string HitSound = string.Empty;
    public string DestoySound = string.Empty;

    /// <summary>
    /// Counted down by Update only after Destroy has set m_isRemove; with the default 0.5 the
    /// GameObject is deleted about half a second after Destroy.
    /// </summary>
    public float m_removeTime = 0.5f;//销毁后剩余存在时间，为了播放特效

    public enum Type
    {
        NO_MOTION = 0,         //子弹没有移动（用于持续技能，指针技能）
        RECTILINEAR_MOTION,      //直线运动
        TRACK_NO_INERTIA_MOTION,      //跟踪运动（无惯性）
        TRACK_INERTIA_MOTION,      //跟踪运动（有惯性）
        PARABOLA_MOTION,      //抛物线运动
        TARGET_RECTILINEAR_MOTION,      //目标直线运动
        PARABOLA_MOTION_NO_TARGET,       //抛物线非锁定运动

        RAY_MOTION,                     //锁定射线运动
        RAY_MOTION_NO_TARGET,           //非锁定射线运动
       

        TRACK_INERTIA_MOTION_MYSELF,        //友军跟踪运动（有惯性）
    }

    private Type m_type;
    private int m_skillBulletId;    //技能的id地址
    /// <summary>
    /// Read in OnTriggerEnter: 0 hits and ends the bullet, 2 hits and keeps flying, and any other
    /// value uses the per-type rules there.
    /// </summary>
    private int m_Penetrate;        //是否穿透	
    private float m_flyTime;        //飞行时间
    private float m_Speed = 0f;       //子弹移动速度
   
    private int m_hitBehaviorId;    //命中效果
    private int m_explodeBehaviorId;    //爆炸效果
    private ActorData m_data;   //攻击主
    public Actor m_targetActor;    //被攻击对象
    
    /// <summary>
    /// For parabola types the y is forced to -1, so the arc descends toward that height; for rays
    /// it is the far end of the drawn line.
    /// </summary>
    private Vector3 m_targetPos;    //目标位置要动态改变抛物线方式

    private float m_ParabolaAngle = 45f;//抛物线角度
    /// <summary>
    /// Parabola: horizontal distance to the target when it was set, used as the denominator of the
    /// pitch ratio. Free ray: the ray length.
    /// </summary>
    private float m_targetDistance = 0f;  //目标距离--抛物线使用
    /// <summary>
    /// Layer mask filled by GlobalFunction.FindCheckLayer in InitBullet; OnTriggerEnter passes it
    /// to GlobalFunction.CheckLayer to test each collider.
    /// </summary>
    private int checkLayer = 0;

    /// <summary>
    /// Set only at the end of a full InitBullet; an early return leaves it false, and
    /// OnTriggerEnter then ignores every collision.
    /// </summary>
    private bool isInit = false;

    private float m_rotationSpeed;
    private float m_maxFlyTime = 1f;//子弹飞行最大时间

    private bool m_isRemove = false;
    private LineRenderer m_LineRender = null;
    private GameObject m_sendNode;  //发射节点

    /// <summary>
    /// Ground contacts are ignored until this falls below zero, so a bullet fired near the floor
    /// does not explode on launch.
    /// </summary>
    private float m_checkGroundCd = 0.5f;

    private float m_dotInterval = 0;	//毒箭持续伤害时间间隔
    /// <summary>
    /// Starts at the full interval, so the first damage tick comes one interval after setup and not
    /// at once.
    /// </summary>
    private float m_dotTimer = 0;
    private int m_dotSkillBehaviorId;   //持续伤害技能

    /// <summary>
    /// Actors this bullet (and the bullets in its rebound chain) has already hit; they are taken
    /// out of rebound target lists.
    /// </summary>
    List<Actor> m_HitActorList = new List<Actor>();
    private int m_IsReboundShot;        //是否弹射
    private int m_ReboundCount;         //弹射次数
    private int m_ReboundBehaviorId;    //弹射效果
    /// <summary>
    /// Lets a single bullet spawn at most one rebound bullet, however many colliders it hits.
    /// </summary>
    private bool m_IsAlreadyRebound;    //是否已经弹射过


    /// <summary>
    /// When true, rays start at the bullet's own position and not at m_sendNode, since a rebound
    /// ray is created at the previous hit.
    /// </summary>
    public bool m_IsReboundRay = false; //是否是弹射射线
    private bool m_hitMySelf = false;   //是否击中了自己

    /// <summary>
    /// 构建子弹
    /// </summary>
	public void InitBullet(Actor accepter,
                        int bulletId,      //子弹ID
                        ActorData actorData, //攻击来源者
                        Type type,      //子弹运动类型
                        int Penetrate,  //子弹穿透标识
                        float flyTime,  //子弹飞行时间
                        float speed,            //移动速度
                     
                        int hitSkillBehaviorId,     //命中伤害技能
                        int explodeSkillBehaviorId, //爆炸伤害技能
                        GameObject sendNode) //发射节点
    {

        // The fields are stored before the table lookup, so a bullet with no table entry still
        // moves in FixedUpdate but never counts as initialized.
        this.m_skillBulletId = bulletId;
        this.m_type = type;
        this.m_Penetrate = Penetrate;
        this.m_flyTime = flyTime;
        this.m_maxFlyTime = flyTime;
       
        this.m_Speed = speed;
      
        this.m_hitBehaviorId = hitSkillBehaviorId;
        this.m_explodeBehaviorId = explodeSkillBehaviorId;

        this.m_data = actorData;
        this.m_sendNode = sendNode;

        Tab_Missile tMissile = DataTables.GetMissileData(bulletId);
        if (tMissile == null)
            return;

        m_IsReboundShot = tMissile.IsReboundShot;
        m_ReboundCount = tMissile.ReboundCount;
        m_ReboundBehaviorId = tMissile.ReboundBehavior;
        // Cleared here, so rebound state copied in by SetBulletReboundParam before this call would
        // be overwritten by the table values.
        m_HitActorList.Clear();

        // With an empty target, tracking types switch to straight flight toward its position. The
        // pitch is zeroed so the bullet flies level.
        if (accepter!=null && accepter.IsEmptyTarget)
        {
            if(m_type == Type.TRACK_NO_INERTIA_MOTION ||
                m_type == Type.TRACK_INERTIA_MOTION)
            {
                m_type = Type.RECTILINEAR_MOTION;
                transform.LookAt(accepter.Position, Vector3.up);
                transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);
            }
        }

        // The hit behavior's target rule picks the collision layers; the explode behavior is used
        // only when there is no hit behavior.
        if (m_hitBehaviorId > 0)
        {
            Tab_SkillBehavior tSkillBehavior = DataTables.GetSkillBehaviorData(m_hitBehaviorId);
            if (tSkillBehavior!=null)
            {
                bool can = false;
                GlobalFunction.FindCheckLayer(actorData.m_layer, ref can, ref checkLayer, tSkillBehavior.Target);
            }
        }
        else if (m_explodeBehaviorId > 0)
        {
            Tab_SkillBehavior tSkillBehavior = DataTables.GetSkillBehaviorData(m_explodeBehaviorId);
            if (tSkillBehavior!=null)
            {
                bool can = false;
                GlobalFunction.FindCheckLayer(actorData.m_layer, ref can, ref checkLayer, tSkillBehavior.Target);
            }
        }
        
        switch (m_type)
        {
            case Type.NO_MOTION:
                //0持续伤害时间间隔
                m_dotInterval = tMissile.GetParambyIndex(0);
                m_dotTimer = m_dotInterval;
                //1持续伤害技能
                m_dotSkillBehaviorId = (int)tMissile.GetParambyIndex(1);
                break;
            case Type.RECTILINEAR_MOTION:       //直线运动
            case Type.TARGET_RECTILINEAR_MOTION:      //目标直线运动  
                break;
            case Type.TRACK_NO_INERTIA_MOTION://跟踪运动（无惯性）
                // Tracking needs a target; without one the bullet is removed at once and isInit
                // stays false.
                if (accepter == null)
                {
                    Destroy();
                    return;
                }
                this.m_targetActor = accepter;          //目标设置
                this.m_rotationSpeed = tMissile.GetParambyIndex(0);     //子弹旋转速度
                break;
            case Type.TRACK_INERTIA_MOTION: //跟踪运动（有惯性）
            case Type.TRACK_INERTIA_MOTION_MYSELF:
                if (accepter == null)
                {
                    Destroy();
                    return;
                }
                this.m_targetActor = accepter;          //目标设置
                this.m_rotationSpeed = tMissile.GetParambyIndex(0);     //子弹旋转速度
                break;
            case Type.PARABOLA_MOTION:   //抛物线运动
                if (accepter == null)
                {
                    Destroy();
                    return;
                }
                // The collider's bounds center is preferred over the transform position, so the
                // aim point is the body's middle and not its feet.
                if (accepter.transform.GetComponent<Collider>())
                    m_targetPos = accepter.transform.GetComponent<Collider>().bounds.center;
                else
                    m_targetPos = accepter.transform.position;
                //最大飞行半径位置
                m_targetPos.y = -1.0f;
                Vector3 vector1 = transform.position;
                Vector3 vector2 = m_targetPos;
                vector1.y = 0;
                vector2.y = 0;
                // Distance is measured on the ground plane because both y values were zeroed.
                m_targetDistance = Vector3.Distance(vector1, vector2);
                //0抛物线角度
                m_ParabolaAngle = tMissile.GetParambyIndex(0);
                //1最大飞行半径
                float maxTargetDistance = tMissile.GetParambyIndex(1);
                // A closer target is pushed out to the maximum radius. Example: target 5 away, max
                // 8, so the landing point becomes 8 along the same ground direction, at y -1.
                if (m_targetDistance < maxTargetDistance)          //目标距离小于最大飞行距离
                {
                    Vector3 forward = vector2 - vector1;
                    // Below 2 units the direction to the target is too short to trust, so the
                    // owner's facing is used instead.
                    if (m_targetDistance < 2 && actorData.m_ownerActor != null)
                    {
                        //分子离子炮当目标点没有就往前方一定距离发射
                        forward = actorData.m_ownerActor.transform.forward;
                    }
                    m_targetPos = transform.position + forward.normalized * maxTargetDistance;
                    m_targetPos.y = -1.0f;
                    // Recomputed in 3D from the bullet to the new point, so the vertical drop to y
                    // -1 is part of this distance.
                    m_targetDistance = Vector3.Distance(transform.position, m_targetPos);
                }
                break;
            case Type.PARABOLA_MOTION_NO_TARGET:   //抛物线运动非锁定
                // Without a target the landing point is param 1 units along the current facing;
                // the angle is param 0 as in the locked case.
                m_targetPos = transform.position + transform.forward * tMissile.GetParambyIndex(1);
                //最大飞行半径位置
                m_targetPos.y = -1.0f;
                Vector3 vector3 = transform.position;
                Vector3 vector4 = m_targetPos;
                vector3.y = 0;
                vector4.y = 0;
                m_targetDistance = Vector3.Distance(vector3, vector4);
                //0抛物线角度
                m_ParabolaAngle = tMissile.GetParambyIndex(0);
                break;
            case Type.RAY_MOTION:   //射线直接命中
            case Type.RAY_MOTION_NO_TARGET: //射线直接命中
                    DoRayMotionInit(accepter);
                break;
        }
        // Also clears m_isRemove, so the component starts a new flight even if an earlier one had
        // removed it.
        isInit = true;
        m_isRemove = false;

        m_checkGroundCd = 0.5f;
    }



    /// <summary>
    /// 设置射线子弹的独立属性
    /// </summary>
    /// <param name="accepter"></param>
    public void DoRayMotionInit(Actor accepter)
    {
        // Called again for rebound rays, so the missile data is fetched from the stored id and not
        // passed in.
        Tab_Missile tMissile = DataTables.GetMissileData(m_skillBulletId);
        if (tMissile == null)
            return;
        m_targetActor = accepter;
        // A free ray runs param 0 units along the current facing. A locked ray aims at the
        // target's hit node, else its collider center, else its position.
        if(accepter==null)
        {
            //0射线长度
            m_targetDistance = tMissile.GetParambyIndex(0);
            m_targetPos = transform.position + transform.forward * m_targetDistance;

        }
        else
        {
            m_targetActor = accepter;
            GameObject hitObj = accepter.m_animationViewer.GetNodeObjByName(Global.NodeHit);      //属性
            if (hitObj != null)
            {
                m_targetPos = hitObj.transform.position;
                
            }
            else if (accepter.transform.GetComponent<Collider>())
                m_targetPos = accepter.transform.GetComponent<Collider>().bounds.center;
            else
                m_targetPos = accepter.transform.position;

            Vector3 tSourcePos = Vector3.zero;
            //用于弹射射线----重新旋转方向
            if (m_IsReboundRay)
                tSourcePos = transform.position;
            else
                tSourcePos = m_sendNode.transform.position;
            // The bullet is turned to face from the ray source to the target, so the box collider
            // stretched in DrawLineRender lines up with the ray.
            Vector3 forward = (m_targetPos - tSourcePos).normalized;
            transform.rotation = Quaternion.LookRotation(forward);
        }
        // The renderer is cached so DrawLineRender and UpdateRayMotion can refresh both ends each
        // physics step.
        m_LineRender = gameObject.GetComponentInChildren<LineRenderer>();
        DrawLineRender();
    }

    /// <summary>
    /// 弹射子弹技能设置
    /// </summary>
    /// <param name="newBullet"></param>
    public void SetBulletReboundParam(Bullet newBullet)
    {       
        // Called by Hit after it has already decremented m_ReboundCount, so the new bullet
        // receives the remaining count.
        if(newBullet!=null)
        {
            //这里只能弹射一次，最多2次
            newBullet.m_IsReboundShot = this.m_IsReboundShot;
            newBullet.m_ReboundCount = this.m_ReboundCount;
            newBullet.m_HitActorList.Clear();
            //把已经攻击过的actor加到新的子弹里
            for (int i = 0; i < m_HitActorList.Count; i++)
            {
                // Copying the list makes each later bullet in the chain skip every actor hit so
                // far, not just the one this bullet hit.
                newBullet.m_HitActorList.Add(m_HitActorList[i]);
            }
        }     
    }


    /// <summary>
    /// 弹射射线子弹技能设置
    /// </summary>
    /// <param name="newBullet"></param>
    public void SetBulletReboundRayMotionParam(Bullet newBullet)
    {
        //转向标记
        newBullet.m_IsReboundRay = true;
        //射线子弹重新计算方向
        newBullet.DoRayMotionInit(newBullet.m_targetActor);
    }



    public ActorData GetActorData()
    {
        // Becomes null once Destroy has run.
        return this.m_data;
    }

    public void Update()
    {
        // After Destroy the flight timer stops and only the linger countdown runs.
        if (m_isRemove)
        {
            m_removeTime -= Time.deltaTime;
            if(m_removeTime < 0)
            {
                DestroyImmediately();
            }
        }
        else
        {
            UpdateFlyTime();
        }

        // Runs in both states, so the ground-contact delay keeps counting down.
        m_checkGroundCd -= Time.deltaTime;
    }

    public float GetFlyTime()
    {
        return m_flyTime;
    }

    public float GetMaxFlyTime()
    {
        return m_maxFlyTime;
    }

    #region 子弹的碰撞机制
    public void FixedUpdate()
    {
        // Movement stops after Destroy; the Rigidbody is gone by then in any case.
        if (m_isRemove)
        {
            return;
        }
        ///移动方式
        switch (m_type)
        {
            case Type.NO_MOTION: //无移动子弹
                // Each motion method runs once per physics step, so the Time.deltaTime they read
                // is the fixed step length.
                UpdateNoMotion();
                break;
            case Type.RECTILINEAR_MOTION://直线运动
            case Type.TARGET_RECTILINEAR_MOTION:      //目标直线运动        
                UpdateRectilinearMotion();
                break;
            case Type.TRACK_NO_INERTIA_MOTION://跟踪运动（无惯性）
                UpdateTrackMotionNoInertia();
                break;
            case Type.TRACK_INERTIA_MOTION://跟踪运动（有惯性）
            case Type.TRACK_INERTIA_MOTION_MYSELF://跟踪友军运动（有惯性）
                UpdateTrackMotion();
                break;
            case Type.PARABOLA_MOTION:   //抛物线运动
            case Type.PARABOLA_MOTION_NO_TARGET:   //抛物线运动非锁定
                UpdateParabolaMotion();
                break;
            case Type.RAY_MOTION:   //射线直接命中
            case Type.RAY_MOTION_NO_TARGET:   //射线直接命中
                UpdateRayMotion();
                break;
        }
    }
    /// <summary>
    /// 飞行时间控制
    /// </summary>
    private void UpdateFlyTime()
    {
        // When the time runs out Explode runs. It calls Destroy, so this happens only once unless
        // m_data was already null.
        m_flyTime -= Time.deltaTime;
        //飞行一定时间后爆密爆炸
        if (m_flyTime <= 0)
        {
            Explode();
        }

    }


    /// <summary>
    /// 检测碰撞
    /// </summary>
    /// <param name="collider"></param>
    void OnTriggerEnter(Collider collider)
    {
        // Actors on this special layer are passed through while casting a skill or while they
        // avoid all hits.
        if (collider.gameObject.layer == Global.LAYER_MYSELF_SPECIAL)
        {
            Actor tmpActor = collider.gameObject.GetComponent<Actor>();
            if (tmpActor != null && (tmpActor.ActorState == Actor.Actor_State.SKILL || tmpActor.AvoidAllHit))
            {
                return;
            }
        }
        if (isInit && (!m_isRemove))
        {
            // Ground contact ends the bullet only after the launch delay. Explode comes before
            // Destroy because Destroy clears m_data, which Explode needs.
            if (m_checkGroundCd < 0 && collider.gameObject.layer == Global.LAYER_GROUND)
            {
                Explode();
                Destroy();
            }
            else if (GlobalFunction.CheckLayer(checkLayer, collider.gameObject.layer) ||
                (m_type == Type.TRACK_INERTIA_MOTION_MYSELF && m_targetActor)       //针对友军跟踪--不然子弹一直没有销毁
                )
            {
                //0=直接造成伤害； 1=生成攻击方法体；2=直接造成伤害,穿透； 3= 直接造成伤害,范围伤害;
                if (m_Penetrate == 0
                    ||
                    m_Penetrate == 2)
                {
                    Hit(collider.gameObject);
                    if (m_Penetrate == 0)
                    {
                        Explode();
                        Destroy();
                    }
                }
                else if (
                    (m_type == Type.TRACK_NO_INERTIA_MOTION && m_targetActor) ||
                    (m_type == Type.TRACK_INERTIA_MOTION_MYSELF && m_targetActor)
                    )//针对跟踪
                {
                    if (collider.gameObject == m_targetActor.gameObject)//目标
                    {
                        Hit(collider.gameObject);
                        Explode();
                        Destroy();
                    }
                }
                else if (m_type == Type.RAY_MOTION && m_targetActor) //针对射线
                {
                    if (collider.gameObject == m_targetActor.gameObject)//目标
                    {
                        Hit(collider.gameObject);
                    }
                }
                else
                {
                    // The remaining cases hit whatever matches the layer mask and keep flying.
                    Hit(collider.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// 运动方式：无任何移动
    /// </summary>
    private void UpdateNoMotion()
    {
        // Ticks only when the table gave a behavior. Example: interval 0.5 means the behavior runs
        // about every 0.5 s, with the bullet as source.
        if (m_dotSkillBehaviorId > 0)
        {
            m_dotTimer -= Time.deltaTime;
            if (m_dotTimer < 0)
            {
                GlobalFunction.DoSkillBehavior(m_data.m_ownerActor, gameObject, m_data, m_dotSkillBehaviorId, null);
                // The timer is reset to the full interval and not increased by it, so any
                // overshoot below zero is dropped.
                m_dotTimer = m_dotInterval;
            }
        }
    }


    /// <summary>
    /// 运动方式：直线运动
    /// </summary>
    private void UpdateRectilinearMotion()
    {
        // Without a Rigidbody nothing moves; Destroy removes the Rigidbody, which also stops
        // movement.
        if (GetComponent<Rigidbody>())
        {
            Vector3 forward = transform.forward;
            GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + forward * m_Speed * Time.fixedDeltaTime);
        }
    }

    /// <summary>
    /// 运动方式：跟踪运动,有惯性
    /// </summary>
    private void UpdateTrackMotion()
    {
        if (m_targetActor != null)
        {
            Vector3 tPos = Vector3.zero;

            // The aim point is read fresh each step, so the bullet follows a moving target. The
            // choice is the hit node, then the collider center, then the position.
            GameObject hitObj = m_targetActor.m_animationViewer.GetNodeObjByName(Global.NodeHit);      //属性
            if (hitObj != null)
            {
                tPos = hitObj.transform.position;
            }
            else if (m_targetActor.GetComponent<Collider>() != null)
            {
                tPos = m_targetActor.GetComponent<Collider>().bounds.center;
            }
            else
            {
                tPos = m_targetActor.Position;
            }

            MoveTowards(tPos);
        }
        else
        {
            // A lost target makes the bullet explode where it is.
            Explode();
        }
    }

    /// <summary>
    /// 运动方式：跟踪运动
    /// </summary>
    private void UpdateTrackMotionNoInertia()
    {
        if (m_targetActor)
        {
            Vector3 tPos = Vector3.zero;
            GameObject hitObj = m_targetActor.m_animationViewer.GetNodeObjByName(Global.NodeHit);      //属性
            if (hitObj != null)
            {
                tPos = hitObj.transform.position;
            }
            else if (m_targetActor.GetComponent<Collider>() != null)
            {
                tPos = m_targetActor.GetComponent<Collider>().bounds.center;
            }
            else
            {
                tPos = m_targetActor.Position;
            }

            // Unlike the inertia version, the step uses the direct direction to the target, so the
            // path does not curve while the model turns.
            MoveTowardsNoInertia(tPos);
        }
        else
        {
            Explode();
        }
    }

    /// <summary>
    /// 运动方式：抛物线运动
    /// </summary>
    private void UpdateParabolaMotion()
    {
        // Pitch-up is the parabola angle scaled by how much horizontal distance is left. Example:
        // angle 45, start 10, left 10 gives 0.5 of 45 = 22.5 degrees; with 2 left it gives 9
        // degrees, so the nose drops as it nears the target.
        Vector3 position1 = transform.position;
        Vector3 position2 = m_targetPos;
        position1.y = 0;
        position2.y = 0;
        float length = Vector3.Distance(position1, position2);
        transform.LookAt(m_targetPos);
        float lerpAngle = Mathf.Min(1.0f, Mathf.Min(length / m_targetDistance, m_ParabolaAngle / 90.0f)) * m_ParabolaAngle;
        transform.rotation = transform.rotation * Quaternion.Euler(-lerpAngle, 0, 0);
        if (GetComponent<Rigidbody>())
        {
            // The step is limited to the distance left, so the bullet does not overshoot the
            // landing point in one physics step.
            GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + GetComponent<Rigidbody>().transform.forward * Mathf.Min(m_Speed * Time.fixedDeltaTime,length));
        }
    }

    private void UpdateRayMotion()
    {
        // The source is picked again each step, so a ray from a moving send node follows it.
        Vector3 tSourcePos = Vector3.zero;
        //用于弹射射线----重新旋转方向
        if (m_IsReboundRay)
            tSourcePos = transform.position;
        else
            tSourcePos = m_sendNode.transform.position;

        if (m_type == Type.RAY_MOTION_NO_TARGET)
        {
            // For a free ray m_targetDistance holds the ray length set in DoRayMotionInit.
            m_targetPos = tSourcePos + transform.forward * m_targetDistance;
            DrawLineRender();
        }
        else if (m_type == Type.RAY_MOTION)
        {
            // A locked ray re-aims each step at the target's hit node, collider center or
            // position, and turns the bullet to match.
            if (m_targetActor)
            {
                GameObject hitObj = m_targetActor.m_animationViewer.GetNodeObjByName(Global.NodeHit);      //属性
                if (hitObj != null)
                {
                    m_targetPos = hitObj.transform.position;
                }
                else if (m_targetActor.transform.GetComponent<Collider>())
                {
                    m_targetPos = m_targetActor.transform.GetComponent<Collider>().bounds.center;
                }
                else
                {
                    m_targetPos = m_targetActor.transform.position;
                }
                Vector3 forward = (m_targetPos - tSourcePos).normalized;
                transform.rotation = Quaternion.LookRotation(forward);
            }
            else if (m_sendNode)
            {
                m_targetPos = tSourcePos + transform.forward * m_targetDistance;
            }
            DrawLineRender();
        }
    }

    /// <summary>
    /// Line point 0 is the source and point 1 is m_targetPos. With no LineRenderer the collider is
    /// not resized either.
    /// </summary>
    public void DrawLineRender()
    {
        if (m_LineRender)
        {
            Vector3 tSourcePos = Vector3.zero;
            //用于弹射射线----重新旋转方向
            if (m_IsReboundRay)
                tSourcePos = transform.position;
            else
                tSourcePos = m_sendNode.transform.position;

            m_LineRender.SetPosition(0, tSourcePos);
            m_LineRender.SetPosition(1, m_targetPos);

            BoxCollider tBoxCollider = gameObject.GetComponent<BoxCollider>();
            if (tBoxCollider)
            {
                Vector3 tSize = tBoxCollider.size;
                // The box spans the ray along local z. Example: a ray of length 6 gives size.z 6
                // and center.z 3, covering from the bullet origin to the end.
                tSize.z = Vector3.Distance(tSourcePos, m_targetPos);
                tBoxCollider.size = tSize;
                Vector3 tCenter = tBoxCollider.center;
                tCenter.z = tSize.z / 2;
                tBoxCollider.center = tCenter;
            }
        }
    }

    public void MoveTowards(Vector3 position)
    {
        Vector3 forward = (position - transform.position).normalized;
        // Slerp factor is rotationSpeed times the step; for example 5 × 0.02 = 0.1 turns a tenth
        // of the remaining angle per step.
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(forward), m_rotationSpeed * Time.fixedDeltaTime);
        if (GetComponent<Rigidbody>())
        {
            // It moves along the current facing after the partial turn, so the bullet curves in
            // gradually, which gives it its inertia.
            GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + transform.forward * m_Speed * Time.fixedDeltaTime);
        }
    }
    public void MoveTowardsNoInertia(Vector3 position)
    {
        // The rotation is turned toward the target only for looks; movement below follows the
        // computed vector.
        Vector3 forward = (position - transform.position).normalized;
        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(forward), m_rotationSpeed * Time.fixedDeltaTime);

        Vector3 tmpVec = forward;
        float tmpdot = Vector3.Dot(tmpVec, forward);
        tmpdot = Mathf.Clamp01(tmpdot);
        forward = tmpVec * tmpdot * tmpdot;


        if (GetComponent<Rigidbody>())
        {
            GetComponent<Rigidbody>().MovePosition(GetComponent<Rigidbody>().position + forward * m_Speed * Time.fixedDeltaTime);
        }
    }
    #endregion

    #region 子弹销毁机制
    /// <summary>
    /// 爆炸
    /// </summary>
    public void Explode()
    {
        // Does nothing once Destroy has cleared m_data, so calling Explode again after removal has
        // no effect.
        if(m_data != null)
        {
            // The bullet's GameObject is the origin of the explode behavior, so any area effect is
            // centered where the bullet is.
            GlobalFunction.DoSkillBehavior(m_data.m_ownerActor, gameObject, m_data, m_explodeBehaviorId, null);
            Debug.Log("爆炸声音");
            Destroy();
        }
       
    }

    /// <summary>
    /// 攻击主进行攻击
    /// </summary>
    /// <param name="obj"></param>
    private void Hit(GameObject obj)
    {
        // Does nothing after Destroy, because m_data is cleared there.
        if (m_data != null)
        {
            Actor actor = obj.GetComponent<Actor>();
            if (actor != null)
            {
                // An actor that BufferCareGod reports as protected takes no hit: it is not
                // recorded, it does not trigger a rebound, and the hit behavior is skipped.
                if (actor.BufferCareGod(null))
                {
                    return;
                }
                m_HitActorList.Add(actor);
            }
           
            #region 弹射技能
            // A rebound needs the table flag, a count left and no earlier rebound from this
            // bullet.
            if (m_IsReboundShot == (int)CommonRule.SkillBase_ReboundShot.Rebound && m_ReboundCount > 0 && !m_IsAlreadyRebound)
            {
                Tab_SkillBehavior tSkillBehavior = DataTables.GetSkillBehaviorData(m_ReboundBehaviorId);
                if (tSkillBehavior != null)
                {                   
                    //获取数据副本
                    SkillBehaviorParaData tSkillBehaviorParaData = GlobalFunction.CreateSkillParaData(tSkillBehavior.Expansion, m_data);
                    if (tSkillBehaviorParaData != null)
                    {
                        //重新查找目标
                        List<Actor> tActorList = new List<Actor>();

                         // Rebound targets are searched around the bullet, or around the ray's
                         // target for locked rays, because a ray bullet stays at its source.
                         GameObject tExplodeObj = gameObject;
                        //如果是射线检测---则计算射线子弹的命中对象--用于查找目标
                        if (m_type == Type.RAY_MOTION && m_targetActor)
                        {
                            tExplodeObj = m_targetActor.gameObject;
                        }


                        GlobalFunction.FindSkillTargetList(m_data.m_ownerActor, tExplodeObj, m_data, tSkillBehavior, null, ref tActorList, false);
                        //排除已经攻击过的actor
                        for (int i = 0; i < m_HitActorList.Count; i++)
                        {
                            tActorList.Remove(m_HitActorList[i]);
                        }

                        Actor tReboundTargetActor = null;
                        if (tActorList.Count > 0)
                        {
                            // Random.Range with ints excludes the upper bound; for example 3
                            // candidates give index 0, 1 or 2.
                            tReboundTargetActor = tActorList[UnityEngine.Random.Range(0, tActorList.Count)];
                        }

                        if (tReboundTargetActor != null)
                        {
                            //获取发射源点
                             Vector3 tSourcePos = Vector3.zero;
                             // Only rays use the hit object's center as the new source; other
                             // types pass the zero vector.
                             if (m_type == Type.RAY_MOTION)
                            {
                                //检测子弹碰撞到物体的位置，方便让光效观察连接
                                if (obj.transform.GetComponent<Collider>())
                                {
                                    tSourcePos = obj.transform.GetComponent<Collider>().bounds.center;
                                }
                                else
                                {
                                    tSourcePos = obj.transform.position;
                                }
                            }
                            //创建射线--重新根据目标位置旋转
                            Bullet tBullet = GlobalFunction.CreateMultiBullet(
                                                          tReboundTargetActor,              //目标对象
                                                          m_data,                           //攻击者
                                                          gameObject,     //射击位置--第一次检测坐标位置---多重射线用上一个子弹的位置创建
                                                          tSourcePos,
                                          tSkillBehaviorParaData.GetParam(0),
                                          tSkillBehaviorParaData.GetParam(1),
                                          tSkillBehaviorParaData.GetParam(2),
                                          tSkillBehaviorParaData.GetParam(3),
                                          tSkillBehaviorParaData.GetParam(4),
                                          tSkillBehaviorParaData.GetParam(5),
                                          tSkillBehaviorParaData.GetParam(6),
                                          tSkillBehaviorParaData.GetParam(7),
                                          tSkillBehaviorParaData.GetParam(8),
                                          tSkillBehaviorParaData.GetParam(9));                  //子弹编号
                            //目标可以攻击--减少弹射次数
                            m_ReboundCount--;
                            //并保存弹射序号
                            m_IsAlreadyRebound = true;
                            //设置弹射技能参数
                            SetBulletReboundParam(tBullet);
                            //如果是射线弹射技能--重置射线寻找目标的参数
                            if (m_type == Type.RAY_MOTION && tBullet.m_type == Type.RAY_MOTION)
                            {
                                // Both bullets must be locked rays for the re-aim to apply;
                                // otherwise the new bullet keeps the heading it was created with.
                                SetBulletReboundRayMotionParam(tBullet);
                            }
                        }
                    }
                }
            }
            #endregion

            // The hit behavior runs after any rebound is spawned, with the touched object as its
            // target.
            GlobalFunction.DoSkillBehavior(m_data.m_ownerActor ,gameObject, m_data, m_hitBehaviorId, obj);
        }
    }

    /// <summary>
    /// 销毁子弹
    /// </summary>
    public void Destroy()
    {
        // Clearing m_data disables Explode and Hit for the rest of the bullet's life. m_isRemove
        // starts the linger countdown in Update.
        m_data = null;
        m_isRemove = true;

        if (GetComponent<Collider>() != null)
        {
            // The one-argument calls here go to Unity's Object.Destroy, not to this parameterless
            // method. They remove the collider and Rigidbody so no more triggers or movement
            // happen.
            Destroy(GetComponent<Collider>());
        }

        if (GetComponent<Rigidbody>() != null)
        {
            Destroy(GetComponent<Rigidbody>());
        }

        if (m_DestroyMesh != null)
        {
            m_DestroyMesh.SetActive(false);
        }

    }

    /// <summary>
    /// 直接销毁
    /// </summary>
    public void DestroyImmediately()
    {
        // Called by Update when the linger time runs out; it removes the whole GameObject and with
        // it any effects on it.
        Destroy(this.gameObject);
    }
    #endregion
}
