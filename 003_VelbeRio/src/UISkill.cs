/*
 * Runs the skill screen. It has two tabs: one lists the active skills of the browsed character,
 * with level-up, evolution and three equip slots; the other lists passive skill books split into
 * four quality tabs, with exchange, level-up, phase-up and six equip slots. Most handlers store
 * the chosen item book id in curSelItemBookId, call PlayerData.Inst.playerItem or playerSkill to
 * change state, then rebuild grids and panels from that data and save. NowadayChooseID is static
 * and names the browsed character. When it differs from PlayerData.Inst.selectTempId, code loads
 * that character's data by key, reads it and restores it with the matching Recover call, so each
 * load needs its Recover afterwards. Purchases go through a confirmation dialog whose buyType
 * decides what BuyBackHandle applies, and a tutorial sequence blocks clicks on the screen except
 * for one highlighted control per step.
 */
using UnityEngine;
using VelbeRio.Table;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Text;
using System;
using static DataTables;

public class UISkill : UIControl
{
    /// <summary>
    /// Number of quality tabs. Quality ids run from 1 to QualityIDMax and index
    /// bottom_Right_QualityList and QualtyPSList as id - 1, and PSExchangeeProgress as (id - 1) * 2
    /// and (id - 1) * 2 + 1.
    /// </summary>
    private const int QualityIDMax = 4;

    private ConsumeType consumegoods;

    /// <summary>
    /// Parent of every character model. CreateModel puts model i at local x = -3 * i, and the
    /// anchor itself is moved to x = 3 * (id - 1), so the browsed character's model lands at x = 0
    /// in the anchor's parent. Example: id 3 moves the anchor to x = 6; model index 2 sits at -6
    /// inside it, giving 0 overall.
    /// </summary>
    public GameObject modelAnchor;
    /// <summary>
    /// isNoHave and isToBuy are switched together: both shown when the browsed character is not
    /// bought, both hidden when it is.
    /// </summary>
    public GameObject isNoHave;
    public GameObject isToBuy;

    public GameObject equipedInitiativeSkill;//装配的武功界面中
    public GameObject equipedPasstiveSkill;//装配的秘籍界面中

    public GameObject initiativeSkill;
    public GameObject initiativeSkillGrid;

    public GameObject passtiveSkill;
    public GameObject passtiveSkillGrid;

    /// <summary>
    /// Set on in InitUIData so each visit starts with this toggle selected.
    /// </summary>
    public Toggle defalutSelected;

    public Text goldText;
    public Text hcText;
    public Text PasstiveSkillGotProgress;
    public GameObject modelNode;
    public GameObject modelCamera;

    public GameObject equipInitiativeSkillPanel;
    public GameObject initiativeSkillEvolutionPanel;
    public GameObject equipPasstiveSkillPanel;
    public GameObject passtiveSkillInfoPanel;

    /// <summary>
    /// Quality tab row, shown only while the passive tab is open (see ShowSecretQualitiesTaps).
    /// </summary>
    public GameObject bottom_Right_QualityPanel;


    /// <summary>
    /// Drop-location popup filled by OnSelectFindItem; InitUIData closes it on each open.
    /// </summary>
    public GameObject ItemLocationLinkInfoPanel;

    /// <summary>
    /// CheckWhichUIShow opens at most one of these two upgrade panels at a time.
    /// RefreshPSUpgradeNeedCostList reads their activeSelf to decide which cost grid to fill.
    /// </summary>
    public GameObject passtiveLevelUpInfoPanel;
    public GameObject passtivePhaseUpInfoPanel;

    public GameObject TeachBackObj;//武功回退教学
    public GameObject TeachBackBtn;

    /// <summary>
    /// One entry per quality, in quality order. intParam carries the quality id read by
    /// OnSwitchQualityIndex, and objParam is the highlight that is shown only for the selected
    /// quality. The list needs at least QualityIDMax entries.
    /// </summary>
    public List<WalnutUIParams> bottom_Right_QualityList = new List<WalnutUIParams>();//右下角品阶切换按钮

    //以下UI_PSAttValue为学习充值界面中的属性值，此种实现方式T
    public List<UI_PSAttValue> PSInfoAtts = new List<UI_PSAttValue>();//feed, next
    /// <summary>
    /// Filled by RefreshPSLevelUpBaseAndNextAtts from the same attribute list that feeds
    /// PSInfoAtts. Rows past the end of that list receive an empty UI_PSAtts.
    /// </summary>
    public List<UI_PSAttValue> PSLevelUpAtts = new List<UI_PSAttValue>();//feed, next

    /// <summary>
    /// Disabled by MaterialLinkToChooseLevel while the level chooser is shown over this screen, and
    /// re-enabled in InitUIData.
    /// </summary>
    public Canvas uiCanvas; //UISkill界面中的Canvas

    public GameObject SkillTipObj; //UISkill界面中的武功提示标志
    public GameObject SecretTipObj;//UISkill界面中的秘籍提示标志

    /// <summary>
    /// The active and passive tab toggles. ShowSkillOrSecret switches one on and passes it to
    /// SwitchSKillItem. The passive toggle is the only clickable control during the first passive
    /// tutorial step.
    /// </summary>
    public WalnutUIParams SkillWaluntParams;
    public WalnutUIParams SecretWaluntParams;

    /// <summary>
    /// Character switch button. It is shown only on the active tab, and pressing it forces that tab
    /// back on through ShowSkillOrSecret(true).
    /// </summary>
    public GameObject buttonRight;

    public GameObject PSkillTeach1; //角色切换左右按钮
    public GameObject PSkillTeach2; //点击消息出现两秒后.放置教学效果
    public GameObject PSkillTeach3; //进入秘籍界面出现教学效果
    public GameObject PSkillTeach4; //等级提升界面出现教学效果

    public GameObject PSkillTeach5; //点击装备出现教学效果

    public GameObject PSkillTeach6; //等级提升界面上的手动升级按钮
    //点的是哪种类型的opearation
    [HideInInspector]
    public  static  int  NowadayChooseID;

    public GameObject BeSuer_Buy;//是否确认充值购买

    public Text BuyNumInfo;//宝石充值数

    /// <summary>
    /// Item book id chosen most recently. The equip, upgrade, exchange, info-panel and buy flows
    /// all share it, so a handler that runs later, such as a purchase callback or a panel refresh,
    /// acts on whichever id was stored last.
    /// </summary>
    private int curSelItemBookId;

    private Tab_Item PSCostItemData;

    /// <summary>
    /// Chooses how RefreshNeedGoods reads the player's stock: gold compares against
    /// PlayerData.Inst.Gold, material against GetMaterialNum for the given item id.
    /// </summary>
    public enum ConsumeType
    {
        gold,
        material,
    }

    /// <summary>
    /// Set in Awake to the instance being woken, so other classes can reach this screen.
    /// </summary>
    public static UISkill Active = null;

    /// <summary>
    /// Builds the per-quality passive lists once per instance, before any InitUIData call, from the
    /// passive item book as it stands at wake time.
    /// </summary>
    private void Awake()
    {
        Active = this;
        InitPSQuiltyList();
    }

    /// <summary>
    /// Advances the model slide every frame. FromtoGoal does nothing until SetSlideOnOff arms it.
    /// </summary>
    private void Update()
    {
        FromtoGoal();
    }

    //初始化品阶列表
    private void InitPSQuiltyList()
    {
        // Cleared before filling so the four inner lists are never duplicated. The source is
        // sorted first, so every quality list inherits the ComparePasstiveSkill order. That sort
        // also reorders PlayerData's passtiveItemBook itself, because SortPasstiveSkillItem
        // refills the list it is given.
        QualtyPSList.Clear();
        //先将所有的按品质排好
        List<ItemBookInfo> originSortQualityPSInfo = SortPasstiveSkillItem(PlayerData.Inst.playerItem.passtiveItemBook); //按品质排序初始化

        // The four buckets are added to QualtyPSList in quality order 1 to 4, so QualtyPSList[q -
        // 1] holds quality q. The switch skips any other quality value.
        List<ItemBookInfo> tempList_prixew = new List<ItemBookInfo>();
        List<ItemBookInfo> tempList_green = new List<ItemBookInfo>();
        List<ItemBookInfo> tempList_blue = new List<ItemBookInfo>();
        List<ItemBookInfo> tempList_purple = new List<ItemBookInfo>();

        int count = originSortQualityPSInfo.Count;
        for (int i = 0; i < count; i++)
        {
            ItemBookInfo itembookinfo = originSortQualityPSInfo[i];
            switch (itembookinfo.itembookInfo.Quality)
            {
                case 1:
                    tempList_prixew.Add(itembookinfo);
                    break;
                case 2:
                    tempList_green.Add(itembookinfo);
                    break;
                case 3:
                    tempList_blue.Add(itembookinfo);
                    break;
                case 4:
                    tempList_purple.Add(itembookinfo);
                    break;
                default:
                    break;
            }

            // An item with num above 0 counts as exchanged, and only such items raise the even
            // progress slot of their quality.
            if (itembookinfo.itemInfo.num > 0)
            {
                AddPSExchangedProgressByQuality(itembookinfo.itembookInfo.Quality);
            }
        }
        QualtyPSList.Add(tempList_prixew);
        QualtyPSList.Add(tempList_green);
        QualtyPSList.Add(tempList_blue);
        QualtyPSList.Add(tempList_purple);

        // The odd slots hold each quality's total. Example: with 3 of 10 quality-3 items
        // exchanged, slot 4 is 3 and slot 5 is 10, and RefreshPSProgress shows 3/10.
        PSExchangeeProgress[1] = tempList_prixew.Count;
        PSExchangeeProgress[3] = tempList_green.Count;
        PSExchangeeProgress[5] = tempList_blue.Count;
        PSExchangeeProgress[7] = tempList_purple.Count;
    }

    /// <summary>
    /// 1-based quality tab currently shown; starts at 1.
    /// </summary>
    private int curQualityID = 1;
    /// <summary>
    /// Per-quality item lists, indexed by quality - 1. Each inner list is resorted in place
    /// whenever its tab is shown.
    /// </summary>
    private List<List<ItemBookInfo>> QualtyPSList = new List<List<ItemBookInfo>>();

    /// <summary>
    /// Four pairs, one per quality: slot (q - 1) * 2 counts exchanged items and slot (q - 1) * 2 +
    /// 1 holds the total. RefreshPSProgress reads both slots of a pair together.
    /// </summary>
    private int[] PSExchangeeProgress = new int[8];


    /// <summary>
    /// Expects wuparam.intParam in the range 1 to QualityIDMax. It shows only the matching
    /// highlight, updates the progress text, then resorts and rebuilds the grid for that quality.
    /// RefreshPasstiveSkillCurQuality and ClosePasstivepanel reuse this method to redraw the
    /// current tab.
    /// </summary>
    public void OnSwitchQualityIndex(WalnutUIParams wuparam)//切换品阶
    {
        curQualityID = wuparam.intParam;

        WalnutUIParams wup = bottom_Right_QualityList[curQualityID - 1];

        for (int i = 1; i <= QualityIDMax; i++)
        {
            bottom_Right_QualityList[i - 1].objParam.SetActive(i == curQualityID);
        }

        RefreshPSProgress();
        RestoreCurQualityPSList();
    }

    /// <summary>
    /// Resorts before rebuilding because equip, exchange and upgrade states feed
    /// ComparePasstiveSkill. The sort works in place, so the assignment keeps the same list object.
    /// The grid's first child is handed to UITools.AddCopyChild together with the list, and
    /// UpdatePasstiveSkill fills each entry.
    /// </summary>
    private void RestoreCurQualityPSList()//应该排列的数组,并且添加进去
    {
        List<ItemBookInfo> sortPasstiveSkillItem = SortPasstiveSkillItem(QualtyPSList[curQualityID - 1]);
        QualtyPSList[curQualityID - 1] = sortPasstiveSkillItem;

        UITools.AddCopyChild(passtiveSkillGrid, passtiveSkillGrid.transform.GetChild(0).gameObject, QualtyPSList[curQualityID - 1], UpdatePasstiveSkill);	//加载
    }

    /// <summary>
    /// Sets num to 1 on the cached entry for curSelItemBookId while it is still 0. The next sort
    /// and UpdatePasstiveSkill then treat that card as exchanged. Other ids, and entries already
    /// above 0, are left alone.
    /// </summary>
    public void RefreshNewExchangeItem()//将刚兑换的新卡置于倒数第二个位置,但是显示成亮卡 接受Notification
    {
        foreach (ItemBookInfo info in QualtyPSList[curQualityID - 1])
        {
            if (info.itemBookId == curSelItemBookId && info.itemInfo.num == 0)
            {
                info.itemInfo.num = 1;
            }
        }
    }

    /// <summary>
    /// Raises the even slot of a quality's pair. qualityID must be 1 to 4; for example, 2 maps to
    /// slot 2. OnExchangePasstiveSkill passes the current tab id, so a new exchange is counted
    /// under the tab in view.
    /// </summary>
    private void AddPSExchangedProgressByQuality(int qualityID)
    {
        PSExchangeeProgress[(qualityID - 1) * 2]++;
    }

    /// <summary>
    /// Shows exchanged/total for the current tab; tab 1, for example, reads slots 0 and 1. Skipped
    /// when no label is assigned.
    /// </summary>
    private void RefreshPSProgress()
    {
        if (PasstiveSkillGotProgress != null)
            PasstiveSkillGotProgress.text = PSExchangeeProgress[((curQualityID - 1) * 2)] + "/" + PSExchangeeProgress[((curQualityID - 1) * 2) + 1];
    }

    /// <summary>
    /// Hides the passive tab badge and lets playerItem clear its new-passive state; runs when the
    /// passive tab is opened.
    /// </summary>
    private void ConfirmNewPasstiveSkill()
    {
        SecretTipObj.SetActive(false);
        PlayerData.Inst.playerItem.ConfirmNewPasstiveSkill();
    }

    /// <summary>
    /// Same as the passive version, for the active tab badge and new active skills.
    /// </summary>
    private void ConfirmNewInitiativeSkill()
    {
        SkillTipObj.SetActive(false);
        PlayerData.Inst.playerItem.ConfirmNewInitiativeSkill();
    }

    /// <summary>
    /// Shows the active list, loads the given character's active item book into
    /// playerItem.initiativeItemBook, rebuilds the grid from it, then restores the list with
    /// RecoverinitiativeItemList. The rebuild must run between the load and the restore, because
    /// the grid reads the list while it holds that character's items.
    /// </summary>
    private void RefreshInitiativeSkillItem(int Key)
    {
        initiativeSkill.SetActive(true);
        passtiveSkill.SetActive(false);
        PlayerData.Inst.playerItem.LoadinitiativeItemByKey(Key);
        UITools.AddCopyChild(initiativeSkillGrid, initiativeSkillGrid.transform.GetChild(0).gameObject, PlayerData.Inst.playerItem.initiativeItemBook, UpdateInitiativeSkill);
        PlayerData.Inst.playerItem.RecoverinitiativeItemList();
    }

    /// <summary>
    /// Fills one active skill card. A card is usable only when its item is unlocked and the browsed
    /// character is bought; otherwise every action control is hidden and the icon is tinted red.
    /// The item book id is written into the card's WalnutUIParams.intParam, which handlers such as
    /// OnSelInitiativeSkill, OnUpgradeInitiativeSkill and OnShowEvolutionIntiativeSkill read back.
    /// </summary>
    private void UpdateInitiativeSkill(GameObject go, ItemBookInfo info)
    {
        WalnutUiStructure wus = go.GetComponent<WalnutUiStructure>();
        GameObject normalBg = wus.GetObj<GameObject>("normalBg");
        GameObject lvUpBtn = wus.GetObj<GameObject>("lvUpBtn");
        GameObject evolutionBtn = wus.GetObj<GameObject>("evolutionBtn");
        GameObject equipBtn = wus.GetObj<GameObject>("equipBtn");
        Image icon = wus.GetObj<Image>("icon");
        GameObject equipedObj = wus.GetObj<GameObject>("equipedObj");
        GameObject lvMaxObj = wus.GetObj<GameObject>("lvMaxObj");
        Text lvText = wus.GetObj<Text>("lvText");
        Text nameText = wus.GetObj<Text>("nameText");
        Text desc = wus.GetObj<Text>("desc");
        Text lvupResText = wus.GetObj<Text>("lvupResText");
        GameObject lockBg = wus.GetObj<GameObject>("lockBg");
        GameObject lockObj = wus.GetObj<GameObject>("lockObj");
        Text lockText = wus.GetObj<Text>("lockText");
        GameObject newMark = wus.GetObj<GameObject>("newMark");

        newMark.SetActive(PlayerData.Inst.playerItem.GetIsNew(info.itemBookId));
        int curLv = info.itemInfo.itemData.LV;
        int maxLv = PlayerSkill.GetCurMaxLv(info.itemInfo);
        bool isCharacterBought = PlayerCharactersInfo.Inst().Loadisbuy(NowadayChooseID);

        if (info.itemInfo.isUnlock && isCharacterBought)
        {
            normalBg.SetActive(true);
            lockBg.SetActive(false);
            lockObj.SetActive(false);
            // The cost text shows only while a next level exists. NextLvItem == 0 instead turns on
            // the max marker below.
            lvupResText.gameObject.SetActive(info.itemInfo.itemData.NextLvItem > 0);
            // The level-up button and the max marker use different tests: the button follows curLv
            // < maxLv, with maxLv from PlayerSkill.GetCurMaxLv, while the marker follows
            // NextLvItem == 0.
            lvUpBtn.SetActive(curLv < maxLv);
            lvMaxObj.SetActive(info.itemInfo.itemData.NextLvItem == 0);
            // An item with a Dekaron entry that is not yet cleared shows the evolution button, and
            // string 91 replaces the formatted gold cost.
            evolutionBtn.SetActive(info.itemInfo.itemData.Dekaron > 0 && !info.itemInfo.isDekaron);
            if (info.itemInfo.itemData.Dekaron > 0 && !info.itemInfo.isDekaron)
            {
                lvupResText.text = Global.GetString(91);
            }
            else
            {
                lvupResText.text = string.Format(Global.GetString(90), info.itemInfo.itemData.GetResNumber);
            }

            // An item counts as equipped when the same ItemBookInfo is in the current
            // initiativeSkillBookInfo. An equipped card shows the equipped marker instead of the
            // equip button.
            bool isEquiped = PlayerData.Inst.playerSkill.initiativeSkillBookInfo.Contains(info);
            equipBtn.SetActive(!isEquiped);
            equipedObj.SetActive(isEquiped);
            icon.color = Color.white;
        }
        else
        {
            normalBg.SetActive(false);
            lockBg.SetActive(true);
            lockObj.SetActive(true);
            lvupResText.gameObject.SetActive(false);
            lvUpBtn.SetActive(false);
            lvMaxObj.SetActive(false);
            evolutionBtn.SetActive(false);
            equipBtn.SetActive(false);
            equipedObj.SetActive(false);
            // Unlock level 1 leaves the lock text empty. Any other level is formatted into the
            // label's template with no decimals.
            if (info.itembookInfo.UnlockLevel == 1)
            {
                lockText.text = string.Empty;
            }
            else
            {
                lockText.text = string.Format(LabelString.GetString(lockText), info.itembookInfo.UnlockLevel.ToString("0"));
            }
            icon.color = Color.red;
        }

        lvText.text = string.Format(LabelString.GetString(lvText), curLv, maxLv);
        nameText.text = Global.GetString(info.itemInfo.itemData.Name);
        desc.text = string.Format(Global.GetString(info.itemInfo.itemData.Explain), info.itemInfo.itemData.GetExplainParbyIndex(0), info.itemInfo.itemData.GetExplainParbyIndex(1), info.itemInfo.itemData.GetExplainParbyIndex(2));
        GlobalFunction.SetSprite(icon, info.itemInfo.itemData.Icon);

        WalnutUIParams wup = go.GetComponent<WalnutUIParams>();
        wup.intParam = info.itemBookId;
    }

