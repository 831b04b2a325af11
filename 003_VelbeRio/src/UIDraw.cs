/*
 * Runs a draw screen paid in gold or HC, with single and ten-pull variants. Each button first
 * checks the balance. With both network flags on, it sends a typed request to the server.
 * Otherwise it deducts the cost and rolls awards locally from Table_Draw lists. Both paths end in
 * RefreshAwardShow, which builds a result tile per award, credits locally handled items and saves.
 * The guaranteed and ordinary pools are split once in Awake. A tutorial check, run half a second
 * after each enable, can restrict input to the HC single-draw button or the close button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using VelbeRio.Table;

public class  UIDraw : UIControl
{
    public static UIDraw Active;
    public Text goldText;
    public Text hcText;
    public Text goldOneText;
    public Text goldTenText;
    public Text oneDiamondText;
    public Text tenDiamondText;
    public Button goldOne;
    public Button goldTen;
    public Button OneDiamond;
    public Button TenDiamond;
    public GameObject Tip;
    public GameObject Grid;
    public GameObject debris_Tip;
    public GameObject debris_one;
    public GameObject debris_two;
    public GameObject Teach_HCCall;
    public GameObject Button_Close;
    public GameObject Teach_Back;
    GameObject prefab;
    /// <summary>
    /// Counts of guaranteed entries returned by CopyList in Awake.
    /// </summary>
    int goldcountSure;
    int diamoncountSure;
    /// <summary>
    /// Pools split by CopyList. Sure entries feed the first slot of a ten-pull, and non-sure
    /// entries feed the other nine.
    /// </summary>
    private List<Table_Draw> diamondDrectionsure = new List<Table_Draw>();
    private List<Table_Draw> diamondDrectionNoSure = new List<Table_Draw>();
    private List<Table_Draw> goldDDrectionsure = new List<Table_Draw>();
    private List<Table_Draw> goldDrectionNoSure = new List<Table_Draw>();
    /// <summary>
    /// Awards of the current local draw. RandomInList and FirstDiamonFuntion append to it, and it
    /// is cleared on enable, in CloseTip and in BackToMainUI.
    /// </summary>
    private List<Table_Draw> returngoodslist = new List<Table_Draw>();
    /// <summary>
    /// Read from PlayerData.Inst when the component is constructed, which happens before Awake
    /// runs.
    /// </summary>
    private List<ItemBookInfo> passtiveSkillList = PlayerData.Inst.playerItem.passtiveItemBook;
    int OnceGoldNum;
    int TenGoldNum;
    int OnceDiamondNum;
    int TenDiamondNum;
    /// <summary>
    /// First-diamond-draw flag, loaded under key in Awake and written after the first local HC
    /// single draw.
    /// </summary>
    string isfirst;
    /// <summary>
    /// Draws made since the screen was last left. BackToMainUI uses a nonzero count to decide
    /// whether to push game data.
    /// </summary>
    int LottoryCount = 0;
    string key = "firstDiameon";
    bool m_isShowHCCallTeach = false;
    bool m_isShowBackBTTeach = false;

    /// <summary>
    /// The draw tables are loaded before CopyList splits them, because CopyList reads the loaded
    /// lists. Child 0 of Grid is kept as the tile template, and ClearTips never destroys it.
    /// </summary>
    void Awake()
    {
        Active = this;
        JudgeIsFirstDiamon();
        if (ClientMgr.useNet)
        {
            Table_Draw.instance.LoadTableByNet();

        }
        else
        {
            Table_Draw.instance.LoadDrawData();
        }
        gameObject.SetActive(false);
        prefab = Grid.transform.GetChild(0).gameObject;
        gameObject.SetActive(false);
        diamoncountSure = CopyList(Table_Draw.instance.DiamondDrawDataList, diamondDrectionsure, diamondDrectionNoSure);
        goldcountSure = CopyList(Table_Draw.instance.GoldDrawDataList, goldDDrectionsure, goldDrectionNoSure);
    }

    /// <summary>
    /// With both network flags on, costs come from params 0 to 3 of game config row 30. Otherwise
    /// they come from the draw table. int.Parse throws if a param is not numeric.
    /// </summary>
    void InitConsume()
    {
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            Tab_GameConfig config = TableManager.GetGameConfigByID(30);
            OnceGoldNum = int.Parse(config.GetParambyIndex(0));
            TenGoldNum = int.Parse(config.GetParambyIndex(1));
            OnceDiamondNum = int.Parse(config.GetParambyIndex(2));
            TenDiamondNum = int.Parse(config.GetParambyIndex(3));
        }
        else
        {
            OnceGoldNum = Table_Draw.instance.OneGoldNum;
            TenGoldNum = Table_Draw.instance.TenGoldNum;
            OnceDiamondNum = Table_Draw.instance.OneDiamondNum;
            TenDiamondNum = Table_Draw.instance.TenDiamondNum;
        }
        goldOneText.text = OnceGoldNum.ToString();
        goldTenText.text = TenGoldNum.ToString();
        oneDiamondText.text = OnceDiamondNum.ToString();
        tenDiamondText.text = TenDiamondNum.ToString();
    }

    void OnEnable()
    {
        RefreshRes();
        JudegeIsDraw();
        returngoodslist.Clear();
        InitConsume();
        // The tutorial check runs half a second after enabling rather than at once.
        Invoke("CheckTeach", 0.5f);
    }

    /// <summary>
    /// 判断是否第一次钻石抽签
    /// </summary>
    void JudgeIsFirstDiamon()
    {
            isfirst = PlayerSetting.GetPlayerData(key);
    }

    void JudegeIsDraw()
    {
    }
    /// <summary>
    /// All four draw buttons follow this pattern. A short balance shows a tip and opens the shop.
    /// With both network flags on, the server is asked with DrawType 1 for gold single, 2 for gold
    /// ten, 3 for HC single and 4 for HC ten. Otherwise the draw runs locally and LottoryCount
    /// grows.
    /// </summary>
    public void OnClickOneGoldButton()
    {
        PlayAudioButton();
        if (PlayerData.Inst.Gold >= OnceGoldNum)
        {
            if (ClientMgr.useNet && ClientMgr.useNetPD)
            {
                ProtoMsg.DrawSend sendData = new ProtoMsg.DrawSend();          
                sendData.DrawType = 1;
                MsgDrawHundler.CG_Msg_Draw(sendData);
            }
            else
            {
                PlayerData.Inst.SubGold(OnceGoldNum);
                RefreshRes();
                ShowTip();
                Goldpackage();
                RefreshAwardShow(returngoodslist);
                LottoryCount++;
                if (ClientMgr.useDataEye)
                    SDKManager.GetInstance().Event("抽签", "金币单抽");
            }
        }
        else
        {
            UITips.SetFailInfo(Global.GetString(52));
            UIShop.ShowShopUI(ShopItemType.Gold);
        }
    }

    public void OnClickTenGoldButton()
    {
        PlayAudioButton();
        if (PlayerData.Inst.Gold >= TenGoldNum)
        {
            if (ClientMgr.useNet && ClientMgr.useNetPD)
            {
                ProtoMsg.DrawSend sendData = new ProtoMsg.DrawSend();
                sendData.DrawType = 2;
                MsgDrawHundler.CG_Msg_Draw(sendData);
            }
            else
            {
                PlayerData.Inst.SubGold(TenGoldNum);
                RefreshRes();
                TenGoldlistFuntion();
                RefreshAwardShow(returngoodslist);
                ShowTip();
                LottoryCount++;
                if (ClientMgr.useDataEye)
                    SDKManager.GetInstance().Event("抽签", "金币十连抽");

            }
        }
        else
        {
            UITips.SetFailInfo(Global.GetString(52));
            UIShop.ShowShopUI(ShopItemType.Gold);
        }
    }

    public void OnClickOneDiamondButton()
    {
        PlayAudioButton();
        if (PlayerData.Inst.HC >= OnceDiamondNum)
        {
            if (ClientMgr.useNet && ClientMgr.useNetPD)
            {
                ProtoMsg.DrawSend sendData = new ProtoMsg.DrawSend();
                sendData.DrawType = 3;
                MsgDrawHundler.CG_Msg_Draw(sendData);
            }
            else
            {
                PlayerData.Inst.SubHC(OnceDiamondNum);
                RefreshRes();
                // Until the flag has been saved, the local HC single draw grants the whole
                // first-draw list. Saving the flag afterwards makes later single draws roll from
                // DiamondDrawDataList.
                if(isfirst.Equals(string.Empty))
                {
                    FirstDiamonFuntion();
                    isfirst = "dontfirst";
                    PlayerSetting.SavePlayerData(key, isfirst);
                }
                else
                {
                    OneDiamondFuntion();
                }
                RefreshAwardShow(returngoodslist);
                ShowTip();
                if (ClientMgr.useDataEye)
                    SDKManager.GetInstance().Event("抽签", "硬通货单抽");
                LottoryCount++;
                // The HC-call tutorial step is ended here, in the local single HC draw branch.
                if (m_isShowHCCallTeach)
                {
                    CloseHCCallTeach();
                }
            }
        }
        else
        {
            UITips.SetFailInfo(Global.GetString(121));
            UIShop.ShowShopUI(ShopItemType.HC);
        }
    }

    public void OnClickTenDiamondButton()
    {
        PlayAudioButton();
        if (PlayerData.Inst.HC >= TenDiamondNum)
        {
            if (ClientMgr.useNet && ClientMgr.useNetPD)
            {
                ProtoMsg.DrawSend sendData = new ProtoMsg.DrawSend();
                sendData.DrawType = 4;
                MsgDrawHundler.CG_Msg_Draw(sendData);
            }
            else
            {
                PlayerData.Inst.SubHC(TenDiamondNum);
                RefreshRes();
                TenDiamonlist();
                RefreshAwardShow(returngoodslist);
                ShowTip();
                if (ClientMgr.useDataEye)
                    SDKManager.GetInstance().Event("抽签", "硬通货十连抽");
                LottoryCount++;

            }
        }
        else
        {
            UITips.SetFailInfo(Global.GetString(121));
            UIShop.ShowShopUI(ShopItemType.HC);
        }
    }

    /// <summary>
    /// Handles a server reply. Player data is replaced from the reply and awards are shown from its
    /// item list, so nothing is rolled locally.
    /// </summary>
    public void DrawServersCallBack(ProtoMsg.GetDrawAwardBack_ back)
    {
        GlobalFunction.SetPlayerData(back.PlayerData);
        ShowTip();
        RefreshAwardShow(GetReturnGoodsListByItemInfo(back.DrawItemList));
    }

    /// <summary>
    /// Maps each returned item id to the first DrawDataList entry with that ItemID and sets that
    /// entry's currentNum to the returned count. Ids without a match are dropped. The entries are
    /// the table's own objects, so the shared row's currentNum changes.
    /// </summary>
    private List<Table_Draw> GetReturnGoodsListByItemInfo(List<ProtoMsg.DrawItem_> drawitemlist)
    {
        List<Table_Draw> defaultlist = new List<Table_Draw>();
        for (int i = 0; i < drawitemlist.Count;i++ )
        {
            foreach(var item in Table_Draw.Init.DrawDataList)
            {
                if (item.ItemID ==drawitemlist[i].itemid )
                {
                    item.currentNum = drawitemlist[i].count;
                    defaultlist.Add(item);
                    break;
                }
            }
        }
        return defaultlist;
    }

    #region 普通按钮事件
    /// <summary>
    /// 抽取的物品
    /// </summary>
    void Goldpackage()
    {
        // A single gold draw rolls across the whole gold list, sure and non-sure entries alike.
        RandomInList(Table_Draw.instance.GoldDrawDataList, returngoodslist);
    }

    /// <summary>
    /// One roll comes from the guaranteed pool and nine from the others, so a ten-pull yields at
    /// most ten awards.
    /// </summary>
    void TenGoldlistFuntion()
    {
        // 保证卡
        RandomInList(goldDDrectionsure, returngoodslist);
        for (int i = 0; i < 9; ++i)
        {
            RandomInList(goldDrectionNoSure, returngoodslist);
        }
    }
    #endregion

    /// <summary>
    /// Every entry of the first-draw list is added, each with its own random quantity.
    /// </summary>
    void FirstDiamonFuntion()
    {
        List<Table_Draw> drawdatas = Table_Draw.instance.FirstDiamondDrawDataList;
        for (int i = 0; i < drawdatas.Count; i++)
        {
            drawdatas[i].currentNum = RandomNum(drawdatas[i]);
            returngoodslist.Add(drawdatas[i]);
        }
    }

    //钻石抽取的物品
    void OneDiamondFuntion()
    {
        int value = CalculateProbability();
        if (Table_Draw.instance.DiamondDrawDataList.Count > 0)
            RandomInList(Table_Draw.instance.DiamondDrawDataList, returngoodslist);
    }

    void TenDiamonlist()
    {
        // 保证卡
        RandomInList(diamondDrectionsure, returngoodslist);
        TenDiamonListRandom();
    }

    /// <summary>
    /// Weighted pick: value is 1 to 1000, and Probability is summed entry by entry until the sum
    /// reaches value. With weights 300, 500, 200 and value 650, the sums are 300 (no) and 800
    /// (yes), so the second entry wins. An empty list, or weights that total less than value, add
    /// nothing. The picked entry gets a fresh quantity before it is added.
    /// </summary>
    void RandomInList(List<Table_Draw> sureList, List<Table_Draw> AwardList)
    {
        int value = CalculateProbability();
        if (sureList.Count > 0)
        {
            int count = 0;
            for (int i = 0; i < sureList.Count; ++i)
            {
                count += sureList[i].Probability;
                if (value <= count)
                {
                    sureList[i].currentNum = RandomNum(sureList[i]);
                    AwardList.Add(sureList[i]);
                    break;
                }
            }
        }
    }

    void TenDiamonListRandom()
    {
        for (int i = 0; i < 9; ++i)
        {
            RandomInList(diamondDrectionNoSure, returngoodslist);
        }
    }

    /// <summary>
    /// Ends the back-button tutorial step if it is shown. If draws were made while useNet is off
    /// and UseSFNet is on, game data is saved through GameDataManager. Then UI 12 closes, UI 6 is
    /// activated, and awards and tiles are cleared.
    /// </summary>
    public void BackToMainUI()
    {
        if (m_isShowBackBTTeach)
        {
            CloseBackTeach();
        }
        if (LottoryCount > 0)
        {
            LottoryCount = 0;
            if (!ClientMgr.useNet && ClientMgr.UseSFNet)
            {
                GameDataManager.GetInstance().SetGameData(false);
            }
        }
        PlayAudioButton();
        // 换回主页面
        GlobalFunction.GetUIManager().CloseUI(12);
        GlobalFunction.GetUIManager().SetUIActive(6, false, true);
        returngoodslist.Clear();
        ClearTips();
    }

    // 切换商店
    public void OpenShop(int type)
    {
        UIShop.ShowShopUI((ShopItemType)type);
        PlayAudioButton();
    }

    /// <summary>
    /// Splits source by sure: 1 goes to the guaranteed list and is counted, 0 goes to the other
    /// list, and any other value goes to neither. Returns the guaranteed count.
    /// </summary>
    int CopyList(List<Table_Draw> source, List<Table_Draw> drectionsure, List<Table_Draw> drectionNoSure)
    {
        int count = 0;
        for (int i = 0; i < source.Count; i++)
        {
            if (source[i].sure == 1)
            {
                count++;
                drectionsure.Add(source[i]);

            }
            else if (source[i].sure == 0)
            {
                drectionNoSure.Add(source[i]);

            }
        }
        return count;
    }
    /// <summary>
    /// Integer Random.Range excludes its upper bound, hence max + 1. MinNumGoods 2 and MaxNumGoods
    /// 5 yield 2 through 5.
    /// </summary>
    int RandomNum(Table_Draw draw)
    {
        int min = draw.MinNumGoods;
        int max = draw.MaxNumGoods;
        int value = Random.Range(min, max + 1);
        return value;
    }

    public void RefreshRes()
    {
        goldText.text = PlayerData.Inst.Gold.ToString();
        hcText.text = PlayerData.Inst.HC.ToString();
        JudegeIsDraw();
    }

    /// <summary>
    /// Integer Random.Range(1, 1001) gives 1 through 1000, the scale that RandomInList compares
    /// Probability sums against.
    /// </summary>
    int CalculateProbability()
    {
        return Random.Range(1, 1001);
    }



    void ShowTip()
    {
        Tip.SetActive(true);
    }

    /// <summary>
    /// Dismissing the result clears awards and tiles, then reruns the tutorial check so the next
    /// step can start.
    /// </summary>
    public void CloseTip()
    {
        PlayAudioButton();
        Tip.SetActive(false);
        returngoodslist.Clear();
        ClearTips();
        CheckTeach();
    }

    /// <summary>
    /// Builds one tile per award from the template, showing count, name, icon and background sprite
    /// 13003. Currency items (EquipEffectType 3) are credited only when useNet is off, chosen by
    /// effect param 0. Materials (SaveType 1) and passive skills (SaveType 4) are granted in either
    /// network mode. Ends by refreshing balances and saving all player data.
    /// </summary>
    void RefreshAwardShow(List<Table_Draw> draw)
    {
        for (int i = 0; i < draw.Count; ++i)
        {
            Tab_Item tabItem = TableManager.GetItemByID(draw[i].ItemID);
            GameObject go = UITools.AddChild(Grid, prefab);
            go.name = "Awade" + i;
            go.SetActive(true);
            Image bg = go.transform.FindChild("BG").GetComponent<Image>();
            Image icon = go.transform.FindChild("Icon").GetComponent<Image>();
            Text des = go.transform.FindChild("des").GetComponent<Text>();
            Text num = go.transform.FindChild("Num").GetComponent<Text>();
            num.text = "X" + draw[i].currentNum;
            des.text = Global.GetString(tabItem.Name);
            GlobalFunction.SetSprite(icon,tabItem.Icon);
            GlobalFunction.SetSprite(bg,13003);
            if (tabItem != null)
            {
                if (tabItem.EquipEffectType == 3)//货币类
                {
                    if (!ClientMgr.useNet)
                    {
                        switch (tabItem.GetEquipEffectProbyIndex(0))//1金币 2硬通货 3扫荡卷 4回复体力
                        {
                            case 1:
                                PlayerData.Inst.AddGold(draw[i].currentNum);
                                break;
                            case 2:
                                PlayerData.Inst.AddHC(draw[i].currentNum);
                                break;
                            case 3:
                                PlayerData.Inst.playerItem.AddSweepTicket(draw[i].currentNum);
                                break;
                            case 4:
                                PlayerStrength.Inst().AddStrength(draw[i].currentNum);
                                break;
                            default:
                                break;
                        }
                    }
                }
                else if (tabItem.SaveType == 1)//1材料
                {
                    PlayerData.Inst.playerItem.AddMaterial(draw[i].ItemID, draw[i].currentNum);
                    if (tabItem.Type == 1 && tabItem.SaveType == 1)
                    {
                        int rarity = tabItem.Rank;
                        // Type 1 materials of rank 4 or higher show the Chip overlay instead of
                        // the plain background.
                        if (rarity >= 4)
                        {
                            go.transform.FindChild("Chip").gameObject.SetActive(true);
                            bg.gameObject.SetActive(false);
                        }
                    }

                }
                else if (tabItem.SaveType == 4)//4被动技能
                {
                    GetPasstive(draw[i].ItemID, tabItem.SaveID);
                }

            }
        }
        RefreshRes();
        this.SaveData();
    }

    /// <summary>
    /// Starts at index 1 so the template child is kept. Children are gathered first and destroyed
    /// afterwards.
    /// </summary>
    void ClearTips()
    {
        List<Transform> clenTip = new List<Transform>();
        for (int i = 1; i < Grid.transform.childCount; i++)
        {
            clenTip.Add(Grid.transform.GetChild(i));
        }
        for (int i = 0; i < clenTip.Count; i++)
        {
            Destroy(clenTip[i].gameObject);
        }
    }

    #region 被动技能额外处理
    /// <summary>
    /// Checks every passive book entry whose item SaveID matches. A count of 0 unlocks the entry
    /// with count 1, and any other count converts the duplicate through OnexchangeChip.
    /// </summary>
    void GetPasstive(int itembook, int saveid)
    {
        foreach (ItemBookInfo item in passtiveSkillList)
        {
            if (saveid == item.itemInfo.itemData.SaveID)
            {
                if (item.itemInfo.num == 0)
                {
                    item.itemInfo.isUnlock = true;
                    item.itemInfo.num = 1;

                }
                else
                {
                    OnexchangeChip(item.itemBookId);
                }

            }

        }
    }
    void SaveData()
    {
        PlayerData.Inst.SavePlayerData();
        PlayerData.Inst.playerItem.SaveData();
        PlayerData.Inst.playerSkill.SaveISData();
        PlayerData.Inst.playerSkill.SavePSData();
    }

    /// <summary>
    /// Grants the material and amount at index 0 of the item's requirements, then shows the
    /// conversion tip. A material id of 0 leaves icon and rank at 0, which makes
    /// SucessChangeDebrisTip hide the first slot.
    /// </summary>
    void OnexchangeChip(int itembook)
    {
        ItemBookInfo iteminfo = PlayerData.Inst.playerItem.GetItemBookInfoByID(itembook);
        ItemInfo item = iteminfo.itemInfo;
        int needMaterial1 = item.itemData.GetGetNeedItembyIndex(0);
        int needMaterialNum1 = item.itemData.GetGetItemNumberbyIndex(0);
        PlayerData.Inst.playerItem.AddMaterial(needMaterial1, needMaterialNum1);
        Debug.Log("needMaterial1" + needMaterial1);
        int iconID_1 = 0;
        int rank_1 = 0;
        if(needMaterial1 != 0)
        {
            iconID_1 = TableManager.GetItemByID(needMaterial1).Icon;
            rank_1 = TableManager.GetItemByID(needMaterial1).Rank;
            oldName_1 = Global.GetString(TableManager.GetItemByID(needMaterial1).Name);
        }
        SucessChangeDebrisTip(iconID_1, rank_1, needMaterialNum1);
    }
    string oldName_1;
    string oldName_2;
    /// <summary>
    /// Rank 4 or higher hides the first slot's background, and a lower rank uses sprite 13003. The
    /// second slot is hidden every time before the tip appears.
    /// </summary>
    void SucessChangeDebrisTip(int iconID_1, int rank_1, int needMaterialNum1)
    {
        Image icon_1 = debris_one.transform.FindChild("Icon").GetComponent<Image>();
        Image bg_1 = debris_one.transform.FindChild("DebrisdBg").GetComponent<Image>();
        Text Des_1 = debris_one.transform.FindChild("Text").GetComponent<Text>();
        Image flag = debris_one.transform.FindChild("Image").GetComponent<Image>();

        if(iconID_1 != 0)
        {
            GlobalFunction.SetSprite(icon_1,iconID_1);
            if (rank_1 >= 4)
            {
                bg_1.gameObject.SetActive(false);
            }
            else
            {
                GlobalFunction.SetSprite(bg_1,13003);
            }
            Des_1.text = oldName_1 + "碎片X" + needMaterialNum1.ToString();
        }
        else
        {
            debris_one.SetActive(false);
        }

        debris_two.SetActive(false);
        debris_Tip.SetActive(true);
    }

    public void closeDebrisTip()
    {
        debris_Tip.SetActive(false);
    }
    #endregion


    #region 圆球抽签相关
    /// <summary>
    /// Returns when tutorials are disabled or finished. During the Calling tutorial, step 1 starts
    /// the HC-call hint and step 2 the back-button hint.
    /// </summary>
    void CheckTeach()
    {
        if (DebugController.Inst.notTeach || PlayerData.Inst.playerTeach.IsFinish())
        {
            return;
        }
        PlayerTeach.Type type = PlayerData.Inst.playerTeach.CurrentTeachType;
        if (type == PlayerTeach.Type.Calling)
        {
            switch (PlayerData.Inst.playerTeach.CurrentTeachStep)
            {
                case PlayerTeach.Step.Step1:
                    CheckHCCallTeach();
                    break;

                case PlayerTeach.Step.Step2:
                    CheckBackBTTeach();
                    break;

                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Queues HCCallTeach, marks Step1 ended and runs the queued step.
    /// </summary>
    void CheckHCCallTeach()
    {
        PlayerData.Inst.playerTeach.AddNextStep(HCCallTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step1);
        PlayerData.Inst.playerTeach.DoNextStep();
    }

    /// <summary>
    /// Turns off raycasts for the whole panel while the HC single-draw button's own CanvasGroup
    /// ignores its parents, so only that button takes clicks during the hint.
    /// </summary>
    void HCCallTeach()
    {
        CanvasGroup cv = gameObject.GetComponent<CanvasGroup>();
        if(cv)
        {
            cv.blocksRaycasts = false;
        }
        CanvasGroup group = OneDiamond.gameObject.GetComponent<CanvasGroup>();
        if (group)
        {
            group.blocksRaycasts = true;
            group.ignoreParentGroups = true;
        }
        Teach_HCCall.SetActive(true); 
        UITips.SetTeachTipInfo("请点击抽签按钮");
        m_isShowHCCallTeach = true;
    }

    /// <summary>
    /// Restores panel raycasts, hides the hint and resets the button. The flag makes repeated calls
    /// do nothing.
    /// </summary>
    void CloseHCCallTeach()
    {
        if (m_isShowHCCallTeach)
        {
            CanvasGroup cv = gameObject.GetComponent<CanvasGroup>();
            if (cv)
            {
                cv.blocksRaycasts = true;
            }
            Teach_HCCall.SetActive(false);
            GlobalFunction.CloseTip();
            GlobalFunction.ResetBtnCanClick(OneDiamond.gameObject);

            m_isShowHCCallTeach = false;
        }
    }

    void CheckBackBTTeach()
    {
        PlayerData.Inst.playerTeach.AddNextStep(BackBTTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step2);
        PlayerData.Inst.playerTeach.DoNextStep();
    }

    void BackBTTeach()
    {
        CanvasGroup cv = gameObject.GetComponent<CanvasGroup>();
        if (cv)
        {
            cv.blocksRaycasts = false;
        }
        CanvasGroup group = Button_Close.GetComponent<CanvasGroup>();
        if (group)
        {
            group.blocksRaycasts = true;
            group.ignoreParentGroups = true;
        }
        Teach_Back.SetActive(true);
        UITips.SetTeachTipInfo(Global.GetString(903));
        m_isShowBackBTTeach = true;
    }

    /// <summary>
    /// Besides restoring input, moves the tutorial on to the PasstiveSkill type.
    /// </summary>
    void CloseBackTeach()
    {
        if (m_isShowBackBTTeach)
        {
            CanvasGroup cv = gameObject.GetComponent<CanvasGroup>();
            if (cv)
            {
                cv.blocksRaycasts = true;
            }
            Teach_Back.SetActive(false);
            GlobalFunction.CloseTip();
            GlobalFunction.ResetBtnCanClick(Button_Close);
            PlayerData.Inst.playerTeach.SetNextType(PlayerTeach.Type.PasstiveSkill);
            m_isShowBackBTTeach = false;
        }
    }
    #endregion
}
