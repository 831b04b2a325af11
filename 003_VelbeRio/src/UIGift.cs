/*
 * Runs a gift-pack panel: every gift row from TableManager.GetGift becomes a selectable button,
 * and the selected gift shows its items, counts, artwork, text labels and one action button, whose
 * press buys the gift or grants its contents. Every Set and Refresh method reads
 * giftList[NowSelect], so NowSelect must be valid before any of them runs. Selecting a gift calls
 * RefreshGiftItem, which rebuilds the item list and then runs SetArtImage, SetTextinfo and
 * SetButtonFunction in that order. JudgeGiftIsHave turns the player's saved bought, claimed and
 * recharged data into NowButton, which RechargeOrBuy acts on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using VelbeRio.Table;

public class UIGift : MonoBehaviour
{
    public Text label_0;//内容文字1显示
    public Text label_1;//内容文字2显示
    public Text label_2;//内容文字3显示
    public Text label_3;//内容文字4显示
    public Text label_4;//内容文字5显示
    /// <summary>
    /// The Button on this text's parent is enabled or disabled along with the label, so the text
    /// object must stay a direct child of the buy button.
    /// </summary>
    public Text buyButtonTxet;
    public Image ArtImage;
    /// <summary>
    /// Shows the 3D model view for gifts whose Art2D3D is 2; it carries a RawImage component that
    /// SetArtImage sizes.
    /// </summary>
    public GameObject RawImage;
    public GameObject ItemList;
    public GameObject GiftObjList;
    public GameObject RewardsList;
    public GameObject Rewards;
    /// <summary>
    /// Parent of every model built by CreateModel; SetArtImage slides it along x so the selected
    /// gift's model lands in view.
    /// </summary>
    public GameObject modelAnchor;

    [HideInInspector]
    public int NowSelect = 0;//当前选中的礼包
    /// <summary>
    /// NowButton picks what RechargeOrBuy does: 0 already bought and claimed (button disabled), 1
    /// go to recharge, 2 buy, 3 claim rewards.
    /// </summary>
    [HideInInspector]
    public int NowButton = 0;//当前按钮状态
    /// <summary>
    /// Set in Awake, so it points at the most recently awoken panel.
    /// </summary>
    private static UIGift Instance = null;
    /// <summary>
    /// Counts buy and claim presses since the panel was last closed; CloseSelf saves game data only
    /// when this is above zero.
    /// </summary>
    private int RechargeBuyCount = 0;
    /// <summary>
    /// Models already created, one per 3D gift; SetModels compares against this count to avoid
    /// building them again.
    /// </summary>
    private List<GameObject> modelObjs = new List<GameObject>();//存储加载的模型

    public static UIGift GetInstance()
    {
        return Instance;
    }

    /// <summary>
    /// Resets the selection to the first gift before building, so every fresh panel opens on gift
    /// index 0.
    /// </summary>
    void Awake()
    {
        Instance = this;
        NowSelect = 0;
        InitUI();
    }

    // Update is called once per frame
    void Update()
    {
    }

    private List<GameObject> SelectImage = new List<GameObject>();//礼包按钮选中图片
    private List<Table_Gift> giftList = new List<Table_Gift>();
    /// <summary>
    /// Filled by UpGradeGiftItem in child order, so TextNum[i] belongs to GiftContent[i] of the
    /// gift last drawn; it is cleared before each rebuild.
    /// </summary>
    private List<Text> TextNum = new List<Text>();//道具文字列表
    public void InitUI()
    {
        TextNum.Clear();
        SelectImage.Clear();
        giftList = TableManager.GetGift();
        // Each UpGradeButton call appends one selection highlight, so after the Clear above
        // SelectImage[i] belongs to gift i.
        UITools.AddCopyChild<Table_Gift>(GiftObjList, GiftObjList.transform.GetChild(0).gameObject, giftList, UpGradeButton);
        List<int> list = giftList[NowSelect].GiftContent;
        UITools.AddCopyChild<int>(ItemList, ItemList.transform.GetChild(0).gameObject, list, UpGradeGiftItem);
        // Writes each item's count from GiftNum; entries with content -1 are skipped because
        // UpGradeGiftItem already put the doubled recharge amount in that text. Example:
        // GiftContent {-1, 8001} with GiftNum {0, 50} leaves slot 0 as set and writes "50" in slot
        // 1.
        for (int i = 0; i < TextNum.Count; i++)
        {
            if (giftList[NowSelect].GiftContent[i] == -1)
            {
                continue;
            }
            TextNum[i].text = giftList[NowSelect].GiftNum[i].ToString();
        }
        // These read giftList[NowSelect], so they run after the lists above are built.
        SetSelectImageActive(NowSelect);
        SetArtImage();
        SetModels();
        SetTextinfo();
        SetButtonFunction();
    }

    /// <summary>
    /// Draws one gift button. The gift's Name value serves as both sprite id and string id, and the
    /// child is renamed to the gift ID so GiftButtonOnClick can tell buttons apart.
    /// </summary>
    private void UpGradeButton(GameObject child, Table_Gift giftinfo)
    {
        WalnutUiStructure ws = child.GetComponent<WalnutUiStructure>();
        Text text = ws.GetObj<Text>("Name");
        GameObject selectImage = ws.GetObj<GameObject>("Select");

        Image icon = child.transform.GetComponent<Image>();
        GlobalFunction.SetSprite(icon, giftinfo.Name);
        text.text = string.Format(Global.GetString(giftinfo.Name));

        child.name = giftinfo.ID.ToString();
        SelectImage.Add(selectImage);
    }

    /// <summary>
    /// Draws one item slot. Content id -1 shows a currency icon with twice the first-recharge
    /// amount, -2 shows a fixed icon; both turn on the overlay image under the icon and return
    /// early. Any other id is looked up in the item table.
    /// </summary>
    private void UpGradeGiftItem(GameObject child, int id)
    {
        WalnutUiStructure ws = child.GetComponent<WalnutUiStructure>();
        Text text = ws.GetObj<Text>("Num");
        Image icon = child.transform.GetComponent<Image>();
        Image RankImg = child.transform.FindChild("Rank").GetComponent<Image>();
        TextNum.Add(text);

        // Example: a first-recharge amount of 6 shows "12"; an amount of 0 leaves the count blank.
        if (id == -1)
        {
            int price = PlayerData.Inst.LoadFirstRechargeRMB();
            if (price == 0)
            {
                text.text = "";
            }
            else
            {
                text.text = 2 * price + "";
            }

            GlobalFunction.SetSprite(icon, 10004);
            Image img = icon.transform.GetChild(0).GetComponent<Image>();
            img.transform.gameObject.SetActive(true);
            GlobalFunction.SetSprite(img, 13003);
            return;
        }
        if (id == -2)
        {
            GlobalFunction.SetSprite(icon, 999);
            Image img = icon.transform.GetChild(0).GetComponent<Image>();
            img.transform.gameObject.SetActive(true);
            GlobalFunction.SetSprite(img, 13003);
            return;
        }

        Tab_Item itemInfo = TableManager.GetItemByID(id);

        if (itemInfo != null)
        {
            bool showRank = false;
            // Only items whose Type and SaveType are both 1 get a rank frame: ranks below 4 share
            // sprite 13003, rank 4 and up use 13000 + rank, so rank 5 uses 13005.
            if (itemInfo.Type == itemInfo.SaveType && itemInfo.Type == 1)
            {
                showRank = true;
                int rank = itemInfo.Rank;
                GlobalFunction.SetSprite(RankImg, rank < 4 ? 13003 : 13000 + rank);
            }
            RankImg.gameObject.SetActive(showRank);
        }
       
        if (itemInfo != null)
        {
            GlobalFunction.SetSprite(icon, itemInfo.Icon);
        }
        child.SetActive(true);
    }

    /// <summary>
    /// Hides both art views first so only the one chosen by Art2D3D is visible: 1 shows Art2D3DPath
    /// as a sprite, 2 shows the model view; any other value leaves both hidden and logs.
    /// </summary>
    private void SetArtImage()
    {
        ArtImage.gameObject.SetActive(false);
        RawImage.SetActive(false);

        int Art2D3DPath = giftList[NowSelect].Art2D3DPath;
        int Art2D3D = giftList[NowSelect].Art2D3D;
        if (Art2D3D == 1)
        {
            GlobalFunction.SetSprite(ArtImage, Art2D3DPath);
            ArtImage.gameObject.SetActive(true);
            ArtImage.SetNativeSize();
            // A zero ArtPos or ArtScale means keep the current transform, so a gift cannot place
            // its art exactly at the origin or scale it to zero.
            if (giftList[NowSelect].ArtPos != Vector3.zero)
            {
                ArtImage.transform.localPosition = giftList[NowSelect].ArtPos;
            }
            if (giftList[NowSelect].ArtScale != Vector3.zero)
            {
                ArtImage.transform.localScale = giftList[NowSelect].ArtScale;
            }
        }
        else if (Art2D3D == 2)
        {
            RawImage.GetComponent<RawImage>().SetNativeSize();
            if (giftList[NowSelect].ArtPos != Vector3.zero)
            {
                RawImage.transform.localPosition = giftList[NowSelect].ArtPos;
            }
            if (giftList[NowSelect].ArtScale != Vector3.zero)
            {
                RawImage.transform.localScale = giftList[NowSelect].ArtScale;
            }
            // Shifts the anchor by 30 per model; CreateModel placed model n at -30*(n-1), so the
            // two cancel. Example: path 3 moves the anchor to x 60 and model 3 sits at -60 inside
            // it, putting it at x 0 under the anchor's parent when the anchor has unit scale and
            // no rotation.
            modelAnchor.transform.localPosition = new Vector3((Art2D3DPath - 1) * 30, 0.1f, 0);
            RawImage.SetActive(true);
        }
        else
        {
            Debug.Log("Art2D3D数据填写错误！");
        }
    }

    /// <summary>
    /// Each of the five Text entries is a numeric string holding a string id; "0" blanks the label.
    /// Text needs at least five entries, and a non-numeric entry makes int.Parse throw.
    /// </summary>
    private void SetTextinfo()
    {
        if (int.Parse(giftList[NowSelect].Text[0]) != 0)
        {
            label_0.text = Global.GetString(int.Parse(giftList[NowSelect].Text[0]));
        }
        else
        {
            label_0.text = string.Empty;
        }
        if (int.Parse(giftList[NowSelect].Text[1]) != 0)
        {
            label_1.text = Global.GetString(int.Parse(giftList[NowSelect].Text[1]));
        }
        else
        {
            label_1.text = string.Empty;
        }
        if (int.Parse(giftList[NowSelect].Text[2]) != 0)
        {
            label_2.text = Global.GetString(int.Parse(giftList[NowSelect].Text[2]));
        }
        else
        {
            label_2.text = string.Empty;
        }
        if (int.Parse(giftList[NowSelect].Text[3]) != 0)
        {
            label_3.text = Global.GetString(int.Parse(giftList[NowSelect].Text[3]));
        }
        else
        {
            label_3.text = string.Empty;
        }
        if (int.Parse(giftList[NowSelect].Text[4]) != 0)
        {
            label_4.text = Global.GetString(int.Parse(giftList[NowSelect].Text[4]));
        }
        else
        {
            label_4.text = string.Empty;
        }

        // A zero TextPos keeps the label where it already is.
        if (giftList[NowSelect].TextPos[0] != Vector3.zero)
        {
            label_0.transform.localPosition = giftList[NowSelect].TextPos[0];
        }
        if (giftList[NowSelect].TextPos[1] != Vector3.zero)
        {
            label_1.transform.localPosition = giftList[NowSelect].TextPos[1];
        }
        if (giftList[NowSelect].TextPos[2] != Vector3.zero)
        {
            label_2.transform.localPosition = giftList[NowSelect].TextPos[2];
        }
        if (giftList[NowSelect].TextPos[3] != Vector3.zero)
        {
            label_3.transform.localPosition = giftList[NowSelect].TextPos[3];
        }
        if (giftList[NowSelect].TextPos[4] != Vector3.zero)
        {
            label_4.transform.localPosition = giftList[NowSelect].TextPos[4];
        }
    }

    /// <summary>
    /// JudgeGiftIsHave runs first and sets the button itself when the gift is bought or claimable;
    /// only otherwise does GiftBuyType choose between recharge (1) and buy for GiftPrice (2). Any
    /// other type leaves the button and NowButton as they were.
    /// </summary>
    public void SetButtonFunction()
    {
        if (JudgeGiftIsHave())
        {
            return;
        }

        //设置按钮的显示内容以及功能
        if (giftList[NowSelect].GiftBuyType == 1)
            {
                NowButton = 1;
                buyButtonTxet.text = Global.GetString(4502);//前往充值
                buyButtonTxet.transform.parent.GetComponent<Button>().enabled = true;
            }
        if (giftList[NowSelect].GiftBuyType == 2)
            {
                NowButton = 2;
                buyButtonTxet.text = giftList[NowSelect].GiftPrice + Global.GetString(4501);
                buyButtonTxet.transform.parent.GetComponent<Button>().enabled = true;
            }   
    }
    
    /// <summary>
    /// Returns true when the selected gift counts as bought, setting NowButton to 3 (claim) or, if
    /// its ID is also in the claimed list, to 0 with the button disabled.
    /// </summary>
    private bool JudgeGiftIsHave()
    {
        List<int> AlreadyGetGifts = PlayerData.Inst.LoadAlreadyBuyGift();//已购买礼包
        List<int> AlreadyTakeGifts = PlayerData.Inst.LoadAlreadyGetGift();//已领取奖励的礼包
        bool already = false;
        bool getReward = false;
        for (int i = 0; i < AlreadyGetGifts.Count; i++)
        {
            if (AlreadyGetGifts[i] == giftList[NowSelect].ID)
            {
                for (int j = 0; j < AlreadyTakeGifts.Count; j++)//判断是否已经领取
                {
                    if (AlreadyTakeGifts[j] == giftList[NowSelect].ID)//判断是否已领取奖励
                    {
                        already = true;
                    }
                }
                getReward = true;
            }
        }
        // Recharge-type gifts count as bought once total recharged money reaches the price.
        // Example: price 30 and 50 recharged marks the gift bought and saves it; 20 recharged does
        // not.
        if (giftList[NowSelect].GiftBuyType == 1)
        {
            int price = giftList[NowSelect].GiftPrice;//礼包价格
            int rechargeRMB = PlayerData.Inst.LoadAlreadyRechargeRMB();
            if (rechargeRMB >= price)
            {
                getReward = true;
                PlayerData.Inst.SaveAlreadyBuyGift(giftList[NowSelect].ID);
            }
        }
        if (getReward)
        {
            NowButton = 3;
            buyButtonTxet.transform.parent.GetComponent<Button>().enabled = true;
            buyButtonTxet.text = Global.GetString(4503);//领取奖励
        }
        // Checked last so a claimed gift overrides the claim state set above.
        if (already)
        {
            NowButton = 0;
            buyButtonTxet.transform.parent.GetComponent<Button>().enabled = false;
            buyButtonTxet.text = Global.GetString(4504);//已购买
        }
        // Stays true for claimed gifts too, which tells SetButtonFunction to leave the disabled
        // "bought" button alone.
        return getReward;
    }

    /// <summary>
    /// Button names come from gift IDs, so name "1" selects index 0 up to "6" selecting index 5;
    /// this matches only while gift IDs run 1 to 6 in table order.
    /// </summary>
    public void GiftButtonOnClick(GameObject btnobj)
    {
        switch (btnobj.name)
        {
            case "1":
                NowSelect = 0;
                SetSelectImageActive(NowSelect);
                RefreshGiftItem(giftList[NowSelect], ItemList);
                Debug.Log("礼包" + NowSelect + 1);
                break;
            case "2":
                NowSelect = 1;
                SetSelectImageActive(NowSelect);
                RefreshGiftItem(giftList[NowSelect], ItemList);
                Debug.Log("礼包" + NowSelect + 1);
                break;
            case "3":
                NowSelect = 2;
                SetSelectImageActive(NowSelect);
                RefreshGiftItem(giftList[NowSelect], ItemList);
                Debug.Log("礼包" + NowSelect + 1);
                break;
            case "4":
                NowSelect = 3;
                SetSelectImageActive(NowSelect);
                RefreshGiftItem(giftList[NowSelect], ItemList);
                Debug.Log("礼包" + NowSelect + 1);
                break;
            case "5":
                NowSelect = 4;
                SetSelectImageActive(NowSelect);
                RefreshGiftItem(giftList[NowSelect], ItemList);
                Debug.Log("礼包" + NowSelect + 1);
                break;
            case "6":
                NowSelect = 5;
                SetSelectImageActive(NowSelect);
                RefreshGiftItem(giftList[NowSelect], ItemList);
                Debug.Log("礼包" + NowSelect + 1);
                break;
            default:
                Debug.Log("没有该礼包！！");
                break;
        }
    }

    /// <summary>
    /// index -1 moves to the first gift whose ID is not claimed and leaves the selection as is when
    /// all are claimed. A positive index is one-based (2 selects index 1) and is applied only when
    /// the currently selected gift is not claimed.
    /// </summary>
    public void GotoSelectGift(int index = -1)
    {
        List<int> AlreadyGetGifts = PlayerData.Inst.LoadAlreadyGetGift();//已领取奖励的礼包
        if (index == -1)
        {
            for (int i = 0; i < giftList.Count; i++)
            {
                if (!AlreadyGetGifts.Contains(giftList[i].ID))
                {
                    NowSelect = i;
                    SetSelectImageActive(NowSelect);
                    RefreshGiftItem(giftList[NowSelect], ItemList);
                    return;
                }
            }
        }
        else if (index > 0)
        {
            if (!AlreadyGetGifts.Contains(giftList[NowSelect].ID))
            {
                NowSelect = index - 1;
                SetSelectImageActive(NowSelect);
                RefreshGiftItem(giftList[NowSelect], ItemList);
            }
        }
        else
        {
            Debug.Log("没有该礼包！！");
        }
    }

    /// <summary>
    /// Hides every highlight, then shows the one at id; id must be below the number of gift
    /// buttons.
    /// </summary>
    private void SetSelectImageActive(int id)
    {
        for (int i = 0; i < SelectImage.Count; i++)
        {
            SelectImage[i].SetActive(false);
        }
        SelectImage[id].SetActive(true);
    }

    /// <summary>
    /// Rebuilds the item slots under parent (the panel's list or the rewards dialog) from the
    /// gift's content, then refreshes art, labels and button; TextNum is cleared so it matches the
    /// new slots.
    /// </summary>
    private void RefreshGiftItem(Table_Gift giftinfo, GameObject parent)
    {
        List<int> GiftItemList = giftinfo.GiftContent;
        TextNum.Clear();
        UITools.AddCopyChild<int>(parent, parent.transform.GetChild(0).gameObject, GiftItemList, UpGradeGiftItem);//更新礼包内道具

        for (int i = 0; i < TextNum.Count; i++)
        {
            if (giftList[NowSelect].GiftContent[i] == -1)
            {
                continue;
            }
            TextNum[i].text = giftinfo.GiftNum[i].ToString();
        }
        SetArtImage();
        SetTextinfo();
        SetButtonFunction();
    }

    /// <summary>
    /// Each branch runs JudgeGiftIsHave again so the button reflects any purchase or claim just
    /// made; buy and claim presses also mark the session for saving on close.
    /// </summary>
    public void RechargeOrBuy()
    {
        switch (NowButton)
        {
            case 0://已购买
                Debug.Log("已购买！！");
                break;
            case 1://前往充值
                UIShop.ShowShopUI(ShopItemType.HC);
                gameObject.SetActive(false);
                JudgeGiftIsHave();
                Debug.Log("前往充值！！");
                break;
            case 2://购买
                ShowBeSure_Buy();
                JudgeGiftIsHave();
                Debug.Log("购买！！");
                RechargeBuyCount++;
                break;
            case 3://领取奖励 
                GetTheRewards();
                JudgeGiftIsHave();
                Debug.Log("领取奖励！！");
                RechargeBuyCount++;
                break;
            default:
                break;
        }
    }

    public void CloseSelf()
    {
        if (RechargeBuyCount > 0)
        {
            RechargeBuyCount = 0;
            if(!ClientMgr.useNet)
            {
                GameDataManager.GetInstance().SetGameData(false);
            }
        }
        // Saves game data locally only when something was bought or claimed and networking is off,
        // then closes this UI and, if active, UI 6 as well.
        GlobalFunction.GetUIManager().CloseUI((int)UIInfo.UIGIFT);

        //同时关闭食神降临界面
        if (GlobalFunction.GetUIManager().IsUiActive(6))
        {
            GlobalFunction.GetUIManager().SetUIActive(6,false,true);
        }
    }

    /// <summary>
    /// With the SDK open it flags a gift purchase and asks for the payment code tied to gift IDs 1,
    /// 2 or 3, and BuyByRMBBackHandle records it; other IDs start no payment. Without the SDK the
    /// purchase is recorded at once.
    /// </summary>
    private void BuyByRMB()
    {
        if (ClientMgr.IsSDKOpen)
        {
            ClientMgr.IsGiftBuy = true;
            switch (giftList[NowSelect].ID)
            {
                case 1:
                    SDKConector.Inst().DoPay(8);
                    break;
                case 2:
                    SDKConector.Inst().DoPay(9);
                    break;
                case 3:
                    SDKConector.Inst().DoPay(10);
                    break;
            }
        }
        else
        {
            PlayerData.Inst.SaveAlreadyBuyGift(giftList[NowSelect].ID);
            PlayerData.Inst.SaveAlreadyRechargeRMB(giftList[NowSelect].GiftPrice);
            RefreshGiftItem(giftList[NowSelect], ItemList);
        }
    }


    public GameObject BeSurt_Buy;
    public Text Info;
    /// <summary>
    /// Does nothing when no confirm dialog is assigned; otherwise shows it with the price and the
    /// gift's display name.
    /// </summary>
    void ShowBeSure_Buy()
    {
        if (BeSurt_Buy)
        {
            BeSurt_Buy.SetActive(true);
            Info.text = "是否花费 "+giftList [NowSelect].GiftPrice +" 购买'" +Global.GetString(giftList [NowSelect].Name)+ "'";
        }
    }

    public void CloseBeSuer_Buy()
    {
        if (BeSurt_Buy.activeSelf)
        {
            BeSurt_Buy.SetActive(false);
        }
    }
    /// <summary>
    /// Purchases first, then hides the confirm dialog.
    /// </summary>
    public void Sure_Buy()
    {
        BuyByRMB();
        CloseBeSuer_Buy();
    }

    /// <summary>
    /// Records the selected gift as bought, adds its price to recharged money, redraws the panel,
    /// reports the amount when analytics is on and clears the gift-purchase flag; it relies on
    /// NowSelect still being the gift that was paid for.
    /// </summary>
    public void BuyByRMBBackHandle()
    {
        PlayerData.Inst.SaveAlreadyBuyGift(giftList[NowSelect].ID);
        PlayerData.Inst.SaveAlreadyRechargeRMB(giftList[NowSelect].GiftPrice);
        RefreshGiftItem(giftList[NowSelect], ItemList);

        if (ClientMgr.useDataEye)
        {
            string title = giftList[NowSelect].GiftPrice.ToString()+"礼包";
            SDKManager.GetInstance().PaySuccessAmount(title, giftList[NowSelect].GiftPrice);
        }

        ClientMgr.IsGiftBuy = false;
    }

    /// <summary>
    /// Opens the rewards dialog showing the gift's items, grants every content entry with its
    /// GiftNum count, then saves the gift ID as claimed so JudgeGiftIsHave later disables the
    /// button.
    /// </summary>
    private void GetTheRewards()
    {
        Rewards.SetActive(true);
        RefreshGiftItem(giftList[NowSelect], RewardsList);//防止领取掉落给的物品
        List<int> list = giftList[NowSelect].GiftContent;
        List<int> list1 = giftList[NowSelect].GiftNum;
        for (int i = 0; i < list.Count; i++)
        {
            // Content -1 grants currency equal to twice the first-recharge amount, e.g. 6 gives
            // 12, which matches the count UpGradeGiftItem shows; -2 sets a purchase flag instead.
            if (list[i] == -1)//优惠充值
            {
                int price = PlayerData.Inst.LoadFirstRechargeRMB();
                PlayerData.Inst.AddHC(price * 2);
            }
            else if (list[i] == -2)//首充礼
            {
                PlayerCharactersInfo.Inst().Saveisbuy(2, true);
            }
            else
            {
                Tab_Item itemInfo = TableManager.GetItemByID(list[i]);
                // Buff items grant by their first effect property: 1 gold, 2 premium currency, 3
                // sweep tickets, 4 strength, each by the gift count; other values grant nothing.
                // Passive items unlock the item book, and everything else is added as material.
                if (itemInfo.EquipEffectType == (int)LucyParam.ItemType.BUFFITEM_TYPE)
                {
                    switch (itemInfo.GetEquipEffectProbyIndex(0))
                    {
                        case 1://金币x3
                            PlayerData.Inst.AddGold(list1[i]);
                            break;
                        case 2://钻石x3
                            PlayerData.Inst.AddHC(list1[i]);
                            break;
                        case 3://扫荡券x3
                            PlayerData.Inst.playerItem.AddSweepTicket(list1[i]);
                            break;
                        case 4://体力上限+50
                            PlayerStrength.Inst().AddStrength(list1[i]);
                            break;
                        default:
                            break;
                    }
                    PlayerData.Inst.SavePlayerData();
                }
                else if (itemInfo.SaveType == (int)LucyParam.ItemType.PASSTIVE_TYPE)
                {
                    GetPasstive(itemInfo.ID, itemInfo.SaveID);
                }
                else
                {
                    PlayerData.Inst.playerItem.AddMaterial(list[i], list1[i]);
                }
            }
        }
        PlayerData.Inst.SaveAlreadyGetGift(giftList[NowSelect].ID);//存储已领取奖励的礼包ID
    }

    /// <summary>
    /// Re-evaluates the button after a claim before hiding the dialog.
    /// </summary>
    public void CloseRewardsDialog()
    {
        JudgeGiftIsHave();
        Rewards.SetActive(false);
    }

    /// <summary>
    /// Reloads the gift table and draws the selected gift into the rewards dialog.
    /// </summary>
    public void OpenGift()
    {
        giftList = TableManager.GetGift();
        RefreshGiftItem(giftList[NowSelect], RewardsList);
    }

    private List<int> num = new List<int>();//记录3D模型的个数
    /// <summary>
    /// Collects the model id of every 3D gift into num and builds all of them only when num's count
    /// differs from the number already made.
    /// </summary>
    public void SetModels()
    {
        for (int i = 0; i < giftList.Count; i++)
        {

            if (giftList[i].Art2D3D == 2)
            {
                num.Add(giftList[i].Art2D3DPath);
            }
        }

        if(num.Count!=0 && num.Count != modelObjs.Count)
        {
            for (int i = 0; i < num.Count; i++)
            {
                CreateModel(num[i],modelObjs);
            }
        } 
        
    }

    /// <summary>
    /// Loads the character prefab for id, parents it under the anchor at -30*(id-1), disables its
    /// Actor and removes its Rigidbody so it stays still as a display, then loops the idle action.
    /// </summary>
    private void CreateModel(int id, List<GameObject> obj)
    {
        Actor actor = null;
        GameObject prefab = Resources.Load(Spawner.Path + GlobalFunction.GetPlayerPrefabName(id)) as GameObject;
        GameObject go = Instantiate(prefab);
        actor = go.GetComponent<Actor>();
        actor.CreateShowManagers();
        actor.transform.SetParent(modelAnchor.transform);
        actor.transform.localPosition =new Vector3(-30*(id-1), 0, 0);
        actor.transform.localScale = Vector3.one;
        actor.transform.localEulerAngles = new Vector3(0, 331, 0);
        actor.enabled = false;
        Destroy(actor.GetComponent<Rigidbody>());
        actor.m_actionManager.PlayLoop(Global.ActionIdle);
        obj.Add(go);
    }

    /// <summary>
    /// Unlocks each passive book entry whose SaveID matches and whose count is 0, setting the count
    /// to 1 and saving; entries already owned are left alone.
    /// </summary>
    private void GetPasstive(int itemid, int saveid)
    {
        //解锁图鉴
        foreach (ItemBookInfo iinfo in PlayerData.Inst.playerItem.passtiveItemBook)
        {
            if (saveid == iinfo.itemInfo.itemData.SaveID && iinfo.itemInfo.num == 0)
            {
                iinfo.itemInfo.isUnlock = true;
                iinfo.itemInfo.num = 1;
                PlayerData.Inst.playerItem.SavePS();
            }
        }
    }
}
