/*
 * Exit panel that either quits the application, or closes UI 14 and resumes any active battle.
 */
using UnityEngine;

public class UIExit : MonoBehaviour
{
    public void SureExit()
    {
        Application.Quit();
    }

    public void CloseExitPanel()
    {
        GlobalFunction.GetUIManager().CloseUI(14);
        if (BattleScene.Active)
        {
            BattleScene.Active.GameResume();
        }
    }
}