    /// <summary>
    /// Shows the target marker only on the child at index, and restarts that child's selection
    /// animation from time 0. Passing -1, as InitUIData does, clears every marker.
    /// </summary>
    private void SetInitiativeSkillMark(int index)
    {
        for (int i = 0; i < initiativeSkillGrid.transform.childCount; i++)
        {
            WalnutUiStructure wus = initiativeSkillGrid.transform.GetChild(i).GetComponent<WalnutUiStructure>();
            GameObject targeted = wus.GetObj<GameObject>("targeted");
            targeted.SetActive(i == index);

            if (i == index)
            {
                GameObject icon = wus.GetObj<GameObject>("SkillIcon");
                icon.GetComponent<Animator>().Play("Skill_Selected_Scale", 0, 0f);
            }
        }
    }

    /// <summary>
    /// Runs each time the screen opens. Unlock checks run first so the lists built afterwards see
    /// current unlock flags, and NowadayChooseID is reset to the selected character before any
    /// builder reads it. All sub-panels are then closed, target markers cleared, and the canvas
    /// re-enabled in case MaterialLinkToChooseLevel disabled it.
    /// </summary>
    public override void InitUIData(int fhId, int dbIndex)
    {
        base.InitUIData(fhId, dbIndex);

        PlayerData.Inst.playerItem.CheckISUnlock();
        PlayerData.Inst.playerItem.CheckPSUnlock();
        NowadayChooseID = PlayerData.Inst.selectTempId;
        defalutSelected.isOn = true;
        RefreshInitiativeSkillItem(NowadayChooseID);
        RefreshEquipedISkill();//刷新装备武功界面
        initiativeSkill.GetComponent<ScrollRect>().verticalNormalizedPosition = 1f;//置顶
        // SetCreateModel builds models only on its first call. SetModelAnchorPos then jumps the
        // anchor to the selected character without sliding.
        SetCreateModel();
        SetModelAnchorPos();
        equipInitiativeSkillPanel.SetActive(false);//是否显示装备可选界面
        equipPasstiveSkillPanel.SetActive(false);
        initiativeSkillEvolutionPanel.SetActive(false);
        passtiveSkillInfoPanel.SetActive(false);
        passtiveLevelUpInfoPanel.SetActive(false);
        passtivePhaseUpInfoPanel.SetActive(false);
        ItemLocationLinkInfoPanel.SetActive(false);
        SetInitiativeSkillMark(-1);
        CheckTeach();
        uiCanvas.enabled = true;

        //获取是否显示武功提示
        InitSkillTip();

        RefreshRes();
    }

    //获取是否显示武功、秘籍提示
    private void InitSkillTip()
    {
        // Each badge follows whether playerItem still reports unseen new active or passive skills.
        SkillTipObj.SetActive(PlayerData.Inst.playerItem.IsShowNewInitiativeSkill());
        SecretTipObj.SetActive(PlayerData.Inst.playerItem.IsShowNewPasstiveSkill());
    }

    /// <summary>
    /// Called by ShowResult after a successful upgrade or exchange. It redraws whichever tab is
    /// visible, judged by initiativeSkill.activeInHierarchy. On the passive side it also redraws
    /// the info panel for curSelItemBookId, which activates that panel if it was hidden.
    /// </summary>
    private void Refresh()
    {
        RefreshRes();
        if (initiativeSkill.activeInHierarchy)//装备武功(装备主动技能）面板填充
        {
            RefreshInitiativeSkillItem(NowadayChooseID);
            RefreshEquipedISkill();
        }
        else//玩家秘籍等级强化界面
        {
            RefreshEquipedPSkill();
            RefreshPasstiveSkillItem();
            RefreshPasstiveSkillInfoPanel();
        }
    }

    /// <summary>
    /// Also asks playerItem to clear its new markers when the screen is released.
    /// </summary>
    public override void ReleaseUIData()
    {
        base.ReleaseUIData();
        PlayerData.Inst.playerItem.ClearNewMark();
    }

    /// <summary>
    /// Refreshes both slot rows in turn. Each call hides the other row, so the passive row is the
    /// one left visible.
    /// </summary>
    private void RefreshEquipedIPSkill()
    {
        RefreshEquipedISkill();
        RefreshEquipedPSkill();
    }

    /// <summary>
    /// Shows the active slot row and hides the passive one before refilling it. The activeSelf
    /// checks skip SetActive calls when the state already matches.
    /// </summary>
    private void RefreshEquipedISkill()//装备武功界面的刷新
    {
        if (!equipedInitiativeSkill.activeSelf)
            equipedInitiativeSkill.SetActive(true);
        if (equipedPasstiveSkill.activeSelf)
            equipedPasstiveSkill.SetActive(false);

        RefreshEquipInitiativeSkill(equipedInitiativeSkill);
    }

    /// <summary>
    /// Mirror of RefreshEquipedISkill: shows the passive slot row, hides the active one, then
    /// refills it.
    /// </summary>
    private void RefreshEquipedPSkill()
    {
        if (equipedInitiativeSkill.activeSelf)
            equipedInitiativeSkill.SetActive(false);
        if (!equipedPasstiveSkill.activeSelf)
            equipedPasstiveSkill.SetActive(true);

        RefreshEquipPasstiveSkill(equipedPasstiveSkill);
    }

    /// <summary>
    /// Fills both slot rows without changing their visibility, for callers that have no instance of
    /// this screen.
    /// </summary>
    public static void RefreshEquipedIPSkill(GameObject equipedInitiativeSkill, GameObject equipedPasstiveSkill)
    {
        RefreshEquipInitiativeSkill(equipedInitiativeSkill);
        RefreshEquipPasstiveSkill(equipedPasstiveSkill);
    }

    /// <summary>
    /// The list {0, 1, 2} supplies three slot indices. The container's first child serves as the
    /// template, and InitInitiativeEquipSkillObj receives each index.
    /// </summary>
    public static void RefreshEquipInitiativeSkill(GameObject equipedInitiativeSkill)//装备武功加成图
    {
        List<int> itemInfo = new List<int>() { 0, 1, 2 };
        UITools.AddCopyChild(equipedInitiativeSkill, equipedInitiativeSkill.transform.GetChild(0).gameObject, itemInfo, InitInitiativeEquipSkillObj);
    }

    public static void RefreshEquipPasstiveSkill(GameObject equipedPasstiveSkill)
    {
        // Six passive slots, indices 0 to 5, built from the container's first child.
        List<int> itemInfo = new List<int>() { 0, 1, 2, 3, 4, 5 };
        UITools.AddCopyChild(equipedPasstiveSkill, equipedPasstiveSkill.transform.GetChild(0).gameObject, itemInfo, InitPasstiveEquipSkillObj);
    }

    /// <summary>
    /// Static, so it relies on the static NowadayChooseID. For the selected character it reads
    /// playerSkill directly. For another character it loads that character's skills by key, reads
    /// the slot, then restores with RecoverSkillBookInfo, which has to come after the read.
    /// </summary>
    private static void InitInitiativeEquipSkillObj(GameObject go, int slotIndex)
    {
        WalnutUiStructure wus = go.GetComponent<WalnutUiStructure>();

        GameObject unlockObj = wus.GetObj<GameObject>("UnlockObj");
        Image unlockImage = wus.GetObj<Image>("UnlockImage");
        GameObject lockObj = wus.GetObj<GameObject>("LockObj");
        Text lockText = wus.GetObj<Text>("LockText");
        GameObject emptyGameObj = wus.GetObj<GameObject>("Empty");
        GameObject buyGameObj = wus.GetObj<GameObject>("rmbSlotBuy");

        int unlockLevel = Global.GetGameConfigInt(Global.GameConfigType.InitiativeSkillSlotUnlockLevel, slotIndex);
        bool isUnlock;

        if (NowadayChooseID == PlayerData.Inst.selectTempId)
        {
            // A slot is open when the enabled slot count covers it. Example: 2 enabled slots open
            // indices 0 and 1 and lock index 2.
            isUnlock = PlayerData.Inst.playerSkill.GetEnableInitiativeSkillSlotNum() >= (slotIndex + 1);
        }
        else
        {
            isUnlock = PlayerData.Inst.playerSkill.GetEnableInitiativeSkillSlotNum(NowadayChooseID) >= (slotIndex + 1);
        }
        if (isUnlock)
        {
            lockObj.SetActive(false);
            ItemBookInfo info;
            if (NowadayChooseID == PlayerData.Inst.selectTempId)
            {
                info = PlayerData.Inst.playerSkill.initiativeSkillBookInfo[slotIndex];
            }
            else
            {
                PlayerData.Inst.playerSkill.loadSkillByKey(NowadayChooseID);
                info = PlayerData.Inst.playerSkill.initiativeSkillBookInfo[slotIndex];
                PlayerData.Inst.playerSkill.RecoverSkillBookInfo();
            }
            unlockObj.SetActive(true);
            // An itemBookId of 0 or below marks an open but empty slot, which shows the empty
            // placeholder.
            if (info.itemBookId > 0)
            {
                unlockImage.gameObject.SetActive(true);
                GlobalFunction.SetSprite(unlockImage, info.itemInfo.itemData.Icon);
                emptyGameObj.SetActive(false);
            }
            else
            {
                unlockImage.gameObject.SetActive(false);
                emptyGameObj.SetActive(true);
            }
        }
        else
        {
            lockObj.SetActive(true);
            unlockObj.SetActive(false);
            emptyGameObj.SetActive(false);
            lockText.text = string.Format(LabelString.GetString(lockText), unlockLevel);
            if (buyGameObj != null)
            {
                bool isBuyActive;
                if (NowadayChooseID == PlayerData.Inst.selectTempId)
                {
                    // The buy button appears only on the first locked slot, where slotIndex equals
                    // the enabled count, and only for players with IsRmbPlayer set; for another
                    // character, that character must also be bought. With 2 enabled slots, only
                    // slot 2 can show it.
                    isBuyActive = PlayerData.Inst.playerShop.IsRmbPlayer && slotIndex == PlayerData.Inst.playerSkill.GetEnableInitiativeSkillSlotNum();
                }
                else
                {
                    isBuyActive = PlayerData.Inst.playerShop.IsRmbPlayer && slotIndex == PlayerData.Inst.playerSkill.GetEnableInitiativeSkillSlotNum(NowadayChooseID) && PlayerCharactersInfo.Inst().Loadisbuy(NowadayChooseID);

                }
                buyGameObj.SetActive(isBuyActive);
            }
        }
    }

    /// <summary>
    /// Uses 1-based slot numbers for CheckBuyPSSlotUnlock, and reads
    /// playerSkill.passiveSkillBookInfo directly rather than loading another character's data by
    /// key.
    /// </summary>
    private static void InitPasstiveEquipSkillObj(GameObject go, int slotIndex)
    {
        WalnutUiStructure wus = go.GetComponent<WalnutUiStructure>();

        GameObject unlockObj = wus.GetObj<GameObject>("UnlockObj");
        Image unlockImage = wus.GetObj<Image>("UnlockImage");
        GameObject lockObj = wus.GetObj<GameObject>("LockObj");
        Text lockText = wus.GetObj<Text>("LockText");
        GameObject equipedObj = wus.GetObj<GameObject>("Equiped");
        GameObject emptyGameObj = wus.GetObj<GameObject>("Empty");
        GameObject buyGameObj = wus.GetObj<GameObject>("rmbSlotBuy");

        int unlockLevel = Global.GetGameConfigInt(Global.GameConfigType.PasstiveSkillSlotUnlockLevel, slotIndex);
        bool isUnlock = PlayerData.Inst.playerSkill.CheckBuyPSSlotUnlock(slotIndex + 1);
        if (isUnlock)
        {
            lockObj.SetActive(false);
            ItemBookInfo info = PlayerData.Inst.playerSkill.passiveSkillBookInfo[slotIndex];
            unlockObj.SetActive(true);
            if (info.itemBookId > 0)
            {
                equipedObj.SetActive(true);
                emptyGameObj.SetActive(false);

                GlobalFunction.SetSprite(unlockImage, info.itemInfo.itemData.Icon);
            }
            else
            {
                equipedObj.SetActive(false);
                emptyGameObj.SetActive(true);
            }
        }
        else
        {
            lockObj.SetActive(true);
            unlockObj.SetActive(false);
            equipedObj.SetActive(false);
            emptyGameObj.SetActive(false);
            lockText.text = string.Format(LabelString.GetString(lockText), unlockLevel);
            if (buyGameObj != null)
            {
                // Same first-locked-slot rule as the active row, here using
                // GetEnablePasstiveSkillSlotNum, and the browsed character must be bought.
                buyGameObj.SetActive(PlayerData.Inst.playerShop.IsRmbPlayer && slotIndex == PlayerData.Inst.playerSkill.GetEnablePasstiveSkillSlotNum() && PlayerCharactersInfo.Inst().Loadisbuy(NowadayChooseID));
            }
        }
    }

    /// <summary>
    /// Copies the current gold and HC totals into the header labels.
    /// </summary>
    public void RefreshRes()
    {
        goldText.text = PlayerData.Inst.Gold.ToString();
        hcText.text = PlayerData.Inst.HC.ToString();
    }

    //绝技、秘籍界面切换
    public void SwitchSKillItem(WalnutUIParams wup)
    {
        // Handler for both tab toggles: intParam 0 selects active skills, any other value passive
        // skills. objParam is the tab's content, shown or hidden with the toggle, and the refresh
        // work runs only for the toggle that turned on. Invoke finds CheckTeach by its name
        // string, so renaming that method silently stops every delayed tutorial check in this
        // class.
        PlayAudioButton();
        Toggle toggle = wup.GetComponent<Toggle>();

        if (toggle.isOn)
        {
            wup.objParam.SetActive(true);
            if (wup.intParam == 0)
            {
                RefreshEquipedISkill();
                ConfirmNewInitiativeSkill();
                RefreshInitiativeSkillItem(NowadayChooseID);

                //展示绝技、秘籍RESTOP
                ShowSecretQualitiesTaps(false);
                //是否显示角色切换按钮
                buttonRight.SetActive(true);
            }
            else
            {
                RefreshEquipedPSkill();
                ConfirmNewPasstiveSkill();
                RefreshPasstiveSkillItem();

                //展示绝技、秘籍RESTOP
                ShowSecretQualitiesTaps(true);

                //关闭角色切换按钮
                buttonRight.SetActive(false);
                passtiveSkill.GetComponent<ScrollRect>().verticalNormalizedPosition = 1f;//置顶

                //教学特殊点
                Invoke("CheckTeach", 0.4f);
            }
        }
        else
        {
            wup.objParam.SetActive(false);
        }
    }

    //选择切换绝技按钮后直接将武功按钮（武功）选定变亮
    public void ShowSkillOrSecret(bool isSkill)
    {
        // Switches a tab on, then calls SwitchSKillItem directly, so the tab contents refresh even
        // when the toggle was already on. The passive branch first refreshes the active tab's
        // badge.
        if (isSkill)
        {
            Toggle item = SkillWaluntParams.GetComponent<Toggle>();
            item.isOn = true;
            SwitchSKillItem(SkillWaluntParams);
        }
        else
        {
            SkillTipObj.SetActive(PlayerData.Inst.playerItem.IsShowNewInitiativeSkill());
            Toggle item = SecretWaluntParams.GetComponent<Toggle>();
            item.isOn = true;
            SwitchSKillItem(SecretWaluntParams);
        }
    }

    //展示绝技、秘籍RESTOP
    private void ShowSecretQualitiesTaps(bool isshow)
    {
        bottom_Right_QualityPanel.SetActive(isshow);
    }

    /// <summary>
    /// Swaps which list is visible, then rebuilds the passive grid through the current quality's
    /// button.
    /// </summary>
    private void RefreshPasstiveSkillItem()
    {
        initiativeSkill.SetActive(false);
        passtiveSkill.SetActive(true);
        RefreshPasstiveSkillCurQuality();
    }

    private void RefreshPasstiveSkillCurQuality()
    {
        // Passes the selected quality's own button, so the redraw follows the same path as a tab
        // click.
        WalnutUIParams wup = bottom_Right_QualityList[curQualityID - 1];
        OnSwitchQualityIndex(wup);
        Debug.Log("      fdfddfd" + Time.timeSinceLevelLoad);
    }

    /// <summary>
    /// Logs the relative order that ComparePasstiveSkill gives item books 108 and 101, but only
    /// when both exist in passtiveItemBook.
    /// </summary>
    private void TestSort()
    {
        int xValue = 108;
        int yValue = 101;

        ItemBookInfo fstInfo = PlayerData.Inst.playerItem.passtiveItemBook.Find(s => s.itemBookId == xValue);
        ItemBookInfo sndInfo = PlayerData.Inst.playerItem.passtiveItemBook.Find(s => s.itemBookId == yValue);
        if (fstInfo != null && sndInfo != null)
        {
            int compareResult = ComparePasstiveSkill(fstInfo, sndInfo);
            if (compareResult > 0)
            {
                Debug.Log(string.Format("{0}应该排在{1}后面", xValue, yValue));
            }
            else
            {
                Debug.Log(string.Format("{0}应该排在{1}前面", xValue, yValue));
            }
        }
    }

