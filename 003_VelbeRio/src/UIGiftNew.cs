/*
 * Shows a fixed three-item gift pack and pauses the game while the panel is open. Whether it was
 * bought is kept in PlayerPrefs under the GiftTitle key as the string "true", which
 * JudgeGiftIsHave reads and BuyByRMBBackHandle writes. Buying shows a confirm dialog, then either
 * starts an SDK payment or completes the purchase at once, granting the items. CloseSelf resumes
 * time, so the game stays paused until it runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using VelbeRio.Table;

public class UIGiftNew : MonoBehaviour
{
    public GameObject ItemList;//道具列表父节点
    public Text BTText;
    public GameObject BeSure_Buy;
    /// <summary>
    /// Parallel lists: index i of the item, count and name lists describe the same reward, so they
    /// must be filled in the same order.
    /// </summary>
    List<int> GiftItemList = new List<int>();
    List<int> GiftItemNum = new List<int>();
    List<string> GiftItemName = new List<string>();

    private static UIGiftNew Instance = null;

    public static UIGiftNew GetInstance()
    {
        return Instance;
    }

    /// <summary>
    /// PlayerPrefs key for the bought flag, also used in the analytics title.
    /// </summary>
    string GiftTitle = "闯关礼包";
    void Awake()
    {
        Instance = this;
        InitUI();
    }

    #region 初始化
    /// <summary>
    /// Fills the fixed reward lists, builds one slot per item, sets the button text and sets
    /// Time.timeScale to 0, pausing the game until CloseSelf sets it back to 1.
    /// </summary>
    private void InitUI()
    {
        GiftItemList.Clear();
        GiftItemList.Add(8001);
        GiftItemList.Add(8002);
        GiftItemList.Add(3205); 

        GiftItemNum.Clear();
        GiftItemNum.Add(5000);
        GiftItemNum.Add(50);
        GiftItemNum.Add(1); 

        GiftItemName.Clear();
        GiftItemName.Add("钻石");
        GiftItemName.Add("金币");
        GiftItemName.Add("生命专注"); 

        UITools.AddCopyChild<int>(ItemList, ItemList.transform.GetChild(0).gameObject, GiftItemList, UpGradeGiftItem);

        //设置按钮状态
        ReFreshBTState();

        //暂停游戏
        Time.timeScale = 0;
    }

    /// <summary>
    /// Finds the reward's index by matching id to fill its count and name, then sets the rank frame
    /// and icon from the item table; rank frame rules match UIGift.
    /// </summary>
    private void UpGradeGiftItem(GameObject child, int id)
    {
       
        Image icon = child.transform.GetComponent<Image>();
        Image RankImg = child.transform.FindChild("Rank").GetComponent<Image>();
        Text Num = child.transform.FindChild("Text").GetComponent<Text>();
        Text Name = child.transform.FindChild("Name").GetComponent<Text>();

        for (int i = 0; i < GiftItemList.Count; i++)
        {
            if (GiftItemList[i] == id)
            {
                Num.text = GiftItemNum[i].ToString ();
                Name.text = GiftItemName[i].ToString();
            }
        }

        Tab_Item itemInfo = TableManager.GetItemByID(id);

        if (itemInfo != null)
        {
            bool showRank = false;
            if (itemInfo.Type == itemInfo.SaveType && itemInfo.Type == 1)
            {
                showRank = true;
                int rank = itemInfo.Rank;
                GlobalFunction.SetSprite(RankImg, rank < 4 ? 13003 : 13000 + rank);
            }
            RankImg.gameObject.SetActive(showRank);
        }

        GlobalFunction.SetSprite(icon, itemInfo.Icon);
        child.SetActive(true);
    }
    #endregion

    #region 礼包逻辑
    /// <summary>
    /// Only the exact stored string "true" counts as bought; a missing key reads as empty and
    /// returns false.
    /// </summary>
    private bool JudgeGiftIsHave()
    {
        string already = PlayerPrefs.GetString(GiftTitle);
        if (already.Equals("true"))
        {
            return true;
        }
        return false;
    }
    public void CloseSelf()
    {
        if (!ClientMgr.useNet)
        {
            GameDataManager.GetInstance().SetGameData(false);
        }
        gameObject.SetActive(false);
        //重新开始游戏
        Time.timeScale = 1;
    }
    /// <summary>
    /// An owned gift just closes the panel and resumes play; otherwise the confirm dialog opens if
    /// one is assigned.
    /// </summary>
    public void BuyGift()
    {
        if (JudgeGiftIsHave())
        {
            CloseSelf();
        }
        else
        {
            if (BeSure_Buy)
            {
                BeSure_Buy.SetActive(true);
            }
        }
    }
    /// <summary>
    /// With the SDK open it flags the new-gift purchase and starts payment code 7; without it the
    /// purchase completes immediately.
    /// </summary>
    public void OnClickBeSuerBT()
    {
        if (ClientMgr.IsSDKOpen)
        {
            ClientMgr.IsNewGiftBuy = true;
            SDKConector.Inst().DoPay(7);
        }
        else
        {
            BuyByRMBBackHandle();
        }

    }
    public void OnCloseBeSure_Buy()
    {
        if (BeSure_Buy.activeSelf)
        {
            BeSure_Buy.SetActive(false);
        }
    }
    /// <summary>
    /// Closes the confirm dialog, stores the bought flag before granting rewards, shows a tip,
    /// switches the button text and reports an amount of 2 when analytics is on, then clears the
    /// purchase flag.
    /// </summary>
    public void BuyByRMBBackHandle()
    {
        OnCloseBeSure_Buy();
        PlayerPrefs.SetString(GiftTitle, "true");
        GetTheRewards();
        UITips.SetFailInfo(Global.GetString(120));
        ReFreshBTState();

        if (ClientMgr.useDataEye)
        {
            string title = "购买" + GiftTitle;
            SDKManager.GetInstance().PaySuccessAmount(title, 2);
        }

        ClientMgr.IsNewGiftBuy = false;
    }
    private void ReFreshBTState()
    {
        if (JudgeGiftIsHave())
        {
            BTText.text = "前往复活";
        }
        else
        {
            BTText.text = "2元购买";
        }
    }
    /// <summary>
    /// Grants each reward by its count using the same rules as UIGift.GetTheRewards, without saving
    /// a claimed-gift ID.
    /// </summary>
    private void GetTheRewards()
    {
        for (int i = 0; i < GiftItemList.Count; i++)
        {
            if (GiftItemList[i] == -1)//优惠充值
            {
                int price = PlayerData.Inst.LoadAlreadyRechargeRMB();
                PlayerData.Inst.AddHC(price * 2);
            }
            else if (GiftItemList[i] == -2)//首充礼
            {
                PlayerCharactersInfo.Inst().Saveisbuy(2, true);
            }
            else
            {
                Tab_Item itemInfo = TableManager.GetItemByID(GiftItemList[i]);
                if (itemInfo.EquipEffectType == (int)LucyParam.ItemType.BUFFITEM_TYPE)
                {
                    switch (itemInfo.GetEquipEffectProbyIndex(0))
                    {
                        case 1://金币x3
                            PlayerData.Inst.AddGold(GiftItemNum[i]);
                            break;
                        case 2://钻石x3
                            PlayerData.Inst.AddHC(GiftItemNum[i]);
                            break;
                        case 3://扫荡券x3
                            PlayerData.Inst.playerItem.AddSweepTicket(GiftItemNum[i]);
                            break;
                        case 4://体力上限+50
                            PlayerStrength.Inst().AddStrength(GiftItemNum[i]);
                            break;
                        default:
                            break;
                    }
                }
                else if (itemInfo.SaveType == (int)LucyParam.ItemType.PASSTIVE_TYPE)
                {
                    GetPasstive(itemInfo.ID, itemInfo.SaveID);
                }
                else
                {
                    PlayerData.Inst.playerItem.AddMaterial(GiftItemList[i], GiftItemNum[i]);
                }
            }
        }
    }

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
    #endregion
}
