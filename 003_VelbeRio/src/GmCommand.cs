/*
 * Parses console-style cheat commands typed into an InputField. Each command is applied either to
 * local player data or, when ClientMgr.useNet is set, sent as a GmCommondSend_ request whose
 * itemid is a GmType value. OnSubmit splits the text on spaces, dispatches on the first word and
 * reads numeric arguments from the following words, then clears the field and refreshes resources.
 * Submitted lines go into a short history that Update replays with the Up arrow. One instance
 * survives scene loads through the static Active reference.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ProtoMsg;

public class GmCommand : MonoBehaviour {
    /// <summary>
    /// Holds the first instance to wake; any later copy destroys its own GameObject in Awake.
    /// </summary>
    public static GmCommand Active = null;

    public InputField intpuText;

    /// <summary>
    /// Most recent submissions, capped at ten; curMsgIndex points at the entry the next Up arrow
    /// press will show.
    /// </summary>
    private List<string> msgList = new List<string>();
    private int curMsgIndex = 0;

    void Awake() {
        if (Active == null) {
            Active = this;
            DontDestroyOnLoad(this);
        } else {
            Destroy(gameObject);
        }
    }

    public enum GmType
    {
        /// <summary>
        /// Cast to int and sent as itemid in GmCommondSend_ requests.
        /// </summary>
        Exp = -1,
        Gold = -2,
        Stamina = -3,
        SweepTicket = 8000,
        HC = -5,
    }

    public void OnSubmit() {
        // Dropping the oldest entry before adding keeps the history at ten lines; empty input is
        // recorded too.
        if (msgList.Count >= 10) {
            msgList.RemoveAt(0);
        }

        msgList.Add(intpuText.text);
        // Resets browsing so the next Up arrow shows the line just submitted.
        curMsgIndex = msgList.Count - 1;

        // Repeated spaces produce no empty tokens, so "addgold   50" yields ["addgold", "50"].
        string[] commands = intpuText.text.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);

        if (commands.Length > 0) {
            string command = commands[0];

            if (command == "addexp") {
                // A missing or non-numeric argument makes the indexing or int.Parse throw, so the
                // clearing and refresh at the end do not run.
                int value = int.Parse(commands[1]);
                // Experience is applied locally whatever ClientMgr.useNet says.
                PlayerData.Inst.AddExp(value);
                PlayerData.Inst.SavePlayerData();
            }
            else if (command == "addgold") {
                int value = int.Parse(commands[1]);

                // In network mode local data is not changed here; only the request is sent.
                if (ClientMgr.useNet) {
                    GmCommondHundler.CG_Msg_GmCommond( new GmCommondSend_()
                    {
                        itemid = (int)GmType.Gold,
                        num = value
                    });
                }
                else {
                    PlayerData.Inst.AddGold(value);
                    PlayerData.Inst.SavePlayerData();
                }
            }
            else if (command == "additem") {
                int itemId = int.Parse(commands[1]);
                int value = int.Parse(commands[2]);
                // Materials are added locally in both modes and saved through playerItem rather
                // than PlayerData.
                PlayerData.Inst.playerItem.AddMaterial(itemId, value);

                PlayerData.Inst.playerItem.SaveData();
            }
            else if (command == "addstr") {
                int value = int.Parse(commands[1]);

                if (ClientMgr.useNet) {
                    GmCommondHundler.CG_Msg_GmCommond( new GmCommondSend_()
                    {
                        itemid = (int)GmType.Stamina,
                        num = value
                    });
                }
                else {
                    PlayerStrength.Inst().AddStrength(value);
                    PlayerData.Inst.SavePlayerData();
                }
            }
            else if (command == "addst") {
                int value = int.Parse(commands[1]);

                if (ClientMgr.useNet) {
                    GmCommondHundler.CG_Msg_GmCommond( new GmCommondSend_()
                    {
                        itemid = (int)GmType.SweepTicket,
                        num = value
                    });
                }
                else {
                    PlayerData.Inst.playerItem.AddSweepTicket(value);
                    PlayerData.Inst.SavePlayerData();
                }
            }
            else if (command == "addhc") {
                int value = int.Parse(commands[1]);

                if (ClientMgr.useNet) {
                    GmCommondHundler.CG_Msg_GmCommond( new GmCommondSend_()
                    {
                        itemid = (int)GmType.HC,
                        num = value
                    });
                }
                else {
                    PlayerData.Inst.AddHC(value);
                    PlayerData.Inst.SavePlayerData();
                }
            }
            else if (command == "clearShopCD") {
                // Nothing is saved after clearing the shop cooldowns.
                PlayerData.Inst.playerShop.ClearCommodityCD();
            }

            // Runs for any command, including unrecognised ones, once the text had at least one
            // word.
            intpuText.text = string.Empty;

            GlobalFunction.RefreshRes();
        }
    }

    public void GmCommondCallBack(GetGmCommondBack_ backvar)
    {
        // Replaces the client's player data with the copy carried in the reply.
        GlobalFunction.SetPlayerData(backvar.PlayerData);
    }

    void Update() {
        if (GameInput.OnKeyReleased(KeyCode.UpArrow)) {
            if (msgList.Count == 0) {
                return;
            }

            // Wraps from the oldest entry back to the newest: with three lines, presses show
            // indices 2, 1, 0, then 2 again.
            if (curMsgIndex < 0) {
                curMsgIndex = msgList.Count - 1;
            }

            // Post-decrement shows the current entry and moves the cursor to the older one.
            intpuText.text = msgList[curMsgIndex--];
            intpuText.ActivateInputField();
        }
    }
}
