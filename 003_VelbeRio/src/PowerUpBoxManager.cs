/*
 * Drives one half of a power-up box: the intact and broken children each carry this component and
 * share one table row. Hits accumulate until ceil(LifePoint / 2) swaps the intact half for the
 * broken half, which takes over the count. Reaching LifePoint destroys the box: a break effect
 * plays, the parent is hidden and removed two seconds later, and a weighted-random power-up effect
 * is spawned and tagged with its skill id. Each hit also starts a short colour flash on the child
 * meshes.
 */
using UnityEngine;
using VelbeRio.Table;

public class PowerUpBoxManager : MonoBehaviour
{
    Tab_PowerUpBox m_boxTab = null;
    bool m_IsBox = true;
    int m_hitCount = 0;
    public GameObject brokenObj;
    GameObject m_breakEffectObj;
    int m_skillIndex = -1;

    //-------闪烁变量---------
    float m_flashRemainTime;
    Color m_DafultFlashColor = new Color(0.6f,0.6f,0.6f,0);
    Color m_flashColor = Color.black;

    bool m_isNeedRemove;
    int m_flashLevel ;

    /// <summary>
    /// A null row is ignored. Only the broken half takes the given hit count; the intact half keeps
    /// its own.
    /// </summary>
    public void SetInitData(Tab_PowerUpBox boxTab, bool isBox, int hasHitCount)
    {
        if (boxTab != null)
        {
            m_boxTab = boxTab;
            m_IsBox = isBox;
            if (!isBox)
            {
                m_hitCount = hasHitCount;
            }
        }
    }

    bool IsNeedShowBroken()
    {
        if (m_boxTab != null && m_IsBox && brokenObj != null)
        {
            // Example: LifePoint 5 gives ceil(2.5) = 3, so the third hit swaps halves, while
            // LifePoint 4 swaps on the second. Only an intact half holding a broken child can
            // swap.
            int halfHitPoint = Mathf.CeilToInt(((float)m_boxTab.LifePoint) / 2);
            if (m_hitCount >= halfHitPoint)
            {
                return true;
            }
        }

        return false;
    }

