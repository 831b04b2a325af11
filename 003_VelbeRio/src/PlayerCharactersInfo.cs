/*
 * Keeps per-character progress as encoded strings in player storage: purchase state, level,
 * experience, equipped skills, item info and bought skill slots. Everything goes through one
 * shared instance reached by Inst. Each character's keys are built by joining the prefix that
 * SetCharactersID stored for that id with the text of a DataKey field, so ids must be registered
 * before any load or save uses them. When ClientMgr.useNet and ClientMgr.useNetPD are both set,
 * reads of purchase state, level, experience and the selected id come from server data held by
 * PlayerData instead of local storage. Every save encodes through WalnutTools, and GetSkillinfo
 * and GetExpLevel decode on the way back.
 */
using UnityEngine;
using System;
using VelbeRio.Table;
using System.Collections.Generic;

/// <summary>
/// 角色数值信息..
/// </summary>
public class PlayerCharactersInfo
{
    /// <summary>
    /// Created lazily by Inst. Because it is public, other code can replace or clear it, and Inst
    /// then builds a fresh instance with no registered ids.
    /// </summary>
    public static PlayerCharactersInfo m_Inst;
    /// <summary>
    /// Counts SetCharactersID calls, so registering the same id twice counts it twice. Loadisbuy's
    /// seeding loop and GetCharacterCount walk ids 1 through this number.
    /// </summary>
    public int CharacterNumber;
    /// <summary>
    /// Holds the key prefix for each character id as filled by SetCharactersID. Only indexes 0 to 9
    /// exist, so an id of 10 or more throws IndexOutOfRangeException in any method that builds a
    /// key from it.
    /// </summary>
    private string[] str = new string[10];
    /// <summary>
    /// Returns the shared instance and creates it on the first call, so the registered prefixes and
    /// CharacterNumber live in that one object.
    /// </summary>
    public static PlayerCharactersInfo Inst()
    {
        if (m_Inst == null)
        {
            m_Inst = new PlayerCharactersInfo();
        }
        return m_Inst;
    }
    /// <summary>
    /// Registers id by storing its prefix. For example, id 3 stores "Character3", so its level key
    /// becomes "Character3" followed by the text of DataKey.PlayerLevel.
    /// </summary>
    public void SetCharactersID(int id)
    {
        str[id] = "Character" + id;
        CharacterNumber++;
    }

    /// <summary>
    /// Tells whether character id is bought. On the network path the server list is indexed by
    /// 1-based position, so id 2 reads element 1 and is bought when isbuy is 1. A null list means
    /// not bought, and an id past the end of the list falls through to the local check below.
    /// </summary>
    public bool Loadisbuy(int id)
    {
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            ProtoMsg.CharacterAttributeBack_ CAB = PlayerData.Inst.GetCharacterAttributeList();

            if (CAB != null)
            {
                if (id <= CAB.CharacterAttributeList.Count) { return CAB.CharacterAttributeList[id - 1].isbuy == 1; }
            }
            else
            {
                return false;
            }
        }
        // Locally a stored 1 means bought; a missing key reads as 0 through GetExpLevel's default.
        string key = str[id] + DataKey.IsBuy.ToString();
        int value = GetExpLevel(key, 0);
        //第一次创建时拿回配置信息
        if (id == 1 && value == 0)
        {
            // Seeding runs only when id 1 is asked about and its flag reads 0. Every registered id
            // then takes its flag from the table's BuyingStatus, where 1 means bought, and id 1 is
            // read again. A character 1 saved as not bought goes through this seeding on each such
            // call.
            for (int i = 1; i <= CharacterNumber; i++)
            {
                Tab_PlayerUnitAttribute pu = TableManager.GetPlayerUnitAttributeByID(i);
                // Table rows are looked up by the same 1-based id used for the storage keys.
                if (pu.BuyingStatus == 1) { Saveisbuy(i, true); }
                else { Saveisbuy(i, false); }
            }
            value = GetExpLevel(key, 0);
        }
        if (value == 1)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Writes the encoded text "1" or "0", which is the value Loadisbuy compares against after
    /// decoding.
    /// </summary>
    public void Saveisbuy(int id, bool isbuy)
    {
        string key = str[id] + DataKey.IsBuy.ToString();
        if (isbuy)
        {
            PlayerSetting.SavePlayerData(key, WalnutTools.EnCodeString("1"));
        }
        else
        {
            PlayerSetting.SavePlayerData(key, WalnutTools.EnCodeString("0"));
        }
    }

