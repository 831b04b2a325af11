/*
 * Base for UI screen components that UIManager drives: opening a group with init calls InitUIData,
 * which clears the manager's IgnoreOperation flag, and closing one calls ReleaseUIData.
 */
using UnityEngine;

public class UIControl : MonoBehaviour
{
    public UIControl()
    {
    
    }
    #region public

    public void RefreshOperationIgnore(bool b)
    {
        GlobalFunction.GetUIManager().IgnoreOperation = b;
    }

    public virtual void InitUIData(int fhId, int dbIndex)
    {
        RefreshOperationIgnore(false);
    }

    public virtual void ReleaseUIData()
    {
        
    }

    public virtual void ReleaseMemory()
    {
        
    }

    public virtual void PlayAudioButton()
    {
        AudioMagnager.PlayButton("Button_Click");
    }
    #endregion
}