    //秘籍多级排序
    private List<ItemBookInfo> SortPasstiveSkillItem(List<ItemBookInfo> list)
    {
        // Sorts a copy, then clears the passed list and refills it from the copy. The caller's
        // list object is therefore reordered in place and also returned.
        List<ItemBookInfo> sortList = new List<ItemBookInfo>(list);
        sortList.Sort(ComparePasstiveSkill);
        list.Clear();
        list.AddRange(sortList);
        return list;
    }

    /// <summary>
    /// Display order for passive books: unlocked before locked; among unlocked items, equipped
    /// before unequipped; then exchanged (num &gt; 0) before unexchanged. Two exchanged items put
    /// the upgradable one first, and two unexchanged items put the exchangeable one first.
    /// Remaining ties fall back to ascending itemBookId, and locked items are compared only by id.
    /// Example: unlocked, unequipped, exchanged 120 sorts before unlocked, unequipped, unexchanged
    /// 105.
    /// </summary>
    public static int ComparePasstiveSkill(ItemBookInfo x, ItemBookInfo y)
    {
        if (!x.itemInfo.isUnlock)
        {
            return y.itemInfo.isUnlock ? 1 : x.itemBookId.CompareTo(y.itemBookId);
        }

        if (!y.itemInfo.isUnlock)
        {
            return -1;
        }


        // The itemBookId > 0 test keeps empty placeholder entries from counting as equipped.
        bool xEquiped = (x.itemBookId > 0 && PlayerData.Inst.playerSkill.passiveSkillBookInfo.Contains(x));
        bool yEquiped = (y.itemBookId > 0 && PlayerData.Inst.playerSkill.passiveSkillBookInfo.Contains(y));
        bool xCanExange = PlayerData.Inst.playerItem.IsSkillItemCanExange(x.itemBookId);
        bool yCanExange = PlayerData.Inst.playerItem.IsSkillItemCanExange(y.itemBookId);

        bool xExchanged = x.itemInfo.num > 0;
        bool yExchanged = y.itemInfo.num > 0;

        bool xCanUpgrade = PlayerData.Inst.playerItem.IsSkillItemCanUpgrade(x.itemBookId);
        bool yCanUpgrade = PlayerData.Inst.playerItem.IsSkillItemCanUpgrade(y.itemBookId);

        // When both items share an equip state, the exchange state decides. A mixed equip state
        // skips this block and reaches the equipped-first return below.
        if (xEquiped && yEquiped || (!xEquiped && !yEquiped))
        {
            if (xExchanged && yExchanged)
            {
                if (xCanUpgrade && yCanUpgrade || (!xCanUpgrade && !yCanUpgrade))
                {
                    return x.itemBookId.CompareTo(y.itemBookId);
                }
                else
                {
                    if (xCanUpgrade)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            else if (xExchanged && !yExchanged)
            {
                return -1;
            }
            else if (!xExchanged && yExchanged)
            {
                return 1;
            }
            else
            {
                if (xCanExange && yCanExange || (!xCanExange && !yCanExange))
                {
                    return x.itemBookId.CompareTo(y.itemBookId);
                }
                else if (xCanExange)
                {
                    return -1;

                }
                else
                {
                    return 1;
                }
            }
        }

        if (xEquiped)
        {
            return -1;
        }

        return 1;
    }

    /// <summary>
    /// Fills one passive card. The shard counter shows only for unexchanged items, as have/need for
    /// the first material, for example 7/12. The compound marker needs a next level, an unlocked
    /// item, both materials covered, and gold of at least GetResNumber. The card's intParam
    /// receives the item book id for OnSelPasstiveSkill.
    /// </summary>
    private void UpdatePasstiveSkill(GameObject go, ItemBookInfo info)
    {
        WalnutUiStructure wus = go.GetComponent<WalnutUiStructure>();
        GameObject equiped = wus.GetObj<GameObject>("equiped");
        GameObject havnt = wus.GetObj<GameObject>("havnt");
        Text shards = wus.GetObj<Text>("shards");
        GameObject canCompound = wus.GetObj<GameObject>("canCompound");
        Image icon = wus.GetObj<Image>("icon");
        Text nameText = wus.GetObj<Text>("name");
        Text lvText = wus.GetObj<Text>("LV");
        GameObject lockObj = wus.GetObj<GameObject>("lock");
        GameObject newMark = wus.GetObj<GameObject>("newMark");
        GameObject starGrid = wus.GetObj<GameObject>("stratGrid");

        bool isEquiped = info.itemBookId > 0 && PlayerData.Inst.playerSkill.passiveSkillBookInfo.Contains(info);
        lockObj.SetActive(!info.itemInfo.isUnlock);
        havnt.SetActive(info.itemInfo.isUnlock && info.itemInfo.num > 0);
        equiped.SetActive(isEquiped);

        int hasNum1 = PlayerData.Inst.playerItem.GetMaterialNum(info.itemInfo.itemData.GetGetNeedItembyIndex(0));
        int needNum1 = info.itemInfo.itemData.GetGetItemNumberbyIndex(0);
        int hasNum2 = PlayerData.Inst.playerItem.GetMaterialNum(info.itemInfo.itemData.GetGetNeedItembyIndex(1));
        int needNum2 = info.itemInfo.itemData.GetGetItemNumberbyIndex(1);

        shards.transform.parent.gameObject.SetActive(info.itemInfo.num == 0);
        shards.text = hasNum1 + "/" + needNum1;
        canCompound.SetActive(info.itemInfo.itemData.NextLvItem > 0 && info.itemInfo.isUnlock && hasNum1 >= needNum1 && hasNum2 >= needNum2 && !(PlayerData.Inst.Gold < info.itemInfo.itemData.GetResNumber));

        GlobalFunction.SetSprite(icon, info.itemInfo.itemData.Icon);
        nameText.text = Global.GetString(info.itemInfo.itemData.Name);
        lvText.text = info.itemInfo.itemData.LV.ToString();
        // Stars are lit only for unlocked, exchanged items; see UpdatePasstivePhaseBeans.
        UpdatePasstivePhaseBeans(starGrid, info.itemInfo.itemData.Rank, info.itembookInfo.Quality, info.itemInfo.isUnlock, (info.itemInfo.num > 0));

        WalnutUIParams wup = go.GetComponent<WalnutUIParams>();
        wup.intParam = info.itemBookId;
        newMark.SetActive(PlayerData.Inst.playerItem.GetIsNew(info.itemBookId));
    }

    /// <summary>
    /// Each child of go is one star slot, and each must contain the five named star children. The
    /// first rank slots are lit when the item is unlocked and exchanged: quality 1 uses Star_Green,
    /// 2 Star_Blue, 3 Star_Purple and 4 Star_Red. The remaining slots show Star_Empty. Example:
    /// rank 2, quality 3, unlocked and exchanged lights slots 0 and 1 with Star_Purple. A lit slot
    /// with a quality outside 1 to 4 hides Star_Empty and shows no coloured star.
    /// </summary>
    private void UpdatePasstivePhaseBeans(GameObject go, int rank, int quality, bool isUnlock, bool exchanged)
    {
        for (int i = 0; i < go.transform.childCount; i++)
        {
            GameObject bean = go.transform.GetChild(i).gameObject;
            GameObject starEmpty = bean.transform.FindChild("Star_Empty").gameObject;
            GameObject starGreen = bean.transform.FindChild("Star_Green").gameObject;
            GameObject starBlue = bean.transform.FindChild("Star_Blue").gameObject;
            GameObject starPurple = bean.transform.FindChild("Star_Purple").gameObject;
            GameObject starRed = bean.transform.FindChild("Star_Red").gameObject;

            bean.SetActive(true);
            bool isLit = i < rank && isUnlock && exchanged;
            starEmpty.SetActive(!isLit);
            starGreen.SetActive(quality == 1 && isLit);
            starBlue.SetActive(quality == 2 && isLit);
            starPurple.SetActive(quality == 3 && isLit);
            starRed.SetActive(quality == 4 && isLit);
        }
    }

    /// <summary>
    /// Closes this screen, activates UI 11 and tells the character chooser to come back to the
    /// skill screen.
    /// </summary>
    public void GotoCharate()
    {
        GlobalFunction.GetUIManager().CloseUI((int)UIDefine.E_UIName.Skill, true);
        GlobalFunction.GetUIManager().SetUIActive(11, false, true);
        UIChooseCharacter.Active.SetDefaultUI("Skill");
        PlayAudioButton();
    }

    /// <summary>
    /// Opens the confirmation with buyType 2, which BuyBackHandle applies as an active slot
    /// purchase.
    /// </summary>
    public void OnBuyInitiativeSkill() 
    {
        ShowBeSureBuy(2);
    }

    /// <summary>
    /// Stores the card's item book id before opening the dialog, because BuyBackHandle's type 1
    /// reads curSelItemBookId when the purchase completes.
    /// </summary>
    public void OnBuySkill(WalnutUIParams wup)
    {
        curSelItemBookId = wup.intParam;
        ShowBeSureBuy(1);
    }

        //钻石解锁式购买 
    public void HandleBuySkill(string param, bool ifExchange)
    {
        // With at least 2 HC it asks playerSkill.BuySkill to unlock curSelItemBookId, rebuilds the
        // list, refreshes resources and closes UI 9. Otherwise it opens the HC shop with a failure
        // tip. The string and bool arguments are not read.
        int needHC = 2;
        if (PlayerData.Inst.HC >= needHC)
        {
            PlayerData.Inst.playerSkill.BuySkill(curSelItemBookId);
            RefreshInitiativeSkillItem(NowadayChooseID);

            GlobalFunction.RefreshRes();

            GlobalFunction.GetUIManager().CloseUI(9, true);
        }
        else
        {
            //钻石不足
            UIShop.ShowShopUI(ShopItemType.HC);
            UITips.SetFailInfo(Global.GetString(121));
            return;
        }
    }

    /// <summary>
    /// Zero-based passive slot picked for purchase. Cost lookups use it as it is, while purchase
    /// calls pass CurPSIndex + 1.
    /// </summary>
    public int CurPSIndex = 0;//当前秘籍插空位置

    //Slot解锁式购买秘籍  
    public void OnBuypasstiveSkill(WalnutUIParams p)
    {
        // Stores the slot index, then opens the confirmation only while that slot is still locked;
        // an open slot does nothing.
        CurPSIndex = p.intParam;
        if (!PlayerData.Inst.playerSkill.CheckBuyPSSlotUnlock(CurPSIndex + 1))
        {
            ShowBeSureBuy(3);
        }
    }

    public void HandleBuyInitiativeSkill(string param, bool ifExchange)
    {
        // The slot cost comes from playerSkill and is checked against HC before BuyInitiativeSlot.
        // On success the active slot row is redrawn and UI 9 is closed.
        int mayestChangeNeedHC = PlayerData.Inst.playerSkill.GetBuyInitiativeSlotCost();

        if (PlayerData.Inst.HC >= mayestChangeNeedHC)
        {
            PlayerData.Inst.playerSkill.BuyInitiativeSlot();
            RefreshEquipedISkill();

            GlobalFunction.RefreshRes();

            GlobalFunction.GetUIManager().CloseUI(9, true);
        }
        else
        {
            //钻石不足
            UIShop.ShowShopUI(ShopItemType.HC);
            UITips.SetFailInfo(Global.GetString(121));
            return;
        }
    }

    public void HandleBuyPasstiveSkill(string param, bool ifExchange)
    {
        // The cost is looked up with the zero-based index, but the purchase takes the one-based
        // slot number. Example: CurPSIndex 3 prices index 3 and buys slot 4.
        int mayestChangeNeedHC = PlayerData.Inst.playerSkill.GetBuyPasstiveSlotCost(CurPSIndex);
        if (PlayerData.Inst.HC >= mayestChangeNeedHC)
        {
            PlayerData.Inst.playerSkill.BuyPasstiveSlot(CurPSIndex + 1);
            RefreshEquipedPSkill();

            GlobalFunction.RefreshRes();

            GlobalFunction.GetUIManager().CloseUI(9, true);
        }
        else
        {
            //钻石不足
            UIShop.ShowShopUI(ShopItemType.HC);
            UITips.SetFailInfo(Global.GetString(121));
            return;
        }
    }

    //选择装备绝技面板显示
    public void OnSelInitiativeSkill(WalnutUIParams wup)
    {
        // Opens the slot picker for the chosen card. Its three slot views use the same rules as
        // the slot row, and OnEquipInitialtiveSkill later equips curSelItemBookId into the picked
        // index. Only item book 2 schedules a tutorial check.
        PlayAudioButton();
        curSelItemBookId = wup.intParam;
        equipInitiativeSkillPanel.SetActive(true);

        WalnutUiStructure wus = equipInitiativeSkillPanel.GetComponent<WalnutUiStructure>();
        GameObject skill1 = wus.GetObj<GameObject>("skill1");
        GameObject skill2 = wus.GetObj<GameObject>("skill2");
        GameObject skill3 = wus.GetObj<GameObject>("skill3");
        InitInitiativeEquipSkillObj(skill1, 0);
        InitInitiativeEquipSkillObj(skill2, 1);
        InitInitiativeEquipSkillObj(skill3, 2);

        if (curSelItemBookId == 2)
        {
            Invoke("CheckTeach", 0.5f);
        }
    }

    /// <summary>
    /// Reads the power before equipping so CheckInitiativeSkillNeedShowPowerUpTip can show the
    /// change. Data is saved after the UI refresh. Equipping into index 1 schedules the next
    /// tutorial check.
    /// </summary>
    public void OnEquipInitialtiveSkill(int index)
    {
        PlayAudioButton();
        int lastPower = PlayerData.Inst.GetPower();
        equipInitiativeSkillPanel.SetActive(false);
        PlayerData.Inst.playerSkill.SetInitiativeSkill(index, curSelItemBookId);
        RefreshEquipedISkill();
        RefreshInitiativeSkillItem(NowadayChooseID);
        PlayerData.Inst.playerSkill.SaveISData();
        CheckInitiativeSkillNeedShowPowerUpTip(curSelItemBookId, lastPower);
        if (index == 1)
        {
            Invoke("CheckTeach", 0.5f);
        }
    }

    /// <summary>
    /// intParam goes straight to RemoveInitiativeSkill. The slot row and list are redrawn and the
    /// active data saved; no power tip is shown.
    /// </summary>
    public void OnUnequipInitialtiveSkill(WalnutUIParams wup)
    {
        equipInitiativeSkillPanel.SetActive(false);
        PlayerData.Inst.playerSkill.RemoveInitiativeSkill(wup.intParam);
        RefreshEquipedISkill();
        RefreshInitiativeSkillItem(NowadayChooseID);
        PlayerData.Inst.playerSkill.SaveISData();
    }

    /// <summary>
    /// intParam is a slot index into passiveSkillBookInfo. An empty slot (id 0 or below) is
    /// ignored; otherwise the info panel opens for that book and its stored new mark is cleared.
    /// </summary>
    public void OnChoosePasstiveSkill(WalnutUIParams wup)
    {
        int index = wup.intParam;
        ItemBookInfo itemBookInfo = PlayerData.Inst.playerSkill.passiveSkillBookInfo[index];
        if (itemBookInfo.itemBookId > 0)
        {
            curSelItemBookId = itemBookInfo.itemBookId;
            RefreshPasstiveSkillInfoPanel();
            PlayerData.Inst.playerItem.RemoveNewMark(curSelItemBookId);
        }
    }

    /// <summary>
    /// Called from a grid card, where intParam is an item book id. As well as clearing the stored
    /// mark, it hides the card's own newMark at once, so the badge goes away before the next
    /// rebuild. Item book 115 schedules a tutorial check.
    /// </summary>
    public void OnSelPasstiveSkill(WalnutUIParams wup)//保护显示
    {
        curSelItemBookId = wup.intParam;
        RefreshPasstiveSkillInfoPanel();
        PlayerData.Inst.playerItem.RemoveNewMark(curSelItemBookId);
        if (wup != null)
        {
            WalnutUiStructure wus = wup.GetComponent<WalnutUiStructure>();
            GameObject newMark = wus.GetObj<GameObject>("newMark");
            newMark.SetActive(false);
        }

        if (curSelItemBookId == 115)
        {
            Invoke("CheckTeach", 0.4f);
        }
    }

    //刷新秘籍详细信息
    private void RefreshPasstiveSkillInfoPanel()
    {
        // Activates the panel if needed and redraws it for curSelItemBookId: text, stars,
        // attribute rows, buttons and the cost grid. The buttons follow isUnlock and exchanged
        // (num > 0). A locked item shows only the lock button. An unlocked but unexchanged item
        // shows the exchange button. An unlocked, exchanged item shows upgrade while below max,
        // plus equip or unequip.
        if (!passtiveSkillInfoPanel.activeSelf)
            passtiveSkillInfoPanel.SetActive(true);//启用操作界面

        ItemBookInfo info = PlayerData.Inst.playerItem.GetItemBookInfoByID(curSelItemBookId);//获取该秘籍对应可卡内容，只与卡对应

        WalnutUiStructure wus = passtiveSkillInfoPanel.GetComponent<WalnutUiStructure>();
        Text nameText = wus.GetObj<Text>("name");
        Image iconImage = wus.GetObj<Image>("icon");
        Text desc1 = wus.GetObj<Text>("desc1");
        Text desc2 = wus.GetObj<Text>("desc2");
        Text desc3 = wus.GetObj<Text>("desc3");
        Text LV = wus.GetObj<Text>("LV");
        Text skillName = wus.GetObj<Text>("SkillName");
        GameObject upgradeButton = wus.GetObj<GameObject>("UpgradeBtn");
        GameObject equipButton = wus.GetObj<GameObject>("EquipBtn");
        GameObject lockButton = wus.GetObj<GameObject>("LockBtn");
        GameObject compoundButton = wus.GetObj<GameObject>("ExchangeBtn");
        GameObject unequipButton = wus.GetObj<GameObject>("UnequipBtn");
        GameObject starstGrid = wus.GetObj<GameObject>("StarstGrid");
        GameObject lvMaxObj = wus.GetObj<GameObject>("lvMax");
        GameObject costObj = wus.GetObj<GameObject>("cost");
        GameObject infoObj = wus.GetObj<GameObject>("Infor");
        GameObject initPostion = wus.GetObj<GameObject>("InitPostion");
        GameObject leftPostion = wus.GetObj<GameObject>("leftPostion");
        GameObject rightPostion = wus.GetObj<GameObject>("RightPostion");

        //面板左上角显示秘籍名称介绍（由于不是选择切换，滑动面板）
        VelbeRio.Table.Tab_Item iteminfo = info.itemInfo.itemData;//获取这个item对应可卡的详细信息
        skillName.text = Global.GetString(iteminfo.Name);

        //实时面板秘籍图标显示
        GlobalFunction.SetSprite(iconImage, iteminfo.Icon);
        //秘籍描述
        desc1.text = string.Format(Global.GetString(iteminfo.Explain), iteminfo.GetExplainParbyIndex(0), iteminfo.GetExplainParbyIndex(1), iteminfo.GetExplainParbyIndex(2));
        // An extra explanation row shows only when its string id is positive. The row's parent
        // object is what gets toggled.
        if (iteminfo.GetAdditionExplainbyIndex(0) > 0)
        {
            desc2.transform.parent.gameObject.SetActive(true);
            desc2.text = Global.GetString(iteminfo.GetAdditionExplainbyIndex(0));
        }
        else
        {
            desc2.transform.parent.gameObject.SetActive(false);
        }
        if (iteminfo.GetAdditionExplainbyIndex(1) > 0)
        {
            desc3.transform.parent.gameObject.SetActive(true);
            desc3.text = Global.GetString(iteminfo.GetAdditionExplainbyIndex(1));
        }
        else
        {
            desc3.transform.parent.gameObject.SetActive(false);
        }

        bool exchanged = info.itemInfo.num > 0;
        bool isEquiped = PlayerData.Inst.playerSkill.passiveSkillBookInfo.Contains(info);
        bool isShowBottomBtnBlock = exchanged && info.itemInfo.isUnlock;
        int LVValue = info.itemInfo.itemData.LV;
        int curMaxLv = PlayerSkill.GetPSCurMaxLv(info.itemInfo.itemData);
        LV.text = "Lv" + LVValue.ToString();

        // Passing null makes RefreshPSInfoBaseAtts fetch the current attributes for
        // curSelItemBookId.
        RefreshPSInfoBaseAtts(null);

        UpdatePasstivePhaseBeans(starstGrid, info.itemInfo.itemData.Rank, info.itembookInfo.Quality, info.itemInfo.isUnlock, (info.itemInfo.num > 0));

        // The max-level test compares against PlayerSkill.GetPSCurMaxLv for this item.
        bool isMaxLV = LVValue == curMaxLv;
        // This cost grid shows only while the item is unlocked, unexchanged and below max, so on
        // this panel it only lists the exchange cost.
        bool isShowCostGrid = !isMaxLV && !exchanged && info.itemInfo.isUnlock;

        lvMaxObj.SetActive(isMaxLV);
        costObj.SetActive(isShowCostGrid);

        //设置底部按钮
        upgradeButton.SetActive(info.itemInfo.isUnlock && exchanged && !isMaxLV);
        equipButton.SetActive(isShowBottomBtnBlock && !isEquiped);
        unequipButton.SetActive(isShowBottomBtnBlock && isEquiped);
        lockButton.SetActive(!info.itemInfo.isUnlock);
        compoundButton.SetActive(info.itemInfo.isUnlock && !exchanged);

        if (!info.itemInfo.isUnlock)
        {
            Text lockText = wus.GetObj<Text>("lockText");
            // UnlockGate holds chapter, difficulty and gate as integers separated by '|'. Fewer
            // than three parts throw IndexOutOfRangeException; non-numeric parts throw
            // FormatException.
            string[] gateInfos = info.itembookInfo.UnlockGate.Split(new char[] { '|' });//"0|1|1"
            int chapterGate = int.Parse(gateInfos[0]);
            int diffGate = int.Parse(gateInfos[1]);
            int levelGate = int.Parse(gateInfos[2]);

            lockText.text = string.Format(LabelString.GetString(lockText), GetChapterName(chapterGate), GetDifficultyName(diffGate), GetGateName(chapterGate, diffGate, levelGate));
        }
        //显示消耗列表
        RefreshPSUpgradeNeedCostList(0, exchanged, isMaxLV);
    }

    //刷新秘籍升级所需物品列表
    private void RefreshPSUpgradeNeedCostList(int refreshid, bool exchanged = true, bool ifToMaxLV = false)
    {
        // refreshid picks the cost grids to fill: 0 means the info panel plus whichever upgrade
        // panel is open, 2 only the level-up panel, 3 only the phase-up panel. The info grid is
        // included whenever its panel is active. Both upgrade panels share levelCostGrid, so with
        // refreshid 0 and both open, the phase-up panel is filled.
        ItemBookInfo info = PlayerData.Inst.playerItem.GetItemBookInfoByID(curSelItemBookId);//比如"110"
        VelbeRio.Table.Tab_Item iteminfo = info.itemInfo.itemData;//获取这个item对应可卡的详细信息

        WalnutUiStructure infoWUS = null;
        GameObject infoCostGrid = null;
        WalnutUiStructure levelWUS = null;
        GameObject levelCostGrid = null;

        if (passtiveSkillInfoPanel.activeSelf)//在秘籍详情界面
        {
            infoWUS = passtiveSkillInfoPanel.GetComponent<WalnutUiStructure>();
            infoCostGrid = infoWUS.GetObj<GameObject>("CostGrid");
        }

        //select direction to ensures for finding child gameobject
        if (passtiveLevelUpInfoPanel.activeSelf)
        {
            if (refreshid == 2 || refreshid == 0)
            {
                levelWUS = passtiveLevelUpInfoPanel.GetComponent<WalnutUiStructure>();
                levelCostGrid = levelWUS.GetObj<GameObject>("CostGrid");
            }
        }
        if (passtivePhaseUpInfoPanel.activeSelf)
        {
            if (refreshid == 3 || refreshid == 0)
            {
                levelWUS = passtivePhaseUpInfoPanel.GetComponent<WalnutUiStructure>();
                levelCostGrid = levelWUS.GetObj<GameObject>("CostGrid");
            }
        }

        // At max level both grids are hidden and nothing is rebuilt.
        if (ifToMaxLV)
        {
            if (infoCostGrid != null)
            {
                infoCostGrid.SetActive(false);
            }
            if (levelCostGrid != null)
            {
                levelCostGrid.SetActive(false);
            }
        }
        else
        {
            // Codes for PSUpdateNeedItem: 0 gold, 1 first material, 2 second material. With
            // refreshid 0 on an unexchanged item, only the first material is listed. Otherwise the
            // list gets gold when positive, the first material only above level 1, and the second
            // material. Example: a level 1 item with a gold cost of 500 and both materials set
            // gives [0, 2].
            List<int> tempInfo = new List<int>();
            if (refreshid == 0 && !exchanged)
            {
                if ((iteminfo.GetGetNeedItembyIndex(0) > 0) && (iteminfo.GetGetItemNumberbyIndex(0) > 0))//如果有此物品需求，且需求量大于0
                {
                    tempInfo.Add(1);
                }
            }
            else
            {
                if (iteminfo.GetResNumber > 0)
                {
                    tempInfo.Add(0);
                }
                if (iteminfo.LV > 1)
                {
                    if ((iteminfo.GetGetNeedItembyIndex(0) > 0) && (iteminfo.GetGetItemNumberbyIndex(0) > 0))
                    {
                        tempInfo.Add(1);
                    }
                }
                if ((iteminfo.GetGetNeedItembyIndex(1) > 0) && (iteminfo.GetGetItemNumberbyIndex(1) > 0))
                {
                    tempInfo.Add(2);
                }
            }
            // An empty code list hides the grids instead of building an empty row.
            bool isShowCostGrid = tempInfo.Count > 0;
            if (infoCostGrid != null)
            {
                infoCostGrid.SetActive(isShowCostGrid);
            }
            if (levelCostGrid != null)
            {
                levelCostGrid.SetActive(isShowCostGrid);
            }
            if (isShowCostGrid)
            {
                if (infoCostGrid != null)
                {
                    UITools.AddCopyChild(infoCostGrid, infoCostGrid.transform.GetChild(0).gameObject, tempInfo, PSUpdateNeedItem);
                }
                if (levelCostGrid != null)
                {
                    UITools.AddCopyChild(levelCostGrid, levelCostGrid.transform.GetChild(0).gameObject, tempInfo, PSUpdateNeedItem);
                }
            }
        }
    }

    #region 角色属性值
    /// <summary>
    /// Returns [max HP, attack, defense], in that order, for the selected character at the player's
    /// level, taken from its unit template.
    /// </summary>
    private float[] GetBaseAttributes()
    {
        float[] Attributes = new float[3];

        int selectableCharacterId = PlayerData.Inst.selectTempId;
        Tab_PlayerUnitAttribute playerUnitAttribute = TableManager.GetPlayerUnitAttributeByID(selectableCharacterId);
        float attackValue = Actor.GetBaseAttributeValue(Actor.ActorAttribute.ATTACK, playerUnitAttribute.UnitTemplate, PlayerData.Inst.Level, 0, true);
        float maxHpValue = Actor.GetBaseAttributeValue(Actor.ActorAttribute.MAX_HP, playerUnitAttribute.UnitTemplate, PlayerData.Inst.Level, 0, true);
        float defValue = Actor.GetBaseAttributeValue(Actor.ActorAttribute.DEFEND, playerUnitAttribute.UnitTemplate, PlayerData.Inst.Level, 0, true);

        Attributes[0] = maxHpValue;
        Attributes[1] = attackValue;
        Attributes[2] = defValue;

        return Attributes;
    }

    /// <summary>
    /// Copies attribute rows into PSInfoAtts pair by pair. Rows past the source length get an empty
    /// UI_PSAtts, which clears stale numbers, and source rows beyond the target count are ignored.
    /// Example: 3 targets and 2 sources leave the third row empty.
    /// </summary>
    private void RefreshPSInfoBaseAtts(List<UI_PSAtts> PSAtts)//表示：完全为此次秘籍数值——严格前置后置
    {
        if (PSAtts == null)
        {
            PSAtts = PlayerData.Inst.playerItem.GetExchangedPSThisNextAtts(curSelItemBookId);
        }

        int targetCount = PSInfoAtts.Count;
        int sourceCount = PSAtts.Count;

        for (int i = 0; i < targetCount; i++)
        {
            if (i < sourceCount)
            {
                PSInfoAtts[i].Refresh(PSAtts[i]);
            }
            else
            {
                PSInfoAtts[i].Refresh(new UI_PSAtts());
            }
        }
    }

    //秘籍等级强化刷新加成数值,秘籍属性项分两部分（Base、Next），Base为null则将秘籍加成置0
    private void RefreshPSLevelUpBaseAndNextAtts()
    {
        // Fetches the attribute list once and feeds both the info rows and the level-up rows with
        // the same padding rule.
        List<UI_PSAtts> PSAtts = PlayerData.Inst.playerItem.GetExchangedPSThisNextAtts(curSelItemBookId);

        RefreshPSInfoBaseAtts(PSAtts);

        int targetCount = PSLevelUpAtts.Count;
        int sourceCount = PSAtts.Count;

        for (int i = 0; i < targetCount; i++)
        {
            if (i < sourceCount)
            {
                PSLevelUpAtts[i].Refresh(PSAtts[i]);
            }
            else
            {
                PSLevelUpAtts[i].Refresh(new UI_PSAtts());
            }
        }
    }
    #endregion
    private void PSUpdateNeedItem(GameObject go, int needIndex)//go单个秘籍消耗数目资源
    {
        // Draws one cost entry for a code from RefreshPSUpgradeNeedCostList, using the item of
        // curSelItemBookId. Counts read have/need and turn red when short.
        VelbeRio.Table.Tab_Item iteminfo = PlayerData.Inst.playerItem.GetItemBookInfoByID(curSelItemBookId).itemInfo.itemData;

        WalnutUiStructure wus = go.GetComponent<WalnutUiStructure>();
        WalnutUIParams p = go.GetComponent<WalnutUIParams>();
        Image icon = wus.GetObj<Image>("icon");
        Text num = wus.GetObj<Text>("num");
        Image rank4Icon = wus.GetObj<Image>("rank4Icon");
        Image rank5Icon = wus.GetObj<Image>("rank5Icon");
        Image rank6Icon = wus.GetObj<Image>("rank6Icon");
        Image rank7Icon = wus.GetObj<Image>("rank7Icon");

        // Cleared so a reused gold entry carries no material id. Material entries store their item
        // id here, which OnSelectFindItem reads.
        p.intParam = 0;

        int iconID = 0;
        int itemRank = 0;
        if (needIndex == 0)//0：金币消耗
        {
            num.text = PlayerData.Inst.Gold + "/" + iteminfo.GetResNumber;
            num.color = PlayerData.Inst.Gold < iteminfo.GetResNumber ? GameConst.Color_Red_Negative : GameConst.Color_Green_Positive;
            // Gold uses the big icon of resources setting 2 and keeps itemRank at 0, so the plain
            // icon slot is used.
            Tab_ResourcesSetting tabResourcesSetting = TableManager.GetResourcesSettingByID(2);

            iconID = tabResourcesSetting.BigIcon;
        }
        else
        {
            int needItemID = 0;
            int needNum = 0;
            if (needIndex == 1)//1：人物等级显示，等级Item、GetNeetItem0、GetItemNumber0条目
            {
                needItemID = iteminfo.GetGetNeedItembyIndex(0);
                needNum = iteminfo.GetGetItemNumberbyIndex(0);
            }
            else if (needIndex == 2)//2：玩家最高等级显示,等级Item、GetNeetItem1、GetItemNumber1条目
            {
                needItemID = iteminfo.GetGetNeedItembyIndex(1);
                needNum = iteminfo.GetGetItemNumberbyIndex(1);
            }

            p.intParam = needItemID;//存储秘籍类型5原材料ID
            Tab_Item needItemData = TableManager.GetItemByID(needItemID);//查找秘籍卡数据库
            iconID = needItemData.Icon;
            int hasNum = PlayerData.Inst.playerItem.GetMaterialNum(needItemID);
            num.text = hasNum + "/" + needNum;//7/12
            num.color = hasNum < needNum ? GameConst.Color_Red_Negative : GameConst.Color_Green_Positive;

            itemRank = needItemData.Rank;
        }
        // Rank picks the image: below 4 the plain icon, and 4 to 7 each have their own frame;
        // higher ranks show no image. A sprite is assigned only when the icon id is positive.
        icon.gameObject.SetActive(itemRank < 4);
        rank4Icon.gameObject.SetActive(itemRank == 4);
        rank5Icon.gameObject.SetActive(itemRank == 5);
        rank6Icon.gameObject.SetActive(itemRank == 6);
        rank7Icon.gameObject.SetActive(itemRank == 7);
        if (iconID > 0)
        {
            if (itemRank == 4)
            {
                GlobalFunction.SetSprite(rank4Icon, iconID);
            }
            else if (itemRank == 5)
            {
                GlobalFunction.SetSprite(rank5Icon, iconID);
            }
            else if (itemRank == 6)
            {
                GlobalFunction.SetSprite(rank6Icon, iconID);
            }
            else if (itemRank == 7)
            {
                GlobalFunction.SetSprite(rank7Icon, iconID);
            }
            else
            {
                GlobalFunction.SetSprite(icon, iconID);

            }
        }
    }

    /// <summary>
    /// Swaps the info panel for the six-slot picker, built with the slot-row rules.
    /// OnEquipPasstiveSkill then equips curSelItemBookId into the picked index.
    /// </summary>
    public void OnShowEquipPasstiveSkill()
    {
        passtiveSkillInfoPanel.SetActive(false);
        equipPasstiveSkillPanel.SetActive(true);
        WalnutUiStructure wus = equipPasstiveSkillPanel.GetComponent<WalnutUiStructure>();
        GameObject skill1 = wus.GetObj<GameObject>("skill1");
        GameObject skill2 = wus.GetObj<GameObject>("skill2");
        GameObject skill3 = wus.GetObj<GameObject>("skill3");
        GameObject skill4 = wus.GetObj<GameObject>("skill4");
        GameObject skill5 = wus.GetObj<GameObject>("skill5");
        GameObject skill6 = wus.GetObj<GameObject>("skill6");
        InitPasstiveEquipSkillObj(skill1, 0);
        InitPasstiveEquipSkillObj(skill2, 1);
        InitPasstiveEquipSkillObj(skill3, 2);
        InitPasstiveEquipSkillObj(skill4, 3);
        InitPasstiveEquipSkillObj(skill5, 4);
        InitPasstiveEquipSkillObj(skill6, 5);

        Invoke("CheckTeach", 0.4f);
    }

    public void OnEquipPasstiveSkill(int index)//第几个槽
    {
        // Does nothing without a selected book. Otherwise it closes the slot tutorial highlight,
        // records the power and closes the picker. Only when SetPasstiveSkill reports success does
        // it refresh, save and show the power tip.
        PlayAudioButton();

        if (curSelItemBookId > 0)
        {
            if (m_isShowEquipPSkillTeach)
            {
                CloseEquipPSkillTeach();
            }

            int lastPower = PlayerData.Inst.GetPower();
            equipPasstiveSkillPanel.SetActive(false);
            if (PlayerData.Inst.playerSkill.SetPasstiveSkill(index, curSelItemBookId))
            {
                RefreshEquipedPSkill();
                RefreshPasstiveSkillItem();
                PlayerData.Inst.playerSkill.SavePSData();
                CheckPasstiveSkillNeedShowPowerUpTip(curSelItemBookId, lastPower);
            }
        }
    }

    public void OnUnequipPasstiveSkill()
    {
        // Unequips curSelItemBookId, closes the info panel and the slot picker, redraws, and saves
        // passive data.
        PlayAudioButton();

        if (curSelItemBookId > 0)
        {
            passtiveSkillInfoPanel.SetActive(false);
            equipPasstiveSkillPanel.SetActive(false);

            PlayerData.Inst.playerSkill.RemovePasstiveSkill(curSelItemBookId);
            RefreshEquipedPSkill();
            RefreshPasstiveSkillItem();

            PlayerData.Inst.playerSkill.SavePSData();
        }
    }

    /// <summary>
    /// intParam is an item book id. Its UnlockGate (chapter|difficulty|gate) opens the level
    /// chooser, and the same parsing exceptions apply as on the info panel.
    /// </summary>
    public void InitiativeSkillGoToChapter(WalnutUIParams wup)//go to chapter: 主动武功slot1，2格式
    {
        PlayAudioButton();
        ItemBookInfo info = PlayerData.Inst.playerItem.GetItemBookInfoByID(wup.intParam);
        string[] gateInfos = info.itembookInfo.UnlockGate.Split(new char[] { '|' });
        GotoChapter(int.Parse(gateInfos[0]), int.Parse(gateInfos[1]), int.Parse(gateInfos[2]));
    }

    /// <summary>
    /// Same jump as InitiativeSkillGoToChapter, using curSelItemBookId.
    /// </summary>
    public void PasstiveSkillGoToChapter()//go to chapter: 主动武功slot0格式
    {
        PlayAudioButton();
        ItemBookInfo info = PlayerData.Inst.playerItem.GetItemBookInfoByID(curSelItemBookId);
        string[] gateInfos = info.itembookInfo.UnlockGate.Split(new char[] { '|' });
        GotoChapter(int.Parse(gateInfos[0]), int.Parse(gateInfos[1]), int.Parse(gateInfos[2]));
    }

    /// <summary>
    /// The arguments are passed on as difficulty, chapter, gate. IsNeedCloseSelf false keeps this
    /// screen open; MaterialLinkToChooseLevel passes false.
    /// </summary>
    private void GotoChapter(int chapter, int diff, int gate, bool IsNeedCloseSelf = true)//选择章节系统
    {
        if (IsNeedCloseSelf)
        {
            GlobalFunction.GetUIManager().CloseUI((int)UIDefine.E_UIName.Skill, true);
        }
        UIChooseLevel.SetDefaultChoose(diff, chapter, gate);
    }

    /// <summary>
    /// Card button entry. Item book 2 also schedules a tutorial check after the upgrade.
    /// </summary>
    public void OnUpgradeInitiativeSkill(WalnutUIParams wup)
    {
        PlayAudioButton();
        int itemBookId = wup.intParam;

        OnUpgradeInitiativeSkill(itemBookId);
        if (itemBookId == 2)//第二个武功
        {
            Invoke("CheckTeach", 0.5f);
        }
    }

    /// <summary>
    /// Shared with OnShortBuyOK. The power is read first for the tip, and ShowResult reports the
    /// outcome, which on OK already calls Refresh. When ClientMgr.useDataEye is set, a successful
    /// upgrade sends an SDK event named after the character id plus a fixed label, with the skill
    /// name as its value.
    /// </summary>
    public void OnUpgradeInitiativeSkill(int itemBookId)
    {
        PlayAudioButton();

        int lastPower = PlayerData.Inst.GetPower();
        PlayerItem.UpgradeResult result = PlayerData.Inst.playerItem.UpgradeSkillItem(itemBookId);
        ShowResult(result, true, itemBookId);
        if (result == PlayerItem.UpgradeResult.OK)
        {
            if (ClientMgr.useDataEye)
            {
                ItemBookInfo bookInfo = PlayerData.Inst.playerItem.GetItemBookInfoByID(itemBookId);
                Tab_Item item=TableManager.GetItemByID(bookInfo.itemInfo.itemData.ID);
                int characterId = PlayerData.Inst.selectTempId;
                string  strName = characterId.ToString()+"号角色武功强化:";
                SDKManager.GetInstance().Event(strName,Global.GetString(item.Name));
            }
            CheckInitiativeSkillNeedShowPowerUpTip(itemBookId, lastPower);
        }
    }

    /// <summary>
    /// Shows the power change only when the item is in the current active slots.
    /// </summary>
    private static void CheckInitiativeSkillNeedShowPowerUpTip(int itemBookId, int beforePower)
    {
        ItemBookInfo info = PlayerData.Inst.playerItem.GetItemBookInfoByID(itemBookId);
        if (info != null && PlayerData.Inst.playerSkill.initiativeSkillBookInfo.Contains(info))
        {
            UITips.SetPowerUpTipInfo(beforePower, PlayerData.Inst.GetPower());
        }
    }

    /// <summary>
    /// Opens the evolution panel. The item's Dekaron row names a 1-based chapter|difficulty|gate.
    /// That gate becomes the selected gate, with gate and difficulty converted to 0-based, and the
    /// item book id is recorded for the battle. The boss shown is the first boss of the gate's
    /// default NPC team.
    /// </summary>
    public void OnShowEvolutionIntiativeSkill(WalnutUIParams wup)
    {
        PlayAudioButton();
        curSelItemBookId = wup.intParam;
        initiativeSkillEvolutionPanel.SetActive(true);

        WalnutUiStructure wus = initiativeSkillEvolutionPanel.GetComponent<WalnutUiStructure>();
        Text bossName = wus.GetObj<Text>("bossName");
        Image bossIcon = wus.GetObj<Image>("bossIcon");
        Text powerValue = wus.GetObj<Text>("power");
        GameObject rewardGrid = wus.GetObj<GameObject>("rewardGrid");

        ItemBookInfo info = PlayerData.Inst.playerItem.GetItemBookInfoByID(curSelItemBookId);
        VelbeRio.Table.Tab_SkillDekaron sd = VelbeRio.Table.TableManager.GetSkillDekaronByID(info.itemInfo.itemData.Dekaron);
        string[] gateInfos = sd.DekaronGate.Split(new char[] { '|' });
        int chapterId = int.Parse(gateInfos[0]);
        int diffIndex = int.Parse(gateInfos[1]);
        int gateIndex = int.Parse(gateInfos[2]);

        VelbeRio.Table.Tab_Gate gate = GetGateData(chapterId, diffIndex, gateIndex);
        // Example: "2|1|3" selects chapter 2, gate index 2 and difficulty index 0.
        PlayerData.Inst.playerGate.SetSelectGateData(chapterId, gateIndex - 1, gate.ID, diffIndex - 1);
        PlayerData.Inst.playerGate.CurDekaronItemBookId = info.itemBookId;

        VelbeRio.Table.Tab_NpcTeam npcTeam = VelbeRio.Table.TableManager.GetNpcTeamByID(gate.DefaultNpcTeam);
        int bossId = npcTeam.GetBossbyIndex(0);
        VelbeRio.Table.Tab_NpcUnitAttribute npcUnitAttribute = VelbeRio.Table.TableManager.GetNpcUnitAttributeByID(bossId);
        if (npcUnitAttribute != null)
        {
            bossName.text = Global.GetString(npcUnitAttribute.Name);
            GlobalFunction.SetSprite(bossIcon, npcUnitAttribute.Portrait);
        }

        int power = PlayerData.Inst.GetPower();
        powerValue.text = string.Format(LabelString.GetString(powerValue), gate.NeedPowerPoint, power);
        // The test is strictly greater, so equal power still shows red: a need of 1000 with power
        // 1000 is red.
        powerValue.color = power > gate.NeedPowerPoint ? GameConst.PowerEnoughColor : Color.red;

        UpdateDekaronReward(sd, rewardGrid);
    }

    public static void UpdateDekaronReward(Tab_SkillDekaron sd, GameObject gameObjectRewardGrid)
    {
    }

    /// <summary>
    /// Writes the reward string into the Text component of the child named "Text".
    /// </summary>
    private static void UpdateEvolutionReward(GameObject go, string reward)
    {
        go.transform.FindChild("Text").GetComponent<Text>().text = reward;
    }

    /// <summary>
    /// Loads the gate scene set up by OnShowEvolutionIntiativeSkill.
    /// </summary>
    public void OnGoToEvolutionIntiativeSkill()
    {
        GlobalFunction.LoadCurrentGateScene();
        PlayAudioButton();
    }

    /// <summary>
    /// Upgrade button on the info panel: opens the level-up or phase-up panel according to
    /// playerItem's next upgrade type, then runs the tutorial check.
    /// </summary>
    public void OnUpgradePasstiveSkill()//秘籍点击universal函数
    {
        CheckWhichUIShow(true);
        PlayAudioButton();
        CheckTeach();
    }

    /// <summary>
    /// Set by CheckWhichUIShow. AfterUpgraded and OnShortBuyOK use it to know which panel and which
    /// upgrade to continue.
    /// </summary>
    private PlayerItem.BeGoingPSUpgradeType CurPSUpgradeType;
    private int PSLevelUpType = 0;//0:审视当前等级是DirectLevelUp还是AutoLevelUp，1：auto升级状态 2：DirectLevelUp升级状态

    //统一性升级函数
    private bool UpgradeCurPasstiveSkill(PlayerItem.BeGoingPSUpgradeType upgradeType, bool isAutoLevelUp = false)//{upgradeType:why you ever pass LevelUp, isAutoLevelUp:define HandUp or AutoUp}
    {
        // Performs one upgrade of curSelItemBookId. The continue flag is cleared first, so a
        // failed attempt ends an auto chain. It is set again only after a successful auto level-up
        // that leaves the item on LEVEL_UP. Manual calls run AfterUpgraded at once; auto calls
        // leave that to OnPasstiveSkillAutoLevelUp.
        bool isUpSuccess = false;
        IfPSContinueAutoLevelUp = false;
        int lastPower = PlayerData.Inst.GetPower();
        PlayerItem.UpgradeResult result = PlayerData.Inst.playerItem.UpgradeSkillItem(curSelItemBookId);//判断是否小条件符合实行升级，参数已包含了是否全自动判断标志
        ShowResult(result, true, curSelItemBookId);

        if (result == PlayerItem.UpgradeResult.OK)
        {
            RefreshPasstiveSkillInfoPanel();
            CheckPasstiveSkillNeedShowPowerUpTip(curSelItemBookId, lastPower);

            isUpSuccess = true;

            if (!isAutoLevelUp)
            {
                AfterUpgraded();//非全自动升级模式
            }
        }
        if (upgradeType == PlayerItem.BeGoingPSUpgradeType.LEVEL_UP && isAutoLevelUp)
        {
            if (PlayerData.Inst.playerItem.GetPSBeGoingUpgradeType(curSelItemBookId) == upgradeType)//PlayerItem.BeGoingPSUpgradeType.LEVEL_UP
            {
                IfPSContinueAutoLevelUp = isUpSuccess;
            }
        }
        return isUpSuccess;
    }

    //审视当前槽位中的武学属性类型（等级提升、品阶提升and界面UI查找）
    private PlayerItem.BeGoingPSUpgradeType CheckWhichUIShow(bool ifFirstRefresh)
    {
        // Closes both upgrade panels, stores the next upgrade type and opens the matching panel.
        // Any other type opens neither panel and shows string 32000 as a tip.
        PlayerItem.BeGoingPSUpgradeType result = PlayerItem.BeGoingPSUpgradeType.NONE;

        passtiveLevelUpInfoPanel.SetActive(false);
        passtivePhaseUpInfoPanel.SetActive(false);

        CurPSUpgradeType = PlayerData.Inst.playerItem.GetPSBeGoingUpgradeType(curSelItemBookId);
        switch (CurPSUpgradeType)
        {
            case PlayerItem.BeGoingPSUpgradeType.LEVEL_UP://等级提升类型
                passtiveLevelUpInfoPanel.SetActive(true);
                RefreshPSLevelUpUI();
                break;
            case PlayerItem.BeGoingPSUpgradeType.PHASE_UP://品阶提升类型
                passtivePhaseUpInfoPanel.SetActive(true);
                RefreshPSPhaseUpUI();
                break;
            default:
                UITips.SetSuccessInfo(Global.GetString(32000));
                break;
        }

        return result;
    }

    //等级提升UI刷新
    private void RefreshPSLevelUpUI()
    {
        // Redraws the level-up panel: attribute rows, level text and icon. At the cap, the max
        // marker replaces both level-up buttons. Costs are refreshed with refreshid 2.
        WalnutUiStructure wus = passtiveLevelUpInfoPanel.GetComponent<WalnutUiStructure>();
        Text curLife = wus.GetObj<Text>("CurrentLife");
        Text curAttack = wus.GetObj<Text>("CurrentAttick");
        Text curDef = wus.GetObj<Text>("CurrentDenfce");
        Text upgradeLife = wus.GetObj<Text>("UpgradeLife");
        Text upgradeAttack = wus.GetObj<Text>("UpgradeAttick");
        Text upgradeDef = wus.GetObj<Text>("UpgradeDenfce");

        Text level = wus.GetObj<Text>("Level");
        Image icon = wus.GetObj<Image>("icon");
        GameObject levelMaxObj = wus.GetObj<GameObject>("LevelMax");
        GameObject autoLevelUpButton = wus.GetObj<GameObject>("AutoUpBtn");
        GameObject handLevelUpButton = wus.GetObj<GameObject>("HandUpBtn");

        ItemBookInfo info = PlayerData.Inst.playerItem.GetItemBookInfoByID(curSelItemBookId);
        ItemInfo iteminfo = info.itemInfo;

        int _itemid = iteminfo.itemId;//curSelItemBookId
        int _goldValue = iteminfo.itemData.GetResNumber;//主角等级Gold的获取经验
        int _levelNeedItem = iteminfo.itemData.GetGetNeedItembyIndex(0);//主角等级需求的等级图片ID
        int _levelNeedNum = iteminfo.itemData.GetGetItemNumberbyIndex(0);//主角等级需求的等级图片个数
        int _maxLevelNeedItem = iteminfo.itemData.GetGetNeedItembyIndex(1);//玩家最高等级需求的等级图片ID
        int _maxLevelNeedNum = iteminfo.itemData.GetGetItemNumberbyIndex(1);//玩家最高等级需求的等级图片个数

        int curItemMaxLv = PlayerSkill.GetPSCurMaxLv(info.itemInfo.itemData);

        RefreshPSLevelUpBaseAndNextAtts();
        //刷新按钮状态
        bool ifMaxLevel = iteminfo.itemData.LV == curItemMaxLv;
        levelMaxObj.SetActive(ifMaxLevel);
        autoLevelUpButton.SetActive(!ifMaxLevel);
        handLevelUpButton.SetActive(!ifMaxLevel);

        level.text = "LV:" + iteminfo.itemData.LV.ToString();
        GlobalFunction.SetSprite(icon, info.itemInfo.itemData.Icon);
        //刷新需求资源
        RefreshPSUpgradeNeedCostList(2, true, ifMaxLevel);//第二个参数确保需求列表有效
    }

    //刷新按钮状态
    private void RefreshButtonState(bool isLevelOrPhase)//true,false
    {
        // After an upgrade, asks playerItem for the item's state. Relative max or continue reruns
        // CheckWhichUIShow, which can switch between the level-up and phase-up panels; an absolute
        // max leaves the panel as it is.
        PlayerItem.E_PSUpgradeCurState curstatus = PlayerData.Inst.playerItem.PSUpgradeCurState(curSelItemBookId, isLevelOrPhase);
        switch (curstatus)
        {
            case PlayerItem.E_PSUpgradeCurState.LEVEL_RELATIVE_MAX:
            case PlayerItem.E_PSUpgradeCurState.PHASE_RELATIVE_MAX:
            case PlayerItem.E_PSUpgradeCurState.CONTINUE:
                Debug.Log("RefreshButtonState " + curstatus);
                CheckWhichUIShow(false);
                break;
            case PlayerItem.E_PSUpgradeCurState.LEVEL_ABSOLUTE_MAX://不刷新
            case PlayerItem.E_PSUpgradeCurState.PHASE_ABSOLUTE_MAX:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Draws a cost as consumed/owned, the reverse of the have/need order in PSUpdateNeedItem, in
    /// red when the cost exceeds stock. For gold, itemID is used directly as the sprite id; for
    /// material it is an item id whose table icon is used.
    /// </summary>
    private void RefreshNeedGoods(GameObject prefab, ConsumeType type, int itemID, int consumeN)
    {
        WalnutUiStructure wus = prefab.GetComponent<WalnutUiStructure>();

        Image icon = wus.GetObj<Image>("icon");
        Text consumeNum = wus.GetObj<Text>("consumeNum");
        switch (type)
        {
            case ConsumeType.gold:
                GlobalFunction.SetSprite(icon, itemID);
                if (consumeN > PlayerData.Inst.Gold)
                {
                    consumeNum.color = Color.red;
                }
                else
                {
                    consumeNum.color = Color.white;
                }
                consumeNum.text = consumeN + "/" + PlayerData.Inst.Gold;
                break;
            case ConsumeType.material:
                GlobalFunction.SetSprite(icon, TableManager.GetItemByID(itemID).Icon);
                if (consumeN > PlayerData.Inst.playerItem.GetMaterialNum(itemID))
                {
                    consumeNum.color = Color.red;
                }
                else
                {
                    consumeNum.color = Color.white;
                }
                consumeNum.text = consumeN + "/" + PlayerData.Inst.playerItem.GetMaterialNum(itemID);
                break;
            default:
                break;
        }
    }

    //品阶提升UI刷新
    private void RefreshPSPhaseUpUI()
    {
        // Shows the data of the next phase item from GetNextPhaseItemDataByID. The phase-up button
        // hides once that item's level equals its current cap. Costs are refreshed with refreshid
        // 3.
        WalnutUiStructure wus = passtivePhaseUpInfoPanel.GetComponent<WalnutUiStructure>();
        Text textDesc1 = wus.GetObj<Text>("twoInfor"); //"twoInfor":效果1
        Text textDesc2 = wus.GetObj<Text>("threeInfor");
        Text textDesc3 = wus.GetObj<Text>("fourInfor");
        GameObject starProgress = wus.GetObj<GameObject>("prefab");
        Image icon = wus.GetObj<Image>("icon");

        GameObject phaseMaxObj = wus.GetObj<GameObject>("PhaseMax");
        GameObject phaseUpButton = wus.GetObj<GameObject>("PhaseUpBtn");

        //实时品质
        VelbeRio.Table.Tab_Item irteminfo = PlayerData.Inst.playerItem.GetNextPhaseItemDataByID(curSelItemBookId);
        int curItemMaxLv = PlayerSkill.GetPSCurMaxLv(irteminfo);
        bool ifMaxLevel = irteminfo.LV == curItemMaxLv;
        phaseMaxObj.SetActive(ifMaxLevel);
        phaseUpButton.SetActive(!ifMaxLevel);

        RefreshText(textDesc1, textDesc2, textDesc3, irteminfo);//三个对应名称输出格式+Explain（string）说明
        GlobalFunction.SetSprite(icon, irteminfo.Icon);

        //刷新需求资源
        RefreshPSUpgradeNeedCostList(3, true, ifMaxLevel);
    }

    //秘籍说明文本刷新
    private void RefreshText(Text textDesc1, Text textDesc2, Text textDesc3, VelbeRio.Table.Tab_Item iteminfo)
    {
        //秘籍描述
        textDesc1.text = string.Format(Global.GetString(iteminfo.Explain), iteminfo.GetExplainParbyIndex(0), iteminfo.GetExplainParbyIndex(1), iteminfo.GetExplainParbyIndex(2));
        // Same rule as the info panel: an extra row appears only for a positive string id.
        if (iteminfo.GetAdditionExplainbyIndex(0) > 0)
        {
            textDesc2.transform.parent.gameObject.SetActive(true);
            textDesc2.text = Global.GetString(iteminfo.GetAdditionExplainbyIndex(0));
        }
        else
        {
            textDesc2.transform.parent.gameObject.SetActive(false);
        }
        if (iteminfo.GetAdditionExplainbyIndex(1) > 0)
        {
            textDesc3.transform.parent.gameObject.SetActive(true);
            textDesc3.text = Global.GetString(iteminfo.GetAdditionExplainbyIndex(1));
        }
        else
        {
            textDesc3.transform.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Auto level-up repeats by recursion: each success with the continue flag set calls this
    /// method again through CheckAutoAutoLevelUp, one stack frame per level. AfterUpgraded runs
    /// only in a frame whose upgrade succeeded and left the flag false, meaning the item moved off
    /// LEVEL_UP. A chain that ends on a failed attempt reports only through ShowResult. Example:
    /// with gold for two levels, calls 1 and 2 succeed and recurse, and call 3 fails and stops.
    /// </summary>
    public void OnPasstiveSkillAutoLevelUp()
    {
        //A.用户点击第一次后拿到true，如果确保连续升级：暂存其实click状态标志
        //B.在levelUp的最后一次升级成功之后，下流程开始的的标志为true，将状态批量切换状态

        PSLevelUpType = 1;
        if (UpgradeCurPasstiveSkill(PlayerItem.BeGoingPSUpgradeType.LEVEL_UP, true) && !CheckAutoAutoLevelUp())
        {
            AfterUpgraded();
        }
    }

    /// <summary>
    /// Written only by UpgradeCurPasstiveSkill and read right after it by CheckAutoAutoLevelUp.
    /// </summary>
    private bool IfPSContinueAutoLevelUp = false;

    //自动升级的递归
    private bool CheckAutoAutoLevelUp()
    {
        if (IfPSContinueAutoLevelUp)//全自动升级状态
        {
            OnPasstiveSkillAutoLevelUp();
            return true;
        }
        return false;
    }

    /// <summary>
    /// One manual level. AfterUpgraded already runs inside UpgradeCurPasstiveSkill, and a success
    /// advances the tutorial.
    /// </summary>
    public void OnPasstiveSkillHandLevelUp()
    {
        PSLevelUpType = 2;
        if (UpgradeCurPasstiveSkill(PlayerItem.BeGoingPSUpgradeType.LEVEL_UP, false))
        {
            CheckTeach();
        }
    }

    /// <summary>
    /// Phase upgrade. The panel refresh happens inside UpgradeCurPasstiveSkill through
    /// AfterUpgraded.
    /// </summary>
    public void OnPasstiveSkillPhaseUp()
    {
        if (UpgradeCurPasstiveSkill(PlayerItem.BeGoingPSUpgradeType.PHASE_UP, false))
        {
        }
    }

    /// <summary>
    /// Redraws the panel for CurPSUpgradeType. For LEVEL_UP it acts only when PSLevelUpType is 1 or
    /// 2, so with the initial 0 nothing is redrawn. RefreshButtonState may then switch panels.
    /// </summary>
    private void AfterUpgraded()
    {
        switch (CurPSUpgradeType)//背后PSLevelUpType限制的判断
        {
            case PlayerItem.BeGoingPSUpgradeType.LEVEL_UP:
                switch (PSLevelUpType)
                {
                    case 1:
                    case 2:
                        RefreshPSLevelUpUI();//刷新UI
                        RefreshButtonState(true);
                        break;
                    default:
                        break;
                }
                break;
            case PlayerItem.BeGoingPSUpgradeType.PHASE_UP:
                RefreshPSPhaseUpUI();//刷新UI
                RefreshButtonState(false);
                break;
        }
    }

    /// <summary>
    /// type 0 closes the info panel and both upgrade panels, 1 only the level-up panel, 2 both
    /// upgrade panels. Every type then rebuilds the current quality grid so the list shows upgrades
    /// made in the panels.
    /// </summary>
    public void ClosePasstivepanel(int type)
    {
        switch (type)
        {
            case 0:
                passtiveSkillInfoPanel.SetActive(false);
                passtiveLevelUpInfoPanel.SetActive(false);
                passtivePhaseUpInfoPanel.SetActive(false);
                break;
            case 1:
                passtiveLevelUpInfoPanel.SetActive(false);
                break;
            case 2:
                passtiveLevelUpInfoPanel.SetActive(false);
                passtivePhaseUpInfoPanel.SetActive(false);
                break;
            default:
                break;
        }
        RefreshPasstiveSkillCurQuality();
    }

    /// <summary>
    /// Shows the power tip only for an equipped book that is both unlocked and exchanged.
    /// </summary>
    private static void CheckPasstiveSkillNeedShowPowerUpTip(int itemBookId, int beforePower)
    {
        ItemBookInfo info = PlayerData.Inst.playerItem.GetItemBookInfoByID(itemBookId);
        if (info != null && PlayerData.Inst.playerSkill.passiveSkillBookInfo.Contains(info))
        {
            bool exchanged = info.itemInfo.num > 0;
            bool isShowBottomBtnBlock = (exchanged && info.itemInfo.isUnlock);
            if (isShowBottomBtnBlock)
            {
                UITips.SetPowerUpTipInfo(beforePower, PlayerData.Inst.GetPower());
            }
        }
    }

    /// <summary>
    /// Exchanges the given book and redraws the info panel on success. Quality progress and the
    /// grid are not updated.
    /// </summary>
    public void OnDrawPasstiveSkill(int ID)
    {
        PlayerItem.UpgradeResult result = PlayerData.Inst.playerItem.ExchangeSkillItem(ID);
        ShowResult(result, false, ID);
        if (result == PlayerItem.UpgradeResult.OK)
        {
            RefreshPasstiveSkillInfoPanel();
        }
        PlayAudioButton();
    }

    /// <summary>
    /// Exchange from the info panel. On OK it redraws the panel, counts the exchange under the
    /// current tab, marks the cached entry as owned, then resorts and rebuilds the grid. ShowResult
    /// receives ifExchange true, so a short-material price covers only the first material.
    /// </summary>
    public void OnExchangePasstiveSkill()
    {
        PlayerItem.UpgradeResult result = PlayerData.Inst.playerItem.ExchangeSkillItem(curSelItemBookId);
        ShowResult(result, false, curSelItemBookId, true);
        if (result == PlayerItem.UpgradeResult.OK)
        {
            RefreshPasstiveSkillInfoPanel();

            AddPSExchangedProgressByQuality(curQualityID);
            RefreshNewExchangeItem();
            RestoreCurQualityPSList();
        }

        PlayAudioButton();
    }


    #region 武功、秘籍提升、合成结果处理
    /// <summary>
    /// Reports upgrade and exchange results; isUpgrad picks the success text and the retry path. OK
    /// refreshes the screen, NO_MONEY opens the gold shop, and NO_METERIAL offers players with
    /// IsRmbPlayer set a short-buy priced by GetMaterialPrice, with OnShortBuyOK as the callback;
    /// other players get a tip. NONE, NEED_DEKARON and MAX_LEVEL show nothing.
    /// </summary>
    public void ShowResult(PlayerItem.UpgradeResult result, bool isUpgrad, int itemBookId, bool ifExchange = false)
    {
        ItemBookInfo info = PlayerData.Inst.playerItem.GetItemBookInfoByID(itemBookId);
        switch (result)
        {
            case PlayerItem.UpgradeResult.NONE:
                break;
            case PlayerItem.UpgradeResult.OK:
                if (isUpgrad)
                {
                    UITips.SetSuccessInfo(Global.GetString(39));
                }
                else
                {
                    UITips.SetSuccessInfo(Global.GetString(82));
                }

                Refresh();
                break;
            case PlayerItem.UpgradeResult.NO_MONEY:
                UIShop.ShowShopUI(ShopItemType.Gold);
                UITips.SetFailInfo(Global.GetString(52));
                break;
            case PlayerItem.UpgradeResult.NO_METERIAL://当itembook中的原材料达不到合成条件时
                if (PlayerData.Inst.playerShop.IsRmbPlayer)
                {
                    // The callback string is "id,flag" built from int and bool ToString, for
                    // example "115,True", which OnShortBuyOK splits and parses back.
                    UIShop.ShowShortBuy(Global.GetString(127), Global.GetString(128), GetMaterialPrice(itemBookId, ifExchange), OnShortBuyOK, itemBookId.ToString() + "," + isUpgrad);
                }
                else
                {
                    UITips.SetFailInfo(Global.GetString(53));
                }
                break;
            case PlayerItem.UpgradeResult.NEED_DEKARON:
                break;
            case PlayerItem.UpgradeResult.MAX_LEVEL://达到最高等级时----配置材料不够升级或名望等级以达到最高级
                break;
            case PlayerItem.UpgradeResult.OVER_PLAYER_LEVEL:
                UITips.SetFailInfo(Global.GetString(30000));
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Handles only a string with exactly two comma parts. The HC price is recomputed at confirm
    /// time and charged, and each needed material is topped up by need - have; for example, need 12
    /// and have 7 adds 5. The original action is then retried: items of Type 5 as a passive upgrade
    /// of CurPSUpgradeType, other items as an active upgrade, or an exchange when the flag was
    /// false.
    /// </summary>
    public void OnShortBuyOK(string str, bool ifExchange)
    {
        string[] arr = str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        if (arr.Length == 2)
        {
            int itemBookId = int.Parse(arr[0]);
            ItemBookInfo info = PlayerData.Inst.playerItem.GetItemBookInfoByID(itemBookId);
            bool isUpgrad = bool.Parse(arr[1]);
            int needHC = GetMaterialPrice(itemBookId, ifExchange);
            if (PlayerData.Inst.HC >= needHC)
            {
                PlayerData.Inst.SubHC(needHC);

                if (info.itemInfo.itemData.GetGetNeedItembyIndex(0) > 0)//判断keyitem不同
                {
                    Debug.Log("***** " + info.itemInfo.itemData.GetGetItemNumberbyIndex(0) + " " + PlayerData.Inst.playerItem.GetMaterialNum(info.itemInfo.itemData.GetGetNeedItembyIndex(0)));
                    PlayerData.Inst.playerItem.AddMaterial(info.itemInfo.itemData.GetGetNeedItembyIndex(0), info.itemInfo.itemData.GetGetItemNumberbyIndex(0) - PlayerData.Inst.playerItem.GetMaterialNum(info.itemInfo.itemData.GetGetNeedItembyIndex(0)));
                }
                if (info.itemInfo.itemData.GetGetNeedItembyIndex(1) > 0)
                {
                    PlayerData.Inst.playerItem.AddMaterial(info.itemInfo.itemData.GetGetNeedItembyIndex(1), info.itemInfo.itemData.GetGetItemNumberbyIndex(1) - PlayerData.Inst.playerItem.GetMaterialNum(info.itemInfo.itemData.GetGetNeedItembyIndex(1)));
                }

                if (isUpgrad)
                {
                    if (info.itemInfo.itemData.Type == 5)
                    {
                        if (UpgradeCurPasstiveSkill(CurPSUpgradeType, false))
                        {
                        }
                    }
                    else
                    {
                        OnUpgradeInitiativeSkill(itemBookId);
                    }
                }
                else
                {
                    OnExchangePasstiveSkill();
                }

                GlobalFunction.GetUIManager().CloseUI((int)UIDefine.E_UIName.Tips, true);
                GlobalFunction.RefreshRes();
            }
            else
            {
                //钻石不足
                UIShop.ShowShopUI(ShopItemType.HC);
                UITips.SetFailInfo(Global.GetString(121));
                return;
            }

        }
    }

    /// <summary>
    /// HC needed to cover missing materials. For each material it takes the MaterialPrice config at
    /// index rank - 1 times the shortfall, and skips materials with no shortfall or no table entry.
    /// An exchange prices only the first material. Example: rank 3, config value 10 at index 2,
    /// need 12 and have 7 gives 50. An unknown book returns 0.
    /// </summary>
    private int GetMaterialPrice(int itemBookId, bool ifExchange)
    {
        int hcValue = 0;
        ItemBookInfo info = PlayerData.Inst.playerItem.GetItemBookInfoByID(itemBookId);

        if (info != null)
        {
            Tab_Item needItem = TableManager.GetItemByID(info.itemInfo.itemData.GetGetNeedItembyIndex(0));
            int needItemNumber = info.itemInfo.itemData.GetGetItemNumberbyIndex(0) - PlayerData.Inst.playerItem.GetMaterialNum(info.itemInfo.itemData.GetGetNeedItembyIndex(0));
            if ((needItem != null) && (needItemNumber > 0))
            {
                int value = Global.GetGameConfigInt(Global.GameConfigType.MaterialPrice, needItem.Rank - 1) * needItemNumber;
                hcValue += value;
            }

            if (!ifExchange)
            {
                Tab_Item needItem2 = TableManager.GetItemByID(info.itemInfo.itemData.GetGetNeedItembyIndex(1));
                int needItemNumber2 = info.itemInfo.itemData.GetGetItemNumberbyIndex(1) - PlayerData.Inst.playerItem.GetMaterialNum(info.itemInfo.itemData.GetGetNeedItembyIndex(1));
                if ((needItem2 != null) && (needItemNumber2 > 0))
                {
                    int value = Global.GetGameConfigInt(Global.GameConfigType.MaterialPrice, needItem2.Rank - 1) * needItemNumber2;
                    hcValue += value;
                }
            }
        }
        return hcValue;
    }

    /// <summary>
    /// Returns an empty string when the chapter id is unknown.
    /// </summary>
    public string GetChapterName(int chapterId)
    {
        string result = string.Empty;
        VelbeRio.Table.Tab_Chapter c = VelbeRio.Table.TableManager.GetChapterByID(chapterId);
        if (c != null)
        {
            result = Global.GetString(c.Name);
        }
        return result;
    }

    /// <summary>
    /// diffIndex is 1-based; the config entry at diffIndex - 1 holds its text id.
    /// </summary>
    public string GetDifficultyName(int diffIndex)
    {
        string result = string.Empty;
        result = Global.GetString(Global.GetGameConfigInt(Global.GameConfigType.GameDifficultyText, diffIndex - 1));
        return result;
    }

    /// <summary>
    /// Returns an empty string when the gate cannot be found.
    /// </summary>
    public string GetGateName(int chapterId, int diffIndex, int gateIndex)
    {
        string result = string.Empty;
        VelbeRio.Table.Tab_Gate gate = GetGateData(chapterId, diffIndex, gateIndex);
        if (gate != null)
        {
            result = Global.GetString(gate.Name);
        }
        return result;
    }

    /// <summary>
    /// Difficulty 1 reads normal gates, 2 hard, 3 master; gateIndex is 1-based. Any other
    /// difficulty, or an unknown chapter, gives null.
    /// </summary>
    public Tab_Gate GetGateData(int chapterId, int diffIndex, int gateIndex)
    {
        Tab_Gate result = null;
        VelbeRio.Table.Tab_Chapter c = VelbeRio.Table.TableManager.GetChapterByID(chapterId);
        if (c != null)
        {
            switch (diffIndex)
            {
                case 1:
                    result = VelbeRio.Table.TableManager.GetGateByID(c.GetNormalGatebyIndex(gateIndex - 1));
                    break;
                case 2:
                    result = VelbeRio.Table.TableManager.GetGateByID(c.GetHardGatebyIndex(gateIndex - 1));
                    break;
                case 3:
                    result = VelbeRio.Table.TableManager.GetGateByID(c.GetMasterGatebyIndex(gateIndex - 1));
                    break;
                default:
                    break;
            }
        }
        return result;
    }

    #endregion

    /// <summary>
    /// Casts the int straight to ShopItemType.
    /// </summary>
    public void OpenShop(int type)
    {
        UIShop.ShowShopUI((ShopItemType)type);
    }

    /// <summary>
    /// intParam is a material item id, as stored by PSUpdateNeedItem. It builds one ItemLevelInfo
    /// per higher-level habitat entry, fills the location grid with UpdateFindItemLevel, and shows
    /// the item's name and rank-based icon in the header, using the same rank rule as
    /// PSUpdateNeedItem.
    /// </summary>
    public void OnSelectFindItem(WalnutUIParams wup)
    {

        VelbeRio.Table.Tab_Item iteminfo = VelbeRio.Table.TableManager.GetItemByID(wup.intParam);
        if (iteminfo != null)
        {
            List<ItemLevelInfo> itemLevelInfos = new List<ItemLevelInfo>();
            for (int i = 0; i < iteminfo.GetHigherLvHabitatCount(); i++)
            {
                ItemLevelInfo iteminfo2 = new ItemLevelInfo();
                iteminfo2.Init(iteminfo.GetHigherLvHabitatbyIndex(i));
                itemLevelInfos.Add(iteminfo2);
            }

            ItemLocationLinkInfoPanel.SetActive(true);
            WalnutUiStructure wus = ItemLocationLinkInfoPanel.GetComponent<WalnutUiStructure>();
            GameObject grid = wus.GetObj<GameObject>("grid");
            GameObject itemInfo = wus.GetObj<GameObject>("itemInfo");
            GameObject levelInfo = wus.GetObj<GameObject>("levelInfo");
            UITools.AddCopyChild(grid, levelInfo, itemLevelInfos, UpdateFindItemLevel);

            WalnutUiStructure wus2 = itemInfo.GetComponent<WalnutUiStructure>();
            Image icon = wus2.GetObj<Image>("icon");
            Image rank4Icon = wus2.GetObj<Image>("rank4Icon");
            Image rank5Icon = wus2.GetObj<Image>("rank5Icon");
            Image rank6Icon = wus2.GetObj<Image>("rank6Icon");
            Image rank7Icon = wus2.GetObj<Image>("rank7Icon");
            Text name = wus2.GetObj<Text>("name");

            icon.gameObject.SetActive(iteminfo.Rank < 4);
            rank4Icon.gameObject.SetActive(iteminfo.Rank == 4);
            rank5Icon.gameObject.SetActive(iteminfo.Rank == 5);
            rank6Icon.gameObject.SetActive(iteminfo.Rank == 6);
            rank7Icon.gameObject.SetActive(iteminfo.Rank == 7);
            name.text = Global.GetString(iteminfo.Name);

            if (iteminfo.Icon > 0)
            {
                if (iteminfo.Rank == 4)
                {
                    GlobalFunction.SetSprite(rank4Icon, iteminfo.Icon);
                }
                else if (iteminfo.Rank == 5)
                {
                    GlobalFunction.SetSprite(rank5Icon, iteminfo.Icon);
                }
                else if (iteminfo.Rank == 6)
                {
                    GlobalFunction.SetSprite(rank6Icon, iteminfo.Icon);
                }
                else if (iteminfo.Rank == 7)
                {
                    GlobalFunction.SetSprite(rank7Icon, iteminfo.Icon);
                }
                else
                {
                    GlobalFunction.SetSprite(icon, iteminfo.Icon);

                }
            }
        }
    }

    /// <summary>
    /// Diffcult and Level are 1-based: the enum value is Diffcult - 1 and the gate index Level - 1.
    /// An unknown chapter marks the info invalid, and every invalid row is hidden at the end. The
    /// raw Content string is kept in stringParam so MaterialLinkToChooseLevel can parse it again.
    /// </summary>
    private void UpdateFindItemLevel(GameObject go, ItemLevelInfo info)
    {
        if (info.IsValid)
        {
            VelbeRio.Table.Tab_Chapter chap = VelbeRio.Table.TableManager.GetChapterByID(info.Chapter);
            if (chap != null)
            {
                Global.GameDifficulty difficulty = (Global.GameDifficulty)(info.Diffcult - 1);
                int levelIndex = info.Level - 1;
                int gateId = 0;
                switch (info.Diffcult)
                {
                    case 1:
                        gateId = chap.GetNormalGatebyIndex(levelIndex);
                        break;
                    case 2:
                        gateId = chap.GetHardGatebyIndex(levelIndex);
                        break;
                    case 3:
                        gateId = chap.GetMasterGatebyIndex(levelIndex);
                        break;
                }
                // A difficulty outside 1 to 3 leaves gateId at 0 before the lookup.
                VelbeRio.Table.Tab_Gate gate = VelbeRio.Table.TableManager.GetGateByID(gateId);

                WalnutUiStructure wus = go.GetComponent<WalnutUiStructure>();
                WalnutUIParams p = go.GetComponent<WalnutUIParams>();

                p.stringParam = info.Content;
                Text name = wus.GetObj<Text>("name");
                Text star1 = wus.GetObj<Text>("unlockStar1");
                Text txt = wus.GetObj<Text>("unlockTxt");
                Text star2 = wus.GetObj<Text>("unlockStar2");
                GameObject unlock = wus.GetObj<GameObject>("unlock");
                GameObject lockStar = wus.GetObj<GameObject>("lockStar");
                GameObject lockTxt = wus.GetObj<GameObject>("lockTxt");
                Image icon = wus.GetObj<Image>("icon");
                if (gate != null)
                {
                    UITools.ShowBgByDifficult(wus, difficulty);
                    name.text = Global.GetString(chap.Name) + ":" + Global.GetString(gate.Name);

                    int unlockStarCount = UITools.GetUnlockStarCount(chap, levelIndex, difficulty);
                    string lockDesc = string.Empty;
                    // An unlocked gate shows the unlock block. A locked gate with a description
                    // shows the star requirement when that text contains "star", and the
                    // description itself otherwise.
                    if (GlobalFunction.IsGateUnlock(info.Chapter, difficulty, levelIndex, out lockDesc))
                    {
                        unlock.SetActive(true);
                        lockStar.SetActive(false);
                        lockTxt.SetActive(false);
                    }
                    else if (!string.IsNullOrEmpty(lockDesc))
                    {
                        unlock.SetActive(false);
                        if (lockDesc.Contains("star"))
                        {
                            lockTxt.SetActive(false);
                            lockStar.SetActive(true);
                            star1.text = string.Format(Global.GetString(3), unlockStarCount);
                            star2.text = Global.GetString(4);
                        }
                        else
                        {
                            lockTxt.SetActive(true);
                            lockStar.SetActive(false);
                            txt.text = lockDesc;
                        }
                    }

                    int iconId = gate.Icon;
                    if (iconId > 0)
                    {
                        GlobalFunction.SetSprite(icon, iconId);
                    }
                }
            }
            else
            {
                info.IsValid = false;
            }
        }
        go.SetActive(info.IsValid);
    }

    /// <summary>
    /// Jumps to the stored gate without closing this screen: the canvas is only disabled, and the
    /// chooser is told to return to the skill UI. Invalid content does nothing.
    /// </summary>
    public void MaterialLinkToChooseLevel(WalnutUIParams wup)
    {
        ItemLevelInfo info = new ItemLevelInfo();
        info.Init(wup.stringParam);
        if (info.IsValid)
        {
            uiCanvas.enabled = false;
            GotoChapter(info.Chapter, info.Diffcult, info.Level, false);
            UIChooseLevel.SetUIBackType(Global.BackUIType.SkillUI);
        }
    }

    #region 新手教学


    /// <summary>
    /// Tutorial dispatcher, called directly and through delayed Invoke calls after the actions it
    /// expects. It returns at once when the debug switch disables teaching or the tutorial is
    /// finished, then sends the current step of the Cultivate or PasstiveSkill type to its check.
    /// Other types and steps do nothing.
    /// </summary>
    private void CheckTeach()
    {
        if (DebugController.Inst.notTeach)
        {
            return;
        }
        if (PlayerData.Inst.playerTeach.IsFinish())
        {
            return;
        }
        PlayerTeach.Type type = PlayerData.Inst.playerTeach.CurrentTeachType;

        if (type == PlayerTeach.Type.Cultivate)
        {
            switch (PlayerData.Inst.playerTeach.CurrentTeachStep)
            {
                case PlayerTeach.Step.Step1:
                    CheckUpgradeSkillTeach();
                    break;
                case PlayerTeach.Step.Step2:
                    CheckEquipBTTeach();
                    break;
                case PlayerTeach.Step.Step3:
                    CheckEquipSkillTeach();
                    break;
                case PlayerTeach.Step.Step4:
                    CheckBackTeach();
                    break;
                default:
                    break;
            }
        }
        if (type == PlayerTeach.Type.PasstiveSkill)
        {
            switch (PlayerData.Inst.playerTeach.CurrentTeachStep)
            {
                case PlayerTeach.Step.Step1:
                    CheckPSkillBTTeach();
                    break;
                case PlayerTeach.Step.Step2:
                    CheckPSkillTeach();
                    break;
                case PlayerTeach.Step.Step3:
                    CheckPSkillUpTeach();
                    break;
                case PlayerTeach.Step.Step4:
                    CheckPSkillStrongTeach();
                    break;
                case PlayerTeach.Step.Step5:
                    CheckClicEquipPSkillBTTeach();
                    break;
                case PlayerTeach.Step.Step6:
                    CheckEquipPSkillTeach();
                    break;
                default:
                    break;
            }
        }
    }

    #region 武功教学

    /// <summary>
    /// Every Check method in the tutorial follows the same order: queue the display method with
    /// AddNextStep, mark the step end, then call DoNextStep.
    /// </summary>
    private void CheckBackTeach()
    {
        PlayerData.Inst.playerTeach.AddNextStep(BackTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step2);
        PlayerData.Inst.playerTeach.DoNextStep();
    }
    /// <summary>
    /// Closes the equip highlight, shows the back hint and makes the back button take clicks on its
    /// own. CloseBackTeach undoes this when Back returns to the main UI.
    /// </summary>
    private void BackTeach()
    {
        CloseEquipSkillTeack();
        TeachBackObj.SetActive(true);
        CanvasGroup group = TeachBackBtn.GetComponent<CanvasGroup>();
        if (group)
        {
            group.blocksRaycasts = true;
            group.ignoreParentGroups = true;
        }
        UITips.SetTeachTipInfo(Global.GetString(906));
        m_isShowBackTeach = true;
    }

    private bool m_isShowBackTeach;

    /// <summary>
    /// Runs only while the back step is showing and the tutorial is unfinished. It restores
    /// raycasts on the screen and moves the tutorial to the EnterGate type.
    /// </summary>
    private void CloseBackTeach()
    {
        if (m_isShowBackTeach && !PlayerData.Inst.playerTeach.IsFinish())
        {
            TeachBackObj.SetActive(false);

            CanvasGroup group = gameObject.GetComponent<CanvasGroup>();
            if (group)
                group.blocksRaycasts = true;

            GlobalFunction.CloseTip();
            GlobalFunction.ResetBtnCanClick(TeachBackBtn);
            m_isShowBackTeach = false;
            PlayerData.Inst.playerTeach.SetNextType(PlayerTeach.Type.EnterGate);
        }
    }

    /// <summary>
    /// The upgrade step starts only when IsCanUpdateSkillInTeach reports that item book 1 can be
    /// upgraded.
    /// </summary>
    private void CheckUpgradeSkillTeach()
    {
        if (IsCanUpdateSkillInTeach())
        {
            PlayerData.Inst.playerTeach.AddNextStep(UpgradeSkillTeach);
            PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step1);
            PlayerData.Inst.playerTeach.DoNextStep();
        }
    }

    /// <summary>
    /// False when item book 1 is locked; otherwise compares gold with its GetResNumber.
    /// </summary>
    private static bool IsCanUpdateSkillInTeach()
    {
        bool result = false;
        ItemBookInfo info = PlayerData.Inst.playerItem.GetItemBookInfoByID(1);
        if (info.itemInfo.isUnlock)
            result = PlayerData.Inst.Gold >= info.itemInfo.itemData.GetResNumber;
        return result;
    }

    private bool m_isShowUpgradeSkillTeach;

    /// <summary>
    /// Blocks raycasts on the whole screen, then lets the level-up button of the second active card
    /// take clicks by itself through ignoreParentGroups, and shows that card's teach object. The
    /// later display methods use the same block-then-allow pattern.
    /// </summary>
    private void UpgradeSkillTeach()
    {
        CanvasGroup group = gameObject.GetComponent<CanvasGroup>();
        if (group)
        {
            group.blocksRaycasts = false;
        }

        GameObject bookInfo = GetSecondSkill();
        WalnutUiStructure structure = bookInfo.GetComponent<WalnutUiStructure>();
        GameObject teachObj = structure.GetObj<GameObject>("teach");
        GameObject lvUpBtn = structure.GetObj<GameObject>("lvUpBtn");
        CanvasGroup lvUpGroup = lvUpBtn.GetComponent<CanvasGroup>();
        if (lvUpGroup)
        {
            lvUpGroup.blocksRaycasts = true;
            lvUpGroup.ignoreParentGroups = true;
        }
        teachObj.SetActive(true);
        UITips.SetTeachTipInfo(Global.GetString(905));
        m_isShowUpgradeSkillTeach = true;
    }

    /// <summary>
    /// Resets the button's click state with ResetBtnCanClick and hides the highlight; does nothing
    /// unless the step is showing.
    /// </summary>
    private void CloseUpgradeSkillTeach()
    {
        if (m_isShowUpgradeSkillTeach)
        {
            GameObject bookInfo = GetSecondSkill();
            WalnutUiStructure structure = bookInfo.GetComponent<WalnutUiStructure>();
            GameObject teachObj = structure.GetObj<GameObject>("teach");
            GameObject lvUpBtn = structure.GetObj<GameObject>("lvUpBtn");

            GlobalFunction.ResetBtnCanClick(lvUpBtn);
            GlobalFunction.CloseTip();
            teachObj.SetActive(false);
            m_isShowUpgradeSkillTeach = false;
        }
    }

    private void CheckEquipBTTeach()
    {
        PlayerData.Inst.playerTeach.AddNextStep(ClickEquipBTTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step2);
        PlayerData.Inst.playerTeach.DoNextStep();
    }

    /// <summary>
    /// Same pattern for the equip button of the second active card, after closing the upgrade
    /// highlight.
    /// </summary>
    private void ClickEquipBTTeach()
    {
        CloseUpgradeSkillTeach();

        CanvasGroup group = gameObject.GetComponent<CanvasGroup>();
        if (group)
        {
            group.blocksRaycasts = false;
        }

        GameObject bookInfo = GetSecondSkill();
        WalnutUiStructure structure = bookInfo.GetComponent<WalnutUiStructure>();
        GameObject teachObj = structure.GetObj<GameObject>("teach1");
        GameObject equipBtn = structure.GetObj<GameObject>("equipBtn");
        CanvasGroup equipGroup = equipBtn.GetComponent<CanvasGroup>();
        if (equipGroup)
        {
            equipGroup.blocksRaycasts = true;
            equipGroup.ignoreParentGroups = true;
        }
        teachObj.SetActive(true);
        UITips.SetTeachTipInfo("请点击装备按钮");
        m_isShowClickEquipBTTeach = true;
    }

    private bool m_isShowClickEquipBTTeach;

    private void CloseClickEquipBTTeach()
    {
        if (m_isShowClickEquipBTTeach)
        {
            GameObject bookInfo = GetSecondSkill();
            WalnutUiStructure structure = bookInfo.GetComponent<WalnutUiStructure>();
            GameObject teachObj = structure.GetObj<GameObject>("teach1");
            GameObject equipBtn = structure.GetObj<GameObject>("equipBtn");

            GlobalFunction.ResetBtnCanClick(equipBtn);
            GlobalFunction.CloseTip();
            teachObj.SetActive(false);
            m_isShowClickEquipBTTeach = false;
        }
    }

    /// <summary>
    /// Tutorial steps on the active list target the grid child at index 1. With no children it logs
    /// an error and returns null.
    /// </summary>
    private GameObject GetSecondSkill()
    {
        if (initiativeSkillGrid.transform.childCount == 0)
        {
            Debug.LogError("not find skill item");
            return null;
        }

        GameObject skillItem = initiativeSkillGrid.transform.GetChild(1).gameObject;
        return skillItem;
    }

    /// <summary>
    /// Passive tutorial steps target the first grid child, the first book in the current sort
    /// order.
    /// </summary>
    private GameObject GetFirstPSkill()
    {
        if (passtiveSkillGrid.transform.childCount == 0)
        {
            Debug.LogError("not find skill item");
            return null;
        }

        GameObject PSkillItem = passtiveSkillGrid.transform.GetChild(0).gameObject;
        return PSkillItem;
    }

    /// <summary>
    /// Starts only once the slot picker is open, which OnSelInitiativeSkill ensures before its
    /// delayed check.
    /// </summary>
    private void CheckEquipSkillTeach()
    {
        if (equipInitiativeSkillPanel.activeSelf)
        {
            PlayerData.Inst.playerTeach.AddNextStep(EquipSkillTeach);
            PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step3);
            PlayerData.Inst.playerTeach.DoNextStep();
        }
    }

    /// <summary>
    /// Leaves only slot skill2 clickable, which matches the index 1 check in
    /// OnEquipInitialtiveSkill.
    /// </summary>
    private void EquipSkillTeach()
    {
        CloseClickEquipBTTeach();

        CanvasGroup group = gameObject.GetComponent<CanvasGroup>();
        if (group)
        {
            group.blocksRaycasts = false;
        }

        WalnutUiStructure structure = equipInitiativeSkillPanel.GetComponent<WalnutUiStructure>();
        GameObject teachObj = structure.GetObj<GameObject>("TeachEq");
        GameObject skill2 = structure.GetObj<GameObject>("skill2");
        CanvasGroup skill2Group = skill2.GetComponent<CanvasGroup>();
        if (skill2Group)
        {
            skill2Group.blocksRaycasts = true;
            skill2Group.ignoreParentGroups = true;
        }
        teachObj.SetActive(true);
        GlobalFunction.CloseTip();
        m_isShowEquipSkillTeack = true;
    }

    private bool m_isShowEquipSkillTeack;

    private void CloseEquipSkillTeack()
    {
        if (m_isShowEquipSkillTeack)
        {
            WalnutUiStructure structure = equipInitiativeSkillPanel.GetComponent<WalnutUiStructure>();
            GameObject teachObj = structure.GetObj<GameObject>("TeachEq");
            GameObject skill2 = structure.GetObj<GameObject>("skill2");
            GlobalFunction.ResetBtnCanClick(skill2);
            teachObj.SetActive(false);
            m_isShowEquipSkillTeack = false;
        }
    }
    #endregion

    #region 秘籍教学

    /// <summary>
    /// Passive tutorial steps 1 to 6 target the passive tab toggle, the first card, the info-panel
    /// upgrade button, manual level-up, the info-panel equip button, and the picker's first slot;
    /// each display step closes the one before it.
    /// </summary>
    private void CheckPSkillBTTeach()
    {
        PlayerData.Inst.playerTeach.AddNextStep(PSkillBTTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step1);
        PlayerData.Inst.playerTeach.DoNextStep();
    }
    /// <summary>
    /// Blocks the screen and leaves only the passive tab toggle clickable.
    /// </summary>
    private void PSkillBTTeach()
    {
        CanvasGroup group = gameObject.GetComponent<CanvasGroup>();
        if (group)
        {
            group.blocksRaycasts = false;
        }
        CanvasGroup skillToggleGroupR = SecretWaluntParams.gameObject.GetComponent<CanvasGroup>();

        if (skillToggleGroupR != null)
        {
            skillToggleGroupR.blocksRaycasts = true;
            skillToggleGroupR.ignoreParentGroups = true;
        }
        PSkillTeach1.SetActive(true);
        UITips.SetTeachTipInfo("请点击切换到秘籍");
        m_isShowPSkillBTTeach = true;
    }

    private bool m_isShowPSkillBTTeach;

    private void ClosePSkillBTTeach()
    {
        if (m_isShowPSkillBTTeach)
        {
            GlobalFunction.ResetBtnCanClick(SecretWaluntParams.gameObject);
            GlobalFunction.CloseTip();
            PSkillTeach1.SetActive(false);
            m_isShowPSkillBTTeach = false;
        }
    }

    private void CheckPSkillTeach()
    {
        PlayerData.Inst.playerTeach.AddNextStep(PSkillTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step2);
        PlayerData.Inst.playerTeach.DoNextStep();
    }

    /// <summary>
    /// Closes the tab highlight, then leaves only the first passive card's button clickable.
    /// </summary>
    private void PSkillTeach()
    {
        ClosePSkillBTTeach();
        CanvasGroup group = gameObject.GetComponent<CanvasGroup>();
        if (group)
        {
            group.blocksRaycasts = false;
        }

        GameObject bookInfo = GetFirstPSkill();
        WalnutUiStructure structure = bookInfo.GetComponent<WalnutUiStructure>();
        GameObject teachObj = structure.GetObj<GameObject>("PSkillbutton");
        CanvasGroup teachGroup = teachObj.GetComponent<CanvasGroup>();
        if (teachGroup)
        {
            teachGroup.blocksRaycasts = true;
            teachGroup.ignoreParentGroups = true;
        }
        PSkillTeach2.SetActive(true);
        m_isShowPSkillTeach = true;
    }

    private bool m_isShowPSkillTeach;

    private void ClosePSkillTeach()
    {
        if (m_isShowPSkillTeach)
        {

            GameObject bookInfo = GetFirstPSkill();
            WalnutUiStructure structure = bookInfo.GetComponent<WalnutUiStructure>();
            GameObject teachObj = structure.GetObj<GameObject>("PSkillbutton");

            GlobalFunction.ResetBtnCanClick(teachObj);
            PSkillTeach2.SetActive(false);
            m_isShowPSkillTeach = false;
        }
    }

    private void CheckPSkillUpTeach()
    {
        PlayerData.Inst.playerTeach.AddNextStep(PSkillUpTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step3);
        PlayerData.Inst.playerTeach.DoNextStep();
    }

    /// <summary>
    /// Leaves only the info panel's upgrade button clickable.
    /// </summary>
    private void PSkillUpTeach()
    {
        ClosePSkillTeach();

        CanvasGroup group = gameObject.GetComponent<CanvasGroup>();
        if (group)
        {
            group.blocksRaycasts = false;
        }

        WalnutUiStructure structure = passtiveSkillInfoPanel.GetComponent<WalnutUiStructure>();
        GameObject teachObj = structure.GetObj<GameObject>("UpgradeBtn");
        CanvasGroup equipGroup = teachObj.GetComponent<CanvasGroup>();
        if (equipGroup)
        {
            equipGroup.blocksRaycasts = true;
            equipGroup.ignoreParentGroups = true;
        }
        PSkillTeach3.SetActive(true);
        m_isShowPSkillUpTeach = true;
    }

    private bool m_isShowPSkillUpTeach;

    private void ClosePSkillUpTeach()
    {
        if (m_isShowPSkillUpTeach)
        {
            WalnutUiStructure structure = passtiveSkillInfoPanel.GetComponent<WalnutUiStructure>();
            GameObject teachObj = structure.GetObj<GameObject>("UpgradeBtn");
            GlobalFunction.ResetBtnCanClick(teachObj);
            PSkillTeach3.SetActive(false);
            m_isShowPSkillUpTeach = false;
        }
    }

    private void CheckPSkillStrongTeach()
    {
        PlayerData.Inst.playerTeach.AddNextStep(PSkillStrongTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step4);
        PlayerData.Inst.playerTeach.DoNextStep();
    }

    /// <summary>
    /// Leaves only the manual level-up button of the level-up panel clickable.
    /// </summary>
    private void PSkillStrongTeach()
    {
        ClosePSkillUpTeach();
        CanvasGroup group = gameObject.GetComponent<CanvasGroup>();
        if (group)
        {
            group.blocksRaycasts = false;
        }

        WalnutUiStructure structure = passtiveLevelUpInfoPanel.GetComponent<WalnutUiStructure>();
        GameObject teachObj = structure.GetObj<GameObject>("HandUpBtn");
        CanvasGroup equipGroup = teachObj.GetComponent<CanvasGroup>();
        if (equipGroup)
        {
            equipGroup.blocksRaycasts = true;
            equipGroup.ignoreParentGroups = true;
        }
        PSkillTeach4.SetActive(true);
        m_isShowPSkillStrongTeach = true;
    }

    private bool m_isShowPSkillStrongTeach;

    private void ClosePSkillStrongTeach()
    {
        if (m_isShowPSkillStrongTeach)
        {
            WalnutUiStructure structure = passtiveLevelUpInfoPanel.GetComponent<WalnutUiStructure>();
            GameObject teachObj = structure.GetObj<GameObject>("HandUpBtn");
            GlobalFunction.ResetBtnCanClick(teachObj);
            PSkillTeach4.SetActive(false);
            m_isShowPSkillStrongTeach = false;
        }
    }

    private void CheckClicEquipPSkillBTTeach()
    {
        PlayerData.Inst.playerTeach.AddNextStep(ClicEquipPSkillBTTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step5);
        PlayerData.Inst.playerTeach.DoNextStep();
    }

    /// <summary>
    /// Leaves only the info panel's equip button clickable.
    /// </summary>
    private void ClicEquipPSkillBTTeach()
    {
        ClosePSkillStrongTeach();

        CanvasGroup group = gameObject.GetComponent<CanvasGroup>();
        if (group)
        {
            group.blocksRaycasts = false;
        }

        WalnutUiStructure structure = passtiveSkillInfoPanel.GetComponent<WalnutUiStructure>();
        GameObject teachObj = structure.GetObj<GameObject>("EquipBtn");
        CanvasGroup equipGroup = teachObj.GetComponent<CanvasGroup>();
        if (equipGroup)
        {
            equipGroup.blocksRaycasts = true;
            equipGroup.ignoreParentGroups = true;
        }
        PSkillTeach5.SetActive(true);
        m_isShowClicEquipPSkillBTTeach = true;
    }

    private bool m_isShowClicEquipPSkillBTTeach;

    private void CloseClicEquipPSkillBTTeach()
    {
        if (m_isShowClicEquipPSkillBTTeach)
        {
            WalnutUiStructure structure = passtiveSkillInfoPanel.GetComponent<WalnutUiStructure>();
            GameObject teachObj = structure.GetObj<GameObject>("EquipBtn");
            GlobalFunction.ResetBtnCanClick(teachObj);
            PSkillTeach5.SetActive(false);
            m_isShowClicEquipPSkillBTTeach = false;
        }
    }

    private void CheckEquipPSkillTeach()
    {
        PlayerData.Inst.playerTeach.AddNextStep(EquipPSkillTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step6);
        PlayerData.Inst.playerTeach.DoNextStep();
    }

    /// <summary>
    /// Leaves only the picker's first slot clickable; OnEquipPasstiveSkill closes this step.
    /// </summary>
    private void EquipPSkillTeach()
    {
        CloseClicEquipPSkillBTTeach();
        CanvasGroup group = gameObject.GetComponent<CanvasGroup>();
        if (group)
        {
            group.blocksRaycasts = false;
        }

        WalnutUiStructure structure = equipPasstiveSkillPanel.GetComponent<WalnutUiStructure>();
        GameObject teachObj = structure.GetObj<GameObject>("skill1");
        CanvasGroup equipGroup = teachObj.GetComponent<CanvasGroup>();
        if (equipGroup)
        {
            equipGroup.blocksRaycasts = true;
            equipGroup.ignoreParentGroups = true;
        }
        PSkillTeach6.SetActive(true);
        m_isShowEquipPSkillTeach = true;
    }

    private bool m_isShowEquipPSkillTeach;

    /// <summary>
    /// Final passive step: restores raycasts on the screen, clears the first slot's click state,
    /// and calls SetNextType with the PasstiveSkill type.
    /// </summary>
    private void CloseEquipPSkillTeach()
    {
        if (m_isShowEquipPSkillTeach)
        {
            CanvasGroup group = gameObject.GetComponent<CanvasGroup>();
            if (group)
            {
                group.blocksRaycasts = true;
            }

            WalnutUiStructure structure = equipPasstiveSkillPanel.GetComponent<WalnutUiStructure>();
            GameObject teachObj = structure.GetObj<GameObject>("skill1");
            GlobalFunction.ResetBtnCanClick(teachObj);
            PSkillTeach6.SetActive(false);

            PlayerData.Inst.playerTeach.SetNextType(PlayerTeach.Type.PasstiveSkill);

            m_isShowEquipPSkillTeach = false;
        }
    }
    #endregion

    #endregion



    private bool SlideOnOff = false;
    private Vector3 ve3;

    /// <summary>
    /// The cap is the highest level among the listed characters times a config factor, cut to an
    /// int; the level must be strictly below it. Example: highest level 30 and factor 1.5 give 45,
    /// so 44 passes and 45 does not. With no characters the cap is 0 and nothing passes.
    /// </summary>
    public bool IfPasstiveSkillCanUpgrade(int passtiveSkillLevel)
    {
        float upgradePasstiveSkillFixedParam = Global.GetGameConfigFloat(Global.GameConfigType.UpgradePasstiveSkillFixedParam, 0);

        int playerMaxLevelInBattleReserveRole = 0;
        List<int> characterIdList = PlayerCharactersInfo.Inst().GetCharacterCount();
        for (int i = 0; i < characterIdList.Count; i++)
        {
            int level = PlayerCharactersInfo.Inst().LoadLevelByKey(characterIdList[i]);
            if (playerMaxLevelInBattleReserveRole < level)
            {
                playerMaxLevelInBattleReserveRole = level;
            }
        }

        int maxEquiptedPSkillLevel = (int)(playerMaxLevelInBattleReserveRole * upgradePasstiveSkillFixedParam);
        return passtiveSkillLevel < maxEquiptedPSkillLevel;
    }

    /// <summary>
    /// Saves player data, items, active skill data and passive skill data, in that order.
    /// </summary>
    public void SaveData()
    {
        PlayerData.Inst.SavePlayerData();
        PlayerData.Inst.playerItem.SaveData();
        PlayerData.Inst.playerSkill.SaveISData();
        PlayerData.Inst.playerSkill.SavePSData();
    }

    /// <summary>
    /// Cycles NowadayChooseID through 1 to the player unit row count, wrapping from the last back
    /// to 1 (with 3 rows, 3 goes to 1). It updates the lock overlays, redraws the active tab while
    /// that character's skills are loaded, restores them, and starts the anchor slide to 3 * (id -
    /// 1).
    /// </summary>
    public void HandoverCharactersButtonOnClick()
    {
        if (NowadayChooseID == VelbeRio.Table.TableManager.GetPlayerUnitAttributeCount())
        {
            NowadayChooseID = 1;
        }
        else
        {
            NowadayChooseID++;
        }
        isBuy=PlayerCharactersInfo.Inst().Loadisbuy(NowadayChooseID);
        if (isBuy)
        {
            isNoHave.SetActive(false);
            isToBuy.SetActive(false);
        }
        else
        {
            isNoHave.SetActive(true);
            isToBuy.SetActive(true);
        }
        
        PlayerData.Inst.playerSkill.loadSkillByKey(NowadayChooseID);
        ShowSkillOrSecret(true);
        PlayerData.Inst.playerSkill.RecoverSkillBookInfo();
        SetSlideOnOff(new Vector3(3 * (NowadayChooseID - 1), 0, 0));
        Debug.Log("切换角色");
    }

    /// <summary>
    /// id is zero-based, while the prefab name takes id + 1. Each model is placed at x = -3 * id
    /// under the anchor, with its Actor disabled, its Rigidbody removed, and the idle action
    /// looping.
    /// </summary>
    private void CreateModel(int id, GameObject[] meshObj)
    {
        Actor actor = null;
        GameObject prefab = (GameObject)Resources.Load(Spawner.Path + GlobalFunction.GetPlayerPrefabName(id + 1));

        meshObj[id] = GameObject.Instantiate(prefab);
        actor = meshObj[id].GetComponent<Actor>();
        actor.CreateShowManagers();
        actor.transform.SetParent(modelAnchor.transform);
        actor.transform.localPosition = new Vector3(-3 * id, 0, 0);
        actor.transform.localScale = Vector3.one;
        actor.transform.localEulerAngles = new Vector3(0, 331, 0);
        actor.enabled = false;
        GameObject.Destroy(actor.GetComponent<Rigidbody>());
        actor.m_actionManager.PlayLoop(Global.ActionIdle);
    }

    /// <summary>
    /// Resets the browsed character to the selected one and moves the anchor straight to 3 * (id -
    /// 1), without the slide.
    /// </summary>
    public void SetModelAnchorPos()
    {
        NowadayChooseID = PlayerData.Inst.selectTempId;
        modelAnchor.transform.localPosition = new Vector3(3 * (NowadayChooseID - 1), 0, 0);
        isBuy = PlayerCharactersInfo.Inst().Loadisbuy(NowadayChooseID);
        if (isBuy)
        {
            isNoHave.SetActive(false);
            isToBuy.SetActive(false);
        }
        else
        {
            isNoHave.SetActive(true);
            isToBuy.SetActive(true);
        }
    }

    /// <summary>
    /// Stores the target and arms FromtoGoal, which Update runs each frame.
    /// </summary>
    public void SetSlideOnOff(Vector3 vvv)
    {
        ve3 = vvv;
        SlideOnOff = true;
    }

    /// <summary>
    /// Each frame moves the anchor by deltaTime * 7 of the remaining distance, and snaps to the
    /// target once x is within 0.001. Example: at 60 fps about 12% of the gap closes per frame.
    /// Only x is tested, which suits targets that differ only in x.
    /// </summary>
    public void FromtoGoal()//转位移动UI
    {
        if (SlideOnOff)
        {
            modelAnchor.transform.localPosition = Vector3.Lerp(modelAnchor.transform.localPosition, ve3, Time.deltaTime * 7);
            if (Mathf.Abs(modelAnchor.transform.localPosition.x - ve3.x) < 0.001f)
            {
                modelAnchor.transform.localPosition = ve3;
                SlideOnOff = false;
            }
        }
    }
    /// <summary>
    /// True until SetCreateModel has built the models once for this instance.
    /// </summary>
    private bool isSet = true;
    private bool isBuy = true;//角色模型切换询问是否拥有。。显示解锁
    /// <summary>
    /// Builds one model per player unit row, indices 0 to count - 1, on the first call only.
    /// </summary>
    public void SetCreateModel()
    {
        if (isSet)
        {
            int playerCount = TableManager.GetPlayerUnitAttributeCount();
            GameObject[] meshObj = new GameObject[playerCount];
            for (int i = 0; i < playerCount; i++)
            {
                CreateModel(i, meshObj);
            }
            isSet = false;
        }
    }

    /// <summary>
    /// Static, so a value set by another screen before this one opens decides where Back goes.
    /// </summary>
    private static Global.BackUIType backType;

    public static void SetUIBackType(Global.BackUIType type)
    {
        backType = type;
    }

    /// <summary>
    /// ReadyUI returns to the home form. MainUI first closes the back-button tutorial step, then
    /// returns to the main UI. Any other value returns to the main UI.
    /// </summary>
    public void Back()
    {
        PlayAudioButton();
        if (backType == Global.BackUIType.ReadyUI)
        {
            GlobalFunction.GetUIManager().CloseUI((int)UIDefine.E_UIName.Skill, true);
            GlobalFunction.GetUIManager().SetUIActive((int)UIDefine.E_UIName.HomeGameForm, false, true);
        }
        else if (backType == Global.BackUIType.MainUI)
        {
            CloseBackTeach();
            GlobalFunction.GetUIManager().CloseUI((int)UIDefine.E_UIName.Skill, true);
            GlobalFunction.GetUIManager().SetUIActive((int)UIDefine.E_UIName.MainUI, false, true);
        }
        else
        {
            GlobalFunction.GetUIManager().CloseUI((int)UIDefine.E_UIName.Skill, true);
            GlobalFunction.GetUIManager().SetUIActive((int)UIDefine.E_UIName.MainUI, false, true);
        }
    }

    #region 主动技能购买

    /// <summary>
    /// Slot click: loads the browsed character's skills and item list, finds the slot's book in the
    /// item list with IndexOf, scrolls there and marks it, then restores both. The two Recover
    /// calls must follow the reads. An empty slot, or a book not in the list, changes nothing on
    /// screen.
    /// </summary>
    public void OnChooseInitialtiveSkill(WalnutUIParams wup)
    {
        PlayerData.Inst.playerSkill.loadSkillByKey(NowadayChooseID);
        PlayerData.Inst.playerItem.LoadinitiativeItemByKey(NowadayChooseID);
        int index = wup.intParam;
        ItemBookInfo itemBookInfo = PlayerData.Inst.playerSkill.initiativeSkillBookInfo[index];
        if (itemBookInfo.itemBookId > 0)
        {
            int skillItemIndex = PlayerData.Inst.playerItem.initiativeItemBook.IndexOf(itemBookInfo);
            if (skillItemIndex > -1)
            {
                UIScrollTool uist = initiativeSkill.GetComponent<UIScrollTool>();
                uist.TargetSkillItem(skillItemIndex, .3f);
                SetInitiativeSkillMark(skillItemIndex);
            }
        }
        PlayerData.Inst.playerSkill.RecoverSkillBookInfo();
        PlayerData.Inst.playerItem.RecoverinitiativeItemList();
    }

    private int buyType;//1点击购买技能2 点击主动技能slot槽位购买3，被动技能slot槽位

    /// <summary>
    /// Does nothing when no dialog is assigned. Otherwise it shows the dialog and stores the type;
    /// type 1 uses one price text, and types 2 and 3 share the other.
    /// </summary>
    public void ShowBeSureBuy(int type)
    {
        if (BeSuer_Buy)
        {
            BeSuer_Buy.SetActive(true);
            buyType = type;
            switch (buyType)
            {
                case 1:
                    BuyNumInfo.text = "是否花费 6 元解锁";
                    break;
                default:
                    BuyNumInfo.text = "是否花费 2 元解锁";
                    break;
            }

        }
    }



    //点击确定，补充----------充值宝石
    public void ClickBeSureBT()
    {
        // With the SDK open, it sets ClientMgr.IsBuySkillOrSolt and starts a payment through
        // SDKConector, with product id 14 for type 1 and 13 otherwise. Without the SDK,
        // BuyBackHandle applies the purchase at once.
        if (ClientMgr.IsSDKOpen)
        {
            ClientMgr.IsBuySkillOrSolt = true;
            switch (buyType)
            {
                case 1:
                    SDKConector.Inst().DoPay(14);
                    break;
                default:
                    SDKConector.Inst().DoPay(13);
                    break;
            }
        }
        else
        {
            BuyBackHandle();
        }
    }



    //点击取消，取消充值宝石操作
    public void CloseBeSureBuy()
    {
        if (BeSuer_Buy.activeSelf)
        {
            BeSuer_Buy.SetActive(false);
        }
    }

    //充值回掉
    public void BuyBackHandle()
    {
        // Applies the purchase picked by buyType: 1 unlocks curSelItemBookId and rebuilds the
        // browsed list, 2 opens an active slot, and 3 opens passive slot CurPSIndex + 1; each then
        // redraws its view and resources. Other types change nothing. It then shows tip string
        // 120, clears the SDK flag and closes the dialog.
        switch (buyType)
        {
            case 1:
                PlayerData.Inst.playerSkill.BuySkillByRMB(curSelItemBookId);
                RefreshInitiativeSkillItem(NowadayChooseID);
                GlobalFunction.RefreshRes();
                break;
            case 2:
                PlayerData.Inst.playerSkill.BuyInitiativeSlotByRMB();
                RefreshEquipedISkill();
                GlobalFunction.RefreshRes();
                break;
            case 3:
                PlayerData.Inst.playerSkill.BuyPasstiveSlotByRMB(CurPSIndex + 1);
                RefreshEquipedPSkill();
                GlobalFunction.RefreshRes();
                break;
        }
        UITips.SetFailInfo(Global.GetString(120));
        ClientMgr.IsBuySkillOrSolt = false;
        CloseBeSureBuy();
    }


    #endregion
}
