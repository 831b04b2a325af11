/*
 * Runs the shop screen, which has two modes sharing one UI: a catalog of currency tabs and a
 * short-purchase confirmation panel. The static ShowShopUI and ShowShortBuy set the static
 * isShortBuy flag before activating the screen, and InitUIData and Update read that flag to decide
 * whether to build and refresh the catalog. In catalog mode, the valid shop-table IDs are grouped
 * by item type, the list for curType is shown through UITools.AddCopyChild, and UpdateCommodity
 * fills each row. Buy clicks either go to the SDK for HC items, with PayBackHandle finishing the
 * buy, or run BuyCommodity locally. The static Android billing callbacks map a carrier billing
 * code to a pay type through the exchange-rate table, then grant resources or settle a pending
 * battle resurrection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using VelbeRio;
using VelbeRio.Table;

/// <summary>
/// 商店UI管理
/// </summary>
public class UIShop : UIControl
{
    /// <summary>
    /// 商品列表
    /// </summary>
    public GameObject commodityList;


    /// <summary>
    /// 硬通货，游戏通货类别tabtoggle数组
    /// </summary>
    static ShopItemType curType;
    /// <summary>
    /// InitDefaultChoose switches on the toggle that matches curType, with transitions disabled
    /// while it does so.
    /// </summary>
    public Toggle HcToggle;//硬通货
    public Toggle GoldToggle;//游戏通货 
    public Toggle StrengthToggle;//体力
    public Toggle SweepTicketToggle;//扫荡劵


    /// <summary>
    /// 点择的游戏资源类别商品列表
    /// </summary>
    List<int> curShopItemList = new List<int>();

    /// <summary>
    /// 商品数据列表
    /// </summary>
    Dictionary<ShopItemType, List<int>> commdityDataList = new Dictionary<ShopItemType, List<int>>();



    /// <summary>
    /// 顶部的硬通货及游戏通货数值
    /// </summary>
    public Text hcText;//硬通货数值
    public Text goldText;//游戏通货数值
    public Text strengthText;//体力数值
    public Text sweepTicketText;//扫荡券数值

    /// <summary>
    /// 短购买界面
    /// </summary>
    public GameObject shop;
    public GameObject shortBuy;
    public GameObject rmbBuy;

    /// <summary>
    /// Signature of the confirm callback passed to ShowShortBuy; OnShortBuy calls it with the
    /// stored param and the IfExchange flag.
    /// </summary>
    public delegate void OnShortBuyOK(string param,bool ifExchange=false);
    /// <summary>
    /// InitShortBuy nulls this before adding the new handler, so only the latest short buy's
    /// callback is ever pending.
    /// </summary>
    private OnShortBuyOK onShortBuyConfirm;
    private string shortBuyParam;
    private bool IfExchange;
    /// <summary>
    /// Static so the static entry points can set it before the instance is activated; while true,
    /// InitUIData skips catalog setup and Update stops rebuilding the rows.
    /// </summary>
    private static bool isShortBuy;
    /// <summary>
    /// Counts successful purchases since the shop was last closed; CloseUI reads and resets it.
    /// </summary>
    private int BuyCount;

    /// <summary>
    /// Button params of the latest OnBuy; PayBackHandle reads its intParam to complete an SDK-paid
    /// purchase.
    /// </summary>
    WalnutUIParams thiswup;

    /// <summary>
    /// Set by ShowRMBBuy so that the confirmation dialog's buy uses the item that opened it; OnBuy
    /// consumes it and clears it.
    /// </summary>
    WalnutUIParams tempwup;

    /// <summary>
    /// 静态实例
    /// </summary>
    public static UIShop Active = null;

    void Awake()
    {
        // The most recently awakened instance becomes Active; ShowShortBuy dereferences Active
        // right after asking the UI manager to show the screen.
        Active = this;
    }

	/// <summary>
	/// 更新自己
	/// </summary>
    void Update()
    {
        // In catalog mode the current tab's rows are rebuilt every frame, which keeps the cooldown
        // text in UpdateCommodity current; the strength label is updated in both modes.
        if (!isShortBuy)
        {
            //刷新商品列表
            RefreshCommodityList();
        }
        //刷新体力
        strengthText.text = PlayerStrength.Inst().GetCurrentStrength().ToString();
    }

    public override void InitUIData(int fhId, int dbIndex)
    {
        base.InitUIData(fhId, dbIndex);
        // InitCommodityDataList must run before InitDefaultChoose, because InitDefaultChoose ends
        // in RefreshCommodityList, which indexes commdityDataList by curType and would throw
        // KeyNotFoundException on an empty dictionary.
        if (!isShortBuy)
        {
            shop.SetActive(true);
            shortBuy.SetActive(false);

            //刷新资源数值
            RefreshRes();

            //初始化商品数据
            InitCommodityDataList();

            //默认界面选择
            InitDefaultChoose();
        }
    }

    /// <summary>
    /// 根据计费代码得到付款类型
    /// </summary>
    /// <param name="billingIndex"></param>
    /// <returns></returns>
    public static Global.AndroidPayType GetPayTypeByBillingIndex(string billingIndex)
    {
        // Scans every exchange-rate row and compares the code with the column of each carrier that
        // GlobalFunction reports as defined. There is no break, so the last matching row in
        // enumeration order wins; for example, if rows 3 and 7 both match, the result is pay type
        // 7. A code that matches no row returns None.
        Global.AndroidPayType ret = Global.AndroidPayType.None;
        foreach (Tab_ExchangeRate item in TableManager.GetExchangeRate().Values)
        {
            if (GlobalFunction.DefineCHU() && item.CHU.Equals(billingIndex))
            {
                ret = (Global.AndroidPayType)item.ID;
            }
            else if (GlobalFunction.DefineCMCC() && item.CMCC.Equals(billingIndex))
            {
                ret = (Global.AndroidPayType)item.ID;
            }
            else if (GlobalFunction.DefineCHA() && item.CHA.Equals(billingIndex))
            {
                ret = (Global.AndroidPayType)item.ID;
            }
        }
        return ret;
    }

    /// <summary>
    /// 根据付款类型得到计费代码
    /// </summary>
    /// <param name="payType"></param>
    /// <returns></returns>
    public static string GetBillingIndexByPayType(Global.AndroidPayType payType)
    {
        // Finds the row whose ID equals the enum value and returns its code for the first defined
        // carrier, checked in CHU, CMCC, CHA order; with no matching row or no defined carrier,
        // string.Empty is returned.
        string ret = string.Empty;
        foreach (Tab_ExchangeRate item in TableManager.GetExchangeRate().Values)
        {
            if (item.ID == (int)payType)
            {
                if (GlobalFunction.DefineCHU())
                {
                    ret = item.CHU;
                }
                else if (GlobalFunction.DefineCMCC())
                {
                    ret = item.CMCC;
                }
                else if (GlobalFunction.DefineCHA())
                {
                    ret = item.CHA;
                }
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// 商品类型转换为支付类型
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    static private Global.AndroidPayType ShopItemTypeToPayType(ShopItemType type)
    {
        // HC maps to None, as None and Max do, so only Gold, Strength and SweepTicket get a pay
        // type.
        Global.AndroidPayType ret = Global.AndroidPayType.None;
        switch (type)
        {
            case ShopItemType.None:
                break;
            case ShopItemType.HC:
                break;
            case ShopItemType.Gold:
                ret = Global.AndroidPayType.Gold;
                break;
            case ShopItemType.Strength:
                ret = Global.AndroidPayType.Strength;
                break;
            case ShopItemType.SweepTicket:
                ret = Global.AndroidPayType.SweepTicket;
                break;
            case ShopItemType.Max:
                break;
            default:
                break;
        }
        return ret;
    }

  
    /// <summary>
    /// 显示商店界面，提供给外部，外部一定要调用此接口来显示商店
    /// </summary>
    /// <param name="type"></param>
    public static void ShowShopUI(ShopItemType type)
    {
        // Clears short-buy mode and stores the tab before activation, so that InitUIData and
        // Update treat the screen as the catalog and open it on this type.
        isShortBuy = false;
        //设定默认显示的商品
        SetDefaultChoose(type);
        //显示商店
        GlobalFunction.GetUIManager().SetUIActive(UIDef.UIShop, false,true);
    }
    /// <summary>
    /// 商店界面调用安卓付款功能
    /// </summary>
    /// <param name="billingIndex"></param>
    /// <param name="desc"></param>
    public static void DoPay(string billingIndex, string desc)
    {
        try
        {
        }
        catch (Exception e)
        {
            Debug.LogError(e.Message);
        }
    }
    /// <summary>
    /// 安卓付款成功回调
    /// </summary>
    /// <param name="biilingIndex"></param>
    public static void HandleResPayOK(string biilingIndex)
    {
        //变换类型名称
        Global.AndroidPayType payType = GetPayTypeByBillingIndex(biilingIndex);
        // The billing code is mapped to a pay type and its exchange-rate row; that row's AddNum is
        // the amount granted for strength, gold or sweep tickets.
        Tab_ExchangeRate rateTab = TableManager.GetExchangeRateByID((int)payType);
        switch (payType)
        {
            case Global.AndroidPayType.None:
                break;
            case Global.AndroidPayType.Strength:
                PlayerStrength.Inst().AddStrength(rateTab.AddNum);
                break;
            case Global.AndroidPayType.Gold:
                // Of the branches here, only the gold branch also saves player data.
                PlayerData.Inst.AddGold(rateTab.AddNum);
				PlayerData.Inst.SavePlayerData();
                break;
            case Global.AndroidPayType.SweepTicket:
                PlayerData.Inst.playerItem.AddSweepTicket(rateTab.AddNum);
                break;
            case Global.AndroidPayType.Resurrection1st:
                // All three resurrection tiers revive only if a battle screen is active; otherwise
                // the payment changes nothing here.
                if (UIBattle.Active)
                {
                    UIBattle.Active.DoResurrection();
                }
                break;
            case Global.AndroidPayType.Resurrection2nd:
                if (UIBattle.Active)
                {
                    UIBattle.Active.DoResurrection();
                }
                break;
            case Global.AndroidPayType.Resurrection3rd:
                if (UIBattle.Active)
                {
                    UIBattle.Active.DoResurrection();
                }
                break;
            default:
                break;
        }
        // Resource displays are refreshed for every outcome, including an unmatched code.
        GlobalFunction.RefreshRes();
    }
    /// <summary>
    /// 安卓付款失败回调
    /// </summary>
    /// <param name="biilingIndex"></param>
    public static void HandleResPayFail(string biilingIndex)
    {
        // Failure matters only for resurrection payments, which cancel the pending revive in an
        // active battle; the resource branches grant nothing on success until the OK callback
        // runs, so they have nothing to undo.
        Global.AndroidPayType payType = GetPayTypeByBillingIndex(biilingIndex);
        Tab_ExchangeRate rateTab = TableManager.GetExchangeRateByID((int)payType);
        switch (payType)
        {
            case Global.AndroidPayType.None:
                break;
            case Global.AndroidPayType.Strength:
                break;
            case Global.AndroidPayType.Gold:
                break;
            case Global.AndroidPayType.SweepTicket:
                break;
            case Global.AndroidPayType.Resurrection1st:
                if (UIBattle.Active)
                {
                    UIBattle.Active.CancelResurrection();
                }
                break;
            case Global.AndroidPayType.Resurrection2nd:
                if (UIBattle.Active)
                {
                    UIBattle.Active.CancelResurrection();
                }
                break;
            case Global.AndroidPayType.Resurrection3rd:
                if (UIBattle.Active)
                {
                    UIBattle.Active.CancelResurrection();
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 安卓付款取消回调
    /// </summary>
    /// <param name="biilingIndex"></param>
    public static void HandleResPayCancel(string biilingIndex)
    {
        // Cancellation is handled the same way as a failure: only a pending resurrection is
        // cancelled.
        Global.AndroidPayType payType = GetPayTypeByBillingIndex(biilingIndex);
        Tab_ExchangeRate rateTab = TableManager.GetExchangeRateByID((int)payType);
        switch (payType)
        {
            case Global.AndroidPayType.None:
                break;
            case Global.AndroidPayType.Strength:
                break;
            case Global.AndroidPayType.Gold:
                break;
            case Global.AndroidPayType.SweepTicket:
                break;
            case Global.AndroidPayType.Resurrection1st:
                if (UIBattle.Active)
                {
                    UIBattle.Active.CancelResurrection();
                }
                break;
            case Global.AndroidPayType.Resurrection2nd:
                if (UIBattle.Active)
                {
                    UIBattle.Active.CancelResurrection();
                }
                break;
            case Global.AndroidPayType.Resurrection3rd:
                if (UIBattle.Active)
                {
                    UIBattle.Active.CancelResurrection();
                }
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 显示短购买界面
    /// </summary>
    /// <param name="title"></param>
    /// <param name="content"></param>
    /// <param name="cost"></param>
    /// <param name="onConfirm"></param>
    /// <param name="param"></param>
    public static void ShowShortBuy(string title, string content, int cost, OnShortBuyOK onConfirm, string param)
    {
        // Sets short-buy mode before activation so that InitUIData leaves the catalog alone, then
        // fills the confirmation panel on the Active instance.
        isShortBuy = true;
        GlobalFunction.GetUIManager().SetUIActive(UIDef.UIShop, false,true);
        Active.InitShortBuy(title, content, cost, onConfirm, param);
    }

    private void InitShortBuy(string title, string content, int cost, OnShortBuyOK onConfirm, string param)
    {
        // Hides the catalog and shows the confirmation panel; the title, content and cost labels
        // are found by name through the panel's WalnutUiStructure.
        shop.SetActive(false);
        shortBuy.SetActive(true);
        WalnutUiStructure wus = shortBuy.GetComponent<WalnutUiStructure>();
        Text titleText = wus.GetObj<Text>("title");
        Text contentText = wus.GetObj<Text>("content");
        Text hcNum = wus.GetObj<Text>("hcNum");

        titleText.text = title;
        contentText.text = content;
        hcNum.text = cost.ToString();

        onShortBuyConfirm = null;
        onShortBuyConfirm += onConfirm;
        // The param is kept and passed back unchanged to the confirm callback in OnShortBuy.
        shortBuyParam = param;
		IfExchange = IfExchange;
    }
    /// <summary>
    /// 短购买的回调
    /// </summary>
    public void OnShortBuy()
    {
        // Needs InitShortBuy to have run on this instance first, because the delegate is null
        // before that.
        onShortBuyConfirm(shortBuyParam,IfExchange);
    }
    /// <summary>
    /// 短购买关闭界面
    /// </summary>
    public void CloseShortBuy()
    {
        // Closes the whole shop screen, since the short buy and the catalog share it.
        GlobalFunction.GetUIManager().CloseUI(UIDef.UIShop, true);
    }
    /// <summary>
    /// 初始化商店商品列表
    /// </summary>
    private void InitCommodityDataList()
    {
        // Built once per instance; the Count check keeps later activations from calling
        // Dictionary.Add with keys that already exist, which would throw.
        if (commdityDataList.Count == 0)
        {
            // Every type from HC up to but not including Max gets a list, even an empty one, so
            // any of these tabs can be indexed; None has no entry.
            for (ShopItemType type = ShopItemType.HC; type < ShopItemType.Max; type++)
            {
                commdityDataList.Add(type, new List<int>());
            }

            foreach (Tab_ShopItem item in TableManager.GetShopItem().Values)
            {
                // Only rows with Valid equal to 1 are listed, each in the list for its ItemType;
                // an ItemType outside HC to Max-1 has no key and throws KeyNotFoundException.
                if (item.Valid == 1)
                {
                    commdityDataList[(ShopItemType)item.ItemType].Add(item.ID);
                }
            }
        }
    }
    /// <summary>
    /// 设定默认显示的商品
    /// </summary>
    /// <param name="type"></param>
    public static void SetDefaultChoose(ShopItemType type)
    {
        // Only stores the static tab; the toggles and rows change when InitDefaultChoose runs.
        curType = type;
    }
    /// <summary>
    /// 初始化默认显示的商品
    /// </summary>
    private void InitDefaultChoose()
    {
        // A type of None falls back to the HC tab.
        if(curType == ShopItemType.None)
        {
            curType = ShopItemType.HC;
        }

        //临时改变Toggle的状态
        Toggle.ToggleTransition trans = HcToggle.toggleTransition;
        // Transitions are turned off while isOn is set, so the chosen tab shows its selected state
        // at once; afterwards all four toggles get back the HcToggle's original transition value.
        HcToggle.toggleTransition = Toggle.ToggleTransition.None;
        GoldToggle.toggleTransition = Toggle.ToggleTransition.None;
        StrengthToggle.toggleTransition = Toggle.ToggleTransition.None;
        SweepTicketToggle.toggleTransition = Toggle.ToggleTransition.None;

        switch (curType)
        {
            case ShopItemType.None:
                break;
            case ShopItemType.HC:
                HcToggle.isOn = true;
                break;
            case ShopItemType.Gold:
                GoldToggle.isOn = true;
                break;
            case ShopItemType.Strength:
                StrengthToggle.isOn = true;
                break;
            case ShopItemType.SweepTicket:
                SweepTicketToggle.isOn = true;
                break;
            default:
                break;
        }

        //还原Toggle的状态
        HcToggle.toggleTransition = trans;
        GoldToggle.toggleTransition = trans;
        StrengthToggle.toggleTransition = trans;
        SweepTicketToggle.toggleTransition = trans;

        //默认显示
        SwithCurType((int)curType);
    }
    /// <summary>
    /// 转换游戏资源类型
    /// </summary>
    /// <param name="type"></param>
    public void SwithCurType(int type)
    {
        // Plays the button sound, stores the type and rebuilds the rows; the int must be a
        // ShopItemType from HC to the one before Max, because only those have a list.
        PlayAudioButton();
        curType = (ShopItemType)type;
        RefreshCommodityList();
    }
    /// <summary>
    /// 刷新商品列表数据
    /// </summary>
    private void RefreshCommodityList()
    {
        //切换显示的数据
        curShopItemList = commdityDataList[curType];

        //更新列表数据
        UITools.AddCopyChild(commodityList, commodityList.transform.GetChild(0).gameObject, curShopItemList, UpdateCommodity);
    }
    /// <summary>
    /// 刷新一个商品的数据
    /// </summary>
    /// <param name="go"></param>
    /// <param name="id"></param>
    private void UpdateCommodity(GameObject go, int id)
    {
        // Fills one cloned row from its shop-table entry; every name looked up in
        // WalnutUiStructure must exist on the template row.
        Tab_ShopItem shopItemTab = TableManager.GetShopItemByID(id);

        //找到ui node
        WalnutUiStructure wus = go.GetComponent<WalnutUiStructure>();
        GameObject cdObj = wus.GetObj<GameObject>("cdObj");
        Text cdText = wus.GetObj<Text>("cdText");
        GameObject hcObj = wus.GetObj<GameObject>("hcObj");
        Text hcText = wus.GetObj<Text>("hcText");
        GameObject moneyObj = wus.GetObj<GameObject>("moneyObj");
        Text moneyText = wus.GetObj<Text>("moneyText");
        Text name = wus.GetObj<Text>("name");
        Image icon = wus.GetObj<Image>("icon");
        GameObject moneyBtn = wus.GetObj<GameObject>("moneyBtn");
        GameObject hcBtn = wus.GetObj<GameObject>("hcBtn");

        //CD时间
        int cd = PlayerData.Inst.playerShop.GetCommodityCD(id);
        // A positive cooldown from the player shop shows the CD panel with GetTimeStr's text
        // placed into the label's localized format string; zero or less hides the panel.
        if (cd > 0)
        {
            cdObj.SetActive(true);
            cdText.text = GlobalFunction.GetTimeStr(cd);
            cdText.text = string.Format(LabelString.GetString(cdText), GlobalFunction.GetTimeStr(cd));
        }
        else
        {
            cdObj.SetActive(false);
        }

        // HC items show the money label, with SellPrice placed into its localized format; every
        // other tab shows SellPrice as a plain number on the HC label.
        if (curType == ShopItemType.HC)
        {
            moneyObj.SetActive(true);
            hcObj.SetActive(false);

            moneyText.text = string.Format(LabelString .GetString(moneyText), shopItemTab.SellPrice);
        }
        else
        {
            moneyObj.SetActive(false);
            hcObj.SetActive(true);

            hcText.text = shopItemTab.SellPrice.ToString();
        }
        // The name is the localized item name directly followed by SellNum; for example, a name of
        // "Gold" with a SellNum of 500 shows "Gold500".
        name.text = Global.GetString(shopItemTab.ItemName) + shopItemTab.SellNum.ToString();
        GlobalFunction.SetSprite(icon, shopItemTab.ItemIcon);
		// Both buttons carry the item ID in intParam, which ShowRMBBuy and OnBuy read back.
		moneyBtn.GetComponent<WalnutUIParams>().intParam = shopItemTab.ID;
		hcBtn.GetComponent<WalnutUIParams>().intParam = shopItemTab.ID;
    }
    /// <summary>
    /// 刷新硬通货，游戏通货
    /// </summary>
    public void RefreshRes()
    {
        // Strength is not set here because Update rewrites it every frame.
        hcText.text = PlayerData.Inst.HC.ToString();
        goldText.text = PlayerData.Inst.Gold.ToString();
        sweepTicketText.text = PlayerData.Inst.playerItem.GetSweepTicketNum().ToString();
    }

    public void ShowRMBBuy(WalnutUIParams wup)
    {
		tempwup = wup;
		Tab_ShopItem item = TableManager.GetShopItemByID(wup.intParam);
        // The prompt text includes the item's SellPrice and is written to a Text found by a fixed
        // path under rmbBuy.
        rmbBuy.transform.Find("Panel/Info/Text").GetComponent<Text>().text = "是否花费 " + item.SellPrice + " 元购买";
        rmbBuy.SetActive(true);
    }
    public void CloseRMBBuy() 
    {
        if (rmbBuy)
        {
            rmbBuy.SetActive(false);
        }
    }
    /// <summary>
    /// 购买一个商品
    /// </summary>
    /// <param name="wup"></param>
    public void OnBuy(WalnutUIParams wup)
    {
		// A pending item from ShowRMBBuy replaces the clicked button's params and is then cleared,
		// so it applies to one buy only.
		if (tempwup != null)
		{ 
			wup = tempwup;
			tempwup = null;
		}
        thiswup = wup;
		Tab_ShopItem tab=TableManager.GetShopItemByID( wup.intParam);
		// When the SDK is open, HC items are paid through it with IsShopBuy set; no purchase
		// happens here, and PayBackHandle later completes it using thiswup.
		if (ClientMgr.IsSDKOpen&&tab.ItemType==(int)ShopItemType.HC)
        {
            ClientMgr.IsShopBuy = true;
            SDKConector.Inst().DoPay(wup.intParam);
        }
        else
        { 
          
            //购买了商品
            bool ret = PlayerData.Inst.playerShop.BuyCommodity(wup.intParam);
            // On success, resources refresh, data is saved, a success tip shows, the money dialog
            // closes and BuyCount rises; on failure only the failure tip appears.
            if (ret)
            {
                //刷新Res
                GlobalFunction.RefreshRes();
                PlayerData.Inst.SavePlayerData();
                UITips.SetSuccessInfo(Global.GetString(120));
                rmbBuy.SetActive(false);
				BuyCount++;
            }
            //没有资源或者物品
            else
            {
                UITips.SetFailInfo(Global.GetString(121));
            }
        }
    }
    /// <summary>
    /// 充值成功后处理
    /// </summary>
    public void PayBackHandle()
    {
        // Does nothing unless OnBuy recorded an item; thiswup is left set after this call.
        if (thiswup != null)
        {
            CloseRMBBuy();
            ClientMgr.IsShopBuy = false;
            // Runs the same local purchase as OnBuy's non-SDK path, for the item that was paid.
            bool ret = PlayerData.Inst.playerShop.BuyCommodity(thiswup.intParam);
            if (ret)
            {
                //刷新Res
                GlobalFunction.RefreshRes();
                PlayerData.Inst.SavePlayerData();
                UITips.SetSuccessInfo(Global.GetString(120));
                rmbBuy.SetActive(false);
                BuyCount++;
            }           
            Tab_ShopItem tab = TableManager.GetShopItemByID(thiswup.intParam);
            // The analytics report is sent whenever useDataEye is on, whatever BuyCommodity
            // returned; its name is SellPrice followed by a fixed suffix.
            if (ClientMgr.useDataEye)
            {
                //sdk成功统计
                string name = tab.SellPrice + "硬通货";
                SDKManager.GetInstance().PaySuccessAmount(name, tab.SellPrice);
            }
        }
    }

	/// <summary>
    /// 关闭商店界面
    /// </summary>
    public void CloseUI()
    {
		// If anything was bought, BuyCount is reset, and SetGameData(false) is called when useNet
		// is off and UseSFNet is on; the screen then closes and the button sound plays.
		if(BuyCount>0)
		{
			BuyCount=0;
			if(!ClientMgr.useNet && ClientMgr.UseSFNet)
			{
				GameDataManager.GetInstance().SetGameData(false);
			}
		}
        GlobalFunction.GetUIManager().CloseUI(UIDef.UIShop, true);
        PlayAudioButton();
    }
}
