/*
 * Drives the pre-battle screen. It shows gold and strength, the equipped skills, the character
 * model, one randomly rolled item and four configured fixed items, and it starts the current gate.
 * InitUIData runs the setup, and Refresh redraws every item panel from PlayerData after each
 * purchase or sale. Each buy, sell or enter action branches on ClientMgr.useNet. With networking
 * it only sends a request, and the matching callback copies the server's player data and then runs
 * the same local logic; without networking the local logic runs at once. The effect coroutines
 * cover the screen with disableBg while they play, and ResetEffectObj hides it again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using VelbeRio.Table;
using System.Collections.Generic;

public class UIReady : UIControl
{
    /// <summary>
    /// Written in Awake, so it points to whichever instance woke last.
    /// </summary>
    public static UIReady Active;
    public GameObject equipedInitiativeSkill;
    public GameObject equipedPasstiveSkill; 
    public Text goldText;
    public Text strText;
    public GameObject modelAnchor;

    public GameObject randomItem;               //随机道具
    public Text randomReadyDesc;                //可预童子道具描述
    public GameObject effectObj1;
    public GameObject effectObj2;
    public GameObject effectTarget;
    public GameObject disableBg;
    public GameObject effectObjRandomItem;
    public GameObject effectStartRandomItem;
    public GameObject effectTargetRandomItem;
    public Animator randomItemAnimator;

    /// <summary>
    /// RefreshFixedItem reads indexes 0 to 3, so this list needs at least four slots, each carrying
    /// a WalnutUiStructure with the child names that UpdateFixedItem looks up.
    /// </summary>
    public List<GameObject> fixedItemList = new List<GameObject>();       //固定道具

    public GameObject TeachObj;
    public GameObject BthSkill;

    void Awake()
    {
        Active = this;
    }

    /// <summary>
    /// Runs each time the screen is initialised. Because CreateModel reuses an existing model,
    /// opening the screen again only restarts the idle loop. ResetEffectObj hides any effect left
    /// over from an interrupted coroutine.
    /// </summary>
    public override void InitUIData(int fhId, int dbIndex)
    {
        base.InitUIData(fhId, dbIndex);
        RefreshEquipSkill();
        Refresh();
        CreateModel();
        ResetEffectObj();
        CheckTeach();
    }

    #region 数据刷新

    /// <summary>
    /// Called after every successful buy or sell, so the buttons and marks follow the new
    /// PlayerData state. It also rerolls the random item.
    /// </summary>
    void Refresh()
    {
        RefreshRes();
        RefreshRandomItem();
        RefreshFixedItem();
        RefreshRandomReadyDesc();
    }

    public void RefreshRes()
    {
        goldText.text = PlayerData.Inst.Gold.ToString();
    }

    void RefreshRandomReadyDesc()
    {
        // A positive id means a random item is held. Zero or less hides the description.
        if (PlayerData.Inst.playerItem.RandomReadyItem > 0)
        {
            randomReadyDesc.gameObject.SetActive(true);
            Tab_Item tabItem = TableManager.GetItemByID(PlayerData.Inst.playerItem.RandomReadyItem);
            // The localized explain text is used as a format string and filled with up to three
            // parameters from the table row.
            randomReadyDesc.text = string.Format(Global.GetString(tabItem.Explain), tabItem.GetExplainParbyIndex(0), tabItem.GetExplainParbyIndex(1), tabItem.GetExplainParbyIndex(2));
        }
        else
        {
            randomReadyDesc.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Kept so that an offline BuyRandomReadyItem buys the same id whose price was shown.
    /// </summary>
    int curRandomItemId;
    void RefreshRandomItem()
    {
        // The int overload of Random.Range excludes the upper bound. With config values 3 and 7
        // the id is 3, 4, 5 or 6, and if both values are equal the result is start.
        int start = Global.GetGameConfigInt(Global.GameConfigType.RandomReadyItem, 0);
        int end = Global.GetGameConfigInt(Global.GameConfigType.RandomReadyItem, 1);
        curRandomItemId = Random.Range(start, end);

        WalnutUiStructure us = randomItem.GetComponent<WalnutUiStructure>();
        Image icon = us.GetObj<Image>("icon");
        Text name = us.GetObj<Text>("name");
        Text desc = us.GetObj<Text>("desc");
        Text price = us.GetObj<Text>("price");
        GameObject buyBtn = us.GetObj<GameObject>("buyBtn");
        GameObject cancelBtn = us.GetObj<GameObject>("cancelBtn");
        GameObject enableMark = us.GetObj<GameObject>("enableMark");
        Tab_Item tab = TableManager.GetItemByID(curRandomItemId);
        // Only the price label is written for the random slot.
        price.text = tab.GetResNumber.ToString();
    }

    void Update()
    {
        // Strength is read every frame, so it never needs an explicit refresh.
        strText.text = PlayerStrength.Inst().GetCurrentStrength().ToString();
    }

    void RefreshFixedItem()
    {
        // Slot i shows the id at config index i. The buy and sell methods take the same index,
        // which keeps each button matched to its item.
        UpdateFixedItem(fixedItemList[0], Global.GetGameConfigInt(Global.GameConfigType.FixedReadyItem, 0));
        UpdateFixedItem(fixedItemList[1], Global.GetGameConfigInt(Global.GameConfigType.FixedReadyItem, 1));
        UpdateFixedItem(fixedItemList[2], Global.GetGameConfigInt(Global.GameConfigType.FixedReadyItem, 2));
        UpdateFixedItem(fixedItemList[3], Global.GetGameConfigInt(Global.GameConfigType.FixedReadyItem, 3));
    }


    void UpdateFixedItem(GameObject go, int itemId)
    {
        WalnutUiStructure us = go.GetComponent<WalnutUiStructure>();
        Image icon = us.GetObj<Image>("icon");
        Text name = us.GetObj<Text>("name");
        Text desc = us.GetObj<Text>("desc");
        Text price = us.GetObj<Text>("price");
        GameObject buyBtn = us.GetObj<GameObject>("buyBtn");
        GameObject cancelBtn = us.GetObj<GameObject>("cancelBtn");
        GameObject enableMark = us.GetObj<GameObject>("enableMark");
        Tab_Item tab = TableManager.GetItemByID(itemId);
        GlobalFunction.SetSprite(icon, tab.Icon);
        name.text = Global.GetString(tab.Name);
        desc.text = string.Format(Global.GetString(tab.Explain), tab.GetExplainParbyIndex(0), tab.GetExplainParbyIndex(1), tab.GetExplainParbyIndex(2));
        price.text = tab.GetResNumber.ToString();
        // All three flags come from the same Contains check, so an owned item shows cancel and the
        // mark, and an unowned item shows only buy.
        buyBtn.SetActive(!PlayerData.Inst.playerItem.FixedReadyItemList.Contains(itemId));
        cancelBtn.SetActive(PlayerData.Inst.playerItem.FixedReadyItemList.Contains(itemId));
        enableMark.SetActive(PlayerData.Inst.playerItem.FixedReadyItemList.Contains(itemId));
    }

    void RefreshEquipSkill()
    {
        // The selected character id is stored on UISkill before the equipped skill icons are
        // redrawn.
        UISkill.NowadayChooseID = PlayerData.Inst.selectTempId;
        UISkill.RefreshEquipedIPSkill(equipedInitiativeSkill, equipedPasstiveSkill);
    }

    #endregion

    #region 随机物品

    public void BuyRandomReadyItem()
    {
        if (ClientMgr.useNet)
        {
            ProtoMsg.BuyReadySend msg = new ProtoMsg.BuyReadySend();
            // Sends -1 rather than curRandomItemId. The item that is applied afterwards comes from
            // the reply, through RandomReadyItemCallBack.
            msg.itemid = -1;
            GateHundler.CG_Msg_RandomReadyItem(msg);
        }
        else
        {
            RandomItemEffect(curRandomItemId);
        }
    }

    void RandomItemEffect(int randomItemId)
    {
        // On OK, Refresh happens inside the coroutine after the fly, so the panel updates once the
        // effect lands. NO_MONEY also opens the gold shop, and any other result shows only the
        // tip.
        PlayerItem.UpgradeResult ret = PlayerData.Inst.playerItem.BuyRandomReadyItem(randomItemId);
        if (ret == PlayerItem.UpgradeResult.OK)
        {
            StartCoroutine(StartRandomItemEffect());
            if (ClientMgr.useDataEye)
                SDKManager.GetInstance().Event("战前购买-随机道具");
        }
        else if (ret == PlayerItem.UpgradeResult.NO_MONEY)
        {
            UIShop.ShowShopUI(ShopItemType.Gold);
            UITips.SetFailInfo(Global.GetString(52));
        }
        else
        {
            UITips.SetFailInfo(Global.GetString(52));
        }
    }

    public void RandomReadyItemCallBack(ProtoMsg.GetRandomReadyItemBack_ backvar)
    {
        // The server's player data is applied first, so the local purchase in RandomItemEffect
        // runs against that state.
        GlobalFunction.SetPlayerData(backvar.PlayerData);
        RandomItemEffect(backvar.RandomReadyItem.ItemId);
    }

    #endregion

    #region 固定物品

    public void BuyFixedReadyItem(int index)
    {
        if (ClientMgr.useNet)
        {
            // The index is turned into an item id with the same config table that RefreshFixedItem
            // uses.
            int itemid = Global.GetGameConfigInt(Global.GameConfigType.FixedReadyItem, index);
            ProtoMsg.BuyReadySend msg = new ProtoMsg.BuyReadySend();
            msg.itemid = itemid;
            GateHundler.CG_Msg_FixedReadyItem(msg);
        }
        else
        {
            int itemid = Global.GetGameConfigInt(Global.GameConfigType.FixedReadyItem, index);
            FixedItemEffect(itemid);
        }
    }

    void FixedItemEffect(int fixedItemId)
    {
        PlayerItem.UpgradeResult ret = PlayerData.Inst.playerItem.BuyFixedReadyItem(fixedItemId);
        if (ret == PlayerItem.UpgradeResult.OK)
        {
            if (ClientMgr.useDataEye)
            {
                // The event is chosen by the item id value, 0 to 3. Any other id sends no event.
                switch (fixedItemId)
                {
                    case 0:
                        SDKManager.GetInstance().Event("战前购买-攻击药水");
                        break;
                    case 1:
                        SDKManager.GetInstance().Event("战前购买-生命药水");
                        break;
                    case 2:
                        SDKManager.GetInstance().Event("战前购买-时间延长");
                        break;
                    case 3:
                        SDKManager.GetInstance().Event("战前购买-经验翻倍");
                        break;
                }
            }
            Refresh();
        }
        else if (ret == PlayerItem.UpgradeResult.NO_MONEY)
        {
            UIShop.ShowShopUI(ShopItemType.Gold);
            UITips.SetFailInfo(Global.GetString(52));
        }
        else
        {
            UITips.SetFailInfo(Global.GetString(52));
        }
    }

    public void FixedReadyItemCallBack(ProtoMsg.GetFixedReadyItemBack_ backvar)
    {
        GlobalFunction.SetPlayerData(backvar.PlayerData);
        // Each listed item runs through the local buy logic, so a reply with several items
        // refreshes once per item. An empty list changes only the player data.
        foreach (ProtoMsg.ItemInfo_ item in backvar.FixedReadyItem)
        {
            FixedItemEffect(item.ItemId);
        }
    }

    #endregion
    #region 固定物品卖出
    public void SellFixedReadyItem(int index)
    {
        if (ClientMgr.useNet)
        {
            int itemid = Global.GetGameConfigInt(Global.GameConfigType.FixedReadyItem, index);
            ProtoMsg.SellReadySend msg = new ProtoMsg.SellReadySend();
            msg.itemid = itemid;
            GateHundler.CG_Msg_SellFixedReadyItem(msg);
        }
        else
        {
            int itemid = Global.GetGameConfigInt(Global.GameConfigType.FixedReadyItem, index);
            SellFixedReadyItemLogic(itemid);
        }
    }
    void SellFixedReadyItemLogic(int itemid)
    {
        // Only a successful sale refreshes the screen. A failed sale shows nothing.
        bool issell = PlayerData.Inst.playerItem.SellFixedReadyItem(itemid);
        if (issell == true)
        {
            Refresh();
        }
    }
    /// <summary>
    /// Uses the same reply type as buying, and runs each listed item through the local sell logic.
    /// </summary>
    public void SellFixedReadyItemCallBack(ProtoMsg.GetFixedReadyItemBack_ backvar)
    {
        GlobalFunction.SetPlayerData(backvar.PlayerData);
        foreach (ProtoMsg.ItemInfo_ item in backvar.FixedReadyItem)
        {
            SellFixedReadyItemLogic(item.ItemId);
        }
    }
    #endregion

    #region 按钮功能

    public void BackToMain()
    {
        // This screen is closed before the other screen is activated and the back type is set.
        GlobalFunction.GetUIManager().CloseUI(7, true);
        GlobalFunction.GetUIManager().SetUIActive(3, false, true);
        UIChooseLevel.SetUIBackType(Global.BackUIType.MainUI);
        PlayAudioButton();
    }

    public void GotoCharate()
    {
        GlobalFunction.GetUIManager().CloseUI(7, true);
        GlobalFunction.GetUIManager().CloseUI(3, true);
        GlobalFunction.GetUIManager().SetUIActive(11, false, true);
        UIChooseCharacter.Active.SetDefaultUI("Read");
        PlayAudioButton();
    }

    public void GotoGate()
    {
        if (!ClientMgr.useNet && ClientMgr.UseSFNet)
        {
            GameDataManager.GetInstance().SetGameData(false);
        }
        PlayAudioButton();

        // Closed before the unlock check, so the tutorial overlay is removed even when entry then
        // fails.
        CloseEnterGateTeach();

        string only = string.Empty;
        // The debug flag skips the unlock check. The out string is not used here.
        if (GlobalFunction.IsGateUnlock(PlayerData.Inst.playerGate.CurrentChapterId, UIChooseLevel.Active.SelectGameDifficulty, PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty, out only) || DebugController.Inst.notCheckGateUnlock)
        {
            if (PlayerStrength.Inst().IsPlayerHasEnoughStrengthToEnterGate(UIChooseLevel.Active.SelectGameDifficulty) || DebugController.Inst.notExpendStrength)
            {
                // Strength is deducted locally before either path runs, including before the
                // network request is sent.
                if (!DebugController.Inst.notExpendStrength)
                {
                    PlayerStrength.Inst().ReduceGateExpendStrength(UIChooseLevel.Active.SelectGameDifficulty);
                }

                if (ClientMgr.useNet)
                {
                    ProtoMsg.GotoGateSend_ msg = new ProtoMsg.GotoGateSend_();
                    msg.chapterId = PlayerData.Inst.playerGate.CurrentChapterId;
                    msg.gateId = PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty;
                    msg.Difficulty = (int)PlayerData.Inst.playerGate.CurrentDifficulty;
                    GateHundler.CG_Msg_GotoGate(msg);
                }
                else
                {
                    // Offline, the gold label is refreshed and the effect plays, and the effect
                    // loads the scene at its end. Online, the flow waits for GotoGateCallbacke.
                    RefreshRes();
                    StartCoroutine(StartBattleEffect());
                }
            }
            else
            {
                UIShop.ShowShopUI(ShopItemType.Strength);
                UITips.SetFailInfo(Global.GetString(104));
            }
        }
        else
        {
            UITips.SetFailInfo(Global.GetString(105));
        }
    }

    public void GotoGateCallbacke(ProtoMsg.GetGotoGateBack_ backvar)
    {
        GlobalFunction.SetPlayerData(backvar.PlayerData);
        // When isFirstGate is still set, only the flag is reset, and neither the effect nor the
        // scene load happens here.
        if (PlayerData.Inst.playerTeach.isFirstGate == false)
        {
            StartCoroutine(StartBattleEffect());
        }
        else
        {
            PlayerData.Inst.playerTeach.ResetIsFirstGate();
        }
    }

    /// <summary>
    /// Takes about 1.1 s in total: a 0.5 s flight from the parent's position to effectTarget, then
    /// a 0.6 s explosion at the target, then the reset and the gate scene load. disableBg blocks
    /// input throughout.
    /// </summary>
    IEnumerator StartBattleEffect()
    {
        disableBg.SetActive(true);

        float flyTime = 0.5f;
        effectObj1.SetActive(true);
        effectObj2.SetActive(false);
        EffectFly ef = EffectFly.AddEffectFly(
            effectObj1, 
            effectObj1.transform.parent.position, 
            effectTarget.transform.position, 
            flyTime, EffectFly.FLY_TYPE.DIRECTION);
        // The object is kept instead of destroyed so the next run can reuse it, and ResetEffectObj
        // hides it.
        ef.needDestroySelf = false;
        yield return new WaitForSeconds(flyTime);

        float explodeTime = 0.6f;
        effectObj1.SetActive(false);
        effectObj2.SetActive(true);
        effectObj2.transform.position = effectTarget.transform.position;
        effectObj2.GetComponentInChildren<ParticleSystem>().Play();
        yield return new WaitForSeconds(explodeTime);
        ResetEffectObj();

        GlobalFunction.LoadCurrentGateScene();
    }

    /// <summary>
    /// A 0.3 s flight, then the text scale animation and Refresh, then 0.5 s more before the reset.
    /// </summary>
    IEnumerator StartRandomItemEffect()
    {
        disableBg.SetActive(true);

        float flyTime = 0.3f;
        effectObjRandomItem.SetActive(true);
        EffectFly ef = EffectFly.AddEffectFly(
            effectObjRandomItem,
            effectStartRandomItem.transform.position,
            effectTargetRandomItem.transform.position,
            flyTime, EffectFly.FLY_TYPE.DIRECTION);
        ef.needDestroySelf = false;
        yield return new WaitForSeconds(flyTime);

        effectObjRandomItem.SetActive(false);
        // Layer 0 at normalized time 0, so each purchase replays the animation from the start.
        randomItemAnimator.Play("Text_Scale", 0, 0);
        Refresh();
        yield return new WaitForSeconds(0.5f);
        ResetEffectObj();
    }

    /// <summary>
    /// Clears disableBg, which gives input back, and hides every effect object used by both
    /// coroutines.
    /// </summary>
    void ResetEffectObj()
    {
        effectObj1.SetActive(false);
        effectObj2.SetActive(false);
        effectObjRandomItem.SetActive(false);
        disableBg.SetActive(false);
    }

    public void GotoSkill()
    {
        GlobalFunction.GetUIManager().CloseUI(7, true);
        GlobalFunction.GetUIManager().SetUIActive(5, false, true);
        UISkill.SetUIBackType(Global.BackUIType.ReadyUI);
        PlayAudioButton();
    }

    #endregion

    #region 模型处理

    void CreateModel()
    {
        // A model that already exists is only set back to its idle loop.
        if (meshActor != null)
        {
            meshActor.m_actionManager.PlayLoop(Global.ActionIdle);
            return;
        }

        GameObject prefab = (GameObject)Resources.Load(Spawner.Path + GlobalFunction.GetPlayerPrefabName(PlayerData.Inst.selectTempId));
        meshObj = GameObject.Instantiate(prefab) as GameObject;
        meshActor = meshObj.GetComponent<Actor>();
        meshActor.CreateShowManagers();
        meshActor.transform.SetParent(modelAnchor.transform);
        meshActor.transform.localPosition = Vector3.zero;
        meshActor.transform.localScale = Vector3.one;
        meshActor.transform.localEulerAngles = Vector3.zero;
        // Disabling the Actor stops its Unity callbacks such as Update, and removing the Rigidbody
        // keeps physics from moving the display model.
        meshActor.enabled = false;
        Destroy(meshActor.GetComponent<Rigidbody>());
        meshActor.m_actionManager.PlayLoop(Global.ActionIdle);
    }

    GameObject meshObj;
    Actor meshActor;
    /// <summary>
    /// Clearing meshActor makes the next CreateModel load a fresh instance. Destroy itself takes
    /// effect at the end of the frame.
    /// </summary>
    public void DeleteMeshActor()
    {
        Destroy(meshObj);
        meshActor = null;
    }

    #endregion

    public void OpenShop(int type)
    {
        UIShop.ShowShopUI((ShopItemType)type);
    }

    public override void ReleaseUIData()
    {
        base.ReleaseUIData();
    }

    /// <summary>
    /// True only between ShowEnterGateTeach and CloseEnterGateTeach.
    /// </summary>
    bool m_isShowEnterGateTeach = false;
    void CheckTeach()
    {
        // Skipped when the tutorial is finished or turned off by debug. Only the EnterGate type at
        // Step2 goes on.
        if (DebugController.Inst.notTeach || PlayerData.Inst.playerTeach.IsFinish())
            return;
        PlayerTeach.Type type = PlayerData.Inst.playerTeach.CurrentTeachType;
        if (type == PlayerTeach.Type.EnterGate)
        {
            PlayerTeach.Step step = PlayerData.Inst.playerTeach.CurrentTeachStep;
            if (step == PlayerTeach.Step.Step2)
                CheckEnterGateTeach();
        }
    }

    void CheckEnterGateTeach()
    {
        // ShowEnterGateTeach is queued before Step2 is ended and the next step is run.
        PlayerData.Inst.playerTeach.AddNextStep(ShowEnterGateTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step2);
        PlayerData.Inst.playerTeach.DoNextStep();
    }

    void ShowEnterGateTeach()
    {
        UITips.SetTeachTipInfo(Global.GetString(909));
        TeachObj.SetActive(true);
        BthSkill.SetActive(false);
        // The whole screen stops taking clicks, while effectTarget's group ignores its parents and
        // keeps blocking raycasts, leaving it as the only clickable target.
        CanvasGroup cg = this.gameObject.GetComponent<CanvasGroup>();
        if (cg)
        {
            cg.blocksRaycasts = false;
        }

        CanvasGroup cg2 = effectTarget.GetComponent<CanvasGroup>();
        if (cg2)
        {
            cg2.blocksRaycasts = true;
            cg2.ignoreParentGroups = true;
        }
        m_isShowEnterGateTeach = true;
    }

    void CloseEnterGateTeach()
    {
        // Runs at most once per shown overlay, and only while the tutorial is unfinished. It moves
        // the tutorial on to the Calling type.
        if (m_isShowEnterGateTeach && !PlayerData.Inst.playerTeach.IsFinish())
        {
            if(UITips.Active)
                UITips.Active.ConfirmTipInfo();   //有新手引导，而提示未消失则直接点击消失
            TeachObj.SetActive(false);
            BthSkill.SetActive(true);
            CanvasGroup cg = this.gameObject.GetComponent<CanvasGroup>();
            if (cg)
            {
                cg.blocksRaycasts = true;
            }

            // The screen's own group is restored above, and effectTarget is handed to
            // ResetBtnCanClick.
            GlobalFunction.ResetBtnCanClick(effectTarget);
            PlayerData.Inst.playerTeach.SetNextType(PlayerTeach.Type.Calling);
            m_isShowEnterGateTeach = false;
        }
    }
}
