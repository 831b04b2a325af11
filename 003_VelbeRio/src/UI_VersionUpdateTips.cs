/*
 * Shows one of four version-check panels at a time and remembers the last panel that was not the
 * loading panel so it can return to it. Button handlers do nothing when ClientMgr.UseSFNet is off;
 * otherwise most show the loading panel and, only when ClientMgr.useNet is false, send version or
 * data requests through MsgSaveDataHundler. A second instance destroys its own GameObject in
 * Awake.
 */
using UnityEngine;
using System.Collections.Generic;


public class UI_VersionUpdateTips : MonoBehaviour
{



    public GameObject IsCheakVersionUpdate_TIPS;
    public GameObject Loading_TIPS;
    public GameObject PoorNetwork_TIPS;
    public GameObject VersionUpdate_TIPS;

    TipsType m_TipsType;

    List<GameObject> TipsObjList = new List<GameObject>();

    TipsType m_PreTipsType = TipsType.IsCheakVersUpdate;//记录上个UI界面
    public static UI_VersionUpdateTips Active = null;
    public void Awake()
    {
        if (Active == null)
        {
            Active = this;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
    void Start()
    {
        // The list is filled only when all four panels are assigned; otherwise it stays empty and
        // RefreshTipsActiveState shows or hides nothing.
        if (IsCheakVersionUpdate_TIPS && Loading_TIPS && PoorNetwork_TIPS && VersionUpdate_TIPS)
        {
            TipsObjList.Add(IsCheakVersionUpdate_TIPS);
            TipsObjList.Add(Loading_TIPS);
            TipsObjList.Add(PoorNetwork_TIPS);
            TipsObjList.Add(VersionUpdate_TIPS);
        }
        
    }

    public void ChangeShowTipsByType( TipsType type )
    {
        RefreshTipsActiveState(type);
    }

    public void OpenLoadingTips()
    {
        // Timing starts each time the loading panel opens.
        TimeManager.Active.StartTiming();//开始计时

        RefreshTipsActiveState(TipsType.Loading);
    }

    public void CloseLoadingTips()
    {
        RefreshTipsActiveState(m_PreTipsType);
        
    }

    public void RefreshTipsActiveState(TipsType type) 
    {
        // TipsType value n maps to list entry n - 1, so the list order must match the enum values;
        // a value out of range hides every panel.
        int index = (int)type - 1;
        for (int i = 0; i < TipsObjList.Count; i++)
        {
            if (i == index)
            {
                TipsObjList[i].SetActive(true);
                // The loading panel is never remembered, so after showing the poor-network panel,
                // opening and then closing loading returns to the poor-network panel.
                if ((i + 1) != (int)(TipsType.Loading))
                {
                    m_PreTipsType = (TipsType)(i + 1);
                }
                
                
            }
            else
            {
                TipsObjList[i].SetActive(false);
            }
        }
    }

    public void OnClickCheakVersionBtn()
    {
        if (false == ClientMgr.UseSFNet)
        {
            return;
        }
        OpenLoadingTips();
        if (false == ClientMgr.useNet)
        {
            MsgSaveDataHundler.CG_MsgGetVersions(GameDataManager.GetInstance().GetNullData());
        }
    }

    public void OnClickEnterBtn()
    {
        UnityEngine.Application.LoadLevel("SelectChapterTest");
    }

    public void OnClickReLinkNetworkBtn()
    {
        if (false == ClientMgr.UseSFNet)
        {
            return;
        }
        OpenLoadingTips();
        if (false == ClientMgr.useNet)
        {
            MsgSaveDataHundler.CG_MsgGetVersions(GameDataManager.GetInstance().GetNullData());
        }
    }

    public void OnClickUseServersDataBtn()
    {
        if (false == ClientMgr.UseSFNet)
        {
            return;
        }
        Debug.Log("使用按钮");
        if (false == ClientMgr.useNet)
        {
            MsgSaveDataHundler.CG_MsgGetData(GameDataManager.GetInstance().GetNullData());
        }
    }

    public void OnClickAbandonServersDataBtn()
    {
        Debug.Log("放弃按钮");
        // Unlike the other handlers this one shows no loading panel and checks both flags in a
        // single condition.
        if (false == ClientMgr.useNet && ClientMgr.UseSFNet)
        {
            GameDataManager.GetInstance().SetGameData(true);
        }
    }



}