    /// <summary>
    /// Returns ids, not a count: each registered id from 1 to CharacterNumber for which Loadisbuy
    /// is true, in ascending order. Because it calls Loadisbuy(1) first, it can trigger the seeding
    /// from the table.
    /// </summary>
    public List<int> GetCharacterCount()
    {
        List<int> list = new List<int>();
        for (int i = 1; i <= CharacterNumber; i++)
        {
            if (Loadisbuy(i))
            {
                list.Add(i);
            }
        }
        return list;
    }

    /// <summary>
    /// Level of character id. Networked, it comes from the server list and is 0 when that list is
    /// null or shorter than id. Locally it comes from the stored value, which defaults to 1 when
    /// nothing is saved.
    /// </summary>
    public int LoadLevelByKey(int id)
    {
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            ProtoMsg.CharacterAttributeBack_ CAB = PlayerData.Inst.GetCharacterAttributeList();

            if (CAB != null)
            {
                if (id <= CAB.CharacterAttributeList.Count)
                {
                    ProtoMsg.CharacterAttributeYW_ data = CAB.CharacterAttributeList[id - 1];
                    return data.Level;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        string key = str[id] + DataKey.PlayerLevel.ToString();
        return GetExpLevel(key, 1);
    }

    /// <summary>
    /// 读取角色当前等级
    /// </summary>
    /// <returns></returns>
    public int LoadLevel()
    {
        // Same lookup as LoadLevelByKey, but for PlayerData.Inst.selectTempId, the character
        // currently selected.
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            ProtoMsg.CharacterAttributeBack_ CAB = PlayerData.Inst.GetCharacterAttributeList();

            if (CAB != null)
            {
                if (PlayerData.Inst.selectTempId <= CAB.CharacterAttributeList.Count)
                {
                    ProtoMsg.CharacterAttributeYW_ data = CAB.CharacterAttributeList[PlayerData.Inst.selectTempId - 1];
                    return data.Level;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        string key = str[PlayerData.Inst.selectTempId] + DataKey.PlayerLevel.ToString();
        return GetExpLevel(key, 1);
    }

    /// <summary>
    /// 记录等级..
    /// </summary>
    /// <param name="level"></param>
    public void SaveLevel(int level)
    {
        // Writes only to local storage. While useNet and useNetPD are both on, LoadLevel reads the
        // server list instead, so the saved value is not what it returns.
        string key = str[PlayerData.Inst.selectTempId] + DataKey.PlayerLevel.ToString();
        PlayerSetting.SavePlayerData(key, WalnutTools.EnCodeString(level.ToString()));
    }
    /// <summary>
    /// 记录等级..
    /// </summary>
    /// <param name="level"></param>
    public void SaveLevelByKey(int level, int id)
    {
        // Unlike SaveLevel, this takes the character id explicitly instead of using the selected
        // one.
        string key = str[id] + DataKey.PlayerLevel.ToString();
        PlayerSetting.SavePlayerData(key, WalnutTools.EnCodeString(level.ToString()));
    }


    /// <summary>
    /// 读取当前角色的总经验(战力)
    /// </summary>
    /// <returns></returns>
    public int LoadExpByKey(int id)
    {
        // Experience reads follow the level reads, except that the local default is 0 rather than
        // 1.
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            ProtoMsg.CharacterAttributeBack_ CAB = PlayerData.Inst.GetCharacterAttributeList();
            if (CAB != null)
            {
                if (id <= CAB.CharacterAttributeList.Count)
                {
                    ProtoMsg.CharacterAttributeYW_ data = CAB.CharacterAttributeList[id - 1];
                    return data.Exp;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        string key = str[id] + DataKey.PlayerExp.ToString();
        return GetExpLevel(key, 0);
    }

    public int LoadExp()
    {
        // Server lookup by selectTempId. As in LoadExpByKey, a null or too-short list gives 0.
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            ProtoMsg.CharacterAttributeBack_ CAB = PlayerData.Inst.GetCharacterAttributeList();
            if (CAB != null)
            {
                if (PlayerData.Inst.selectTempId <= CAB.CharacterAttributeList.Count)
                {
                    ProtoMsg.CharacterAttributeYW_ data = CAB.CharacterAttributeList[PlayerData.Inst.selectTempId - 1];
                    return data.Exp;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        string key = str[PlayerData.Inst.selectTempId] + DataKey.PlayerExp.ToString();
        return GetExpLevel(key, 0);
    }

    /// <summary>
    /// 将玩家的总经验(战力)进行记录..
    /// </summary>
    public void SaveExp(int Exp)
    {
        // Local-only write for the selected character, keyed by its prefix and DataKey.PlayerExp.
        string key = str[PlayerData.Inst.selectTempId] + DataKey.PlayerExp.ToString();
        PlayerSetting.SavePlayerData(key, WalnutTools.EnCodeString(Exp.ToString()));
    }
    /// <summary>
    /// 将玩家的总经验(战力)进行记录..
    /// </summary>
    public void SaveExpByKey(int Exp, int id)
    {
        string key = str[id] + DataKey.PlayerExp.ToString();
        PlayerSetting.SavePlayerData(key, WalnutTools.EnCodeString(Exp.ToString()));
    }
    /// <summary>
    /// 读取当前主动道具信息
    /// </summary>
    /// <returns></returns>
    public string LoadInitiativeItemInfo(int key)
    {
        // The parameter is a character id used as the prefix index. The result is decoded text, or
        // the stored null or empty value unchanged.
        string itemKey = str[key] + DataKey.InitiativeItemInfo.ToString();
        return GetSkillinfo(itemKey);
    }

    /// <summary>
    /// 读取当前主动道具信息
    /// </summary>
    /// <returns></returns>
    public string LoadInitiativeItemInfo()
    {
        // Same read as the overload above, for the selected character.
        string itemKey = str[PlayerData.Inst.selectTempId] + DataKey.InitiativeItemInfo.ToString();
        return GetSkillinfo(itemKey);
    }
    /// <summary>
    /// 记录当前主动道具信息
    /// </summary>
    /// <param name="result">结果</param>
    public void SaveInitiativeItemInfo(string result)
    {
        string itemKey = str[PlayerData.Inst.selectTempId] + DataKey.InitiativeItemInfo.ToString();
        PlayerSetting.SavePlayerData(itemKey, WalnutTools.EnCodeString(result));
    }
    /// <summary>
    /// 记录当前主动道具信息
    /// </summary>
    /// <param name="result">结果</param>
    public void SaveInitiativeItemInfo(string result, int id)
    {
        string itemKey = str[id] + DataKey.InitiativeItemInfo.ToString();
        PlayerSetting.SavePlayerData(itemKey, WalnutTools.EnCodeString(result));
    }

    /// <summary>
    /// 读取当前的主动技能
    /// </summary>
    /// <returns></returns>
    public string LoadEquInitiativeSkill(int key)
    {
        // Returns the equipped active skill text of character key exactly as it was saved, after
        // decoding.
        string itemKey = str[key] + DataKey.InitiativeSkill.ToString();
        return GetSkillinfo(itemKey);
    }

    /// <summary>
    /// 读取当前的主动技能
    /// </summary>
    /// <returns></returns>
    public string LoadEquInitiativeSkill()
    {
        string itemKey = str[PlayerData.Inst.selectTempId] + DataKey.InitiativeSkill.ToString();
        return GetSkillinfo(itemKey);
    }
    /// <summary>
    /// 记录当前的主动技能
    /// </summary>
    /// <param name="result">结果</param>
    public void SaveEquInitiativeSkill(string result)
    {
        string itemKey = str[PlayerData.Inst.selectTempId] + DataKey.InitiativeSkill.ToString();
        PlayerSetting.SavePlayerData(itemKey, WalnutTools.EnCodeString(result));
    }

    /// <summary>
    /// 记录当前的主动技能
    /// </summary>
    /// <param name="result">结果</param>
    public void SaveEquInitiativeSkill(string result, int id)
    {
        string itemKey = str[id] + DataKey.InitiativeSkill.ToString();
        PlayerSetting.SavePlayerData(itemKey, WalnutTools.EnCodeString(result));
    }

    /// <summary>
    /// 读取当前的被动技能
    /// </summary>
    /// <returns></returns>
    public string LoadEquPassiveSkill(int key)
    {
        // Keyed by DataKey.PasstiveSkill, so passive skills are stored apart from active ones.
        string itemKey = str[key] + DataKey.PasstiveSkill.ToString();
        return GetSkillinfo(itemKey);
    }

    /// <summary>
    /// 读取当前的被动技能
    /// </summary>
    /// <returns></returns>
    public string LoadEquPassiveSkill()
    {
        string itemKey = str[PlayerData.Inst.selectTempId] + DataKey.PasstiveSkill.ToString();
        return GetSkillinfo(itemKey);
    }
    /// <summary>
    /// 记录当前的被动技能
    /// </summary>
    /// <param name="result">结果</param>
    public void SaveEquPassiveSkill(string result)
    {
        string itemKey = str[PlayerData.Inst.selectTempId] + DataKey.PasstiveSkill.ToString();
        PlayerSetting.SavePlayerData(itemKey, WalnutTools.EnCodeString(result));
    }

    /// <summary>
    /// 记录当前的被动技能
    /// </summary>
    /// <param name="result">结果</param>
    public void SaveEquPassiveSkill(string result, int id)
    {
        string itemKey = str[id] + DataKey.PasstiveSkill.ToString();
        PlayerSetting.SavePlayerData(itemKey, WalnutTools.EnCodeString(result));
    }

    /// <summary>
    /// 当前使用的角色id
    /// </summary>
    /// <returns></returns>
    public int LoadSelectTempId()
    {
        // Networked, the selection comes from the server player data. Locally it is a single key
        // with no character prefix and defaults to 1.
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            return PlayerData.Inst.GetPlayerData().Player_SelectTempId;
        }
        string itemKey = DataKey.SelectTempId.ToString();
        return GetExpLevel(itemKey, 1);
    }
    /// <summary>
    /// 当前使用的角色id
    /// </summary>
    /// <returns></returns>
    public void SaveSelectTempId(int id)
    {
        // The key has no character prefix, so one value is shared by all characters. Registration
        // through SetCharactersID is not needed here.
        string itemKey = DataKey.SelectTempId.ToString();
        PlayerSetting.SavePlayerData(itemKey, WalnutTools.EnCodeString(id.ToString()));
    }
    /// <summary>
    /// 技能附加属性
    /// </summary>
    /// <returns></returns>
    public string LoadSkillAttributePlusByKey(int key)
    {
        // Returns the decoded skill bonus text for character key, with the same empty handling as
        // the other string reads.
        string itemKey = str[key] + DataKey.SkillAttributePlus.ToString();
        return GetSkillinfo(itemKey);
    }

    /// <summary>
    /// 技能附加属性
    /// </summary>
    /// <returns></returns>
    public string LoadSkillAttributePlus()
    {
        string itemKey = str[PlayerData.Inst.selectTempId] + DataKey.SkillAttributePlus.ToString();
        return GetSkillinfo(itemKey);
    }
    /// <summary>
    /// 技能附加属性
    /// </summary>
    /// <param name="result">结果</param>
    public void SaveSkillAttributePlus(string result)
    {
        string itemKey = str[PlayerData.Inst.selectTempId] + DataKey.SkillAttributePlus.ToString();
        PlayerSetting.SavePlayerData(itemKey, WalnutTools.EnCodeString(result));
    }
    /// <summary>
    /// 技能附加属性
    /// /// </summary>
    /// <param name="result">结果</param>
    public void SaveSkillAttributePlus(string result, int id)
    {
        string itemKey = str[id] + DataKey.SkillAttributePlus.ToString();
        PlayerSetting.SavePlayerData(itemKey, WalnutTools.EnCodeString(result));
    }



    /// <summary>
    /// 购买主动技能
    /// </summary>
    /// <returns></returns>
    public string LoadBuyInitiativeSkillSlot()
    {
        // Reads the decoded slot-purchase text of the selected character.
        string itemKey = str[PlayerData.Inst.selectTempId] + DataKey.BuyInitiativeSkillSlot.ToString();
        return GetSkillinfo(itemKey);
    }
    /// <summary>
    /// 购买主动技能
    /// </summary>
    /// <returns></returns>
    public string LoadBuyInitiativeSkillSlot(int id)
    {
        string itemKey = str[id] + DataKey.BuyInitiativeSkillSlot.ToString();
        return GetSkillinfo(itemKey);
    }

    /// <summary>
    /// 角色购买主动技能
    /// </summary>
    /// <param name="result">结果</param>
    public void SaveBuyInitiativeSkillSlot(string result)
    {
        string itemKey = str[PlayerData.Inst.selectTempId] + DataKey.BuyInitiativeSkillSlot.ToString();
        PlayerSetting.SavePlayerData(itemKey, WalnutTools.EnCodeString(result));
    }

    /// <summary>
    /// 角色购买主动技能
    /// </summary>
    /// <param name="result">结果</param>
    public void SaveBuyInitiativeSkillSlot(string result, int id)
    {
        string itemKey = str[id] + DataKey.BuyInitiativeSkillSlot.ToString();
        PlayerSetting.SavePlayerData(itemKey, WalnutTools.EnCodeString(result));
    }

    /// <summary>
    /// 购买被动技能
    /// </summary>
    /// <returns></returns>
    public string LoadBuyPasstiveSkillSlot()
    {
        string itemKey = str[PlayerData.Inst.selectTempId] + DataKey.BuyInitiativeSkillSlot.ToString();
        return GetSkillinfo(itemKey);
    }
    /// <summary>
    /// 购买被动技能
    /// </summary>
    /// <returns></returns>
    public string LoadBuyPasstiveSkillSlot(int id)
    {
        string itemKey = str[id] + DataKey.BuyInitiativeSkillSlot.ToString();
        return GetSkillinfo(itemKey);
    }

    /// <summary>
    /// 角色购买被动技能
    /// </summary>
    /// <param name="result">结果</param>
    public void SaveBuyPasstiveSkillSlot(string result)
    {
        string itemKey = str[PlayerData.Inst.selectTempId] + DataKey.BuyInitiativeSkillSlot.ToString();
        PlayerSetting.SavePlayerData(itemKey, WalnutTools.EnCodeString(result));
    }

    /// <summary>
    /// 角色购买被动技能
    /// </summary>
    /// <param name="result">结果</param>
    public void SaveBuyPasstiveSkillSlot(string result, int id)
    {
        string itemKey = str[id] + DataKey.BuyInitiativeSkillSlot.ToString();
        PlayerSetting.SavePlayerData(itemKey, WalnutTools.EnCodeString(result));
    }


    /// <summary>
    /// Reads the raw stored text and decodes it only when it is non-empty, so a null or empty value
    /// comes back unchanged. Every string load in this class goes through here.
    /// </summary>
    public string GetSkillinfo(string Key)
    {
        string info = PlayerSetting.GetPlayerData(Key);
        if (!string.IsNullOrEmpty(info))
        {
            info = WalnutTools.DeCodeString(info);
        }
        return info;
    }

    /// <summary>
    /// Reads and decodes like GetSkillinfo, then returns defaultValue when the text is empty and
    /// otherwise the parsed integer. For example, a saved level of 5 decodes to "5" and returns 5.
    /// Text that is not an integer makes int.Parse throw FormatException.
    /// </summary>
    public int GetExpLevel(string Key, int defaultValue = 0)
    {
        // This local str hides the field of the same name inside this method.
        string str = PlayerSetting.GetPlayerData(Key);
        if (!string.IsNullOrEmpty(str))
        {
            str = WalnutTools.DeCodeString(str);
        }
        // The emptiness check runs again after decoding, so a value that decodes to empty also
        // yields defaultValue instead of reaching int.Parse.
        if (string.IsNullOrEmpty(str))
        {
            return defaultValue;
        }
        return int.Parse(str);
    }
}
