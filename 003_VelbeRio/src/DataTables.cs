/*
 * Gives static access to game data tables and to a lazily loaded GlobalConst asset, and runs the
 * one-time table setup. The first DataTables instance becomes Active in Awake, and any later
 * instance destroys its own GameObject. When ClientMgr.useNet is false, Awake calls Init directly.
 * Most getters pass IDs straight to TableManager. GetAnimationEffectData is the exception: it can
 * swap the requested effect for one chosen by the actor's unit mode through the PrefabEffectChange
 * table. SkillBehaviorParaData holds string parameters that are read with a bounds check.
 */
using System;
using UnityEngine;
using VelbeRio.Table;


public class SkillBehaviorParaData
{
    public int m_ID;
    public int m_FunctionId;
    public string[] m_Param = new string[17]; //最大参数数量是写死为17.
    /// <summary>
    /// Returns null for an out-of-range index instead of throwing. With the default array, -1 and
    /// 17 both give null.
    /// </summary>
    public string GetParam(int id)
    {
        if (id >= 0 && id < m_Param.Length)
        {
            return m_Param[id];
        }
        return null;
    }
}



public class DataTables : MonoBehaviour
{
    public static DataTables Active;
    private static string GlobalConstPath = "config/GlobalConst";
    public static GlobalConst m_gameConst;
    public static GlobalConst GameConst
    {
        get
        {
            // The loaded asset is cached. If the load gives null, the cache stays empty, and the
            // next access tries the load again.
            if (m_gameConst == null)
            {
                m_gameConst = (GlobalConst)Resources.Load(GlobalConstPath);
            }
            return m_gameConst;
        }
    }


    void Awake()
    {
        if (Active == null)
        {
            Active = this;
            // With networking on, Awake leaves table setup undone. Init is public and guarded, so
            // it can be called later, and repeated calls are harmless.
            if (!ClientMgr.useNet)
            {
                Init();
            }
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    /// <summary>
    /// Because this flag is static, Init's body runs at most once for the whole process, across all
    /// instances and scene loads.
    /// </summary>
    private static bool IsInitTableManager;
    public void Init()
    {
        if (IsInitTableManager)
        {
            return;
        }
        if (ClientMgr.useDataEye)
        {
            SDKManager.GetInstance().Event("开始初始化数据");
        }
        if (ClientMgr.IsSDKOpen)
        {
            SDKConector.Inst().Init();
            AndroidBackMsg.GetInstance();
        }
        VelbeRio.Table.TableManager.InitTable();
        // The flag is set only after InitTable returns. If InitTable throws, a later Init call
        // repeats the whole body, including the SDK steps above.
        IsInitTableManager = true;
        GlobalFunction.GetSoundManager();
        PlayerData.Inst.playerShop.SetIsRmbPlayer();
    }

    public static Tab_SkillCommond GetSkillCommondData(int Id)
    {
        return TableManager.GetSkillCommondByID(Id);
    }

    public static Tab_SkillAction GetSkillActionData(int Id)
    {
        return TableManager.GetSkillActionByID(Id);
    }

    public static Tab_SkillAction GetSkillActionDataByActionName(string actionName)
    {
        return TableManager.GetSkillActionByActionName(actionName);
    }

    public static Tab_SkillEvent GetSkillEventData(int Id)
    {
        return TableManager.GetSkillEventByID(Id);
    }

    public static Tab_SkillBehavior GetSkillBehaviorData(int Id)
    {

        return TableManager.GetSkillBehaviorByID(Id);
    }

    public static Tab_SkillBehaviorPara GetSkillBehaviorParaData(int Id)
    {

        return TableManager.GetSkillBehaviorParaByID(Id);
    }

    public static Tab_SkillShape GetSkillShapeData(int Id)
    {
        return TableManager.GetSkillShapeByID(Id);
    }

    public static Tab_Buffer GetBufferData(int Id)
    {
        return TableManager.GetBufferByID(Id);
    }

    /// <summary>
    /// Returns the effect row for Id. When an actor is given and that row's PrefabCheck is
    /// positive, the PrefabEffectChange row with that ID may select a different effect for this
    /// actor.
    /// </summary>
    public static Tab_AnimationEffect GetAnimationEffectData(int Id,Actor actor = null)
    {
        Tab_AnimationEffect result = TableManager.GetAnimationEffectByID(Id);
        if(actor != null && result != null && result.PrefabCheck > 0)
        {
            int effectID = 0;

            Tab_PrefabEffectChange tabEffect = TableManager.GetPrefabEffectChangeByID(result.PrefabCheck);
            if (tabEffect != null)
            {
                 
                // Each index pairs a '|'-separated list of unit mode IDs with a normal effect ID
                // and a boss/hero effect ID. The first index whose list contains
                // actor.m_unitModeId decides the result. Lists that are empty or "0" are skipped.
                for (int index = 0; index < tabEffect.GetCheckPrefabCount(); index ++)
                {
                   
                    string checkUnitID = tabEffect.GetCheckPrefabbyIndex(index);
                    int normalEffectID = tabEffect.GetEffectNormalbyIndex(index);
                    int BossHeroEffectID = tabEffect.GetEffectBossHerobyIndex(index);
                    if (checkUnitID != string.Empty && checkUnitID != "0")
                    {
                        string[] strArr = checkUnitID.Split('|');
                        for (int i = 0; i < strArr.Length; i++)
                        {
                            int unitId = 0;
                            // An entry that fails to parse becomes 0, so it matches an actor whose
                            // m_unitModeId is 0.
                            int.TryParse(strArr[i], out unitId);
                            if (actor.m_unitModeId == unitId)
                            {
                                // Example: the list "1001|1002" and a boss actor with unit mode
                                // 1002 give the effect named in the boss/hero column of that
                                // index.
                                if (actor.IsBoss() || actor.m_isHero)
                                {
                                    effectID = BossHeroEffectID;
                                }
                                else
                                {
                                    effectID = normalEffectID;
                                }
                                return TableManager.GetAnimationEffectByID(effectID);
                            }

                        }
                    }
                }
              
                // No list matched, so the row's default effect for boss/hero or normal actors is
                // used. Once the change row exists, the originally requested effect is never
                // returned.
                if (actor.IsBoss() || actor.m_isHero)
                {
                    effectID = tabEffect.DefaultEffectBossHero;
                }
                            else 
                            {
                                effectID = tabEffect.DefaultEffectNormal;
                            }
            return TableManager.GetAnimationEffectByID(effectID);
        }
        }
        // Reached when no actor is given, the first lookup fails, PrefabCheck is 0 or less, or the
        // change row is missing.
        return result;
    }

    public static Tab_CameraEffect GetCameraEffectData(int Id)
    {
        return TableManager.GetCameraEffectByID(Id);
    }

    public static Tab_Missile GetMissileData(int Id)
    {
        return TableManager.GetMissileByID(Id);
    }
    
    public static Tab_ResourcesSetting GetResourcesSetting(int id)
    {
        return TableManager.GetResourcesSettingByID(id);
    }
}
