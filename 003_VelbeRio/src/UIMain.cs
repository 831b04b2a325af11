/*
 * Runs the main screen: it fills the selected character's portrait, level, gold, power, base stats
 * and experience bar, keeps the strength text and countdown current, shows the character model
 * under modelAnchor, and draws a six-spoke radar mesh with a border. InitUIData runs Init, then
 * opens any pending sub-screen set through the static SetDefaultUI, then starts the current
 * tutorial step and shows the skill tip. Update refreshes the strength display each frame while
 * strength is below its limit. Most Goto methods close UI 6 and activate another UI id. Each
 * tutorial turns off raycasts on this panel's CanvasGroup but keeps one button clickable through
 * its own group, and the matching Close method restores the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using VelbeRio.Table;

public class UIMain : UIControl {
    /// <summary>
    /// Read once by CheckOpenDefaultUI to decide which sub-screen to open right after this screen
    /// initialises.
    /// </summary>
    public enum DefaultUI {
        None = 0,
        InitiativeSkill = 1,
        ChooseLevel = 2,
        PasstiveSkill = 3,
    }

    /// <summary>
    /// Assigned in Awake.
    /// </summary>
    public static UIMain Active = null;
    
    public GameObject radarObj;
    public GameObject radarBorder;
    public GameObject modelAnchor;

    /// <summary>
    /// Six scale factors, one per radar spoke from p1 to p6; Init overwrites them with normalised
    /// attribute values and Reset multiplies the spokes by them.
    /// </summary>
    List<float> length = new List<float> {1, 1, 1, 1, 1, 1};
    /// <summary>
    /// Reset reads indices 0 to 6, so this list needs at least seven markers; entry 0 is the centre
    /// and 1 to 6 give the spoke directions.
    /// </summary>
    public List<GameObject> normalRadarPoint = new List<GameObject>();
    /// <summary>
    /// The centre vertex stays at zero; p1 to p6 start with defaults, but Reset replaces them
    /// before every draw.
    /// </summary>
    Vector3 p0 = Vector3.zero;
    Vector3 p1 = new Vector3(-1, 2, 0);
    Vector3 p2 = new Vector3(1, 2, 0);
    Vector3 p3 = new Vector3(1, 0, 0);
    Vector3 p4 = new Vector3(1, -2, 0);
    Vector3 p5 = new Vector3(-1, -2, 0);
    Vector3 p6 = new Vector3(-1, 0, 0);
    LineRenderer m_LineRender = null;

    public GameObject CultivateTeachObj;
    public GameObject BthCultivate;

    public GameObject EnterGateTeachObj;
    public GameObject BtnEnterGate;

    public GameObject CallingBT;
    public GameObject Teach_CallBT;

    public GameObject settle;
    public Toggle musicOpen;
    public Toggle musicClose;
    public Toggle effectOpen;
    public Toggle effectClose;
    private GameObject soundmanagerObj;

    Text textStrengthTip;
    Text textStrength;

    Actor meshActor;
    GameObject meshObj;

    /// <summary>
    /// Static, so a value set before this screen exists is still there for the next InitUIData,
    /// which consumes it and resets it to None.
    /// </summary>
    private static DefaultUI defaultUI = DefaultUI.None;

    private WalnutUiStructure m_objStruc;

    private int m_refreshStrengthTime = 0;

    private float m_refreshStrengthTipTime = 1f;

    /// <summary>
    /// True while strength is below its upper limit; once false, RefreshStrengthInfo returns early,
    /// so the flag is only re-evaluated through Init or RefreshRes.
    /// </summary>
    private bool IfShowRefreshStrengthCountDownTipFlag = true;

    private bool m_isShowCultivateTeach = false;
    private bool m_isShowEnterGateTeach = false;
    private bool m_isShowCallingTeach = false;

    /// <summary>
    /// Init must come first because it assigns textStrength and textStrengthTip, which the Update
    /// refresh and the strength tip check use.
    /// </summary>
    public override void InitUIData(int fhId, int dbIndex) {
        base.InitUIData(fhId, dbIndex);
        Init();
        CheckOpenDefaultUI();
        CheckTeach();
        CheckSkillTip();
    }

    private void CheckSkillTip() {
        WalnutUiStructure objStruc = this.gameObject.GetComponent<WalnutUiStructure>();
        GameObject skillTip = objStruc.GetObj<GameObject>("skillTip");
        // The tip shows whenever newSkillTemp holds any entries; CloseSkillTip hides it again when
        // the skill screen opens.
        skillTip.SetActive(PlayerData.Inst.playerItem.newSkillTemp.Count > 0);
    }

    void Awake() {
        Active = this;
        // Needs an object with this exact name in the scene; GameObject.Find returns null
        // otherwise and the .gameObject access then throws.
        soundmanagerObj = GameObject.Find("SoundManager(Clone)").gameObject;
        AudioMagnager _audio = soundmanagerObj.GetComponent<AudioMagnager>();
        // onValueChanged fires when a toggle turns on and when it turns off, and these listeners
        // ignore isOn, so each toggle calls its method on every change.
        musicOpen.onValueChanged.AddListener((bool isOn) => { _audio.OpenSoundMusic(); });
        musicClose.onValueChanged.AddListener((bool isOn) => { _audio.CloseSoundMusic(); });
        effectOpen.onValueChanged.AddListener((bool isOn) => { _audio.OpenSoundEffect(); });
        effectClose.onValueChanged.AddListener((bool isOn) => { _audio.CloseSoundEffect(); });
    }
    
    void Init() {
        int selectTempId = PlayerData.Inst.selectTempId;
        Tab_PlayerUnitAttribute unitAttrData = TableManager.GetPlayerUnitAttributeByID(selectTempId);
        WalnutUiStructure objStruc = this.gameObject.GetComponent<WalnutUiStructure>();
        Image icon = objStruc.GetObj<Image>("icon");
        Text playerName = objStruc.GetObj<Text>("name");
        Slider expslider = objStruc.GetObj<Slider>("expslider");
        Text exp = objStruc.GetObj<Text>("exp");
        Text lv = objStruc.GetObj<Text>("lv");
        Text gold = objStruc.GetObj<Text>("gold");
        Text power = objStruc.GetObj<Text>("power");
        Text hp = objStruc.GetObj<Text>("hp");
        Text sp = objStruc.GetObj<Text>("sp");
        Text attack = objStruc.GetObj<Text>("attack");
        textStrength = objStruc.GetObj<Text>("strength");
        textStrengthTip = objStruc.GetObj<Text>("strengthTip");
        Text hc = objStruc.GetObj<Text>("hc");

        textStrength.text = PlayerStrength.Inst().GetStrengthShowInfo();
        CheckStrengthCountDownTipIfShow();
        // Global string 92 is used as a format string with the player's power as its argument.
        power.text = string.Format(Global.GetString(92), PlayerData.Inst.GetPower());
        // The sprite id comes from the attribute row id, for example ID 3 gives 7000 + 2 = 7002;
        // the image is then set to native size and scaled to 60 percent.
        GlobalFunction.SetSprite(icon, 7000+(unitAttrData.ID-1));
        icon.SetNativeSize();
		icon.transform.localScale = new Vector3(0.6f,0.6f,1);
        playerName.text = "to do.";
        lv.text = PlayerData.Inst.Level.ToString();
        gold.text = PlayerData.Inst.Gold.ToString();
        attack.text = string.Format(LabelString.GetString(attack), Actor.GetBaseAttributeValue(Actor.ActorAttribute.ATTACK, unitAttrData.UnitTemplate, PlayerData.Inst.Level).ToString("0"));
        hp.text = string.Format(LabelString.GetString(hp), Actor.GetBaseAttributeValue(Actor.ActorAttribute.MAX_HP, unitAttrData.UnitTemplate, PlayerData.Inst.Level).ToString("0"));
        sp.text = string.Format(LabelString.GetString(sp), Actor.GetBaseAttributeValue(Actor.ActorAttribute.MAX_SP, unitAttrData.UnitTemplate, PlayerData.Inst.Level).ToString("0"));
        hc.text = PlayerData.Inst.HC.ToString();
        
        int maxlv = Global.GetGameConfigInt(Global.GameConfigType.PlayerMaxLevel, 0);
        // At or above the configured max level the bar is full and a fixed string replaces the
        // percentage.
        bool isMax = (PlayerData.Inst.Level >= maxlv);
        if (isMax) {
            expslider.value = 1.0f;
            exp.text = Global.GetString(102);
        } else {
            Tab_PowerLevelData powerLvData = TableManager.GetPowerLevelDataByID(PlayerData.Inst.Level);
            float expI = PlayerData.Inst.Exp;
            float expMax = powerLvData.PlayerLvUpCost;
            // For example 50 exp against a level-up cost of 200 gives 0.25, so the slider is at
            // 0.25 and the text reads "25%".
            float expPer = expI / expMax;
            expslider.value = expPer;
            exp.text = (expPer * 100.0f).ToString("0") + "%";
        }

        CreateModel();
        // Indices 0 and 1 of the RadarParam config give the divisor M and the blend factor C used
        // below.
        float paramM = Global.GetGameConfigFloat(Global.GameConfigType.RadarParam, 0);
        float paramC = Global.GetGameConfigFloat(Global.GameConfigType.RadarParam, 1);
        length[0] = Actor.GetBaseAttributeValue(Actor.ActorAttribute.QINGGONG, unitAttrData.UnitTemplate, PlayerData.Inst.Level);
        length[1] = Actor.GetBaseAttributeValue(Actor.ActorAttribute.JIQIAO, unitAttrData.UnitTemplate, PlayerData.Inst.Level);
        length[2] = Actor.GetBaseAttributeValue(Actor.ActorAttribute.YINGGONG, unitAttrData.UnitTemplate, PlayerData.Inst.Level);
        length[3] = Actor.GetBaseAttributeValue(Actor.ActorAttribute.NEIGONG, unitAttrData.UnitTemplate, PlayerData.Inst.Level);
        length[4] = Actor.GetBaseAttributeValue(Actor.ActorAttribute.FAJIN, unitAttrData.UnitTemplate, PlayerData.Inst.Level);
        length[5] = Actor.GetBaseAttributeValue(Actor.ActorAttribute.LILIANG, unitAttrData.UnitTemplate, PlayerData.Inst.Level);
        for (int i = 0; i < length.Count; ++i) {
            // The result is ((M - v) * C + v) / M; with M = 100, C = 0.5 and v = 60 it is (20 +
            // 60) / 100 = 0.8. A value equal to M always gives 1, C = 0 gives 1 for every value,
            // and C = 1 gives v / M.
            length[i] = ((paramM - length[i]) * paramC + length[i]) / paramM;
        }
        DrawRadar();
    }

    /// <summary>
    /// Refreshes only the texts; the portrait, experience bar, model and radar are left as Init
    /// drew them.
    /// </summary>
    public void RefreshRes() {
        int selectTempId = PlayerData.Inst.selectTempId;
        Tab_PlayerUnitAttribute unitAttrData = TableManager.GetPlayerUnitAttributeByID(selectTempId);
        WalnutUiStructure objStruc = this.gameObject.GetComponent<WalnutUiStructure>();
        Text exp = objStruc.GetObj<Text>("exp");
        Text lv = objStruc.GetObj<Text>("lv");
        Text gold = objStruc.GetObj<Text>("gold");
        Text power = objStruc.GetObj<Text>("power");
        Text hp = objStruc.GetObj<Text>("hp");
        Text sp = objStruc.GetObj<Text>("sp");
        Text attack = objStruc.GetObj<Text>("attack");
        Text hc = objStruc.GetObj<Text>("hc");

        textStrength.text = PlayerStrength.Inst().GetStrengthShowInfo();
        CheckStrengthCountDownTipIfShow();
        power.text = string.Format(Global.GetString(92), PlayerData.Inst.GetPower());
        CheckStrengthCountDownTipIfShow();
        lv.text = PlayerData.Inst.Level.ToString();
        gold.text = PlayerData.Inst.Gold.ToString();
        attack.text = string.Format(LabelString.GetString(attack), Actor.GetBaseAttributeValue(Actor.ActorAttribute.ATTACK, unitAttrData.UnitTemplate, PlayerData.Inst.Level).ToString("0"));
        hp.text = string.Format(LabelString.GetString(hp), Actor.GetBaseAttributeValue(Actor.ActorAttribute.MAX_HP, unitAttrData.UnitTemplate, PlayerData.Inst.Level).ToString("0"));
        sp.text = string.Format(LabelString.GetString(sp), Actor.GetBaseAttributeValue(Actor.ActorAttribute.MAX_SP, unitAttrData.UnitTemplate, PlayerData.Inst.Level).ToString("0"));
        hc.text = PlayerData.Inst.HC.ToString();
    }

    /// <summary>
    /// Each spoke is a marker's offset from marker 0, scaled by its length entry, so the radar
    /// shape follows the marker layout set in the scene.
    /// </summary>
    void Reset() {
        p1 = normalRadarPoint[1].transform.localPosition - normalRadarPoint[0].transform.localPosition;
        p2 = normalRadarPoint[2].transform.localPosition - normalRadarPoint[0].transform.localPosition;
        p3 = normalRadarPoint[3].transform.localPosition - normalRadarPoint[0].transform.localPosition;
        p4 = normalRadarPoint[4].transform.localPosition - normalRadarPoint[0].transform.localPosition;
        p5 = normalRadarPoint[5].transform.localPosition - normalRadarPoint[0].transform.localPosition;
        p6 = normalRadarPoint[6].transform.localPosition - normalRadarPoint[0].transform.localPosition;

        p1 *= length[0];
        p2 *= length[1];
        p3 *= length[2];
        p4 *= length[3];
        p5 *= length[4];
        p6 *= length[5];
    }

    void DrawRadar() {
        Reset();

        MeshFilter mf = radarObj.GetComponent<MeshFilter>();
        Mesh mesh = mf.mesh;
        // Vertex 0 is the centre and vertices 1 to 6 are the rim in spoke order, matching the
        // indices in length.
        mesh.vertices = new Vector3[] { p0, p1, p2, p3, p4, p5, p6 };
        // UVs put the centre at the middle of the texture and spread the rim points around its
        // edges.
        mesh.uv = new Vector2[] { new Vector2(0.5f, 0.5f), new Vector2(0, 1), new Vector2(1, 1), new Vector2(1, 0.5f), new Vector2(1, 0), new Vector2(0, 0), new Vector2(0, 0.5f) };
        // Six triangles fan out from the centre, and the last one, 0-6-1, closes the hexagon.
        mesh.triangles = new int[] { 0, 1, 2, 0, 2, 3, 0, 3, 4, 0, 4, 5, 0, 5, 6, 0, 6, 1 };

        MeshFilter border = radarBorder.GetComponent<MeshFilter>();
        Mesh mesh2 = border.mesh;
        // The border uses the same spokes stretched to 110 percent, so it always stays 10 percent
        // outside the filled shape.
        float param = 1.1f;
        mesh2.vertices = new Vector3[] { p0, p1 * param, p2 * param, p3 * param, p4 * param, p5 * param, p6 * param };
        mesh2.uv = new Vector2[] { new Vector2(0.5f, 0.5f), new Vector2(0, 1), new Vector2(1, 1), new Vector2(1, 0.5f), new Vector2(1, 0), new Vector2(0, 0), new Vector2(0, 0.5f) };
        mesh2.triangles = new int[] { 0, 1, 2, 0, 2, 3, 0, 3, 4, 0, 4, 5, 0, 5, 6, 0, 6, 1 };
    }

    void CreateModel() {
        // An existing model is reused and its idle loop restarted, so repeated Init calls do not
        // spawn a second copy.
        if (meshActor != null) {
            meshActor.m_actionManager.PlayLoop(Global.ActionIdle);
            return;
        }
        // The prefab is loaded by a path built from Spawner.Path and the name for the current
        // selectTempId.
        GameObject charGo = (GameObject)Resources.Load(Spawner.Path + GlobalFunction.GetPlayerPrefabName(PlayerData.Inst.selectTempId));
        meshObj = (GameObject)Instantiate(charGo);
        meshActor = meshObj.GetComponent<Actor>();
        meshActor.CreateShowManagers();
        meshActor.transform.SetParent(modelAnchor.transform);
        meshActor.transform.localPosition = Vector3.zero;
        // Position, scale and rotation are reset after parenting so the model sits exactly on
        // modelAnchor.
        meshActor.transform.localScale = Vector3.one;
        meshActor.transform.localEulerAngles = Vector3.zero;
        meshActor.enabled = false;
        // The Actor component is disabled and its Rigidbody removed, so physics does not move the
        // displayed model.
        Destroy(meshActor.GetComponent<Rigidbody>());
        meshActor.m_actionManager.PlayLoop(Global.ActionIdle);
    }

    /// <summary>
    /// Clearing meshActor makes the Init call below load a new prefab for the current selectTempId
    /// rather than reuse the old model.
    /// </summary>
    public void DeleteMeshActor() {
        Destroy(meshObj);
        meshActor = null;

        Init();
    }

    public void GotoGate() {
        // The tutorial is closed before switching screens so this panel's raycasts are back on
        // when it is shown again.
        CloseEnterGateTeach();
        GlobalFunction.GetUIManager().CloseUI(6, true);
        GlobalFunction.GetUIManager().SetUIActive(3, false, true);
        UIChooseLevel.SetUIBackType(Global.BackUIType.MainUI);
        PlayAudioButton();
    }

    public void GotoSkill() {
        // Hides the tip and calls ConfirmNewInitiativeSkill before the tutorial overlay is removed
        // and the skill screen opens.
        CloseSkillTip();
        CloseCultivateTeach();
        GlobalFunction.GetUIManager().CloseUI(6, true);
        GlobalFunction.GetUIManager().SetUIActive(5, false, true);
        UISkill.SetUIBackType(Global.BackUIType.MainUI);
    }

    public void GotoCharate() {
        GlobalFunction.GetUIManager().CloseUI(6, true);
        GlobalFunction.GetUIManager().SetUIActive(11, false, true);
        UIChooseCharacter.Active.SetDefaultUI("Main");        
        PlayAudioButton();
    }

    public void GotoDraw() {
        GlobalFunction.GetUIManager().CloseUI(6, true);
        GlobalFunction.GetUIManager().SetUIActive(12, false, true);
        PlayAudioButton();
        if (m_isShowCallingTeach) {
            CloseCallingTeach();
        }
    }

    /// <summary>
    /// Unlike the other Goto methods this one does not close UI 6, so the gift screen opens on top
    /// of this one.
    /// </summary>
    public void GotoGift() {
        GlobalFunction.GetUIManager().SetUIActive(13, false, true);
        UIGift.GetInstance().OpenGift();
        PlayAudioButton();
    }

    private void CloseSkillTip() {
        WalnutUiStructure objStruc = this.gameObject.GetComponent<WalnutUiStructure>();
        GameObject skillTip = objStruc.GetObj<GameObject>("skillTip");
        skillTip.SetActive(false);
        PlayerData.Inst.playerItem.ConfirmNewInitiativeSkill();
    }

    public void GotoConfig() {
    }

    public void OpenShop(int type) {
        // The int is cast directly to ShopItemType with no range check.
        UIShop.ShowShopUI((ShopItemType)type);
        PlayAudioButton();
    }

    /// <summary>
    /// Takes effect only at the next InitUIData, through CheckOpenDefaultUI.
    /// </summary>
    public static void SetDefaultUI(DefaultUI dui) {
        defaultUI = dui;
    }

    public void OpenSetting() {
        settle.SetActive(true);
        PlayAudioButton();
    }

    public void CloseSetting() {
        settle.SetActive(false);
        PlayAudioButton();
    }

    private void CheckOpenDefaultUI() {
        if (defaultUI != DefaultUI.None) {
            switch (defaultUI) {
                case DefaultUI.None:
                    break;
                case DefaultUI.InitiativeSkill:
                    GotoSkill();
                    // GotoSkill opens the skill screen first, so UISkill.Active is expected to be
                    // set when ShowSkillOrSecret is called.
                    UISkill.Active.ShowSkillOrSecret(true);
                    break;
                case DefaultUI.ChooseLevel:
                    GotoGate();
                    break;
                case DefaultUI.PasstiveSkill:
                    GotoSkill();
                    UISkill.Active.ShowSkillOrSecret(false);
                    break;
            }
            // Resetting after handling makes the pending sub-screen open only once.
            defaultUI = DefaultUI.None;
        }
    }

    void Update() {
        RefreshStrengthInfo();
    }

    private void RefreshStrengthInfo() {
        if (!IfShowRefreshStrengthCountDownTipFlag) {
            return;
        }

        textStrength.text = PlayerStrength.Inst().GetStrengthShowInfo();
        CheckStrengthCountDownTipIfShow();
    }

    private void CheckStrengthCountDownTipIfShow() {
        // The countdown tip is shown only while strength is below the upper limit.
        IfShowRefreshStrengthCountDownTipFlag = !PlayerStrength.Inst().IsReachStrengthUpperLimit();
        if(IfShowRefreshStrengthCountDownTipFlag) {
            if (!textStrengthTip.gameObject.activeSelf) {
                textStrengthTip.gameObject.SetActive(true);
            }

            // Global string 106 is a format string that receives the time until the next strength
            // change, formatted by GetTimeStrMS.
            textStrengthTip.text = string.Format(Global.GetString(106), GlobalFunction.GetTimeStrMS(PlayerStrength.Inst().GetChangingRefreshStrengthTime()));
        } else {
            textStrengthTip.gameObject.SetActive(false);
        }
    }
    private void CheckTeach() {
        // No tutorial step starts when the debug flag notTeach is set or the player's tutorial is
        // finished.
        if (DebugController.Inst.notTeach || PlayerData.Inst.playerTeach.IsFinish()) {
            return;
        }
        PlayerTeach.Type currentTeachType = PlayerData.Inst.playerTeach.CurrentTeachType;
        switch (currentTeachType) {
            case PlayerTeach.Type.Cultivate:
                switch (PlayerData.Inst.playerTeach.CurrentTeachStep) {
                    case PlayerTeach.Step.Begin:
                        CheckCultivateTeach();
                        break;
                }
                break;
            case PlayerTeach.Type.EnterGate:
                switch (PlayerData.Inst.playerTeach.CurrentTeachStep) {
                    case PlayerTeach.Step.Begin:
                        CheckEnterGateTeach();
                        break;
                }
                break;
            case PlayerTeach.Type.Calling:
                switch (PlayerData.Inst.playerTeach.CurrentTeachStep) {
                    case PlayerTeach.Step.Begin:
                        // This step waits 0.5 seconds, and CheckCallingTeach then skips it if UI 3
                        // is active, as it is after GotoGate runs for a pending ChooseLevel.
                        Invoke("CheckCallingTeach", 0.5f);
                        break;
                }
                break;
            case PlayerTeach.Type.PasstiveSkill:
                switch (PlayerData.Inst.playerTeach.CurrentTeachStep) {
                    case PlayerTeach.Step.Begin:
                        // The PasstiveSkill tutorial reuses the cultivate overlay and its button.
                        CheckCultivateTeach();
                        break;
                }
                break;
        }
    }

    private void CheckEnterGateTeach() {
        // Registers the display method, marks the Begin step, and calls DoNextStep;
        // CheckCultivateTeach and CheckCallingTeach use the same three calls in the same order.
        PlayerData.Inst.playerTeach.AddNextStep(EnterGateTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Begin);
        PlayerData.Inst.playerTeach.DoNextStep();
    }

    private void EnterGateTeach() {
        EnterGateTeachObj.SetActive(true);
        // With this panel's raycasts off, the highlighted button still takes clicks because its
        // own group ignores parent groups and keeps blocksRaycasts on.
        CanvasGroup teachControl = this.gameObject.GetComponent<CanvasGroup>();
        if (teachControl) {
            teachControl.blocksRaycasts = false;
        }
        CanvasGroup btn = BtnEnterGate.GetComponent<CanvasGroup>();
        if (btn) {
            btn.blocksRaycasts = true;
            btn.ignoreParentGroups = true;
        }
        UITips.SetTeachTipInfo(Global.GetString(907));
        m_isShowEnterGateTeach = true;
    }

    private void CloseEnterGateTeach() {
        // Guarded by the flag, so GotoGate can call it every time and it only acts while this
        // tutorial is shown.
        if (m_isShowEnterGateTeach) {
            GlobalFunction.CloseTip();
            CanvasGroup teachControl = this.gameObject.GetComponent<CanvasGroup>();
            if (teachControl) {
                teachControl.blocksRaycasts = true;
            }
            GlobalFunction.ResetBtnCanClick(BtnEnterGate);
            EnterGateTeachObj.SetActive(false);
            m_isShowEnterGateTeach = false;
        }
    }

    private void CheckCultivateTeach() {
        PlayerData.Inst.playerTeach.AddNextStep(CultivateTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Begin);
        PlayerData.Inst.playerTeach.DoNextStep();
    }

    private void CultivateTeach() {
        CanvasGroup teachControl = this.gameObject.GetComponent<CanvasGroup>();
        if (teachControl) {
            teachControl.blocksRaycasts = false;
        }
        CanvasGroup btn = BthCultivate.GetComponent<CanvasGroup>();
        if (btn) {
            btn.blocksRaycasts = true;
            btn.ignoreParentGroups = true;
        }
        CultivateTeachObj.SetActive(true);
        UITips.SetTeachTipInfo(Global.GetString(904));
        m_isShowCultivateTeach = true;
    }

    private void CloseCultivateTeach() {
        // Does the reverse of CultivateTeach: it turns the panel's raycasts back on, closes the
        // tip, resets the button and hides the overlay.
        if (m_isShowCultivateTeach) {
            CanvasGroup teachControl = this.gameObject.GetComponent<CanvasGroup>();
            if (teachControl) {
                teachControl.blocksRaycasts = true;
            }
            GlobalFunction.CloseTip();
            GlobalFunction.ResetBtnCanClick(BthCultivate);
            CultivateTeachObj.SetActive(false);
            m_isShowCultivateTeach = false;
        }
    }

    private void CheckCallingTeach() {
        // The step is skipped while UI 3 is active, leaving the tutorial state as it is for a
        // later check.
        if (!UIManager.Active.IsUiActive(3)) {
            PlayerData.Inst.playerTeach.AddNextStep(CallingTeach);
            PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Begin);
            PlayerData.Inst.playerTeach.DoNextStep();
        }
    }

    private void CallingTeach() {
        CanvasGroup teachControl = this.gameObject.GetComponent<CanvasGroup>();
        if (teachControl) {
            teachControl.blocksRaycasts = false;
        }

        CanvasGroup CallBtn = CallingBT.GetComponent<CanvasGroup>();
        if (CallBtn) {
            CallBtn.blocksRaycasts = true;
            CallBtn.ignoreParentGroups = true;
        }
        Teach_CallBT.SetActive(true);
        UITips.SetTeachTipInfo("请点击抽包按钮");
        m_isShowCallingTeach = true;
    }

    private void CloseCallingTeach() {
        // Clears m_isShowCallingTeach last, so a second call does nothing until CallingTeach shows
        // the overlay again.
        if (m_isShowCallingTeach) {
            CanvasGroup teachControl = this.gameObject.GetComponent<CanvasGroup>();
            if (teachControl) {
                teachControl.blocksRaycasts = true;
            }
            Teach_CallBT.SetActive(false);
            GlobalFunction.CloseTip();
            GlobalFunction.ResetBtnCanClick(CallingBT);
            m_isShowCallingTeach = false;
        }
    }
}
