/*
 * Drives a chain of dialogue rows from the table. Each row is looked up by id and shown either on
 * this panel or as bubble text. The row's Next id is followed when the player confirms or a timer
 * fires. While a panel line is up, an active battle is paused. When a lookup finds no row, the
 * battle resumes, the dialogue closes and the current area event may be finished.
 */
using UnityEngine;
using UnityEngine.UI;
using VelbeRio.Table;

public class UIDialogue : UIControl
{
    public static UIDialogue Active;

    public enum ViewState
    {
        Normal,
    }

    /// <summary>
    /// Dialogue id that OnConfirm loads next, copied from the Next field of the row being shown.
    /// </summary>
    int confirmFunctionId;
    public Text dialogName;
    public Text dialogNPCName;
    public Text dialogMsg;
    public Image dialogLeftIcon;
    public Image dialogRightIcon;

    private void Awake()
    {
        Active = this;
    }

    public override void ReleaseUIData()
    {
        base.ReleaseUIData();
        GlobalFunction.GetUIManager().SetUIActive(2, false, false);
    }

    public override void ReleaseMemory()
    {
        Active = null;
    }

    public override void InitUIData(int fhId, int param)
    {
        base.InitUIData(fhId, param);
        InitDialogueMsg(param);
    }

    /// <summary>
    /// Type 1 activates the panel and every other type hides it. Only type 2 goes to bubble text,
    /// so any other value still runs the panel branch with the panel hidden.
    /// </summary>
    public void InitDialogueMsg(int dialogueId)
    {
        Tab_Dialogue currentTab = TableManager.GetDialogueByID(dialogueId);
        if (currentTab == null)
        {
            DialogueEnd();
            return;
        }
        gameObject.SetActive((currentTab.Type == 1));
        if (currentTab.Type == 2)
        {
            GlobalFunction.CreateAndShowBubbleText(dialogueId);
        }
        else
        {
            if (BattleScene.Active)
            {
                BattleScene.Active.GamePause();
            }
            confirmFunctionId = currentTab.Next;
            ShowDialogue(currentTab);  
            // Parameter 0 is a delay in seconds. When it is positive, AutoDoFunction confirms on
            // its own, so 3 advances after three seconds unless the player confirms first.
            float time = currentTab.GetParbyIndex(0);
            if (time > 0)
                Invoke("AutoDoFunction", time);
        }
        // Runs on both the bubble and the panel paths, whichever type was shown.
        GlobalFunction.GetUIManager().CloseUI(2);
    }

    /// <summary>
    /// Reached when a lookup returns no row, which is how the Next chain ends. It resumes the
    /// battle that was paused when the panel line was shown.
    /// </summary>
    void DialogueEnd()
    {
        GlobalFunction.GetUIManager().CloseUI(1);
        if (BattleScene.Active)
        {
            BattleScene.Active.GameResume();
        }

        if (AreaManager.Active && BattleScene.Active.IsFinishEventOnDialogueEnd)
        {
            AreaManager.Active.FinishCurrentEventInArea();
        }
    }

    public void AutoDoFunction()
    {
        OnConfirm();
    }

    /// <summary>
    /// The pending auto-advance is cancelled first, so the timer cannot confirm a second time after
    /// the player has already moved on.
    /// </summary>
    public void OnConfirm()
    {
        CancelInvoke("AutoDoFunction");
        InitDialogueMsg(confirmFunctionId);
    }

    /// <summary>
    /// A positive Name shows the NPC name panel. Otherwise the name text comes from the selected
    /// player unit's attribute row. Position 1 puts the portrait on the right and any other value
    /// puts it on the left. A Portrait that is not positive hides the portrait.
    /// </summary>
    void ShowDialogue(Tab_Dialogue dialogueTab)
    {
        if (AudioMagnager.Instance != null)
        {
            AudioMagnager.Instance.PlayUIDialogue("UI_Pop_menu_1");
        }

		string dialogue = Global.GetString(dialogueTab.Dialogue);
        dialogMsg.text = dialogue;
        int name = dialogueTab.Portrait;
        int ihead = dialogueTab.Name;
		if (ihead > 0)
        {
            if (!dialogName.gameObject.activeInHierarchy)
            {
                dialogNPCName.gameObject.SetActive(true);
            }
            dialogNPCName.text = Global.GetString(ihead);
            dialogNPCName.transform.parent.gameObject.SetActive(true);
            dialogNPCName.gameObject.SetActive(true);
            dialogName.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            if (dialogName.gameObject.activeInHierarchy)
            {
                dialogName.gameObject.SetActive(false);
            }
            Tab_PlayerUnitAttribute roleTab = TableManager.GetPlayerUnitAttributeByID(PlayerData.Inst.selectTempId);
            dialogName.text = Global.GetString(roleTab.Portrait);
            dialogName.transform.parent.gameObject.SetActive(true);
            dialogName.gameObject.SetActive(true);
            dialogNPCName.transform.parent.gameObject.SetActive(false);
        }

        if (dialogueTab.Position == 1)
        {
            dialogRightIcon.gameObject.SetActive(true);
            dialogLeftIcon.gameObject.SetActive(false);
            if (name > 0)
            {
                GlobalFunction.SetSprite(dialogRightIcon, name);
            }
            else
            {
                dialogRightIcon.gameObject.SetActive(false);
            }
        }
        else
        {
            dialogRightIcon.gameObject.SetActive(false);
            dialogLeftIcon.gameObject.SetActive(true);
            if (name > 0)
            {
                int nameTemp = name;
                // On the left side, Portrait 1000 is replaced by the selected player unit's
                // Portrait_S. If that row is missing, 1000 itself is used.
                if (name == 1000)
                {
                    Tab_PlayerUnitAttribute tabplayer = TableManager.GetPlayerUnitAttributeByID(PlayerData.Inst.selectTempId);
                    if (tabplayer != null)
                        nameTemp = tabplayer.Portrait_S;
                }
                GlobalFunction.SetSprite(dialogLeftIcon, nameTemp);
            }
            else
            {
                dialogLeftIcon.gameObject.SetActive(false);
            }
        }
    }
}
