/*
 * Drives a shared tips window in UI group 8 through static calls on the last-woken instance. Each
 * Set call first opens group 8 without closing other groups and hides all five panels, then shows
 * and fills one panel: success, fail, a general or skill info panel that share tipInfo, a teaching
 * hint, or a power gain readout. The power readout is animated: after a delay Update counts the
 * shown power up and the gain down to zero, then closes group 8. Closing the group through
 * UIManager calls ReleaseUIData, which hides every panel again.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITips : UIControl
{
    public static UITips Active;


    public UnityEngine.UI.Text txtFail;
    public UnityEngine.UI.Text txtSuccess;
    public GameObject tipInfo;
    public GameObject teachObj;
    public GameObject SuccessObj;
    public GameObject FailObj;
    public GameObject PowerObj;
    public UnityEngine.UI.Text teachTip;

    void Awake()
    {
        Active = this;
    }

    /// <summary>
    /// The fields below are written by SetPowerUpTipInfo and read each frame by
    /// PlayPowerUpAnimation.
    /// </summary>
    private int m_beforePower = 0;//战力显示需要的数据
    private int m_afterPower = 0;
    private float m_powerAnimationTime = 0.5f;//动画花费的时间
    private float m_powerAnimationTimeTemp = 0;
    private bool m_showPowerAnimation = false;
    private UnityEngine.UI.Text m_powerTxt;
    private UnityEngine.UI.Text m_addPowerTxt;


    public override void InitUIData(int fhId, int dbIndex)
    {
        base.InitUIData(fhId, dbIndex);
     
    }

    public static void SetSuccessInfo(string content)
    {
        InitUI();
        if (Active.txtSuccess)
        {
            Active.tipInfo.SetActive(false);
            GameObject obj = Active.txtSuccess.transform.parent.gameObject;
            obj.SetActive(true);
            // The appear animation is reset before the text changes and then replayed, so
            // back-to-back tips animate again each time.
            GlobalFunction.RecoverAnimaion(obj, "Tip_appear");
            Active.txtSuccess.text = content;
            GlobalFunction.PlayAnimation(obj, "Tip_appear");
        }
    }

    public static void SetFailInfo(string content)
    {
        InitUI();
        if (Active.txtFail)
        {
            GameObject obj = Active.txtFail.transform.parent.gameObject;
            obj.SetActive(true);
            GlobalFunction.RecoverAnimaion(obj, "Tip_appear");
            Active.txtFail.text = content;
            GlobalFunction.PlayAnimation(obj, "Tip_appear");
        }
    }
    public static void SetHcTipInfo(string title, string content, int hcNum)
    {
        InitUI();
        // tipInfo is shared with the skill tip, so both of its sub-parts are hidden first and only
        // the item part is shown.
        ResetTipInfoUi();
        Active.tipInfo.SetActive(true);
        WalnutUiStructure ui = Active.tipInfo.GetComponent<WalnutUiStructure>();
        Text titleTxt = ui.GetObj<Text>("title");
        Text contentTxt = ui.GetObj<Text>("content");
        Text hcNumTxt = ui.GetObj<Text>("hcNum");
        GameObject item = ui.GetObj<GameObject>("item");
        item.SetActive(true);
        titleTxt.text = title;
        contentTxt.text = content;
        hcNumTxt.text = hcNum.ToString();
        
    }

    public static void SetTeachTipInfo(string content)
    {
        InitUI();
        Active.teachObj.SetActive(true);
        Active.teachTip.text = content;
    }

    public void ConfirmTipInfo()
    {
        // Closing group 8 calls ReleaseUIData on this control, which hides every panel.
        GlobalFunction.GetUIManager().CloseUI(8);
    }


    public override void ReleaseUIData()
    {
        HideAllUi();
    }

    void HideAllUi()
    {
        tipInfo.SetActive(false);
        teachObj.SetActive(false);
        SuccessObj.SetActive(false);
        FailObj.SetActive(false);
        PowerObj.SetActive(false);
    }

    //************************************************技能Tips界面
    static void ResetTipInfoUi()
    {
        // Hides the two sub-parts of tipInfo so that the general and skill tips each show only
        // their own part.
        WalnutUiStructure ui = Active.tipInfo.GetComponent<WalnutUiStructure>();
        GameObject item = ui.GetObj<GameObject>("item");
        item.SetActive(false);
        GameObject skillUi = ui.GetObj<GameObject>("skill");
        skillUi.SetActive(false);
    }

    public static void SetSkillTipInfo(string content, string name, int spriteId)
    {
        InitUI();
        ResetTipInfoUi();
        Active.tipInfo.SetActive(true);
        WalnutUiStructure ui = Active.tipInfo.GetComponent<WalnutUiStructure>();
        GameObject skillUi = ui.GetObj<GameObject>("skill");
        skillUi.SetActive(true);
        Text contentTxt = ui.GetObj<Text>("content");
        contentTxt.text = content;
        Text skillName = ui.GetObj<Text>("skillName");
        skillName.text = name;
        Image skillIcon = ui.GetObj<Image>("skiilIcon");
        GlobalFunction.SetSprite(skillIcon, spriteId);
    }

    public void ConfirmSkillTipInfo()
    {
        if (UIChooseLevel.Active)
        {
            // The flag on UIChooseLevel is cleared before the window closes.
            UIChooseLevel.Active.IsShowSkillTip = false;
        }
        GlobalFunction.GetUIManager().CloseUI(8);
    }


    static void InitUI()
    {
        // Opens group 8 without InitUIData, so IgnoreOperation is left as it was, and hides all
        // panels so only the caller's panel ends up visible.
        GlobalFunction.GetUIManager().SetUIActive(8, false, false);
        Active.HideAllUi();
    }


    //****************************************战力提升界面

    /// <summary>
    /// 设置战力提升界面
    /// </summary>
    public static void SetPowerUpTipInfo(int beforePower, int afterPower)
    {
        // No window opens when power stays the same or drops.
        if (beforePower >= afterPower)
        {
            //不显示或者- 弹出界面
            return; 
        }
        InitUI();
        Active.PowerObj.SetActive(true);
        int addPower = afterPower - beforePower;
        WalnutUiStructure ui = Active.PowerObj.GetComponent<WalnutUiStructure>();
        Text powerTxt = ui.GetObj<Text>("power");
        Text addPowerTxt = ui.GetObj<Text>("addPower");
        powerTxt.text = string.Format(Global.GetString(136), beforePower);

        addPowerTxt.text = addPower.ToString();

        // Clearing the elapsed time lets a new call restart the count even if a previous animation
        // was still running.
        Active.m_powerAnimationTimeTemp = 0;//每次调用清零 
        Active.m_beforePower = beforePower;
        Active.m_afterPower = afterPower;

        Active.m_powerTxt = powerTxt;
        Active.m_addPowerTxt = addPowerTxt;

        // Invoke runs BeginPowerUpAnimation by name after 0.8 seconds, so the starting values stay
        // on screen first.
        Active.Invoke("BeginPowerUpAnimation", 0.8f);
       
    }

    void BeginPowerUpAnimation()
    {
        if (m_beforePower > 0 && m_afterPower > 0)//战力大于0 没有战力不显示
        {
            m_showPowerAnimation = true;
        }
       
    }

    /// <summary>
    /// 进行战力提升动画
    /// </summary>
    void PlayPowerUpAnimation()
    {
        // Lerp clamps its factor to 0 to 1 and the factor is elapsed time times 2, so both values
        // reach their ends after 0.5 seconds; with 100 and 200, at 0.25 seconds the power shows
        // 150 and the gain 50.
        if (m_showPowerAnimation)
        {
            m_powerAnimationTimeTemp += Time.deltaTime;
            m_powerTxt.text = string.Format(Global.GetString(136), (int)(Mathf.Lerp(m_beforePower, m_afterPower, m_powerAnimationTimeTemp * 2)));
            m_addPowerTxt.text = ((int)(Mathf.Lerp(m_afterPower - m_beforePower ,0, m_powerAnimationTimeTemp * 2))).ToString();
            if (m_powerAnimationTimeTemp >= m_powerAnimationTime)
            {
                m_showPowerAnimation = false;
                // The final values stay on screen for 0.5 seconds before the window closes.
                this.Invoke("ConfirmTipInfo", 0.5f);
            }
        }
    }

    void Update()
    {
        PlayPowerUpAnimation();
    }
}