    bool IsNeedShowDestroy()
    {
        if (m_boxTab != null && (m_hitCount >= m_boxTab.LifePoint))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 击中添加命中点
    /// </summary>
    public void AddHitPoint(int point)
    {
        // A negative point destroys the box at once, whatever the count.
        if (point < 0)
        {
            ShowDestroy();
        }
        else
        {
            m_hitCount += point;

            if (IsNeedShowDestroy())
            {
                ShowDestroy();
            }
            else
            {
                Vector3 pos = transform.GetComponent<Collider>().bounds.center;
                pos.x--;
                GlobalFunction.ProductAnimEffectOnPostion(pos, 1);
                if (IsNeedShowBroken())
                {
                    ShowBroken();
                }
            }
        }

        FlashActorWithColor(m_DafultFlashColor, 0.2f);
    }

    void ShowBroken()
    {
        gameObject.SetActive(false);
        brokenObj.SetActive(true);
        // The broken half gets the accumulated hits so it keeps counting toward the same
        // LifePoint.
        brokenObj.GetComponent<PowerUpBoxManager>().SetInitData(m_boxTab, false, m_hitCount);
        // This object is now inactive and its Update no longer runs, so the flash is started on
        // the broken half instead.
        brokenObj.GetComponent<PowerUpBoxManager>().FlashActorWithColor(m_DafultFlashColor, 0.2f);
    }

    void ShowDestroy()
    {
        m_skillIndex = -1;
        m_breakEffectObj = GlobalFunction.ProductAnimEffectOnPostion(gameObject.transform.position, 202);
        Invoke("DestroyPowerBoxObj", 2);
        //触发 powerupbox
        GameObject skillEffect = GlobalFunction.ProductAnimEffectOnPostion(gameObject.transform.position, GetEffectIdByWeight(out m_skillIndex));
        AddSkillIdToEffext(skillEffect);
        gameObject.transform.parent.gameObject.SetActive(false);
    }

    void DestroyPowerBoxObj()
    {
        if (m_breakEffectObj)
        {
            Destroy(m_breakEffectObj);
        }
        Destroy(gameObject.transform.parent.gameObject);
    }

    void AddSkillIdToEffext(GameObject effectObj)
    {
        if (m_skillIndex < 0)
        {
            return;
        }
        // m_skillIndex holds the table index of the chosen effect entry.
        int skillId = m_boxTab.GetSkillbyIndex(m_skillIndex);
        // Only a positive skill id, while Spawner.Active holds, tags the effect; otherwise it
        // stays a plain effect.
        if (Spawner.Active && skillId > 0)
        {
            effectObj.name = Global.PowerUpBoxEffectObjName;
            gameObject.transform.parent.gameObject.SetActive(false);
            PowerUpBoxSkillData skillData = effectObj.AddComponent<PowerUpBoxSkillData>();
            skillData.skillId = skillId;
        }
    }

    int GetEffectIdByWeight(out int skillIndex)
    {
        // Three parallel lists keep only entries with a positive effect id and weight, remembering
        // each one's table index. Example: effect ids [5, 0, 7] with weights [10, 20, 30] keep
        // entries 0 and 2, and if the weighted pick returns 1, effect 7 is used and skillIndex is
        // 2.
        System.Collections.Generic.List<int> dropWeights = new System.Collections.Generic.List<int>();
        System.Collections.Generic.List<int> effectIds = new System.Collections.Generic.List<int>();
        System.Collections.Generic.List<int> tableIndices = new System.Collections.Generic.List<int>();

        for (int i = 0; i < m_boxTab.GetPowerUpEffectCount(); i++)
        {
            int effectId = m_boxTab.GetPowerUpEffectbyIndex(i);
            int dropWeight = m_boxTab.GetDropWeightbyIndex(i);
            if (effectId > 0 && dropWeight > 0)
            {
                dropWeights.Add(dropWeight);
                effectIds.Add(effectId);
                tableIndices.Add(i);
            }
        }

        int index = GlobalFunction.GetWeightIndex(dropWeights);
        // A negative pick passes through as the skill index, so no skill id is attached.
        skillIndex = index >= 0 ? tableIndices[index] : index;
        if (index >= 0)
        {
            return effectIds[index];
        }
        else
        {
            Debug.LogError("index = -1");
            return -1;
        }
    }

    void Update()
    {
        FlashUpdate();
    }


    #region 闪烁
    public void FlashActorWithColor(Color color, float flashTime)
    {
        m_flashColor = color;
        m_flashRemainTime = flashTime;
        m_flashLevel =  2;
    }

    private void FlashUpdate()
    {
        if (m_flashRemainTime > 0)
        {
            //万一策划搞出了0秒的配置数据，这是无法刷新
            m_flashRemainTime -= Time.deltaTime;
            if (m_flashRemainTime <= 0)
            {
                ClearFlash();
            }
            else
            {
                // While time remains, each frame sets the flash colour on the first material of
                // every child mesh that has _AttackColor.
                MeshRenderer[] meshes = GetComponentsInChildren<MeshRenderer>();
                foreach (MeshRenderer meshItem in meshes)
                {
                    if (meshItem.GetComponent<Renderer>().materials[0].HasProperty("_AttackColor"))
                    {
                        meshItem.GetComponent<Renderer>().materials[0].SetColor("_AttackColor", m_flashColor);
                    }
                }
            }
        }
    }

    //断开操作重置闪烁
    public void ClearFlash()
    {
        // Renderer.material is the first material, the same slot FlashUpdate colours, and black is
        // written back.
        MeshRenderer[] meshs = GetComponentsInChildren<MeshRenderer>();
        foreach (MeshRenderer mesh in meshs)
        {
            if (mesh.GetComponent<Renderer>().material.HasProperty("_AttackColor"))
            {
                mesh.GetComponent<Renderer>().material.SetColor("_AttackColor", Color.black);
            }
        }
        m_flashLevel = 0;
        m_flashRemainTime = 0f;
    }
    #endregion
}

/// <summary>
/// Attached to a spawned power-up effect to carry the skill id picked from the box's table row.
/// </summary>
public class PowerUpBoxSkillData : MonoBehaviour
{
    public int skillId;
}
