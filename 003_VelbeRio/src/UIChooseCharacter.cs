/*
 * Drives a character-select screen with one grid entry per PlayerUnitAttribute table row, a row of
 * 3D models under modelAnchor spaced 3 units apart, a buy/deploy button and a stats panel. Init
 * builds the grid and models and snaps the anchor to the deployed character. Clicking a grid entry
 * sets NowadayChooseID, refreshes the button and stats, and starts a slide that Update eases each
 * frame. The per-character lists are indexed by id minus one, matching the order InsertGateItem
 * filled them. Buying and deploying send a request through CharactersHundler when ClientMgr.useNet
 * is set; otherwise they change PlayerData locally and call the matching OK method.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using VelbeRio.Table;
using ProtoMsg;
using System.Collections.Generic;

public class UIChooseCharacter : UIControl {
    public static UIChooseCharacter Active;
    public GameObject modelAnchor;
    public GameObject gridGates;
    public GameObject Character_0;
    public GameObject buyDialog;
    public GameObject jewel;
    [HideInInspector]
    public int NowadayChooseID;
    /// <summary>
    /// While SlideOnOff is true, FromtoGoal moves modelAnchor toward ve3 each frame.
    /// </summary>
    private bool SlideOnOff;
    private Vector3 ve3;
    public GameObject isBattle;
    public Button back;
    public Button buy;
    public Button cancel;
    public Text setCharacter;
    public Text Charactername;
    public Text Characterinfo;
    public Text BuyInfo;

    //实例化出来的武神SKIN列表
    private List<GameObject> lockObjList = new List<GameObject>();
    /// <summary>
    /// Parallel lists filled by InsertGateItem, one element per character; index id-1 belongs to
    /// character id.
    /// </summary>
    private List<GameObject> battleList = new List<GameObject>();
    private List<GameObject> SelectedList = new List<GameObject>();
    private List < Text > Textname= new List<Text>();
    private List<Image> CharacterIcon = new List<Image>();

    public Text level;
    public Text textAttack;
    public Text textHp;
    public Text textPower;
    public Text texQinggong;
    public Text texJiqiao;
    public Text texLiliang;
    public Text texYinggong;
    public Text texFajin;
    public Text texNeigong;
    public Text texCrit;
    public Text texCritDamage;
    public Text texCritDodge;
    public Text texCritDamageReduce;

    public Text texHitFreeze;
    public Text texFreezeResistance;
    public Text texBreakDefend;
    public Text texDefend;
    public Text texCDReduction;
    public Text texHpRecovery;

    /// <summary>
    /// Cleared after the first SetCreateModel so the models are instantiated only once per
    /// component.
    /// </summary>
    bool isSet = true;

    /// <summary>
    /// String ids for the viewed character's name and description, set by RefreshCharacterTxt;
    /// BuyButtonOnClick reads nameID, so the prompt names whichever character was last refreshed.
    /// </summary>
    private int nameID;
    private int infoId;

    public void SetDefaultUI(string str)
    {
        // The back button's name picks the screen BackButton returns to; Init resets it to "Main",
        // so a call made before Init is overwritten.
        back.name = str;
    }

    public override void InitUIData(int fhId, int dbIndex)
    {
        base.InitUIData(fhId, dbIndex);
        Init();
    }

    void Awake() {
        Active = this;        
    }

    /// <summary>
    /// FromtoGoal does nothing unless SetSlideOnOff has started a slide.
    /// </summary>
    void Update() {
        FromtoGoal();
    }

    public void Init()
    {
        back.name = "Main";
        InitCharacterList();
        SetCreateModel();
        SetModelAnchorPos();
    }

    
    #region 添加武神列表
    public void InitCharacterList()
    {
        // Reads ids 1 through the table count and clones Character_0 under gridGates once per row,
        // with InsertGateItem filling each clone.
        List<Tab_PlayerUnitAttribute> tuaList = new List<Tab_PlayerUnitAttribute>();
        int gatesCount = TableManager.GetPlayerUnitAttributeCount();
        for (int i = 0; i < gatesCount; i++ )
        {
            Tab_PlayerUnitAttribute PUA = TableManager.GetPlayerUnitAttributeByID(i+1);
            tuaList.Add(PUA);
        }
        UITools.AddCopyChild<Tab_PlayerUnitAttribute>(gridGates, Character_0,tuaList
            , InsertGateItem);
    }
    private void InsertGateItem(GameObject child,Tab_PlayerUnitAttribute info)
    {
        // Parts of the cloned entry are found by name through WalnutUiStructure.
        WalnutUiStructure us = child.GetComponent<WalnutUiStructure>();
        GameObject isLock = us.GetObj<GameObject>("lock");
        Text CharacterName = us.GetObj<Text>("name");
        Image CharacterPortrait = us.GetObj<Image>("portrait");
        CharacterPortrait.SetNativeSize();
        CharacterPortrait.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
        GameObject battle = us.GetObj<GameObject>("battle");
        GameObject selected = us.GetObj<GameObject>("selected");
        // Portrait sprite and name string share the id 7000 + ID - 1, so ID 3 uses 7002.
        GlobalFunction.SetSprite(CharacterPortrait, 7000 + info.ID - 1);
        //名字
        CharacterName.text = string.Format(Global.GetString(7000 + info.ID - 1), new object[0]);
        //是否购买
        if (info.ID == PlayerData.Inst.selectTempId)
        {
            battle.SetActive(true);
            selected.SetActive(true);
        }
        else
        {
            battle.SetActive(false);
            selected.SetActive(false);
            if (PlayerCharactersInfo.Inst().Loadisbuy(info.ID))
            {
                isLock.SetActive(false);
                // 1f / 255 * 255 is 1, so bought entries get a plain white tint.
                CharacterPortrait.color = new Color(1f / 255.0f * 255.0f, 1f / 255.0f * 255.0f, 1f / 255.0f * 255.0f, 1f);
                CharacterName.color = new Color(1f / 255.0f * 255.0f, 1f / 255.0f * 255.0f, 1f / 255.0f * 255.0f, 1f);
            }
            else
            {
                isLock.SetActive(true);
                CharacterPortrait.color = new Color(79f / 255.0f, 79f / 255.0f, 79f / 255.0f, 1f);
                CharacterName.color = new Color(79f / 255.0f, 79f / 255.0f, 79f / 255.0f, 1f);
            }

        }
        // Called again after SetSprite so the size matches the newly assigned sprite; the 0.5
        // scale set above is kept.
        CharacterPortrait.SetNativeSize();
        //角色
        lockObjList.Add(isLock);
        battleList.Add(battle);
        SelectedList.Add(selected);
        CharacterIcon.Add(CharacterPortrait);
        Textname.Add(CharacterName);
    }
    #endregion

    public void SetModelAnchorPos()
    {
        // Snaps without sliding: id 3 puts the anchor at x 6, which cancels model 3's x of -6 from
        // CreateModel, so the chosen model sits at the anchor parent's origin.
        NowadayChooseID = PlayerData.Inst.selectTempId;
        modelAnchor.transform.localPosition = new Vector3(3 * (NowadayChooseID - 1), 0.1f, 0f);
        isBattle.SetActive(true);
        RefreshSetCharacterButtonOnClick(NowadayChooseID);
        RefreshCharacterTxt();
    }

    public void SetModelAnchorPos(int id)
    {
        // Same snap for a given id, also moving the selected mark; id must lie within
        // 1..SelectedList.Count.
        NowadayChooseID = id;
        SelectedImageActive();
        modelAnchor.transform.localPosition = new Vector3(3 * (NowadayChooseID - 1), 0.1f, 0f);
        isBattle.SetActive(true);
        RefreshSetCharacterButtonOnClick(NowadayChooseID);
        RefreshCharacterTxt();
    }
    /// <summary>
    /// 查看详情
    /// </summary>
    /// <param name="go"></param>
    public void ClickGate(GameObject go) {

        // A name containing "00" maps to id 1, "01" to id 2, "02" to id 3 and "03" to id 4, and
        // each slide target x is 3*(id-1). The checks are separate ifs, not else-if, so a name
        // holding two tokens runs both blocks, the later one winning.
        if (go != null && go.name.Contains("00"))
        {
            NowadayChooseID = 1;
            SelectedImageActive();
            RefreshSetCharacterButtonOnClick(NowadayChooseID);
            RefreshCharacterTxt();
            // The deployed marker shows only when the viewed id equals PlayerData.selectTempId.
            if (PlayerData.Inst.selectTempId != NowadayChooseID)
            {
                isBattle.SetActive(false);
            }
            else
            {
                isBattle.SetActive(true);
            }
            SetSlideOnOff(new Vector3(0f, 0.1f, 0f));
        }
        if (go != null && go.name.Contains("01"))
        {
            NowadayChooseID = 2;
            SelectedImageActive();
            RefreshSetCharacterButtonOnClick(NowadayChooseID);
            RefreshCharacterTxt();
            if (PlayerData.Inst.selectTempId != NowadayChooseID)
            {
                isBattle.SetActive(false);
            }
            else
            {
                isBattle.SetActive(true);
            }
            SetSlideOnOff(new Vector3(3f, 0.1f, 0f));
        }
        if (go != null && go.name.Contains("02"))
        {
            NowadayChooseID = 3;
            SelectedImageActive();
            RefreshSetCharacterButtonOnClick(NowadayChooseID);
            RefreshCharacterTxt();
            if (PlayerData.Inst.selectTempId != NowadayChooseID)
            {
                isBattle.SetActive(false);
            }
            else
            {
                isBattle.SetActive(true);
            }
            SetSlideOnOff(new Vector3(6f, 0.1f, 0f));
        }
        if (go != null && go.name.Contains("03"))
        {
            NowadayChooseID = 4;
            SelectedImageActive();
            RefreshSetCharacterButtonOnClick(NowadayChooseID);
            RefreshCharacterTxt();
            if (PlayerData.Inst.selectTempId != NowadayChooseID)
            {
                isBattle.SetActive(false);
            }
            else
            {
                isBattle.SetActive(true);
            }
            SetSlideOnOff(new Vector3(9f, 0.1f, 0f));
        }
    }
    void SelectedImageActive()
    {
        GameObject go;
        // Hides every selected mark, then shows the one at NowadayChooseID-1; an id of 0 or above
        // the list size throws.
        for (int i = 0; i < SelectedList.Count; i++)
        {
            go = SelectedList[i];
            go.SetActive(false);
        }
        go = SelectedList[NowadayChooseID-1];
        go.SetActive(true);
    }


    public void SetSlideOnOff(Vector3 vvv) {
        // Only stores the target; the movement itself happens in FromtoGoal.
        ve3 = vvv;
        SlideOnOff = true;
    }

    public void FromtoGoal() {
        if (SlideOnOff) {
            // Each frame covers 7*deltaTime of the remaining gap, about 11.7% at 60 fps, so the
            // approach slows. Once x is within 0.001 the position snaps exactly and the slide
            // stops; without the snap it would never stop.
            modelAnchor.transform.localPosition = Vector3.Lerp(modelAnchor.transform.localPosition, ve3, Time.deltaTime * 7f);
            if (Mathf.Abs(modelAnchor.transform.localPosition.x - ve3.x) < 0.0010f) {
                modelAnchor.transform.localPosition = ve3;
                SlideOnOff = false;
                PlayCharacterAudio(NowadayChooseID);//选武神音效
            }
        }
    }
    public void PlayCharacterAudio(int id) {
        int random=UnityEngine.Random.Range(0, 3);
        switch (id)
        {
            case 1:
                break;
            case 2:
                break;
        }
    }

    /// <summary>
    /// 购买武神事件注册
    /// </summary>
    public void SetCharacterButtonOnClick()
    {
        // Dispatches on the label's name rather than its text, because the text of the buy state
        // includes the price while the name holds a fixed key. Any other name, as in the
        // already-deployed state, only plays the click sound.
        switch (setCharacter.name)
        {
            case "选择上阵":
                SetDebutCharacter();
                break;
            case "购买":
                BuyButtonOnClick();
                break;
            default:
                break;
        }
        PlayAudioButton();
    }
    /// <summary>
    /// 设置按钮的状态
    /// </summary>
    public void RefreshSetCharacterButtonOnClick(int id)
    {
        // Three states: owned and deployed hides and disables the button; owned but not deployed
        // offers deployment; not owned shows the jewel and the Price from the row for
        // NowadayChooseID, which every caller here also passes as id.
        if (PlayerCharactersInfo.Inst().Loadisbuy(id))
        {
            if (id == PlayerData.Inst.selectTempId)
            {
                setCharacter.transform.parent.gameObject.SetActive(false);
                setCharacter.transform.parent.GetComponent<Button>().enabled = false;
                jewel.SetActive(false);
                setCharacter.text = "已经上阵";
                setCharacter.name = "已经上阵";
            }
            else
            {
                setCharacter.transform.parent.gameObject.SetActive(true);
                setCharacter.transform.parent.GetComponent<Button>().enabled = true;
                jewel.SetActive(false);
                setCharacter.text = "选择上阵";
                setCharacter.name = "选择上阵";
            }           
        }
        else
        {
            setCharacter.transform.parent.gameObject.SetActive(true);
            Tab_PlayerUnitAttribute pua = TableManager.GetPlayerUnitAttributeByID(NowadayChooseID);
            setCharacter.transform.parent.GetComponent<Button>().enabled = true;
            jewel.SetActive(true);
            setCharacter.text = " " + pua.Price + "购买";
            setCharacter.name = "购买";
        }
    }
    /// <summary>
    /// 出战
    /// </summary>
    public void SetDebutCharacter()
    {
        // Online, only the request is sent from here; offline, the id is saved and
        // SetDebutCharactersOK runs at once.
        if (ClientMgr.useNet)
        {
            CharactersHundler.CG_SetCharactersBattle(new NullData_() { data = NowadayChooseID }); 
        }
        else
        {
            PlayerData.Inst.SetCharacterID(NowadayChooseID);
            SetDebutCharactersOK();
        }
    }
    public void SetDebutCharactersOK()
    {
        // Marks the entry from PlayerData.selectTempId, so the grid follows the stored choice,
        // then refreshes the button, which hides it when the viewed id is the deployed one.
        for (int i = 0; i < battleList.Count; i++)
        {
            GameObject go = battleList[i];
            go.SetActive(false);
        }
        GameObject battle = battleList[PlayerData.Inst.selectTempId - 1];
        battle.SetActive(true);
        isBattle.SetActive(true);
        Debug.Log("设置" + NowadayChooseID + "号角色上阵！");
        RefreshSetCharacterButtonOnClick(NowadayChooseID);
    }

    /// <summary>
    /// 请求购买
    /// </summary>
    public void BuyButtonOnClick()
    {
        buyDialog.SetActive(true);
        Tab_PlayerUnitAttribute PUA = TableManager.GetPlayerUnitAttributeByID(NowadayChooseID);
        int hadCash = PUA.Price;
        // The format string comes from BuyInfo's own label and takes the price; the character name
        // from nameID is appended after it.
        BuyInfo.text = string.Format(LabelString.GetString(BuyInfo), hadCash.ToString("0")) + " " + Global.GetString(nameID) + "?";
    }
    /// <summary>
    /// 取消购买
    /// </summary>
    public void CanleButtonOnClick() {
        buyDialog.SetActive(false);

        // Closing the prompt re-applies the button state for the viewed character.
        RefreshSetCharacterButtonOnClick(NowadayChooseID);
    }
    /// <summary>
    /// 购买武神
    /// </summary>
    public void BuyThisCharacter()
    {
        // Online, only the request is sent here; offline, PlayerData.HC is compared with the row's
        // Price to choose the success or failure path.
        if (ClientMgr.useNet)
        {
            CharactersHundler.CG_BuyCharacters(new NullData_() { data = NowadayChooseID });
        }
        else
        {
            Tab_PlayerUnitAttribute PUA = TableManager.GetPlayerUnitAttributeByID(NowadayChooseID);
            int hadCash = PUA.Price;
            if (PlayerData.Inst.HC >= hadCash)
            {
                BuyThisCharacterOK();
            }
            else
            {
                BuyThisCharacterNO();
            }
        }
    }
    //默认买下
    public void BuyThisCharacterOK() {
        // Serves both paths: the local deduction, save and ownership flag run only offline, while
        // the button refresh, dialog close and grid unlock run in both.
        if (!ClientMgr.useNet)
        {
            Tab_PlayerUnitAttribute PUA = TableManager.GetPlayerUnitAttributeByID(NowadayChooseID);
            int hadCash = PUA.Price;
            PlayerData.Inst.SubHC(hadCash);
            PlayerData.Inst.SavePlayerData();
            PlayerCharactersInfo.Inst().Saveisbuy(NowadayChooseID, true);
        }
        RefreshSetCharacterButtonOnClick(NowadayChooseID);
        buyDialog.SetActive(false);
        if(ClientMgr.useDataEye)
        {
            // 到这里购买成功
            SDKManager.GetInstance().Event("购买角色成功");
        }
        // Indexed by NowadayChooseID-1, so this unlocks and whitens the entry of the character
        // currently viewed.
        GameObject isLock = lockObjList[NowadayChooseID - 1];
        isLock.SetActive(false);
        CharacterIcon[NowadayChooseID - 1].color = new Color(1f / 255.0f * 255.0f, 1f / 255.0f * 255.0f, 1f / 255.0f * 255.0f, 1f);
        Textname[NowadayChooseID - 1].color = new Color(1f / 255.0f * 255.0f, 1f / 255.0f * 255.0f, 1f / 255.0f * 255.0f, 1f);
        //提交游戏数据
        if (!ClientMgr.useNet && ClientMgr.UseSFNet)
        {
            GameDataManager.GetInstance().SetGameData(false);
        }
    }
    public void BuyThisCharacterNO() {
        Tab_PlayerUnitAttribute PUA = TableManager.GetPlayerUnitAttributeByID(NowadayChooseID);
        //PUA.ExpenditureType有3种货币类型
        string contitionInfo = string.Empty;
        // Type 2 uses string 40 and opens the Gold shop tab; types 1 and 3 and any other value use
        // string 121 and open the HC tab.
        switch (PUA.ExpenditureType)
        {
            case 1:
                contitionInfo = Global.GetString(121);
                break;
            case 2:
                contitionInfo = Global.GetString(40);
                break;
            case 3:
                contitionInfo = Global.GetString(121);
                break;
            default:
                contitionInfo = Global.GetString(121);
                break;
        }
        
        UITips.SetFailInfo(contitionInfo);
        //如果没有宝石,跳转到，宝石购买界面

        if (PUA.ExpenditureType == 2)
        {
            UIShop.ShowShopUI (ShopItemType.Gold);
        }
        else
        {
            UIShop.ShowShopUI(ShopItemType.HC);
        }
    }

    /// <summary>
    /// 刷新右侧属性面板
    /// </summary>
    public void RefreshCharacterTxt()
    {
        // Only ids 1–4 set nameID and infoId and refill the stats; any other id leaves the
        // previous values in place. The ids follow 7000 + id - 1 and 20000 + id - 1.
        switch (NowadayChooseID)
        {
            case 1:
                nameID = 7000;
                UpdataCharacterAttribute(TableManager.GetPlayerUnitAttributeByID(1));
                infoId = 20000;
                break;
            case 2:
                nameID = 7001;
                UpdataCharacterAttribute(TableManager.GetPlayerUnitAttributeByID(2));
                infoId = 20001;
                break;
            case 3:
                nameID = 7002;
                UpdataCharacterAttribute(TableManager.GetPlayerUnitAttributeByID(3));
                infoId = 20002;
                break;
            case 4:
                nameID = 7003;
                UpdataCharacterAttribute(TableManager.GetPlayerUnitAttributeByID(4));
                infoId = 20003;
                break;
        }
        Charactername.text = string.Format(Global.GetString(nameID), new object[0]);
        Characterinfo.text = Global.GetString(infoId);
        // Moves the description's scroll content back to y -156, with the ScrollRect disabled
        // during the move.
        Characterinfo.transform.parent.parent.GetComponent<ScrollRect>().enabled = false;
        Characterinfo.transform.parent.localPosition = new Vector3(0, -156f, 0);
        Characterinfo.transform.parent.parent.GetComponent<ScrollRect>().enabled = true;
    }

    public void UpdataCharacterAttribute(Tab_PlayerUnitAttribute pua)
    {
        // Level, power and passives come from NowadayChooseID, and pua supplies only UnitTemplate,
        // so pua should be the row for that same id.
        int cPlevel = PlayerCharactersInfo.Inst().LoadLevelByKey(NowadayChooseID);

        textPower.text = PlayerData.Inst.GetPowerByKey(NowadayChooseID,cPlevel).ToString();

        level.text = cPlevel.ToString();

        // Bonuses from equipped passive skills keyed by attribute; a missing key counts as 0
        // through GetValue.
        Dictionary<Actor.ActorAttribute, float> allPassives = PlayerData.Inst.playerItem.GetEquipedPasstiveSkillParamValueDicAtChooseCharactor(NowadayChooseID);
        //武器攻击
        textAttack.text = Actor.GetBaseAttributeValueByKey(Actor.ActorAttribute.ATTACK, pua.UnitTemplate, cPlevel, 0, true, NowadayChooseID).ToString()  + JudgeAdditiveAttribute(GetValue(allPassives,Actor.ActorAttribute.ATTACK));
        //生命上限
        textHp.text = Actor.GetBaseAttributeValueByKey(Actor.ActorAttribute.MAX_HP, pua.UnitTemplate, cPlevel, 0, true, NowadayChooseID).ToString() + JudgeAdditiveAttribute(GetValue(allPassives, Actor.ActorAttribute.MAX_HP));

        //暴击
        float cirital = Actor.GetBaseAttributeValueByKey(Actor.ActorAttribute.CRITICAL, pua.UnitTemplate, cPlevel, 0, true, NowadayChooseID) * 100f;
        // Rates are shown times 100 with a percent sign, so a base of 0.25 shows as 25%.
        texCrit.text = cirital.ToString() + "%" + JudgeAdditiveAttribute(GetValue(allPassives,Actor.ActorAttribute.CRITICAL));
        //暴击加成
        float cirtialDamage = Actor.GetBaseAttributeValueByKey(Actor.ActorAttribute.CRITICAL_DAMAGE, pua.UnitTemplate, cPlevel, 0, true, NowadayChooseID) * 100f;
        texCritDamage.text = cirtialDamage.ToString() + "%" + JudgeAdditiveAttribute(GetValue(allPassives, Actor.ActorAttribute.CRITICAL_DAMAGE));
        //暴击抗性
        float cirtialdamageReduce = Actor.GetBaseAttributeValueByKey(Actor.ActorAttribute.CRITICAL_DAMAGE_REDUCE, pua.UnitTemplate, cPlevel, 0, true, NowadayChooseID) * 100f;
        texCritDamageReduce.text = cirtialdamageReduce.ToString() + "%" + JudgeAdditiveAttribute(GetValue(allPassives, Actor.ActorAttribute.CRITICAL_DAMAGE_REDUCE));
        //破防
        texBreakDefend.text = Actor.GetBaseAttributeValueByKey(Actor.ActorAttribute.BREAK_DEFEND, pua.UnitTemplate, cPlevel, 0, true, NowadayChooseID).ToString()+ JudgeAdditiveAttribute(GetValue(allPassives, Actor.ActorAttribute.BREAK_DEFEND));
        //防卫
        texDefend.text = Actor.GetBaseAttributeValueByKey(Actor.ActorAttribute.DEFEND, pua.UnitTemplate, cPlevel, 0, true, NowadayChooseID).ToString()+ JudgeAdditiveAttribute(GetValue(allPassives, Actor.ActorAttribute.DEFEND));
    }

    private float GetValue(Dictionary<Actor.ActorAttribute, float> allVs, Actor.ActorAttribute att)
    {
        float r = 0;
        if (allVs.ContainsKey(att))
        {
            r = allVs[att];
        }
        return r;
    }

    public string JudgeAdditiveAttribute(float attvalue)
    {
        // Gives a green rich-text suffix such as " (+12)" only for a positive bonus; zero or a
        // negative value gives an empty string.
        string resStr = string.Empty;
        float resValue = attvalue;
        if (resValue > 0)
        {
            resStr = "<color=#09FF00> (+" + resValue+")</color>";
        }else
        {
            resStr = string.Empty;
        }
        return resStr;
    }

    public void BackButton(GameObject go) {

        // Each target deletes the mesh actors of UIMain and UIReady, closes UI 11, activates
        // another UI by id (6 for "Main", 7 for "Read", 5 for "Skill") and records the back type.
        // Only "Read" also re-inits UIChooseLevel, and a name matching none of these only plays
        // the sound.
        PlayAudioButton();
        if (go.name.Equals("Main")) {
            UIMain.Active.DeleteMeshActor(); 
            UIReady.Active.DeleteMeshActor();
            GlobalFunction.GetUIManager().CloseUI(11, true);
            GlobalFunction.GetUIManager().SetUIActive(6, false, true);
            UIChooseLevel.SetUIBackType(Global.BackUIType.MainUI);
        }
        if (go.name.Equals("Read"))
        {
            UIMain.Active.DeleteMeshActor();
            UIReady.Active.DeleteMeshActor();
            GlobalFunction.GetUIManager().CloseUI(11, true);
            GlobalFunction.GetUIManager().SetUIActive(7, false, true);
            UIChooseLevel.SetUIBackType(Global.BackUIType.ReadyUI);
            UIChooseLevel.Active.Init();
        }
        if (go.name.Equals("Skill"))
        {
            UIMain.Active.DeleteMeshActor();
            UIReady.Active.DeleteMeshActor();
            GlobalFunction.GetUIManager().CloseUI(11, true);
            GlobalFunction.GetUIManager().SetUIActive(5, false, true);
            UIChooseLevel.SetUIBackType(Global.BackUIType.SkillUI);
        }
    }

    public void SetCreateModel() {
        
        if (isSet)
        {
            int count = TableManager.GetPlayerUnitAttributeCount();
            // meshObj is local, so after this the models are reachable only as children of
            // modelAnchor.
            GameObject[] meshObj = new GameObject[count];
            for (int i = 0; i < count; i++)
            {
                CreateModel(i, meshObj);
            }
            isSet = false;
        }
    }
    void CreateModel(int id, GameObject[] meshObj)
    {
        Actor actorTemp = null;
        // The loop index is zero-based, so index 0 loads the prefab for character 1.
        GameObject actorPrefab = (GameObject)Resources.Load(Spawner.Path + GlobalFunction.GetPlayerPrefabName(id + 1));
        meshObj[id] = (GameObject)GameObject.Instantiate(actorPrefab);
        actorTemp = meshObj[id].GetComponent<Actor>();
        actorTemp.CreateShowManagers();
        actorTemp.transform.SetParent(modelAnchor.transform);
        // Model i sits at x -3i, which the anchor offset 3*(id-1) cancels for the chosen
        // character.
        actorTemp.transform.localPosition = new Vector3(-3*id, 0, 0);
        actorTemp.transform.localScale = Vector3.one;
        actorTemp.transform.localEulerAngles = new Vector3(0.0f, 331f, 0.0f);        
        // Turns off the Actor's own updates and its physics; the idle loop is started directly on
        // its action manager.
        actorTemp.enabled = false;
        UnityEngine.Object.Destroy(actorTemp.GetComponent<Rigidbody>());
        actorTemp.m_actionManager.PlayLoop(Global.ActionIdle);
    }

    public void UpButtonOnClick()
    {
        // Up and Down shift the grid by 150 units per click with no bound on the position.
        gridGates.transform.localPosition = gridGates.transform.localPosition + new Vector3(0f, 150f, 0f);
    }

    public void DownButtonOnClick()
    {        
        gridGates.transform.localPosition = gridGates.transform.localPosition - new Vector3(0f, 150f, 0f);
    }
}
