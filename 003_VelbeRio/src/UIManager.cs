/*
 * Keeps a persistent, singleton-style registry of UI groups, each a numeric id with a list of root
 * GameObjects, and opens or closes them by id. The SetUIActive overloads all funnel into the
 * five-argument form, which can first close every other group, then activates the roots of the
 * matching groups and passes fhId and dbIndex to each root's UIControl. CloseUI resets animation
 * speeds, lets each open root's UIControl release its data, then deactivates it. SetFastForward
 * and ResetFastForward change animation playback speed across a group's roots.
 */
using UnityEngine;
using System.Collections.Generic;
using VelbeRio.Table;

public class UIManager : MonoBehaviour 
{
    public static UIManager Active = null;

    [System.Serializable]
    public class UIRoot
    {
        public GameObject ui = null;

        public string path = string.Empty;
        public Vector2 offset = new Vector2(0, 0);
    }

    /// <summary>
    /// Groups are matched by id alone, so two groups with the same id are opened and closed
    /// together.
    /// </summary>
    [System.Serializable]
    public class UIGroup
    {
        public int id;
        public bool unfolded = true;
        public string name = string.Empty;
        public List<UIRoot> uiRootList = new List<UIRoot>();
        public List<GameObject> rootObjList = new List<GameObject>();

        public bool active
        {
            // Reports only the first root's state: a group with no roots reads as inactive, and
            // later roots are ignored.
            get
            {
                if (rootObjList.Count > 0)
                {
                    return rootObjList[0].activeInHierarchy;
                }
                else
                {
                    return false;
                }
            }
        }
    }

    public int defaultUIID = 1;
    public List<UIGroup> m_groupList = new List<UIGroup>();

    public bool isDebug = false;

    private bool m_ignoreOperation = false;
    public bool IgnoreOperation
    {
        get
        {
            return m_ignoreOperation;
        }
        set
        {
            m_ignoreOperation = value;
        }
    }

