/*
 * Stores settings and player data in PlayerPrefs. Music is on when no value was ever saved, and
 * the language defaults to the enum value 1. When ClientMgr.useNet is set, player-data saves are
 * skipped and loads return empty, which looks the same as a missing key.
 */
using UnityEngine;

public class PlayerSetting
{
    public static void SaveMusicConfig(bool on)
    {
        PlayerPrefs.SetInt("MusicConfig", on ? 1 : 0);
    }
    public static bool LoadMusicConfig()
    {
        return PlayerPrefs.GetInt("MusicConfig", 1)==1?true:false;
    }
	/// <summary>
	/// 保存当前语言
	/// </summary>
	public static void SaveLanguage(Global.Language language)
	{
		PlayerPrefs.SetInt("Language", (int)language);
	}
	/// <summary>
	/// 游戏中加载当前语言
	/// </summary>
	public static Global.Language LoadLanguage()
	{
		return (Global.Language)PlayerPrefs.GetInt("Language", 1);
	}
    public static void SavePlayerData(string key, string result)
    {
        //开启网络通讯
        if (ClientMgr.useNet)
        {
            return;
        }

        PlayerPrefs.SetString(key, result);
    }

    public static string GetPlayerData(string key)
    {
        //开启网络通讯
        if (ClientMgr.useNet)
        {
            return string.Empty;
        }

        return PlayerPrefs.GetString(key, string.Empty);
    }
}
