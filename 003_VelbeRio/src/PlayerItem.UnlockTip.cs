/*
 * Finds skill books that have just become unlocked and queues them for the unlock popups and the
 * new-skill list. CheckUnlockTip walks the given books. Initiative books count as new when they
 * are already unlocked and still flagged new. Passive books are unlocked here when
 * IsUnlockGatePassed confirms their gate has a grade. The data is saved once after the loop, and
 * only if a passive book changed.
 */
using System.Collections.Generic;
using VelbeRio.Table;

public partial class PlayerItem
{
    //============UI解锁提示============
    /// <summary>
    /// 找出新解锁的秘籍，加入逐个弹出的解锁提示列表和主界面的新技能列表（秘籍的UnlockTip不为0时才提示）。
    /// 主动秘籍：已解锁且还带着新标记（按人物等级修为解锁时标记）。
    /// 被动秘籍：还没解锁、解锁关卡（UnlockGate "章节|难度|关卡序号"，难度和序号从1开始）已通关的，在这里解锁并保存。
    /// </summary>
    void CheckUnlockTip(List<ItemBookInfo> books, bool isInitiative)
    {
        bool isSave = false;
        foreach (ItemBookInfo ibi in books)
        {
            // Books missing either record are skipped completely, so they are neither unlocked nor
            // queued.
            if (ibi.itemInfo == null || ibi.itembookInfo == null)
            {
                continue;
            }
            bool isNewUnlock = false;
            if (isInitiative)
            {
                isNewUnlock = ibi.itemInfo.isUnlock && GetIsNew(ibi.itemBookId);
            }
            else if (!ibi.itemInfo.isUnlock && IsUnlockGatePassed(ibi.itembookInfo.UnlockGate))
            {
                ibi.itemInfo.isUnlock = true;
                isNewUnlock = true;
                isSave = true;
            }

            // A book whose UnlockTip is 0 still unlocks and is saved; it just gets no popup.
            if (isNewUnlock && ibi.itembookInfo.UnlockTip != 0)
            {
                // The Contains checks keep each book in each list only once when this runs again
                // before the lists are emptied.
                if (!initiativeAndPasstiveItemBookUnlockTemp.Contains(ibi))
                {
                    initiativeAndPasstiveItemBookUnlockTemp.Add(ibi);
                }
                if (!newSkillTemp.Contains(ibi))
                {
                    newSkillTemp.Add(ibi);
                }
            }
        }
        if (isSave)
        {
            SaveData();
        }
    }

    //解锁关卡是否已通关（有评价）
    bool IsUnlockGatePassed(string unlockGate)
    {
        if (string.IsNullOrEmpty(unlockGate))
        {
            return false;
        }
        string[] gateInfos = unlockGate.Split('|');
        int chapterId, difficulty, gateOrder;
        // The string needs at least three numeric fields; any extra fields are ignored.
        if (gateInfos.Length < 3 || !int.TryParse(gateInfos[0], out chapterId)
            || !int.TryParse(gateInfos[1], out difficulty) || !int.TryParse(gateInfos[2], out gateOrder))
        {
            return false;
        }
        Tab_Chapter chapterTab = TableManager.GetChapterByID(chapterId);
        if (chapterTab == null)
        {
            return false;
        }
        int gateId = 0;
        // A difficulty outside 1 to 3 leaves gateId at 0, which counts as not passed.
        switch (difficulty)
        {
            case 1:
                // The order in the string starts at 1, so "2|1|3" reads the normal gate at index 2
                // of chapter 2.
                gateId = chapterTab.GetNormalGatebyIndex(gateOrder - 1);
                break;
            case 2:
                gateId = chapterTab.GetHardGatebyIndex(gateOrder - 1);
                break;
            case 3:
                gateId = chapterTab.GetMasterGatebyIndex(gateOrder - 1);
                break;
        }
        return gateId > 0 && PlayerData.Inst.playerGate.GetGateAppraise(gateId) > 0;
    }
}