    void Awake()
    {
        // Set on every Awake with no duplicate check, so the most recently woken manager wins;
        // DontDestroyOnLoad keeps it across scene loads.
        Active = this;
        DontDestroyOnLoad(gameObject);
    }

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Escape opens group 14 without closing others or calling InitUIData, then pauses the
        // battle if a BattleScene is active.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SetUIActive(14, false, false);
            if (BattleScene.Active)
            { 
                BattleScene.Active.GamePause();
            }

        }
    }

    public void SetUIActive(int id, bool closeOthers, bool isNeedInitData)
    {
        // Passes 0 for both fhId and dbIndex.
        SetUIActive(0, 0, id, closeOthers, isNeedInitData);
    }

    public void SetUIActive(int id, bool closeOthers)
    {
        SetUIActive(id, closeOthers, true);
    }

    public void SetUIActive(int id, int dbIndex, int fhId)
    {
        // The arguments are reordered here: the first parameter is the group id and the third is
        // fhId.
        SetUIActive(fhId, dbIndex, id, false, true);
    }

    public void ReleaseMemory()
    {
        foreach (UIGroup group in m_groupList)
        {
            foreach (GameObject obj in group.rootObjList)
            {
                // Unity's bool conversion skips roots that were destroyed; every root gets
                // ReleaseMemory whether or not it is active.
                if (obj)
                {
                    UIControl ui = obj.GetComponent<UIControl>();
                    if (ui != null)
                    {
                        ui.ReleaseMemory();
                    }
                }
            }
        }
    }

    public void SetUIActive(int fhId, int dbIndex, int id, bool closeOthers, bool isNeedInitData)
    {
        List<int> closeList = new List<int>();
        // Closing runs before opening, so a group that shares the target id is never closed by
        // this call.
        foreach (UIGroup group in m_groupList)
        {
            if (group.id != id && closeOthers)
            {
                if(CloseUI(group.id, false))
                    closeList.Add(group.id);
            }
        }

        foreach (UIGroup group in m_groupList)
        {
            if (group.id == id)
            {
                // All of a group's roots are activated before any InitUIData runs, so each init
                // sees the whole group already active.
                foreach (GameObject obj in group.rootObjList)
                {
                    obj.SetActive(true);
                }
                   
                foreach (GameObject obj in group.rootObjList)
                {
                    UIControl ui = obj.GetComponent<UIControl>();
                    // With isNeedInitData false the roots are shown with whatever data they held
                    // last.
                    if (ui != null && isNeedInitData)
                    {
                        ui.InitUIData(fhId, dbIndex);
                    }
                }
            }
        }
    }

    public bool CloseUI(int id, bool triggerEvent = true)
    {
        bool ret = false;
        // Speeds are reset even when no root is open, so a fast-forwarded group always closes back
        // at speed 1.
        ResetUI(id);
        foreach (UIGroup group in m_groupList)
        {
            if (group.id == id)
            {
                foreach (GameObject obj in group.rootObjList)
                {
                    // Uses activeSelf, so a root hidden only by an inactive parent still counts as
                    // open here and still gets ReleaseUIData, unlike IsUiActive, which requires
                    // activeInHierarchy.
                    if(obj.activeSelf)
                    {
                        ret = true;
                        UIControl ui = obj.GetComponent<UIControl>();
                        if(ui != null)
                        {
                            ui.ReleaseUIData();
                        }

                        obj.SetActive(false);
                    }
                }
            }
        }
        // True when at least one root was open, for example a group of two roots with one open
        // returns true and closes that one.
        return ret;
    }

    public void CloseAllUI()
    {
        List<int> closeList = new List<int>();
        foreach (UIGroup group in m_groupList)
        {
            if (CloseUI(group.id, false))
                closeList.Add(group.id);
        }
    }

    public bool IsUiActive(int id)
    {
        foreach (UIGroup group in m_groupList)
        {
            if (group.id == id)
            {
                foreach (GameObject obj in group.rootObjList)
                {
                    if (obj.activeInHierarchy)
                    {
                        return true;
                    }
                }
            }
        }    
        return false;
    }

    public void ResetUI(int id)
    {
        ResetFastForward(id);
    }

    /// <summary>
    /// 控制所有UI摄像机下动画播放速度（倍速）
    /// </summary>
    public void SetFastForward(int id, float speed)
    {
        foreach (UIGroup group in m_groupList)
        {
            if (group.id == id)
            {
                foreach (GameObject obj in group.rootObjList)              
                {
                   
                    // Passing true includes inactive children, so cameras and animations under
                    // hidden objects get the new speed too.
                    Camera[] cameras = obj.GetComponentsInChildren<Camera>(true);
                    if (cameras != null && cameras.Length > 0)
                    {
                        for (int i = 0; i < cameras.Length; i++)
                        {
                            GameObject camObj = cameras[i].gameObject;
                            // Only Animation components under orthographic cameras are sped up;
                            // with speed 2 those clips play twice as fast while those under
                            // perspective cameras stay at their own speed.
                            if (cameras[i].orthographic)
                            {
                                Animation[] anis = camObj.GetComponentsInChildren<Animation>(true);
                                if (anis != null)
                                {
                                    for (int j = 0; j < anis.Length; j++)
                                    {
                                        foreach (AnimationState state in anis[j])
                                        {
                                            state.speed = speed;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    

                   
                }
            }
        }
    }

    public void ResetFastForward(int id)
    {
        foreach (UIGroup group in m_groupList)
        {
            if (group.id == id)
            {
                foreach (GameObject obj in group.rootObjList)              
                {
                    // Unlike SetFastForward, this resets every Animation under the roots to 1, not
                    // just those under orthographic cameras.
                    Animation[] anis = obj.GetComponentsInChildren<Animation>(true);
                    if (anis != null)
                    {
                        for (int i = 0; i < anis.Length; i++)
                        {
                            foreach (AnimationState state in anis[i])
                            {
                                state.speed = 1f;
                            }
                        }
                    }
                }
            }
        }
    }

}
