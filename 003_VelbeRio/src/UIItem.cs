/*
 * Shows a detail panel for one item and closes it with an animation. InitUIData stores a placement
 * mode and an item id, then Init looks up the item's table row and fills the name, description and
 * owned-count texts. Init also moves the "loot" panel to a position chosen by the mode, shows one
 * of five icon images according to rank, and plays the appear animation. OnClose plays the
 * disappear animation and schedules Close one second later; Close closes UI 10 only if Init has
 * not run again in between.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIItem : UIControl {
    /// <summary>
    /// Set in Start to the most recently started instance and never cleared here.
    /// </summary>
    public static UIItem Active = null;

    /// <summary>
    /// Copied from fhId; value 1 or 2 picks a loot position in Init, and any other value leaves
    /// loot at the zero position.
    /// </summary>
    private int m_selectMode = 0;
    private int m_selectItemId = 0;

    /// <summary>
    /// Set by OnClose and cleared by Init, so a Close delayed by Invoke is dropped if the panel was
    /// re-initialised during the delay.
    /// </summary>
    private bool m_isClose = false;

    void Start() {
        Active = this;
    }

    /// <summary>
    /// Both fields must be stored before Init runs, because Init reads them for the lookup and the
    /// placement.
    /// </summary>
    public override void InitUIData(int fhId, int dbIndex) {
        base.InitUIData(fhId, dbIndex);
        m_selectMode = fhId;
        m_selectItemId = dbIndex;
        Init();
    }

    /// <summary>
    /// If the table lookup returns null the method changes nothing, not even m_isClose.
    /// </summary>
    public void Init() {
        VelbeRio.Table.Tab_Item itemData = VelbeRio.Table.TableManager.GetItemByID(m_selectItemId);
        if (itemData != null) {
            WalnutUiStructure objStruc = GetComponent<WalnutUiStructure>();
            GameObject loot = objStruc.GetObj<GameObject>("loot");
            Text description = objStruc.GetObj<Text>("description");
            Text itemName = objStruc.GetObj<Text>("name");
            Text num = objStruc.GetObj<Text>("num");
            Image icon = objStruc.GetObj<Image>("icon");
            Image rank4Icon = objStruc.GetObj<Image>("rank4Icon");
            Image rank5Icon = objStruc.GetObj<Image>("rank5Icon");
            Image rank6Icon = objStruc.GetObj<Image>("rank6Icon");
            Image rank7Icon = objStruc.GetObj<Image>("rank7Icon");
            Vector3 v3 = Vector3.zero;

            // For example mode 2 places loot at (-21, 40, 0), while mode 0 falls through both
            // cases and keeps Vector3.zero.
            switch (m_selectMode) {
                case 1:
                    v3 = new Vector3(226, 40, 0);
                    break;
                case 2:
                    v3 = new Vector3(-21, 40, 0);
                    break;
            }
            loot.GetComponent<RectTransform>().anchoredPosition3D = v3;

            description.text = Global.GetString(itemData.Explain);
            itemName.text = Global.GetString(itemData.Name);
            // The count is appended straight after the looked-up label string, with no separator
            // added here.
            num.text = Global.GetString(134) + PlayerData.Inst.playerItem.GetMaterialNum(m_selectItemId);
            // Ranks below 4 use the plain icon and ranks 4 to 7 each use their own image; a rank
            // above 7 hides all five, and no branch below then sets a sprite.
            icon.gameObject.SetActive(itemData.Rank < 4);
            rank4Icon.gameObject.SetActive(itemData.Rank == 4);
            rank5Icon.gameObject.SetActive(itemData.Rank == 5);
            rank6Icon.gameObject.SetActive(itemData.Rank == 6);
            rank7Icon.gameObject.SetActive(itemData.Rank == 7);
            if (itemData.Rank < 4)
            {
                GlobalFunction.SetSprite(icon, itemData.Icon);
            }
            else if (itemData.Rank == 4)
            {
                GlobalFunction.SetSprite(rank4Icon, itemData.Icon);
            }
            else if (itemData.Rank == 5)
            {
                GlobalFunction.SetSprite(rank5Icon, itemData.Icon);
            }
            else if (itemData.Rank == 6)
            {
                GlobalFunction.SetSprite(rank6Icon, itemData.Icon);
            }
            else if (itemData.Rank == 7)
            {
                GlobalFunction.SetSprite(rank7Icon, itemData.Icon);
            }
            // Restarts the clip from normalised time 0 on layer 0 every time, even if it is
            // already playing.
            loot.GetComponent<Animator>().Play("Item_Info_Appear", 0, 0.0f);
            m_isClose = false;
        }
    }

    public void OnClose() {
        WalnutUiStructure objStruc = GetComponent<WalnutUiStructure>();
        GameObject loot = objStruc.GetObj<GameObject>("loot");
        loot.GetComponent<Animator>().Play("Item_Info_DisAppear", 0, 0.0f);
        m_isClose = true;
        // Close is invoked by name after one second, giving the disappear clip time to play.
        Invoke("Close", 1);
    }

    public void Close() {
        // Skips closing when Init has reset the flag since OnClose ran.
        if (m_isClose) {
            UIManager.Active.CloseUI(10, true);
        }
    }
}
