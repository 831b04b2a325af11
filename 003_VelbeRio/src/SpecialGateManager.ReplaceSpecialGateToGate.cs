/*
 * Redirects the player's current gate selection to the active special gate's replacement gate, but
 * only when that selection matches the given chapter, difficulty and order. It reads the chapter
 * row only to log which gate id is being replaced. It then rewrites the selection through
 * PlayerGate.SetSelectGateData.
 */
using UnityEngine;
using VelbeRio.Table;

public partial class SpecialGateManager
{
    /// <summary>
    /// 用当前限时副本替换某章节某难度第order个关卡：玩家当前选中的正是这个关卡时，改为进入限时副本的关卡。
    /// </summary>
    void ReplaceSpecialGateToGate(int chapterId, Global.GameDifficulty difficulty, int order)
    {
        SpecialGate specialGate = PlayerData.Inst.playerGate.CurrentSpecialGate;
        Tab_Chapter chapterTab = TableManager.GetChapterByID(chapterId);
        // A missing special gate or chapter row, or a replacement id of 0 or less, logs an error
        // and leaves the selection unchanged.
        if (specialGate == null || chapterTab == null || specialGate.ReplaceGateId <= 0)
        {
            Debug.LogError("ReplaceSpecialGateToGate error, chapter:" + chapterId + " order:" + order);
            return;
        }
        int gateId = 0;
        switch (difficulty)
        {
            case Global.GameDifficulty.Normal:
                // Here order is used directly as a 0-based index, unlike the 1-based order in
                // unlock gate strings.
                gateId = chapterTab.GetNormalGatebyIndex(order);
                break;
            case Global.GameDifficulty.Hard:
                gateId = chapterTab.GetHardGatebyIndex(order);
                break;
            case Global.GameDifficulty.Master:
                gateId = chapterTab.GetMasterGatebyIndex(order);
                break;
        }
        Debug.Log("special gate " + specialGate.SpecialGateId + ": gate " + gateId + " -> " + specialGate.ReplaceGateId);

        PlayerGate playerGate = PlayerData.Inst.playerGate;
        // Only the exact current selection is changed.
        if (playerGate.CurrentChapterId == chapterId && playerGate.CurrentDifficulty == difficulty
            && playerGate.CurrentGateOrderInDifficulty == order)
        {
            playerGate.SetSelectGateData(chapterId, order, specialGate.ReplaceGateId, (int)difficulty);
        }
    }
}
