/*
 * Builds the music and sound-effect table in memory, then loads the matching AudioClips. Rows come
 * either from an XML resource read by LoadMusicData, or from server rows stored by GetData and
 * then converted by LoadTableByNet. Each row becomes a Table_music record. It is indexed by name
 * in the music dictionary, and its character is recorded in the actor dictionary. AddData then
 * files it by animation name into one of a pair of per-character dictionaries, split by the hit
 * flag. All lookups are static and shared, and one of the loaders must run before LoadAllMusic,
 * which walks the music dictionary to fetch and copy each clip.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Xml;
using ProtoMsg;
using System.Globalization;

/// <summary>
/// 音乐配置表
/// </summary>
public class Table_music
{

    /// <summary>
    /// Path of the XML table under a Resources folder, so Resources.Load takes it without a file
    /// extension; LoadMusicData reads it as text.
    /// </summary>
    private const string MusicTablePath = "Table/public/Music/music";
    //音效文件夹
    private const string AudioClipsPath = "Audio/SFX/";
    //音频文件夹
    private const string AudioClipsPathBG = "Audio/BGM/";

    /// <summary>
    /// Backing field of the Init singleton; it stays null until Init is first read.
    /// </summary>
    private static Table_music m_init;
    /// <summary>
    /// Parsed from the ID column, but no dictionary is keyed by it; rows are looked up by name or
    /// animation name instead.
    /// </summary>
    private int _ID;
    private string _Name;/// <summary>音乐名称或音效名称</summary>
    private string _animName;/// <summary>动画的名称</summary>
    private string _characterName;/// <summary>角色名称</summary>
    /// <summary>
    /// Filled by SplitString, so a cell such as "0.2|0.5" becomes {0.2f, 0.5f}, and a single value
    /// "0" becomes a one-element array.
    /// </summary>
    private float[] _playdot;/// <summary>多个音效一一对应角色播放音效,,多个时用竖线隔开</summary>
    /// <summary>
    /// Any nonzero value in the source maps to true, so 2 is treated the same as 1.
    /// </summary>
    private bool _IsLoop;/// <summary>播放方式:0:只播放1次， 1：循环播放</summary>
    private float _Volume;/// <summary>音量值</summary>
    /// <summary>
    /// AddData reads this flag: 0 files the row in a character's normal dictionary, 1 in its hit
    /// dictionary, and any other value in neither.
    /// </summary>
    private int _Ishit;

    /// <summary>
    /// The loaders below create records with this constructor and then assign the private fields
    /// directly, which is allowed because they are members of the same class.
    /// </summary>
    public Table_music()
    {

    }
    /// <summary>
    /// 保存从服务端接受到的表数据
    /// </summary>
    private static List<T_music> Table_List = new List<T_music>();

    /// <summary>
    /// Rows whose character is exactly "Main_Player_1" and whose hit flag is 0, keyed by animation
    /// name; every other per-character dictionary below follows the same pattern for its own
    /// character.
    /// </summary>
    private static Dictionary<string, Table_music> _MainDic = new Dictionary<string, Table_music>();

    /// <summary>
    /// Same character as _MainDic, but holds the rows with hit flag 1; each "...hit" dictionary
    /// below pairs with the one above it in this way.
    /// </summary>
    private static Dictionary<string, Table_music> _MainDichit = new Dictionary<string, Table_music>();

    /// <summary>
    /// Rows for "Main_Player_2"; it is filled by the same AddData calls, in both loaders.
    /// </summary>
    private static Dictionary<string, Table_music> _MainDic_2 = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _MainDic_2hit = new Dictionary<string, Table_music>();

    /// <summary>
    /// The boss, elite and minion dictionaries are keyed to character names that carry the
    /// "(Clone)" suffix, so the Character value in the table must include that suffix exactly to be
    /// filed here.
    /// </summary>
    private static Dictionary<string, Table_music> _boss_Chenshi = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Chenshihit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Female_dagger = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Female_daggerhit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Female_leg = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Female_leghit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_GengLiangChen = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_GengLiangChenhit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Linxiwen = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Linxiwenhit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Male_fist = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Male_fisthit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Male_weapon = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Male_weaponhit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Thug = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Thughit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Zhengshanao = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _boss_Zhengshanaohit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Apprentice = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Apprenticehit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Assassin = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Assassinhit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Female = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Femalehit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Gangster = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Gangsterhit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Gangster_Knife = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Gangster_Knifehit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Porter_Stick = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Porter_Stickhit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Porter = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Porterhit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Soldier = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Soldierhit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Thug = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _elite_Thughit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _minion_Apprentice = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _minion_Apprenticehit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _minion_Assassin = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _minion_Assassinhit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _minion_Female = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _minion_Femalehit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _minion_Gangster = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _minion_Gangsterhit = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _minion_Soldier = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _minion_Soldierhit = new Dictionary<string, Table_music>();
    /// <summary>
    /// Filled by the "Master_Minion_Porter(Clone)" AddData call in both loaders, like the other
    /// minion dictionaries.
    /// </summary>
    private static Dictionary<string, Table_music> _minion_Porter = new Dictionary<string, Table_music>();

    private static Dictionary<string, Table_music> _minion_Porterhit = new Dictionary<string, Table_music>();

    /// <summary>
    /// Key and value are both the character name, so this works as a set of the distinct characters
    /// seen across all loaded rows, including ones with no per-character dictionary, such as "BG".
    /// </summary>
    private static Dictionary<string, string> _actorDictionary = new Dictionary<string, string>();
    /// <summary>
    /// Keyed by the row's Name; when two rows share a name, the first one loaded is kept and later
    /// ones are skipped here.
    /// </summary>
    private static Dictionary<string, Table_music> _musicDictionary = new Dictionary<string, Table_music>();

    /// <summary>保存所有的音效以及音频</summary> 
    private static Dictionary<string, AudioClip> _musicClipDictionary = new Dictionary<string, AudioClip>();
    /// <summary>
    /// Filled by both CreateBGMusicClip and Create_musicClipDictionary, keyed by clip name; it is
    /// separate from the private clip dictionary that LoadAllMusic fills.
    /// </summary>
    public static Dictionary<string, AudioClip> MusicClipDictionary = new Dictionary<string, AudioClip>();
    /// <summary>
    /// Filled only by LoadAllMusic, for rows whose character is "BG"; the public BGMusicClip below
    /// is a different dictionary.
    /// </summary>
    private static Dictionary<string, AudioClip> _BGMusicClip = new Dictionary<string, AudioClip>();
    /// <summary>
    /// Filled by both Create methods. A clip loaded through either method ends up here and in
    /// MusicClipDictionary under the same key.
    /// </summary>
    public static Dictionary<string, AudioClip> BGMusicClip = new Dictionary<string, AudioClip>();

    /// <summary>
    /// Lazily creates the single instance on first access. The instance holds no table state of its
    /// own, since every dictionary is static; it is needed only to call GetData.
    /// </summary>
    public static Table_music Init
    {
        get
        {
            if (m_init == null)
            {
                m_init = new Table_music();
            }
            return m_init;
        }
    }

    /// <summary>
    /// Only keeps a reference to the server's row list, replacing any earlier one; no dictionary
    /// changes until LoadTableByNet runs over it.
    /// </summary>
    public void GetData(Data_musicBack data_back)
    {
        Table_List = data_back.table_music;
    }

    /// <summary>
    /// Converts each stored server row, whose fields arrive as strings, into a record and indexes
    /// it exactly as LoadMusicData does. int.Parse and float.Parse throw on malformed text, which
    /// stops the loop partway through. The dictionaries are never cleared, and AddData uses Add, so
    /// loading the same rows a second time throws on the first repeated animation name; each row
    /// set should therefore be loaded once.
    /// </summary>
    public static bool LoadTableByNet()
    {
        for (int i = 0; i < Table_List.Count; i++)
        {
            Table_music music = new Table_music();
            music._ID = int.Parse(Table_List[i]._ID);
            music._characterName = Table_List[i]._characterName;
            music._Ishit = int.Parse(Table_List[i]._Ishit);
            music._Name = Table_List[i]._Name;
            music._animName = Table_List[i]._animName;
            music._playdot = SplitString(Table_List[i]._playdot);

            // Zero means play once, and any other number means loop.
            music._IsLoop = (int.Parse(Table_List[i]._IsLoop) == 0 ? false : true);
            // InvariantCulture makes "0.5" parse with a dot on every device locale; on a locale
            // that uses a comma as the decimal separator, culture-sensitive parsing would misread
            // it.
            music._Volume = float.Parse(Table_List[i]._Volume, CultureInfo.InvariantCulture);
            // Only the first row with a given name is indexed; a duplicate is still offered to
            // AddData below.
            if (!_musicDictionary.ContainsKey(music._Name))
            {
                _musicDictionary.Add(music._Name, music);
            }
            // Records each distinct character once, whether or not the calls below have a
            // dictionary for it.
            if (!_actorDictionary.ContainsKey(music.CharacterName))
            {
                _actorDictionary.Add(music.CharacterName, music.CharacterName);
            }
            
            // Every row is tested against each character name below. Since the names differ, a row
            // lands in at most one pair, and a row for an unlisted character, such as "BG", lands
            // in none.
            AddData(music, "Main_Player_1", _MainDic, _MainDichit);
            
            AddData(music, "Main_Player_2", _MainDic_2, _MainDic_2hit);
            
            AddData(music, "Master_Boss_Chenshi(Clone)", _boss_Chenshi, _boss_Chenshihit);
            
            AddData(music, "Master_Boss_Female_dagger(Clone)", _boss_Female_dagger, _boss_Female_daggerhit);
            
            AddData(music, "Master_Boss_Female_leg(Clone)", _boss_Female_leg, _boss_Female_leghit);
            
            AddData(music, "Master_Boss_GengLiangChen(Clone)", _boss_GengLiangChen, _boss_GengLiangChenhit);
            
            AddData(music, "Master_Boss_Linxiwen(Clone)", _boss_Linxiwen, _boss_Linxiwenhit);
            
            AddData(music, "Master_Boss_Male_fist(Clone)", _boss_Male_fist, _boss_Male_fisthit);
            
            AddData(music, "Master_Boss_Male_weapon(Clone)", _boss_Male_weapon, _boss_Male_weaponhit);
            
            AddData(music, "Master_Boss_Thug(Clone)", _boss_Thug, _boss_Thughit);
            
            AddData(music, "Master_Boss_Zhengshanao(Clone)", _boss_Zhengshanao, _boss_Zhengshanaohit);
            
            AddData(music, "Master_Elite_Apprentice(Clone)", _elite_Apprentice, _elite_Apprenticehit);
            
            AddData(music, "Master_Elite_Assassin(Clone)", _elite_Assassin, _elite_Assassinhit);
            
            AddData(music, "Master_Elite_Female(Clone)", _elite_Female, _elite_Femalehit);
            
            AddData(music, "Master_Elite_Gangster(Clone)", _elite_Gangster, _elite_Gangsterhit);
            
            AddData(music, "Master_Elite_Gangster_Knife(Clone)", _elite_Gangster_Knife, _elite_Gangster_Knifehit);
            
            AddData(music, "Master_Elite_Porter(Clone)", _elite_Porter, _elite_Porterhit);
            
            AddData(music, "Master_Elite_Porter_Stick(Clone)", _elite_Porter_Stick, _elite_Porter_Stickhit);
            
            AddData(music, "Master_Elite_Soldier(Clone)", _elite_Soldier, _elite_Soldierhit);
            
            AddData(music, "Master_Elite_Thug(Clone)", _elite_Thug, _elite_Thughit);

            AddData(music, "Master_Minion_Apprentice(Clone)", _minion_Apprentice, _minion_Apprenticehit);
            
            AddData(music, "Master_Minion_Assassin(Clone)", _minion_Assassin, _minion_Assassinhit);
            
            AddData(music, "Master_Minion_Porter(Clone)", _minion_Porter, _minion_Porterhit);
            
            AddData(music, "Master_Minion_Female(Clone)", _minion_Female, _minion_Femalehit);
            
            AddData(music, "Master_Minion_Gangster(Clone)", _minion_Gangster, _minion_Gangsterhit);
            
            AddData(music, "Master_Minion_Soldier(Clone)", _minion_Soldier, _minion_Soldierhit);
        }

        // Reached whenever no parse or Add has thrown, so callers see true on every path that
        // returns.
        return true;
    }

    #region 属性
    public int ID
    {
        get { return _ID; }
    }
    /// <summary> 音乐名称或音效名称 </summary>
    public string Name
    {
        get { return _Name; }
    }

    /// <summary> 动画名称 </summary>
    public string AnimName
    {
        get { return _animName; }
    }
    /// <summary> 角色名称 </summary>
    public string CharacterName
    {
        get { return _characterName; }
    }
    /// <summary> 多个音效一一对应角色播放音效,,多个时用竖线隔开 </summary>
    public float[] Playdot
    {
        get { return _playdot; }
    }
    /// <summary> 播放方式:0:只播放1次， 1：循环播放 </summary>
    public bool IsLoop
    {
        get { return _IsLoop; }
    }
    /// <summary> 音量值 </summary>
    public float Volume
    {
        get { return _Volume; }
    }
    /// <summary>
    /// Read by AddData: 0 files the row as normal, 1 as a hit row.
    /// </summary>
    public int Ishit
    {
        get { return _Ishit; }
    }
    #endregion


    #region 音效状态切换
    /// <summary>
    /// Each of these properties returns the live static dictionary, not a copy, so anything a
    /// caller adds or removes changes the table that every other caller sees.
    /// </summary>
    public static Dictionary<string, Table_music> maindic
    {
        get
        {
            return _MainDic;
        }
    }

    /// <summary>
    /// Hit-flag counterpart of maindic; a caller can look up the same animation name in either
    /// dictionary to choose between the two variants.
    /// </summary>
    public static Dictionary<string, Table_music> mainDichit
    {
        get
        {
            return _MainDichit;
        }
    }

    public static Dictionary<string, Table_music> maindic_2
    {
        get
        {
            return _MainDic_2;
        }
    }

    public static Dictionary<string, Table_music> mainDic_2hit
    {
        get
        {
            return _MainDic_2hit;
        }
    }

    public static Dictionary<string, Table_music> boss_Chenshi
    {
        get
        {
            return _boss_Chenshi;
        }
    }

    public static Dictionary<string, Table_music> boss_Chenshihit
    {
        get
        {
            return _boss_Chenshihit;
        }
    }

    public static Dictionary<string, Table_music> boss_Female_dagger
    {
        get
        {
            return _boss_Female_dagger;
        }
    }

    public static Dictionary<string, Table_music> boss_Female_daggerhit
    {
        get
        {
            return _boss_Female_daggerhit;
        }
    }

    public static Dictionary<string, Table_music> boss_Female_leg
    {
        get
        {
            return _boss_Female_leg;
        }
    }

    public static Dictionary<string, Table_music> boss_Female_leghit
    {
        get
        {
            return _boss_Female_leghit;
        }
    }

    public static Dictionary<string, Table_music> boss_GengLiangChen
    {
        get
        {
            return _boss_GengLiangChen;
        }
    }

    public static Dictionary<string, Table_music> boss_GengLiangChenhit
    {
        get
        {
            return _boss_GengLiangChenhit;
        }
    }

    public static Dictionary<string, Table_music> boss_Linxiwen
    {
        get
        {
            return _boss_Linxiwen;
        }
    }

    public static Dictionary<string, Table_music> boss_Linxiwenhit
    {
        get
        {
            return _boss_Linxiwenhit;
        }
    }

    public static Dictionary<string, Table_music> boss_Male_fist
    {
        get
        {
            return _boss_Male_fist;
        }
    }

    public static Dictionary<string, Table_music> boss_Male_fisthit
    {
        get
        {
            return _boss_Male_fisthit;
        }
    }

    public static Dictionary<string, Table_music> boss_Male_weapon
    {
        get
        {
            return _boss_Male_weapon;
        }
    }

    public static Dictionary<string, Table_music> boss_Male_weaponhit
    {
        get
        {
            return _boss_Male_weaponhit;
        }
    }

    public static Dictionary<string, Table_music> boss_Thug
    {
        get
        {
            return _boss_Thug;
        }
    }

    public static Dictionary<string, Table_music> boss_Thughit
    {
        get
        {
            return _boss_Thughit;
        }
    }

    public static Dictionary<string, Table_music> boss_Zhengshanao
    {
        get
        {
            return _boss_Zhengshanao;
        }
    }

    public static Dictionary<string, Table_music> boss_Zhengshanaohit
    {
        get
        {
            return _boss_Zhengshanaohit;
        }
    }

    public static Dictionary<string, Table_music> elite_Apprentice
    {
        get
        {
            return _elite_Apprentice;
        }
    }

    public static Dictionary<string, Table_music> elite_Apprenticehit
    {
        get
        {
            return _elite_Apprenticehit;
        }
    }

    public static Dictionary<string, Table_music> elite_Assassin
    {
        get
        {
            return _elite_Assassin;
        }
    }

    public static Dictionary<string, Table_music> elite_Assassinhit
    {
        get
        {
            return _elite_Assassinhit;
        }
    }

    public static Dictionary<string, Table_music> elite_Female
    {
        get
        {
            return _elite_Female;
        }
    }

    public static Dictionary<string, Table_music> elite_Femalehit
    {
        get
        {
            return _elite_Femalehit;
        }
    }

    public static Dictionary<string, Table_music> elite_Gangster
    {
        get
        {
            return _elite_Gangster;
        }
    }

    public static Dictionary<string, Table_music> elite_Gangsterhit
    {
        get
        {
            return _elite_Gangsterhit;
        }
    }

    public static Dictionary<string, Table_music> elite_Gangster_Knife
    {
        get
        {
            return _elite_Gangster_Knife;
        }
    }

    public static Dictionary<string, Table_music> elite_Gangster_Knifehit
    {
        get
        {
            return _elite_Gangster_Knifehit;
        }
    }

    public static Dictionary<string, Table_music> elite_Porter_Stick
    {
        get
        {
            return _elite_Porter_Stick;
        }
    }

    public static Dictionary<string, Table_music> elite_Porter_Stickhit
    {
        get
        {
            return _elite_Porter_Stickhit;
        }
    }

    public static Dictionary<string, Table_music> elite_Porter
    {
        get
        {
            return _elite_Porter;
        }
    }

    public static Dictionary<string, Table_music> elite_Porterhit
    {
        get
        {
            return _elite_Porterhit;
        }
    }

    public static Dictionary<string, Table_music> elite_Soldier
    {
        get
        {
            return _elite_Soldier;
        }
    }

    public static Dictionary<string, Table_music> elite_Soldierhit
    {
        get
        {
            return _elite_Soldierhit;
        }
    }

    public static Dictionary<string, Table_music> elite_Thug
    {
        get
        {
            return _elite_Thug;
        }
    }

    public static Dictionary<string, Table_music> elite_Thughit
    {
        get
        {
            return _elite_Thughit;
        }
    }

    public static Dictionary<string, Table_music> minion_Apprentice
    {
        get
        {
            return _minion_Apprentice;
        }
    }

    public static Dictionary<string, Table_music> minion_Apprenticehit
    {
        get
        {
            return _minion_Apprenticehit;
        }
    }

    public static Dictionary<string, Table_music> minion_Assassin
    {
        get
        {
            return _minion_Assassin;
        }
    }

    public static Dictionary<string, Table_music> minion_Assassinhit
    {
        get
        {
            return _minion_Assassinhit;
        }
    }

    public static Dictionary<string, Table_music> minion_Female
    {
        get
        {
            return _minion_Female;
        }
    }

    public static Dictionary<string, Table_music> minion_Femalehit
    {
        get
        {
            return _minion_Femalehit;
        }
    }

    public static Dictionary<string, Table_music> minion_Gangster
    {
        get
        {
            return _minion_Gangster;
        }
    }

    public static Dictionary<string, Table_music> minion_Gangsterhit
    {
        get
        {
            return _minion_Gangsterhit;
        }
    }

    public static Dictionary<string, Table_music> minion_Soldier
    {
        get
        {
            return _minion_Soldier;
        }
    }

    public static Dictionary<string, Table_music> minion_Soldierhit
    {
        get
        {
            return _minion_Soldierhit;
        }
    }
    /// <summary>
    /// Minion porter rows with hit flag 0, filled by the "Master_Minion_Porter(Clone)" AddData
    /// calls.
    /// </summary>
    public static Dictionary<string, Table_music> minion_Porter
    {
        get
        {
            return _minion_Porter;
        }
    }

    public static Dictionary<string, Table_music> minion_Porterhit
    {
        get
        {
            return _minion_Porterhit;
        }
    }

    /// <summary>
    /// The set of distinct character names, in the same live form as the properties above.
    /// </summary>
    public static Dictionary<string, string> actorDictionary
    {
        get { return _actorDictionary; }
    }

    /// <summary>
    /// The name-keyed record table that LoadAllMusic iterates to decide which clips to load.
    /// </summary>
    public static Dictionary<string, Table_music> MusicDictionary
    {
        get { return _musicDictionary; }
    }
    #endregion

    /// <summary>
    /// 读取配置表中的数据
    /// </summary>
    public static void LoadMusicData()
    {
        // Resources.Load returns the table as a TextAsset, whose ToString gives its text. If the
        // resource is missing, the null result makes ToString throw.
        XmlDocument _doc = new XmlDocument();
        _doc.LoadXml(Resources.Load(MusicTablePath).ToString());
        // Every Music element directly under the Musics root is one row.
        XmlNodeList _xmllist = _doc.SelectNodes("Musics/Music");
        // Starts at index 1, so the first Music element is never read. With ten elements, only
        // indices 1 through 9 become records.
        for (int i = 1; i < _xmllist.Count; i++)
        {
            Table_music music = new Table_music();

            // SelectSingleNode returns null when a child element is absent, and reading InnerText
            // on null throws. Every row therefore needs all eight child elements.
            XmlNode _xmltemp = _xmllist[i].SelectSingleNode("ID");

            music._ID = int.Parse(_xmltemp.InnerText);

            _xmltemp = _xmllist[i].SelectSingleNode("Character");

            music._characterName = _xmltemp.InnerText;

            _xmltemp = _xmllist[i].SelectSingleNode("IsHitting");

            music._Ishit = int.Parse(_xmltemp.InnerText);

            _xmltemp = _xmllist[i].SelectSingleNode("Name");

            music._Name = _xmltemp.InnerText;

            _xmltemp = _xmllist[i].SelectSingleNode("AnimationClipName");

            music._animName = _xmltemp.InnerText;

            _xmltemp = _xmllist[i].SelectSingleNode("StartDot");

            // The StartDot text uses the same pipe-separated format as the server's playdot field.
            music._playdot = SplitString(_xmltemp.InnerText);

            _xmltemp = _xmllist[i].SelectSingleNode("PlayMode");

            music._IsLoop = (int.Parse(_xmltemp.InnerText) == 0 ? false : true);

            _xmltemp = _xmllist[i].SelectSingleNode("Volume");
            // Parsed with InvariantCulture for the same reason as in LoadTableByNet.
            music._Volume = float.Parse(_xmltemp.InnerText, CultureInfo.InvariantCulture);
            if (!_musicDictionary.ContainsKey(music._Name))
            {
                _musicDictionary.Add(music._Name, music);
            }
            if (!_actorDictionary.ContainsKey(music.CharacterName))
            {
                _actorDictionary.Add(music.CharacterName, music.CharacterName);
            }

            // The same set of character names as LoadTableByNet, so both sources fill the
            // dictionaries identically.
            AddData(music, "Main_Player_1",_MainDic ,_MainDichit);

            AddData(music, "Main_Player_2", _MainDic_2, _MainDic_2hit);

            AddData(music, "Master_Boss_Chenshi(Clone)", _boss_Chenshi, _boss_Chenshihit);

            AddData(music, "Master_Boss_Female_dagger(Clone)", _boss_Female_dagger, _boss_Female_daggerhit);

            AddData(music, "Master_Boss_Female_leg(Clone)", _boss_Female_leg, _boss_Female_leghit);

            AddData(music, "Master_Boss_GengLiangChen(Clone)", _boss_GengLiangChen, _boss_GengLiangChenhit);

            AddData(music, "Master_Boss_Linxiwen(Clone)", _boss_Linxiwen, _boss_Linxiwenhit);

            AddData(music, "Master_Boss_Male_fist(Clone)", _boss_Male_fist, _boss_Male_fisthit);

            AddData(music, "Master_Boss_Male_weapon(Clone)", _boss_Male_weapon, _boss_Male_weaponhit);

            AddData(music, "Master_Boss_Thug(Clone)", _boss_Thug, _boss_Thughit);

            AddData(music, "Master_Boss_Zhengshanao(Clone)", _boss_Zhengshanao, _boss_Zhengshanaohit);

            AddData(music, "Master_Elite_Apprentice(Clone)", _elite_Apprentice, _elite_Apprenticehit);

            AddData(music, "Master_Elite_Assassin(Clone)", _elite_Assassin, _elite_Assassinhit);

            AddData(music, "Master_Elite_Female(Clone)", _elite_Female, _elite_Femalehit);

            AddData(music, "Master_Elite_Gangster(Clone)", _elite_Gangster, _elite_Gangsterhit);

            AddData(music, "Master_Elite_Gangster_Knife(Clone)", _elite_Gangster_Knife, _elite_Gangster_Knifehit);

            AddData(music, "Master_Elite_Porter(Clone)", _elite_Porter, _elite_Porterhit);

            AddData(music, "Master_Elite_Porter_Stick(Clone)", _elite_Porter_Stick, _elite_Porter_Stickhit);

            AddData(music, "Master_Elite_Soldier(Clone)", _elite_Soldier, _elite_Soldierhit);

            AddData(music, "Master_Elite_Thug(Clone)", _elite_Thug, _elite_Thughit);

            AddData(music, "Master_Minion_Apprentice(Clone)", _minion_Apprentice, _minion_Apprenticehit);

            AddData(music, "Master_Minion_Assassin(Clone)", _minion_Assassin, _minion_Assassinhit);

            AddData(music, "Master_Minion_Porter(Clone)", _minion_Porter, _minion_Porterhit);

            AddData(music, "Master_Minion_Female(Clone)", _minion_Female, _minion_Femalehit);

            AddData(music, "Master_Minion_Gangster(Clone)", _minion_Gangster, _minion_Gangsterhit);

            AddData(music, "Master_Minion_Soldier(Clone)", _minion_Soldier, _minion_Soldierhit);
        }
    }

    /// <summary>
    /// 判断添加数据到字典中
    /// </summary>
    private static void AddData(Table_music music, string ActorName, Dictionary<string, Table_music> dictroy, Dictionary<string, Table_music> dictroyhit)
    {
        // string.Equals is an ordinal, case-sensitive comparison, so "main_player_1" would not
        // match. A row with a null character name throws here.
        if (music._characterName.Equals(ActorName))
        {
            if (music.Ishit == 0)
            {
                // Dictionary.Add throws ArgumentException if this character already has a row with
                // the same animation name and hit flag. Keys must be unique within each
                // dictionary.
                dictroy.Add(music.AnimName, music);
            }
            else if (music.Ishit == 1)
            {
                dictroyhit.Add(music.AnimName, music);
            }
        }
    }

    /// <summary>
    /// 创建指定名称角色的音频 以及音效
    /// </summary>
    /// <param name="key_"></param>
    public static void CreateBGMusicClip(string key_)
    {
        // The flag decides the source: the Resources folders when it is true, and the resource
        // manager's named groups when it is false.
        bool local = ClientMgr.IsLocalRes;
        AudioClip audio = null;
        if (local)
        {
            // Despite the method's name, this loads from the sound-effect folder, or the
            // "AllSound" group remotely.
            audio = Resources.Load(AudioClipsPath + key_) as AudioClip;
        }
        else
        {
            audio = ResTool.ResMgr.GetRes("AllSound", key_) as AudioClip;
        }
        // A clip that cannot be found is skipped silently, so callers cannot tell from the return
        // whether anything was added.
        if (audio != null)
        {
            // Instantiate makes a copy whose name gets Unity's "(Clone)" suffix. Renaming it to
            // key_ keeps the dictionary key equal to the requested name.
            AudioClip ClipNew = GameObject.Instantiate(audio);
            ClipNew.name = key_;
            // An existing entry is kept, so a second call with the same key creates a copy that is
            // not stored in this dictionary.
            if (!MusicClipDictionary.ContainsKey(ClipNew.name))
            {
                MusicClipDictionary.Add(ClipNew.name, ClipNew);
            }
            if (!BGMusicClip.ContainsKey(ClipNew.name))
            {
                BGMusicClip.Add(ClipNew.name , ClipNew);
            }
        }
    }

    /// <summary>
    /// 创建指定名称角色的音频 以及音效
    /// </summary>
    /// <param name="key_"></param>
    public static void Create_musicClipDictionary(string key_)
    {
        // Mirrors CreateBGMusicClip, but loads from the background-music folder, or the "AllMusic"
        // group remotely. Both methods store into the same two public dictionaries.
        bool local = ClientMgr.IsLocalRes;
        AudioClip audio = null;
        if (local)
        {
            audio = Resources.Load(AudioClipsPathBG + key_) as AudioClip;
        }
        else
        {
            audio = ResTool.ResMgr.GetRes("AllMusic", key_) as AudioClip;
        }
        if (audio != null)
        {
            // Copied and renamed to key_ for the same reason as in CreateBGMusicClip.
            AudioClip ClipNew = GameObject.Instantiate(audio);
            ClipNew.name = key_;
            if (!BGMusicClip.ContainsKey(ClipNew.name))
            {
                BGMusicClip.Add(ClipNew.name , ClipNew);
            }
            if (!MusicClipDictionary.ContainsKey(ClipNew.name))
            {
                MusicClipDictionary.Add(ClipNew.name, ClipNew);
            }
        }
    }

    /// <summary>
    /// 加载所有的音频以及音效
    /// </summary>
    public static void LoadAllMusic()
    {
        // Must run after LoadMusicData or LoadTableByNet; with an empty music dictionary, it loads
        // nothing. Each record's name is used as the clip file name.
        bool local = ClientMgr.IsLocalRes;
        foreach (var item in _musicDictionary)
        {
            AudioClip audio = null;
            // Rows whose character is exactly "BG" are loaded as background music; every other row
            // is loaded as a sound effect.
            if (item.Value.CharacterName.Equals("BG"))
            {
                if (local)
                {
                    audio = Resources.Load(AudioClipsPathBG + item.Key) as AudioClip;
                }
                else
                {
                    audio = ResTool.ResMgr.GetRes("AllMusic", item.Key) as AudioClip;
                }
                if (audio != null)
                {
                    // Copied and renamed to the record's name so the key matches it; an existing
                    // entry with that name is kept.
                    AudioClip ClipNew = GameObject.Instantiate(audio);
                    ClipNew.name = item.Key;
                    if (!_BGMusicClip.ContainsKey(ClipNew.name))
                    {
                        _BGMusicClip.Add(ClipNew.name, ClipNew);
                    }
                }
            }
            else
            {
                //加载音效
                if (local)
                {
                    // Sound-effect rows load from the SFX folder, or from the "AllSound" group
                    // when resources are remote.
                    audio = Resources.Load(AudioClipsPath + item.Key) as AudioClip;
                }
                else
                {
                    audio = ResTool.ResMgr.GetRes("AllSound", item.Key) as AudioClip;
                }
                // Rows with no matching clip are skipped, so a missing file leaves no entry and
                // raises no error.
                if (audio != null)
                {
                    AudioClip ClipNew = GameObject.Instantiate(audio);
                    ClipNew.name = item.Key;
                    if (!_musicClipDictionary.ContainsKey(ClipNew.name))
                    {
                        _musicClipDictionary.Add(ClipNew.name, ClipNew);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 分割字符串
    /// </summary>
    /// <param name="playdot">传进来的参数</param>
    public static float[] SplitString(string playdot)
    {
        // Splits on '|' and parses each piece with InvariantCulture, so "0.1|0.35" gives {0.1f,
        // 0.35f}. An empty string splits into one empty piece, and float.Parse throws on it; a
        // null argument throws at Split.
        string[] arrTemp;
        arrTemp = playdot.Split(new char[] { '|' });
        // The array has one slot per piece; a string without any '|' yields a single element.
        int count = arrTemp.Length;
        float[] xx = new float[count];
        for (int i = 0; i < count; i++)
        {
            xx[i] = float.Parse(arrTemp[i], CultureInfo.InvariantCulture);
        }
        return xx;
    }

    /// <summary>
    /// Returns the text after the last dot, so "a.b.wav" gives "wav". A string with no dot comes
    /// back whole, and "name." gives an empty string.
    /// </summary>
    public static string SplitString_1(string name)
    {
        string[] arrTemp;
        arrTemp = name.Split(new char[] { '.' });
        return arrTemp[arrTemp.Length - 1];
    }

    /// <summary>
    /// Returns the piece after the last pipe, so "a|b" gives "b". A string with no pipe comes back
    /// unchanged.
    /// </summary>
    public static string SplitString_2(string name)
    {
        string[] arrTemp;
        arrTemp = name.Split(new char[] { '|' });
        return arrTemp[arrTemp.Length - 1];
    }
}
