/*
 * Shows a speech bubble over one actor for a chain of dialogue table rows. InitDialogueMsg looks a
 * row up and passes UI-type rows to UIDialogue. Otherwise it claims the actor, shows the text and
 * may schedule AutoDoFunction, which re-enters with the row's Next id. The chain stops when a
 * lookup fails and DialogueEnd hides the bubble.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using VelbeRio.Table;
using ProtoMsg;

public class UIBubble : MonoBehaviour
{

    private int confirmFunctionId;
    public static UIBubble Active = null;
    public Text dialogMsg;

    private Actor m_targetActor = null;
    private Transform dialogueTrans;

    void Awake()
    {
        Active = this;
        dialogueTrans = dialogMsg.transform.parent;
    }

    public void InitDialogueMsg(Actor actor, int dialogueId)
    {
        Tab_Dialogue dialogueTab = TableManager.GetDialogueByID(dialogueId);
        // A missing row, including a Next id that ends a chain, ends the dialogue.
        if (dialogueTab == null)
        {
            DialogueEnd();
            return;
        }
        this.gameObject.SetActive(dialogueTab.Type == (int)Global.DialogueType.TASK);
        if (dialogueTab.Type == (int)Global.DialogueType.UI)
        {
            UIDialogue.Active.InitDialogueMsg(dialogueId);
        }
        else
        {
            // Only one actor is held: if one is already claimed, the bubble is hidden and this
            // line goes to CreateAndShowBubbleText instead.
            if (m_targetActor == null)
            {
                m_targetActor = actor;
                this.gameObject.SetActive(true);
            }
            else
            {
                this.gameObject.SetActive(false);
                m_targetActor = null;
                GlobalFunction.CreateAndShowBubbleText(dialogueId);
                return;
            }
            confirmFunctionId = dialogueTab.Next;
            ShowDialogue(dialogueTab);
            // Parameter 0 is a delay in seconds before advancing; 0 or less schedules nothing.
            float autoDoTime = dialogueTab.GetParbyIndex(0);
            if (autoDoTime > 0)
            {
                Invoke("AutoDoFunction", autoDoTime);
            }
        }
    }

    private void ShowDialogue(Tab_Dialogue dialogueTab)
    {
        GlobalFunction.GetSoundManager().PlaySoundEffect("UI_Pop_menu_1");
        Debug.Log("战斗中ShowDialogue声音");

        string dialogueContent = Global.GetString(dialogueTab.Dialogue);

        FixRotation(m_targetActor);
        dialogMsg.text = dialogueContent;
    }

    public void FixRotation(Actor actor)
    {
        
        if (!this.gameObject.activeInHierarchy)
        {
            return;
        }
        if (actor != m_targetActor)
        {
            return;
        }

        if (dialogMsg != null)
        {
            Vector3 oldRot = dialogueTrans.eulerAngles;
            // Facing y within 0.1 degree of 180 turns the bubble to 270, and any other facing
            // turns it to 90.
            if (Mathf.Abs(actor.transform.eulerAngles.y - 180.0f) < 0.1f)
            {
                dialogMsg.transform.parent.GetComponent<RectTransform>().localEulerAngles = new Vector3(oldRot.x, 270f, oldRot.z);
            }
            else
            {
                dialogMsg.transform.parent.GetComponent<RectTransform>().localEulerAngles = new Vector3(oldRot.x, 90f, oldRot.z);
            }
        }
    }

    private void DialogueEnd()
    {
        this.gameObject.SetActive(false);

        if (AreaManager.Active && BattleScene.Active.IsFinishEventOnDialogueEnd)
        {
            AreaManager.Active.FinishCurrentEventInArea();
        }
    }

    public void AutoDoFunction()
    {
        CancelInvoke("AutoDoFunction");
        Actor actor = m_targetActor;
        // Cleared first so the re-entry takes the claiming branch rather than the bubble-text one.
        m_targetActor = null;
        InitDialogueMsg(actor, confirmFunctionId);
    }
}
