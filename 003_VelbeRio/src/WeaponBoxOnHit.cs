/*
 * Handles trigger hits from an actor's weapon box, hitting each target at most once per enable of
 * the box. Hits on opposing actors raise SkillHit and a sound event on the owner's event manager.
 * Player hits on power-up boxes change the box's hit points according to the current skill's mark.
 * The owner must be set through SetMyOwner before any hit counts.
 */
using UnityEngine;
using System.Collections.Generic;
using VelbeRio.Table;

public class WeaponBoxOnHit : MonoBehaviour {

    private Actor myOwner;
    public bool IsTriggerHurtManager = true;
    public string soundName;
    /// <summary>
    /// Instance ids already hit during this activation; clearing it on enable and disable lets the
    /// same target be hit again the next time the box turns on.
    /// </summary>
    List<int> TriggerIdList = new List<int>();

    void Start()
    {
        TriggerIdList.Clear();
    }

    void OnDisable()
    {
        TriggerIdList.Clear();
    }

    void OnEnable()
    {
        TriggerIdList.Clear();
    }

    void OnTriggerEnter(Collider collider)
    {
        int InstanceId = collider.gameObject.GetInstanceID();
        if (collider.gameObject.layer == Global.LAYER_POWERUPBOX)
        {
            // For power-up boxes the parent's id is used, so several colliders under one box count
            // as one target.
            InstanceId = collider.gameObject.transform.parent.GetInstanceID();
        }
        if (TriggerIdList.Contains(InstanceId))
        {
            return;
        }
        if (myOwner == null ){
			return;
		}
        
        if (myOwner.m_hurtManager == null)
        {
            return;
        }
        // A frozen owner deals no hits.
        if (myOwner.m_hurtManager.CurType == HurtManager.HurtType.Freeze)
        {
            return;
        }

        int EnemyLayer = Global.LAYER_ENEMY;//伤害层
        int EnemyLayerSpecial=Global.LAYER_ENEMY_SPECIAL;//霸体伤害层
        // By default the box hits the enemy and enemy-special layers; an enemy-owned box instead
        // hits the player layer, and the player-special layer only when that actor is in the HURT
        // state.
        if (myOwner.gameObject.layer == Global.LAYER_ENEMY || myOwner.gameObject.layer == Global.LAYER_ENEMY_SPECIAL)
        {
            EnemyLayer = Global.LAYER_MYSELF;
            EnemyLayerSpecial = 0;

            if (collider.gameObject.layer == Global.LAYER_MYSELF_SPECIAL)//如果碰撞的碰撞体 可以免疫霸体技能
            {
                Actor ac = collider.gameObject.GetComponent<Actor>();
                if(ac != null){
                    if(ac.ActorState==Actor.Actor_State.HURT){
                        EnemyLayerSpecial=Global.LAYER_MYSELF_SPECIAL;//可以免疫霸体层层
                    }
                }
               
            }

           
         
        }
        if (myOwner)
        {
            if (collider.gameObject.layer == EnemyLayer   ||  ( EnemyLayerSpecial!=0&&collider.gameObject.layer==EnemyLayerSpecial))
            {
                Actor npc = collider.GetComponent<Actor>();

                // Targets that are protected against this owner or that avoid all hits are skipped
                // without being recorded, so they can still be hit later in the same activation.
                if (npc && npc.BufferCareGod(myOwner) || (npc && npc.AvoidAllHit))
                {
                    return;
                }

                // Only colliders with an attached Rigidbody count and are recorded as already hit.
                if (collider.attachedRigidbody)
                {
                    TriggerIdList.Add(InstanceId);
                    myOwner.m_eventManager.RespondEvent(EventManager.Event_Type.SkillHit, collider.gameObject);
                    myOwner.m_eventManager.RespondEvent(EventManager.Event_Type.SoundPlaySFX, soundName);
                }
            }
        }
        // Only a player-owned box affects power-up boxes; the hit-box sound plays even when no
        // PowerUpBoxManager or skill is found.
        if (myOwner.IsPlayer() && collider.gameObject.layer == Global.LAYER_POWERUPBOX)
        {
            AudioMagnager.Instance.PlayHitBox("hit_box");
            PowerUpBoxManager powerUp = collider.GetComponent<PowerUpBoxManager>();
            if (powerUp)
            {
                int currentSkillId = myOwner.m_SkillManager.GetCurrentSkillId();
                Tab_Skill skillUsing = TableManager.GetSkillByID(currentSkillId);
                if (skillUsing != null)
                {
                    TriggerIdList.Add(InstanceId);
                    // A skill with SkillMark 3 takes one point from the box; any other skill adds
                    // one. The box is recorded as hit only when the skill is found.
                    if (skillUsing.SkillMark == 3)//减少点数的技能
                    {
                        powerUp.AddHitPoint(-1);
                    }
                    else
                    {
                        powerUp.AddHitPoint(1);
                    }
                    myOwner.m_eventManager.RespondEvent(EventManager.Event_Type.SoundPlaySFX, soundName);
                }
            }
        }
            
        

    }


    public void SetMyOwner(Actor actor)
    {
        myOwner = actor;
    }

}
