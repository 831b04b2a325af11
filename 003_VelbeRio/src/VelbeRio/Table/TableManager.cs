/*
 * Keeps the program's lookup tables in static, key-indexed caches and loads each one on demand.
 * Each table has an InitTable_ loader that clears its cache and refills it from a network source
 * or a local one, chosen on every call by ClientMgr.useNet. InitTable runs all of those loaders in
 * a fixed order and reports whether every one succeeded. The getters share the caches: a ByID or
 * whole-table getter first reloads a table whose cache is empty, while the Count getters only
 * report the current size. ReaderPList is a separate helper that splits a tab-separated text file
 * into rows and passes each row to a callback the caller supplies, filling blank int and boolean
 * cells with defaults.
 */
using System.Collections;
using System.Collections.Generic;
using VelbeRio.Updater;

namespace VelbeRio.Table
{
    [System.Serializable]
    public class TableManager
    {
        /// <summary>
        /// Scratch buffer reused for every row ReaderPList parses, and shared by every call to it.
        /// It is cleared before each row, so a callback that keeps this reference instead of
        /// reading the values will see later rows overwrite it.
        /// </summary>
        static ArrayList m_Value = new ArrayList();
        /// <summary>
        /// Typed cache for one table, keyed by each row's integer id; the dictionaries below follow
        /// the same pattern. Each starts empty and is refilled only by its InitTable_ method. An
        /// empty cache is also the signal that makes the getters load the table.
        /// </summary>
        static Dictionary<int,  Tab_RandomName> g_RandomName = new Dictionary<int,  Tab_RandomName>();
        static Dictionary<int,  Tab_Icon> g_Icon = new Dictionary<int,  Tab_Icon>();
        static Dictionary<int,  Tab_UIRoot> g_UIRoot = new Dictionary<int,  Tab_UIRoot>();
        static Dictionary<int,  Tab_EffectOperater> g_EffectOperater = new Dictionary<int,  Tab_EffectOperater>();
        static Dictionary<int,  Tab_EffectSequence> g_EffectSequence = new Dictionary<int,  Tab_EffectSequence>();
        static Dictionary<int,  Tab_AIData> g_AIData = new Dictionary<int,  Tab_AIData>();
        static Dictionary<int,  Tab_AnimationEffect> g_AnimationEffect = new Dictionary<int,  Tab_AnimationEffect>();
        static Dictionary<int,  Tab_Buffer> g_Buffer = new Dictionary<int,  Tab_Buffer>();
        static Dictionary<int,  Tab_CameraEffect> g_CameraEffect = new Dictionary<int,  Tab_CameraEffect>();
        static Dictionary<int,  Tab_DynamicTextEffect> g_DynamicTextEffect = new Dictionary<int,  Tab_DynamicTextEffect>();
        static Dictionary<int,  Tab_FunctionResist> g_FunctionResist = new Dictionary<int,  Tab_FunctionResist>();
        static Dictionary<int,  Tab_Missile> g_Missile = new Dictionary<int,  Tab_Missile>();
        static Dictionary<int,  Tab_PrefabEffectChange> g_PrefabEffectChange = new Dictionary<int,  Tab_PrefabEffectChange>();
        static Dictionary<int,  Tab_SkillAction> g_SkillAction = new Dictionary<int,  Tab_SkillAction>();
        static Dictionary<int,  Tab_SkillBehavior> g_SkillBehavior = new Dictionary<int,  Tab_SkillBehavior>();
        static Dictionary<int,  Tab_SkillBehaviorLvUp> g_SkillBehaviorLvUp = new Dictionary<int,  Tab_SkillBehaviorLvUp>();
        static Dictionary<int,  Tab_SkillBehaviorPara> g_SkillBehaviorPara = new Dictionary<int,  Tab_SkillBehaviorPara>();
        static Dictionary<int,  Tab_SkillCommond> g_SkillCommond = new Dictionary<int,  Tab_SkillCommond>();
        static Dictionary<int,  Tab_SkillDamp> g_SkillDamp = new Dictionary<int,  Tab_SkillDamp>();
        static Dictionary<int,  Tab_SkillEvent> g_SkillEvent = new Dictionary<int,  Tab_SkillEvent>();
        static Dictionary<int,  Tab_SkillShape> g_SkillShape = new Dictionary<int,  Tab_SkillShape>();
        static Dictionary<int,  Tab_Fog> g_Fog = new Dictionary<int,  Tab_Fog>();
        static Dictionary<int,  Tab_FogGroup> g_FogGroup = new Dictionary<int,  Tab_FogGroup>();
        static Dictionary<int,  Tab_MaterialSet> g_MaterialSet = new Dictionary<int,  Tab_MaterialSet>();
        static Dictionary<int,  Tab_SceneEffect> g_SceneEffect = new Dictionary<int,  Tab_SceneEffect>();
        static Dictionary<int,  Tab_WeatherDefine> g_WeatherDefine = new Dictionary<int,  Tab_WeatherDefine>();
        static Dictionary<int,  Tab_WeatherGroup> g_WeatherGroup = new Dictionary<int,  Tab_WeatherGroup>();
        static Dictionary<int,  Tab_WeatherSequence> g_WeatherSequence = new Dictionary<int,  Tab_WeatherSequence>();
        static Dictionary<int,  Tab_SensitiveWord> g_SensitiveWord = new Dictionary<int,  Tab_SensitiveWord>();
        static Dictionary<int,  Tab_Languages> g_Languages = new Dictionary<int,  Tab_Languages>();
        static Dictionary<int,  Tab_Arena> g_Arena = new Dictionary<int,  Tab_Arena>();
        static Dictionary<int,  Tab_GameConfig> g_GameConfig = new Dictionary<int,  Tab_GameConfig>();
        static Dictionary<int,  Tab_DropGroup> g_DropGroup = new Dictionary<int,  Tab_DropGroup>();
        static Dictionary<int,  Tab_DropSetting> g_DropSetting = new Dictionary<int,  Tab_DropSetting>();
        static Dictionary<int,  Tab_ItemGroup> g_ItemGroup = new Dictionary<int,  Tab_ItemGroup>();
        static Dictionary<int,  Tab_Chapter> g_Chapter = new Dictionary<int,  Tab_Chapter>();
        static Dictionary<int,  Tab_Dialogue> g_Dialogue = new Dictionary<int,  Tab_Dialogue>();
        static Dictionary<int,  Tab_Gate> g_Gate = new Dictionary<int,  Tab_Gate>();
        static Dictionary<int,  Tab_NpcTeam> g_NpcTeam = new Dictionary<int,  Tab_NpcTeam>();
        static Dictionary<int,  Tab_PowerUpBox> g_PowerUpBox = new Dictionary<int,  Tab_PowerUpBox>();
        static Dictionary<int,  Tab_RefreshDevice> g_RefreshDevice = new Dictionary<int,  Tab_RefreshDevice>();
        static Dictionary<int,  Tab_RegionEvent> g_RegionEvent = new Dictionary<int,  Tab_RegionEvent>();
        static Dictionary<int,  Tab_RegionEventList> g_RegionEventList = new Dictionary<int,  Tab_RegionEventList>();
        static Dictionary<int,  Tab_RegionEventSetting> g_RegionEventSetting = new Dictionary<int,  Tab_RegionEventSetting>();
        static Dictionary<int,  Tab_SpecialGate> g_SpecialGate = new Dictionary<int,  Tab_SpecialGate>();
        static Dictionary<int,  Tab_ExchangeRate> g_ExchangeRate = new Dictionary<int,  Tab_ExchangeRate>();
        static Dictionary<int,  Tab_HcExchangeRate> g_HcExchangeRate = new Dictionary<int,  Tab_HcExchangeRate>();
        static Dictionary<int,  Tab_Privilege> g_Privilege = new Dictionary<int,  Tab_Privilege>();
        static Dictionary<int,  Tab_Shop> g_Shop = new Dictionary<int,  Tab_Shop>();
        static Dictionary<int,  Tab_ShopItem> g_ShopItem = new Dictionary<int,  Tab_ShopItem>();
        static Dictionary<int,  Tab_Vip> g_Vip = new Dictionary<int,  Tab_Vip>();
        static Dictionary<int,  Tab_Item> g_Item = new Dictionary<int,  Tab_Item>();
        static Dictionary<int,  Tab_ItemBook> g_ItemBook = new Dictionary<int,  Tab_ItemBook>();
        static Dictionary<int,  Tab_SkillDekaron> g_SkillDekaron = new Dictionary<int,  Tab_SkillDekaron>();
        static Dictionary<int,  Tab_ResourcesProduction> g_ResourcesProduction = new Dictionary<int,  Tab_ResourcesProduction>();
        static Dictionary<int,  Tab_ResourcesSetting> g_ResourcesSetting = new Dictionary<int,  Tab_ResourcesSetting>();
        static Dictionary<int,  Tab_Skill> g_Skill = new Dictionary<int,  Tab_Skill>();
        static Dictionary<int,  Tab_AI> g_AI = new Dictionary<int,  Tab_AI>();
        static Dictionary<int,  Tab_NpcSkillItemTemplate> g_NpcSkillItemTemplate = new Dictionary<int,  Tab_NpcSkillItemTemplate>();
        static Dictionary<int,  Tab_NpcUnitAttribute> g_NpcUnitAttribute = new Dictionary<int,  Tab_NpcUnitAttribute>();
        static Dictionary<int,  Tab_PlayerUnitAttribute> g_PlayerUnitAttribute = new Dictionary<int,  Tab_PlayerUnitAttribute>();
        static Dictionary<int,  Tab_PowerLevelData> g_PowerLevelData = new Dictionary<int,  Tab_PowerLevelData>();
        static Dictionary<int,  Tab_UnitTemplate> g_UnitTemplate = new Dictionary<int,  Tab_UnitTemplate>();
        /// <summary>
        /// Unlike the other caches, gift rows are kept in a list, so GetGiftByID addresses them by
        /// position rather than by a key taken from the data.
        /// </summary>
        static List<Table_Gift> g_Gift = new List<Table_Gift>();

        /// <summary>
        /// Parses a tab-separated text file into rows and passes each row to _fun, together with
        /// the row's integer key and the caller's _object map; this method stores nothing in
        /// _object itself. The second line supplies the column types, and the first three lines are
        /// never treated as data. It returns true once every line has been handled, and a key that
        /// fails to parse surfaces as an exception rather than as a false return.
        /// </summary>
        public static bool ReaderPList(string xmlFile, SerializableTable _fun, Dictionary<int, object> _object)
        {
            // The whole file is read into memory as one string before any splitting starts.
            string text_value = FileManager.GetFileString(xmlFile, false);
            // Turning CRLF and lone LF into a lone CR and then splitting on CR gives one entry per
            // line for Windows, Unix and old Mac line endings.
            string[] text_lines = text_value.Replace("\r\n", "\r").Replace('\n', '\r').Split('\r');

            // Index 1 is the second line, which holds one type name per column. The file must have
            // at least two lines and a non-empty second line; otherwise the indexing here or on
            // the next check throws IndexOutOfRangeException.
            string types_line = text_lines[1];
            if ('\r' == types_line[types_line.Length - 1])
            {
                types_line = types_line.Remove(types_line.Length - 1);
            }

            // This line fixes the column count: types.Length decides how many cells are read from
            // every data row. For example, "int\tstring\tboolean" gives three columns, and any
            // cells a row has beyond the third are ignored.
            string[] types = types_line.Split('\t');
            // Counts every line from 1 as the loop advances, including header lines and blank
            // lines.
            int num = 0;

            foreach (string line in text_lines)
            {
                // Pre-increment makes num 1, 2 and 3 for the first three lines, so all three are
                // skipped and data starts at the fourth line (index 3), even though only the
                // second of them is read for types.
                if ((++num) < 4)
                    continue;

                // Blank lines are skipped without producing a row. This includes the empty string
                // Split leaves after a trailing line break.
                if (string.IsNullOrEmpty(line))
                    continue;

                string right_line = line;
                if ('\r' == right_line[line.Length - 1])
                {
                    right_line = right_line.Remove(line.Length - 1);
                }

                // Tabs separate cells. An empty cell between two tabs stays an empty string, which
                // the type defaults below depend on.
                string[] split = right_line.Split('\t');
                if (split.Length == 0)
                    continue;

                // The first cell is the row key and must parse as an int; a non-numeric or
                // out-of-range value throws and stops the whole read. The same cell is still added
                // to the row values below as column 0.
                int Key = int.Parse(split[0]);

                // The shared buffer is emptied so that the row handed to _fun holds only this
                // line's cells.
                m_Value.Clear();

                // Walks the columns named by the types line. A data row with fewer tab-separated
                // cells than there are types makes split[i] throw IndexOutOfRangeException.
                for (int i = 0; i < types.Length; i++)
                {
                    if (string.IsNullOrEmpty(split[i]))
                    {
                        // Blank cells get a default chosen by the column's type, compared
                        // case-insensitively through ToLower: "boolean" gives "FALSE", "int" gives
                        // "0", and any other type keeps an empty string. For example, types int,
                        // int, boolean with the row "7\t\t" produce key 7 and the values "7", "0",
                        // "FALSE".
                        if (types[i].ToLower().Equals("boolean"))
                            split[i] = "FALSE";
                        else if (types[i].ToLower().Equals("int"))
                            split[i] = "0";
                        else
                            split[i] = string.Empty;
                    }
                    
                    // Every column, the key included, is stored as a string; turning the values
                    // into typed data is left to the callback.
                    m_Value.Add(split[i]);
                }
                // Called synchronously, once per data row, with the shared buffer. The buffer is
                // cleared for the next row right afterwards, so _fun must copy what it needs
                // before it returns.
                _fun(m_Value, Key, _object);
            }
            // The method returns true whenever the loop finishes; a problem with the file shows up
            // only as an exception from reading, indexing or int.Parse.
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_RandomName from scratch and reports whether the load succeeded. Because the
        /// cache is cleared first, a failed load leaves it empty rather than holding stale rows,
        /// and the next getter call tries the load again.
        /// </summary>
        public static bool InitTable_RandomName()
        {
            // Clearing before loading also means a successful reload replaces earlier rows instead
            // of merging with them, so the Add calls below never meet a key that is already
            // present.
            g_RandomName.Clear();

            // Rows are first collected in a map of plain objects that the loader fills. The typed
            // cache is touched only after the load reports success.
            Dictionary<int, object> table_RandomName = new Dictionary<int, object>();
            // ClientMgr.useNet is read on every call, so the source can differ between an initial
            // load and a later lazy reload if the flag changes in between.
            if (ClientMgr.useNet)
            {
                // Returning false here skips the copy loop and leaves g_RandomName empty.
                if (!Tab_RandomName.LoadTableByNet(table_RandomName))
                    return false;
            }
            else
            {
                if (!Tab_RandomName.LoadTable(table_RandomName))
                    return false;
            }
            
            // Keys come from a dictionary, so they are unique and Add cannot meet a duplicate. A
            // value that is not a Tab_RandomName would throw InvalidCastException at the cast.
            foreach( KeyValuePair<int, object> value in table_RandomName)
            {
                g_RandomName.Add(value.Key, (Tab_RandomName)value.Value);
            }
            
            // True even when the source had no rows; the cache then stays empty, so every later
            // getter call reloads it.
            return true;
        }
        
        /// <summary>
        /// Follows the same flow as InitTable_RandomName for g_Icon: clear the cache, load from the
        /// source picked by ClientMgr.useNet, then copy each row cast to Tab_Icon. A false return
        /// leaves the cache empty.
        /// </summary>
        public static bool InitTable_Icon()
        {
            g_Icon.Clear();

            Dictionary<int, object> table_Icon = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_Icon.LoadTableByNet(table_Icon))
                    return false;
            }
            else
            {
                if (!Tab_Icon.LoadTable(table_Icon))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_Icon)
            {
                g_Icon.Add(value.Key, (Tab_Icon)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_UIRoot. Because the clear happens before the load, a false return leaves no
        /// rows behind, and GetUIRootByID will attempt the load again on its next call.
        /// </summary>
        public static bool InitTable_UIRoot()
        {
            g_UIRoot.Clear();

            Dictionary<int, object> table_UIRoot = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_UIRoot.LoadTableByNet(table_UIRoot))
                    return false;
            }
            else
            {
                if (!Tab_UIRoot.LoadTable(table_UIRoot))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_UIRoot)
            {
                g_UIRoot.Add(value.Key, (Tab_UIRoot)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Fills g_EffectOperater from the network loader when ClientMgr.useNet is true and from
        /// LoadTable otherwise, casting every loaded value to Tab_EffectOperater.
        /// </summary>
        public static bool InitTable_EffectOperater()
        {
            g_EffectOperater.Clear();

            Dictionary<int, object> table_EffectOperater = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_EffectOperater.LoadTableByNet(table_EffectOperater))
                    return false;
            }
            else
            {
                if (!Tab_EffectOperater.LoadTable(table_EffectOperater))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_EffectOperater)
            {
                g_EffectOperater.Add(value.Key, (Tab_EffectOperater)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_EffectSequence. A source that loads successfully but yields no rows still
        /// returns true, yet the empty cache makes each later getter call repeat the load.
        /// </summary>
        public static bool InitTable_EffectSequence()
        {
            g_EffectSequence.Clear();

            Dictionary<int, object> table_EffectSequence = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_EffectSequence.LoadTableByNet(table_EffectSequence))
                    return false;
            }
            else
            {
                if (!Tab_EffectSequence.LoadTable(table_EffectSequence))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_EffectSequence)
            {
                g_EffectSequence.Add(value.Key, (Tab_EffectSequence)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Replaces the g_AIData rows with a fresh load. The temporary object map is dropped once
        /// its rows have been copied into the typed cache.
        /// </summary>
        public static bool InitTable_AIData()
        {
            g_AIData.Clear();

            Dictionary<int, object> table_AIData = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_AIData.LoadTableByNet(table_AIData))
                    return false;
            }
            else
            {
                if (!Tab_AIData.LoadTable(table_AIData))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_AIData)
            {
                g_AIData.Add(value.Key, (Tab_AIData)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_AnimationEffect and returns false only when the chosen loader reports
        /// failure. Exceptions from the loader or from the cast are not caught here.
        /// </summary>
        public static bool InitTable_AnimationEffect()
        {
            g_AnimationEffect.Clear();

            Dictionary<int, object> table_AnimationEffect = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_AnimationEffect.LoadTableByNet(table_AnimationEffect))
                    return false;
            }
            else
            {
                if (!Tab_AnimationEffect.LoadTable(table_AnimationEffect))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_AnimationEffect)
            {
                g_AnimationEffect.Add(value.Key, (Tab_AnimationEffect)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Loads g_Buffer from the network or local source according to ClientMgr.useNet. The typed
        /// cache is filled only after that load returns true.
        /// </summary>
        public static bool InitTable_Buffer()
        {
            g_Buffer.Clear();

            Dictionary<int, object> table_Buffer = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_Buffer.LoadTableByNet(table_Buffer))
                    return false;
            }
            else
            {
                if (!Tab_Buffer.LoadTable(table_Buffer))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_Buffer)
            {
                g_Buffer.Add(value.Key, (Tab_Buffer)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Clears g_CameraEffect and refills it row by row, casting each object the loader produced
        /// to Tab_CameraEffect. A value of another type throws InvalidCastException partway through
        /// the copy, leaving only the rows copied so far.
        /// </summary>
        public static bool InitTable_CameraEffect()
        {
            g_CameraEffect.Clear();

            Dictionary<int, object> table_CameraEffect = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_CameraEffect.LoadTableByNet(table_CameraEffect))
                    return false;
            }
            else
            {
                if (!Tab_CameraEffect.LoadTable(table_CameraEffect))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_CameraEffect)
            {
                g_CameraEffect.Add(value.Key, (Tab_CameraEffect)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_DynamicTextEffect. Keys are taken unchanged from the loader's map, so lookups
        /// use exactly the keys the loader assigned.
        /// </summary>
        public static bool InitTable_DynamicTextEffect()
        {
            g_DynamicTextEffect.Clear();

            Dictionary<int, object> table_DynamicTextEffect = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_DynamicTextEffect.LoadTableByNet(table_DynamicTextEffect))
                    return false;
            }
            else
            {
                if (!Tab_DynamicTextEffect.LoadTable(table_DynamicTextEffect))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_DynamicTextEffect)
            {
                g_DynamicTextEffect.Add(value.Key, (Tab_DynamicTextEffect)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_FunctionResist. InitTable calls it directly, and the FunctionResist getters
        /// call it lazily whenever the cache is empty.
        /// </summary>
        public static bool InitTable_FunctionResist()
        {
            g_FunctionResist.Clear();

            Dictionary<int, object> table_FunctionResist = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_FunctionResist.LoadTableByNet(table_FunctionResist))
                    return false;
            }
            else
            {
                if (!Tab_FunctionResist.LoadTable(table_FunctionResist))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_FunctionResist)
            {
                g_FunctionResist.Add(value.Key, (Tab_FunctionResist)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Clears and reloads g_Missile. Calling it again after a success discards the old rows and
        /// loads them anew rather than keeping them.
        /// </summary>
        public static bool InitTable_Missile()
        {
            g_Missile.Clear();

            Dictionary<int, object> table_Missile = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_Missile.LoadTableByNet(table_Missile))
                    return false;
            }
            else
            {
                if (!Tab_Missile.LoadTable(table_Missile))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_Missile)
            {
                g_Missile.Add(value.Key, (Tab_Missile)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Refills g_PrefabEffectChange from the source selected by ClientMgr.useNet, and returns
        /// false with an empty cache if that load fails.
        /// </summary>
        public static bool InitTable_PrefabEffectChange()
        {
            g_PrefabEffectChange.Clear();

            Dictionary<int, object> table_PrefabEffectChange = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_PrefabEffectChange.LoadTableByNet(table_PrefabEffectChange))
                    return false;
            }
            else
            {
                if (!Tab_PrefabEffectChange.LoadTable(table_PrefabEffectChange))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_PrefabEffectChange)
            {
                g_PrefabEffectChange.Add(value.Key, (Tab_PrefabEffectChange)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_SkillAction, the cache that both GetSkillActionByID and the name search
        /// GetSkillActionByActionName read.
        /// </summary>
        public static bool InitTable_SkillAction()
        {
            g_SkillAction.Clear();

            Dictionary<int, object> table_SkillAction = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_SkillAction.LoadTableByNet(table_SkillAction))
                    return false;
            }
            else
            {
                if (!Tab_SkillAction.LoadTable(table_SkillAction))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_SkillAction)
            {
                g_SkillAction.Add(value.Key, (Tab_SkillAction)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_SkillBehavior. The loader writes into a fresh local map, so a load that
        /// returns false never leaves partial rows in the typed cache.
        /// </summary>
        public static bool InitTable_SkillBehavior()
        {
            g_SkillBehavior.Clear();

            Dictionary<int, object> table_SkillBehavior = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_SkillBehavior.LoadTableByNet(table_SkillBehavior))
                    return false;
            }
            else
            {
                if (!Tab_SkillBehavior.LoadTable(table_SkillBehavior))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_SkillBehavior)
            {
                g_SkillBehavior.Add(value.Key, (Tab_SkillBehavior)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_SkillBehaviorLvUp through LoadTableByNet or LoadTable, then casts and copies
        /// every loaded row; the bool result mirrors the loader's own result.
        /// </summary>
        public static bool InitTable_SkillBehaviorLvUp()
        {
            g_SkillBehaviorLvUp.Clear();

            Dictionary<int, object> table_SkillBehaviorLvUp = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_SkillBehaviorLvUp.LoadTableByNet(table_SkillBehaviorLvUp))
                    return false;
            }
            else
            {
                if (!Tab_SkillBehaviorLvUp.LoadTable(table_SkillBehaviorLvUp))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_SkillBehaviorLvUp)
            {
                g_SkillBehaviorLvUp.Add(value.Key, (Tab_SkillBehaviorLvUp)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Clears g_SkillBehaviorPara and refills it with Tab_SkillBehaviorPara rows. An empty
        /// cache after this call, from failure or from an empty source, triggers another load on
        /// the next getter call.
        /// </summary>
        public static bool InitTable_SkillBehaviorPara()
        {
            g_SkillBehaviorPara.Clear();

            Dictionary<int, object> table_SkillBehaviorPara = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_SkillBehaviorPara.LoadTableByNet(table_SkillBehaviorPara))
                    return false;
            }
            else
            {
                if (!Tab_SkillBehaviorPara.LoadTable(table_SkillBehaviorPara))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_SkillBehaviorPara)
            {
                g_SkillBehaviorPara.Add(value.Key, (Tab_SkillBehaviorPara)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_SkillCommond using the source chosen by ClientMgr.useNet at the moment of the
        /// call; the key of each row is taken unchanged from the loaded map.
        /// </summary>
        public static bool InitTable_SkillCommond()
        {
            g_SkillCommond.Clear();

            Dictionary<int, object> table_SkillCommond = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_SkillCommond.LoadTableByNet(table_SkillCommond))
                    return false;
            }
            else
            {
                if (!Tab_SkillCommond.LoadTable(table_SkillCommond))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_SkillCommond)
            {
                g_SkillCommond.Add(value.Key, (Tab_SkillCommond)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_SkillDamp. The cache is emptied before the load starts, so a caller reading
        /// it during a failed reload finds no rows.
        /// </summary>
        public static bool InitTable_SkillDamp()
        {
            g_SkillDamp.Clear();

            Dictionary<int, object> table_SkillDamp = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_SkillDamp.LoadTableByNet(table_SkillDamp))
                    return false;
            }
            else
            {
                if (!Tab_SkillDamp.LoadTable(table_SkillDamp))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_SkillDamp)
            {
                g_SkillDamp.Add(value.Key, (Tab_SkillDamp)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Loads g_SkillEvent into a temporary map, then copies each entry cast to Tab_SkillEvent;
        /// it returns false without copying if the load fails.
        /// </summary>
        public static bool InitTable_SkillEvent()
        {
            g_SkillEvent.Clear();

            Dictionary<int, object> table_SkillEvent = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_SkillEvent.LoadTableByNet(table_SkillEvent))
                    return false;
            }
            else
            {
                if (!Tab_SkillEvent.LoadTable(table_SkillEvent))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_SkillEvent)
            {
                g_SkillEvent.Add(value.Key, (Tab_SkillEvent)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Refills g_SkillShape from scratch. Rows from an earlier load are always dropped by the
        /// Clear, whatever the new load returns.
        /// </summary>
        public static bool InitTable_SkillShape()
        {
            g_SkillShape.Clear();

            Dictionary<int, object> table_SkillShape = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_SkillShape.LoadTableByNet(table_SkillShape))
                    return false;
            }
            else
            {
                if (!Tab_SkillShape.LoadTable(table_SkillShape))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_SkillShape)
            {
                g_SkillShape.Add(value.Key, (Tab_SkillShape)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_Fog from the network or local loader and casts each value to Tab_Fog; its
        /// result feeds InitTable's combined result.
        /// </summary>
        public static bool InitTable_Fog()
        {
            g_Fog.Clear();

            Dictionary<int, object> table_Fog = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_Fog.LoadTableByNet(table_Fog))
                    return false;
            }
            else
            {
                if (!Tab_Fog.LoadTable(table_Fog))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_Fog)
            {
                g_Fog.Add(value.Key, (Tab_Fog)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_FogGroup. A successful load with no rows returns true but leaves the cache
        /// empty, so the FogGroup getters will call this again.
        /// </summary>
        public static bool InitTable_FogGroup()
        {
            g_FogGroup.Clear();

            Dictionary<int, object> table_FogGroup = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_FogGroup.LoadTableByNet(table_FogGroup))
                    return false;
            }
            else
            {
                if (!Tab_FogGroup.LoadTable(table_FogGroup))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_FogGroup)
            {
                g_FogGroup.Add(value.Key, (Tab_FogGroup)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Clears and refills g_MaterialSet from the source chosen by ClientMgr.useNet; the typed
        /// cache receives rows only after a successful load.
        /// </summary>
        public static bool InitTable_MaterialSet()
        {
            g_MaterialSet.Clear();

            Dictionary<int, object> table_MaterialSet = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_MaterialSet.LoadTableByNet(table_MaterialSet))
                    return false;
            }
            else
            {
                if (!Tab_MaterialSet.LoadTable(table_MaterialSet))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_MaterialSet)
            {
                g_MaterialSet.Add(value.Key, (Tab_MaterialSet)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_SceneEffect, replacing any earlier rows; false means the chosen loader failed
        /// and the cache is left empty.
        /// </summary>
        public static bool InitTable_SceneEffect()
        {
            g_SceneEffect.Clear();

            Dictionary<int, object> table_SceneEffect = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_SceneEffect.LoadTableByNet(table_SceneEffect))
                    return false;
            }
            else
            {
                if (!Tab_SceneEffect.LoadTable(table_SceneEffect))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_SceneEffect)
            {
                g_SceneEffect.Add(value.Key, (Tab_SceneEffect)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Loads g_WeatherDefine through a temporary object map, then casts each entry to
        /// Tab_WeatherDefine as it is added.
        /// </summary>
        public static bool InitTable_WeatherDefine()
        {
            g_WeatherDefine.Clear();

            Dictionary<int, object> table_WeatherDefine = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_WeatherDefine.LoadTableByNet(table_WeatherDefine))
                    return false;
            }
            else
            {
                if (!Tab_WeatherDefine.LoadTable(table_WeatherDefine))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_WeatherDefine)
            {
                g_WeatherDefine.Add(value.Key, (Tab_WeatherDefine)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_WeatherGroup. Both branches fill the same local map, so the copy loop does not
        /// depend on which source was used.
        /// </summary>
        public static bool InitTable_WeatherGroup()
        {
            g_WeatherGroup.Clear();

            Dictionary<int, object> table_WeatherGroup = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_WeatherGroup.LoadTableByNet(table_WeatherGroup))
                    return false;
            }
            else
            {
                if (!Tab_WeatherGroup.LoadTable(table_WeatherGroup))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_WeatherGroup)
            {
                g_WeatherGroup.Add(value.Key, (Tab_WeatherGroup)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_WeatherSequence; the Clear at the top guarantees no row from a previous load
        /// survives this call.
        /// </summary>
        public static bool InitTable_WeatherSequence()
        {
            g_WeatherSequence.Clear();

            Dictionary<int, object> table_WeatherSequence = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_WeatherSequence.LoadTableByNet(table_WeatherSequence))
                    return false;
            }
            else
            {
                if (!Tab_WeatherSequence.LoadTable(table_WeatherSequence))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_WeatherSequence)
            {
                g_WeatherSequence.Add(value.Key, (Tab_WeatherSequence)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Refills g_SensitiveWord from the network or local loader. A failed load returns false
        /// with the cache empty, and GetSensitiveWordByID then retries the load.
        /// </summary>
        public static bool InitTable_SensitiveWord()
        {
            g_SensitiveWord.Clear();

            Dictionary<int, object> table_SensitiveWord = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_SensitiveWord.LoadTableByNet(table_SensitiveWord))
                    return false;
            }
            else
            {
                if (!Tab_SensitiveWord.LoadTable(table_SensitiveWord))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_SensitiveWord)
            {
                g_SensitiveWord.Add(value.Key, (Tab_SensitiveWord)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_Languages with rows cast to Tab_Languages; the result is false only when the
        /// selected loader reports failure.
        /// </summary>
        public static bool InitTable_Languages()
        {
            g_Languages.Clear();

            Dictionary<int, object> table_Languages = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_Languages.LoadTableByNet(table_Languages))
                    return false;
            }
            else
            {
                if (!Tab_Languages.LoadTable(table_Languages))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_Languages)
            {
                g_Languages.Add(value.Key, (Tab_Languages)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_Arena by clearing it, loading into a local map, and copying each entry with
        /// its original key.
        /// </summary>
        public static bool InitTable_Arena()
        {
            g_Arena.Clear();

            Dictionary<int, object> table_Arena = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_Arena.LoadTableByNet(table_Arena))
                    return false;
            }
            else
            {
                if (!Tab_Arena.LoadTable(table_Arena))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_Arena)
            {
                g_Arena.Add(value.Key, (Tab_Arena)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_GameConfig. Until this succeeds with at least one row, each GetGameConfigByID
        /// or GetGameConfig call triggers another load.
        /// </summary>
        public static bool InitTable_GameConfig()
        {
            g_GameConfig.Clear();

            Dictionary<int, object> table_GameConfig = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_GameConfig.LoadTableByNet(table_GameConfig))
                    return false;
            }
            else
            {
                if (!Tab_GameConfig.LoadTable(table_GameConfig))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_GameConfig)
            {
                g_GameConfig.Add(value.Key, (Tab_GameConfig)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Clears and rebuilds g_DropGroup from the source chosen by ClientMgr.useNet, casting each
        /// loaded object to Tab_DropGroup.
        /// </summary>
        public static bool InitTable_DropGroup()
        {
            g_DropGroup.Clear();

            Dictionary<int, object> table_DropGroup = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_DropGroup.LoadTableByNet(table_DropGroup))
                    return false;
            }
            else
            {
                if (!Tab_DropGroup.LoadTable(table_DropGroup))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_DropGroup)
            {
                g_DropGroup.Add(value.Key, (Tab_DropGroup)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Refills g_DropSetting. The copy runs only after the loader returns true, so the typed
        /// cache never receives rows from a failed load.
        /// </summary>
        public static bool InitTable_DropSetting()
        {
            g_DropSetting.Clear();

            Dictionary<int, object> table_DropSetting = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_DropSetting.LoadTableByNet(table_DropSetting))
                    return false;
            }
            else
            {
                if (!Tab_DropSetting.LoadTable(table_DropSetting))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_DropSetting)
            {
                g_DropSetting.Add(value.Key, (Tab_DropSetting)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_ItemGroup from a fresh load and returns the loader's success, and true once
        /// every row is copied.
        /// </summary>
        public static bool InitTable_ItemGroup()
        {
            g_ItemGroup.Clear();

            Dictionary<int, object> table_ItemGroup = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_ItemGroup.LoadTableByNet(table_ItemGroup))
                    return false;
            }
            else
            {
                if (!Tab_ItemGroup.LoadTable(table_ItemGroup))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_ItemGroup)
            {
                g_ItemGroup.Add(value.Key, (Tab_ItemGroup)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_Chapter. Any previous rows are discarded first, so this call also works as a
        /// forced refresh of the table.
        /// </summary>
        public static bool InitTable_Chapter()
        {
            g_Chapter.Clear();

            Dictionary<int, object> table_Chapter = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_Chapter.LoadTableByNet(table_Chapter))
                    return false;
            }
            else
            {
                if (!Tab_Chapter.LoadTable(table_Chapter))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_Chapter)
            {
                g_Chapter.Add(value.Key, (Tab_Chapter)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Loads g_Dialogue from the network or local loader into a temporary map, then copies each
        /// entry as a Tab_Dialogue.
        /// </summary>
        public static bool InitTable_Dialogue()
        {
            g_Dialogue.Clear();

            Dictionary<int, object> table_Dialogue = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_Dialogue.LoadTableByNet(table_Dialogue))
                    return false;
            }
            else
            {
                if (!Tab_Dialogue.LoadTable(table_Dialogue))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_Dialogue)
            {
                g_Dialogue.Add(value.Key, (Tab_Dialogue)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_Gate. A false return leaves the cache empty, and the Gate getters will try
        /// again on their next call.
        /// </summary>
        public static bool InitTable_Gate()
        {
            g_Gate.Clear();

            Dictionary<int, object> table_Gate = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_Gate.LoadTableByNet(table_Gate))
                    return false;
            }
            else
            {
                if (!Tab_Gate.LoadTable(table_Gate))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_Gate)
            {
                g_Gate.Add(value.Key, (Tab_Gate)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Clears and refills g_NpcTeam; the cast to Tab_NpcTeam throws if the loader put an object
        /// of another type in the map.
        /// </summary>
        public static bool InitTable_NpcTeam()
        {
            g_NpcTeam.Clear();

            Dictionary<int, object> table_NpcTeam = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_NpcTeam.LoadTableByNet(table_NpcTeam))
                    return false;
            }
            else
            {
                if (!Tab_NpcTeam.LoadTable(table_NpcTeam))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_NpcTeam)
            {
                g_NpcTeam.Add(value.Key, (Tab_NpcTeam)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_PowerUpBox using the source selected by ClientMgr.useNet, copying each row
        /// under the key the loader gave it.
        /// </summary>
        public static bool InitTable_PowerUpBox()
        {
            g_PowerUpBox.Clear();

            Dictionary<int, object> table_PowerUpBox = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_PowerUpBox.LoadTableByNet(table_PowerUpBox))
                    return false;
            }
            else
            {
                if (!Tab_PowerUpBox.LoadTable(table_PowerUpBox))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_PowerUpBox)
            {
                g_PowerUpBox.Add(value.Key, (Tab_PowerUpBox)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_RefreshDevice. The loader's bool result decides whether any rows reach the
        /// typed cache.
        /// </summary>
        public static bool InitTable_RefreshDevice()
        {
            g_RefreshDevice.Clear();

            Dictionary<int, object> table_RefreshDevice = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_RefreshDevice.LoadTableByNet(table_RefreshDevice))
                    return false;
            }
            else
            {
                if (!Tab_RefreshDevice.LoadTable(table_RefreshDevice))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_RefreshDevice)
            {
                g_RefreshDevice.Add(value.Key, (Tab_RefreshDevice)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Refills g_RegionEvent from scratch, dropping earlier rows before the new load starts.
        /// </summary>
        public static bool InitTable_RegionEvent()
        {
            g_RegionEvent.Clear();

            Dictionary<int, object> table_RegionEvent = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_RegionEvent.LoadTableByNet(table_RegionEvent))
                    return false;
            }
            else
            {
                if (!Tab_RegionEvent.LoadTable(table_RegionEvent))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_RegionEvent)
            {
                g_RegionEvent.Add(value.Key, (Tab_RegionEvent)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_RegionEventList into a local object map first, then casts and copies every
        /// entry into the typed cache.
        /// </summary>
        public static bool InitTable_RegionEventList()
        {
            g_RegionEventList.Clear();

            Dictionary<int, object> table_RegionEventList = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_RegionEventList.LoadTableByNet(table_RegionEventList))
                    return false;
            }
            else
            {
                if (!Tab_RegionEventList.LoadTable(table_RegionEventList))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_RegionEventList)
            {
                g_RegionEventList.Add(value.Key, (Tab_RegionEventList)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_RegionEventSetting. An empty result, from failure or from an empty source,
        /// makes the getters reload it on demand.
        /// </summary>
        public static bool InitTable_RegionEventSetting()
        {
            g_RegionEventSetting.Clear();

            Dictionary<int, object> table_RegionEventSetting = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_RegionEventSetting.LoadTableByNet(table_RegionEventSetting))
                    return false;
            }
            else
            {
                if (!Tab_RegionEventSetting.LoadTable(table_RegionEventSetting))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_RegionEventSetting)
            {
                g_RegionEventSetting.Add(value.Key, (Tab_RegionEventSetting)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Clears g_SpecialGate and fills it from the network or local loader, returning false with
        /// an empty cache if the load fails.
        /// </summary>
        public static bool InitTable_SpecialGate()
        {
            g_SpecialGate.Clear();

            Dictionary<int, object> table_SpecialGate = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_SpecialGate.LoadTableByNet(table_SpecialGate))
                    return false;
            }
            else
            {
                if (!Tab_SpecialGate.LoadTable(table_SpecialGate))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_SpecialGate)
            {
                g_SpecialGate.Add(value.Key, (Tab_SpecialGate)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_ExchangeRate. Each row keeps the key from the loaded map and is cast to
        /// Tab_ExchangeRate.
        /// </summary>
        public static bool InitTable_ExchangeRate()
        {
            g_ExchangeRate.Clear();

            Dictionary<int, object> table_ExchangeRate = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_ExchangeRate.LoadTableByNet(table_ExchangeRate))
                    return false;
            }
            else
            {
                if (!Tab_ExchangeRate.LoadTable(table_ExchangeRate))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_ExchangeRate)
            {
                g_ExchangeRate.Add(value.Key, (Tab_ExchangeRate)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_HcExchangeRate from the source chosen by ClientMgr.useNet; it is a separate
        /// cache from g_ExchangeRate and is loaded independently.
        /// </summary>
        public static bool InitTable_HcExchangeRate()
        {
            g_HcExchangeRate.Clear();

            Dictionary<int, object> table_HcExchangeRate = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_HcExchangeRate.LoadTableByNet(table_HcExchangeRate))
                    return false;
            }
            else
            {
                if (!Tab_HcExchangeRate.LoadTable(table_HcExchangeRate))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_HcExchangeRate)
            {
                g_HcExchangeRate.Add(value.Key, (Tab_HcExchangeRate)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Refills g_Privilege, replacing any earlier rows; the returned bool mirrors whether the
        /// selected loader succeeded.
        /// </summary>
        public static bool InitTable_Privilege()
        {
            g_Privilege.Clear();

            Dictionary<int, object> table_Privilege = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_Privilege.LoadTableByNet(table_Privilege))
                    return false;
            }
            else
            {
                if (!Tab_Privilege.LoadTable(table_Privilege))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_Privilege)
            {
                g_Privilege.Add(value.Key, (Tab_Privilege)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_Shop through a temporary object map and copies every entry as a Tab_Shop once
        /// the load succeeds.
        /// </summary>
        public static bool InitTable_Shop()
        {
            g_Shop.Clear();

            Dictionary<int, object> table_Shop = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_Shop.LoadTableByNet(table_Shop))
                    return false;
            }
            else
            {
                if (!Tab_Shop.LoadTable(table_Shop))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_Shop)
            {
                g_Shop.Add(value.Key, (Tab_Shop)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_ShopItem. It is loaded independently of g_Shop, so either can be populated
        /// while the other is empty.
        /// </summary>
        public static bool InitTable_ShopItem()
        {
            g_ShopItem.Clear();

            Dictionary<int, object> table_ShopItem = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_ShopItem.LoadTableByNet(table_ShopItem))
                    return false;
            }
            else
            {
                if (!Tab_ShopItem.LoadTable(table_ShopItem))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_ShopItem)
            {
                g_ShopItem.Add(value.Key, (Tab_ShopItem)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Clears and refills g_Vip; a failed load leaves it empty, which makes GetVipByID return
        /// null and retry the load each time.
        /// </summary>
        public static bool InitTable_Vip()
        {
            g_Vip.Clear();

            Dictionary<int, object> table_Vip = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_Vip.LoadTableByNet(table_Vip))
                    return false;
            }
            else
            {
                if (!Tab_Vip.LoadTable(table_Vip))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_Vip)
            {
                g_Vip.Add(value.Key, (Tab_Vip)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_Item from the network or local loader, casting each value to Tab_Item and
        /// keeping its key.
        /// </summary>
        public static bool InitTable_Item()
        {
            g_Item.Clear();

            Dictionary<int, object> table_Item = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_Item.LoadTableByNet(table_Item))
                    return false;
            }
            else
            {
                if (!Tab_Item.LoadTable(table_Item))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_Item)
            {
                g_Item.Add(value.Key, (Tab_Item)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_ItemBook from a fresh load. The Clear at the start means rows never
        /// accumulate across repeated calls.
        /// </summary>
        public static bool InitTable_ItemBook()
        {
            g_ItemBook.Clear();

            Dictionary<int, object> table_ItemBook = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_ItemBook.LoadTableByNet(table_ItemBook))
                    return false;
            }
            else
            {
                if (!Tab_ItemBook.LoadTable(table_ItemBook))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_ItemBook)
            {
                g_ItemBook.Add(value.Key, (Tab_ItemBook)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Refills g_SkillDekaron from the source chosen by ClientMgr.useNet, returning false
        /// without copying if the load fails.
        /// </summary>
        public static bool InitTable_SkillDekaron()
        {
            g_SkillDekaron.Clear();

            Dictionary<int, object> table_SkillDekaron = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_SkillDekaron.LoadTableByNet(table_SkillDekaron))
                    return false;
            }
            else
            {
                if (!Tab_SkillDekaron.LoadTable(table_SkillDekaron))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_SkillDekaron)
            {
                g_SkillDekaron.Add(value.Key, (Tab_SkillDekaron)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_ResourcesProduction into a local map, then copies each entry cast to
        /// Tab_ResourcesProduction.
        /// </summary>
        public static bool InitTable_ResourcesProduction()
        {
            g_ResourcesProduction.Clear();

            Dictionary<int, object> table_ResourcesProduction = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_ResourcesProduction.LoadTableByNet(table_ResourcesProduction))
                    return false;
            }
            else
            {
                if (!Tab_ResourcesProduction.LoadTable(table_ResourcesProduction))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_ResourcesProduction)
            {
                g_ResourcesProduction.Add(value.Key, (Tab_ResourcesProduction)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_ResourcesSetting; a successful but empty load returns true and leaves the
        /// getters reloading on every call.
        /// </summary>
        public static bool InitTable_ResourcesSetting()
        {
            g_ResourcesSetting.Clear();

            Dictionary<int, object> table_ResourcesSetting = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_ResourcesSetting.LoadTableByNet(table_ResourcesSetting))
                    return false;
            }
            else
            {
                if (!Tab_ResourcesSetting.LoadTable(table_ResourcesSetting))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_ResourcesSetting)
            {
                g_ResourcesSetting.Add(value.Key, (Tab_ResourcesSetting)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Clears and refills g_Skill. Rows reach the typed cache only after the loader reports
        /// success.
        /// </summary>
        public static bool InitTable_Skill()
        {
            g_Skill.Clear();

            Dictionary<int, object> table_Skill = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_Skill.LoadTableByNet(table_Skill))
                    return false;
            }
            else
            {
                if (!Tab_Skill.LoadTable(table_Skill))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_Skill)
            {
                g_Skill.Add(value.Key, (Tab_Skill)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_AI, which is a separate cache from g_AIData, from the network or local loader,
        /// casting each row to Tab_AI.
        /// </summary>
        public static bool InitTable_AI()
        {
            g_AI.Clear();

            Dictionary<int, object> table_AI = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_AI.LoadTableByNet(table_AI))
                    return false;
            }
            else
            {
                if (!Tab_AI.LoadTable(table_AI))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_AI)
            {
                g_AI.Add(value.Key, (Tab_AI)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_NpcSkillItemTemplate from a fresh load, keeping the keys the loader assigned.
        /// </summary>
        public static bool InitTable_NpcSkillItemTemplate()
        {
            g_NpcSkillItemTemplate.Clear();

            Dictionary<int, object> table_NpcSkillItemTemplate = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_NpcSkillItemTemplate.LoadTableByNet(table_NpcSkillItemTemplate))
                    return false;
            }
            else
            {
                if (!Tab_NpcSkillItemTemplate.LoadTable(table_NpcSkillItemTemplate))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_NpcSkillItemTemplate)
            {
                g_NpcSkillItemTemplate.Add(value.Key, (Tab_NpcSkillItemTemplate)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Refills g_NpcUnitAttribute; the loader's result is returned, and the cache stays empty
        /// on failure.
        /// </summary>
        public static bool InitTable_NpcUnitAttribute()
        {
            g_NpcUnitAttribute.Clear();

            Dictionary<int, object> table_NpcUnitAttribute = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_NpcUnitAttribute.LoadTableByNet(table_NpcUnitAttribute))
                    return false;
            }
            else
            {
                if (!Tab_NpcUnitAttribute.LoadTable(table_NpcUnitAttribute))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_NpcUnitAttribute)
            {
                g_NpcUnitAttribute.Add(value.Key, (Tab_NpcUnitAttribute)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Rebuilds g_PlayerUnitAttribute like the other loaders, with one extra step: every copied
        /// key is also passed to PlayerCharactersInfo.
        /// </summary>
        public static bool InitTable_PlayerUnitAttribute()
        {
            g_PlayerUnitAttribute.Clear();

            Dictionary<int, object> table_PlayerUnitAttribute = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_PlayerUnitAttribute.LoadTableByNet(table_PlayerUnitAttribute))
                    return false;
            }
            else
            {
                if (!Tab_PlayerUnitAttribute.LoadTable(table_PlayerUnitAttribute))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_PlayerUnitAttribute)
            {
                g_PlayerUnitAttribute.Add(value.Key, (Tab_PlayerUnitAttribute)value.Value);
                // Runs once per row, in the dictionary's enumeration order, as the row is copied.
                // A later reload therefore calls SetCharactersID again for every key.
                PlayerCharactersInfo.Inst().SetCharactersID(value.Key);
            }
            
            return true;
        }
        
        /// <summary>
        /// Reloads g_PowerLevelData from the source chosen by ClientMgr.useNet, casting each loaded
        /// object to Tab_PowerLevelData.
        /// </summary>
        public static bool InitTable_PowerLevelData()
        {
            g_PowerLevelData.Clear();

            Dictionary<int, object> table_PowerLevelData = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_PowerLevelData.LoadTableByNet(table_PowerLevelData))
                    return false;
            }
            else
            {
                if (!Tab_PowerLevelData.LoadTable(table_PowerLevelData))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_PowerLevelData)
            {
                g_PowerLevelData.Add(value.Key, (Tab_PowerLevelData)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Clears and refills g_UnitTemplate, returning false with an empty cache if the selected
        /// loader fails.
        /// </summary>
        public static bool InitTable_UnitTemplate()
        {
            g_UnitTemplate.Clear();

            Dictionary<int, object> table_UnitTemplate = new Dictionary<int, object>();
            if (ClientMgr.useNet)
            {
                if (!Tab_UnitTemplate.LoadTableByNet(table_UnitTemplate))
                    return false;
            }
            else
            {
                if (!Tab_UnitTemplate.LoadTable(table_UnitTemplate))
                    return false;
            }
            
            foreach( KeyValuePair<int, object> value in table_UnitTemplate)
            {
                g_UnitTemplate.Add(value.Key, (Tab_UnitTemplate)value.Value);
            }
            
            return true;
        }
        
        /// <summary>
        /// Unlike the other loaders, both sources fill g_Gift directly and their return values are
        /// ignored. Success is judged only by whether at least one gift ended up in the list.
        /// </summary>
        public static bool InitTable_Gift()
        {
            g_Gift.Clear();
            if (ClientMgr.useNet)
            {
                // The cleared list itself is handed to the loader, so the rows it adds are visible
                // in the cache as soon as it returns.
                Table_Gift.LoadTableByNet(g_Gift);
            }
            else
            {
                Table_Gift.LoadGiftData(g_Gift);                
            }

            // An empty result counts as failure, so a source with no gifts makes this method, and
            // therefore InitTable, return false, and the next Gift getter call retries.
            if (g_Gift.Count == 0)
                return false;

            return true;
        }
        
        /// <summary>
        /// Loads every table in the order listed and returns true only if all of them succeed.
        /// </summary>
        public static bool InitTable()
        {
            // Starting from true means any single false result below turns the final result false.
            bool result = true;
            // The &= operator on bool evaluates its right side every time, unlike &&, so a failed
            // table does not stop the later ones from loading. For example, if only Icon fails,
            // every other table still loads and the result is false.
            result &= InitTable_RandomName();
            result &= InitTable_Icon();
            result &= InitTable_UIRoot();
            result &= InitTable_EffectOperater();
            result &= InitTable_EffectSequence();
            result &= InitTable_AIData();
            result &= InitTable_AnimationEffect();
            result &= InitTable_Buffer();
            result &= InitTable_CameraEffect();
            result &= InitTable_DynamicTextEffect();
            result &= InitTable_FunctionResist();
            result &= InitTable_Missile();
            result &= InitTable_PrefabEffectChange();
            result &= InitTable_SkillAction();
            result &= InitTable_SkillBehavior();
            result &= InitTable_SkillBehaviorLvUp();
            result &= InitTable_SkillBehaviorPara();
            result &= InitTable_SkillCommond();
            result &= InitTable_SkillDamp();
            result &= InitTable_SkillEvent();
            result &= InitTable_SkillShape();
            result &= InitTable_Fog();
            result &= InitTable_FogGroup();
            result &= InitTable_MaterialSet();
            result &= InitTable_SceneEffect();
            result &= InitTable_WeatherDefine();
            result &= InitTable_WeatherGroup();
            result &= InitTable_WeatherSequence();
            result &= InitTable_SensitiveWord();
            result &= InitTable_Languages();
            result &= InitTable_Arena();
            result &= InitTable_GameConfig();
            result &= InitTable_DropGroup();
            result &= InitTable_DropSetting();
            result &= InitTable_ItemGroup();
            result &= InitTable_Chapter();
            result &= InitTable_Dialogue();
            result &= InitTable_Gate();
            result &= InitTable_NpcTeam();
            result &= InitTable_PowerUpBox();
            result &= InitTable_RefreshDevice();
            result &= InitTable_RegionEvent();
            result &= InitTable_RegionEventList();
            result &= InitTable_RegionEventSetting();
            result &= InitTable_SpecialGate();
            result &= InitTable_ExchangeRate();
            result &= InitTable_HcExchangeRate();
            result &= InitTable_Privilege();
            result &= InitTable_Shop();
            result &= InitTable_ShopItem();
            result &= InitTable_Vip();
            result &= InitTable_Item();
            result &= InitTable_ItemBook();
            result &= InitTable_SkillDekaron();
            result &= InitTable_ResourcesProduction();
            result &= InitTable_ResourcesSetting();
            result &= InitTable_Skill();
            result &= InitTable_AI();
            result &= InitTable_NpcSkillItemTemplate();
            result &= InitTable_NpcUnitAttribute();
            result &= InitTable_PlayerUnitAttribute();
            result &= InitTable_PowerLevelData();
            result &= InitTable_UnitTemplate();
            // Gift is loaded last and, unlike the dictionary tables, reports failure for a source
            // with no rows.
            result &= InitTable_Gift();
            // The result does not say which table failed; an empty cache is the only trace left
            // behind.
            return result;
        }
        /// <summary>
        /// Looks up one RandomName row by key. An empty cache triggers InitTable_RandomName first,
        /// and that call's result is ignored, so a failed load just leads to a null result. A
        /// missing key also returns null rather than throwing.
        /// </summary>
        public static Tab_RandomName GetRandomNameByID(int sKey)
        {
            if (g_RandomName.Count == 0)
               InitTable_RandomName();
			// Checking ContainsKey before indexing avoids the KeyNotFoundException the indexer
			// would throw for an absent key.
			if(g_RandomName.ContainsKey(sKey))
            	return g_RandomName[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live cache itself, not a copy, so any change a caller makes to it alters
        /// what every other getter sees until the next InitTable_RandomName clears it.
        /// </summary>
        public static Dictionary<int,  Tab_RandomName> GetRandomName()
        {
            if (g_RandomName.Count == 0)
               InitTable_RandomName();
            return g_RandomName;
        }

        /// <summary>
        /// Unlike the two getters above, this does not trigger a load, so it reports 0 before the
        /// table is first loaded.
        /// </summary>
        public static int GetRandomNameCount()
        {
            return g_RandomName.Count;
        }

        /// <summary>
        /// Returns the Tab_Icon for sKey, loading g_Icon first if it is empty; null means the key
        /// is absent or the load produced no rows.
        /// </summary>
        public static Tab_Icon GetIconByID(int sKey)
        {
            if (g_Icon.Count == 0)
               InitTable_Icon();
			if(g_Icon.ContainsKey(sKey))
            	return g_Icon[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_Icon cache after loading it if empty; callers receive the same
        /// instance that later reloads clear and refill.
        /// </summary>
        public static Dictionary<int,  Tab_Icon> GetIcon()
        {
            if (g_Icon.Count == 0)
               InitTable_Icon();
            return g_Icon;
        }

        /// <summary>
        /// Reports the current row count without loading, so it can be 0 even though the table has
        /// rows in its source.
        /// </summary>
        public static int GetIconCount()
        {
            return g_Icon.Count;
        }

        /// <summary>
        /// Finds a UIRoot row by key, loading the table on demand. A key that is not present gives
        /// null rather than an exception.
        /// </summary>
        public static Tab_UIRoot GetUIRootByID(int sKey)
        {
            if (g_UIRoot.Count == 0)
               InitTable_UIRoot();
			if(g_UIRoot.ContainsKey(sKey))
            	return g_UIRoot[sKey];
			return null;
        }

        /// <summary>
        /// Gives direct access to the g_UIRoot cache, loading it first when empty.
        /// </summary>
        public static Dictionary<int,  Tab_UIRoot> GetUIRoot()
        {
            if (g_UIRoot.Count == 0)
               InitTable_UIRoot();
            return g_UIRoot;
        }

        public static int GetUIRootCount()
        {
            return g_UIRoot.Count;
        }

        /// <summary>
        /// Returns the EffectOperater row for sKey, or null. An empty cache is loaded before the
        /// lookup.
        /// </summary>
        public static Tab_EffectOperater GetEffectOperaterByID(int sKey)
        {
            if (g_EffectOperater.Count == 0)
               InitTable_EffectOperater();
			if(g_EffectOperater.ContainsKey(sKey))
            	return g_EffectOperater[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_EffectOperater dictionary, loading it first if needed; enumerating it
        /// while a reload runs would see it cleared.
        /// </summary>
        public static Dictionary<int,  Tab_EffectOperater> GetEffectOperater()
        {
            if (g_EffectOperater.Count == 0)
               InitTable_EffectOperater();
            return g_EffectOperater;
        }

        public static int GetEffectOperaterCount()
        {
            return g_EffectOperater.Count;
        }

        /// <summary>
        /// Looks up an EffectSequence row by key after a lazy load; a null result covers both a
        /// missing key and a failed load.
        /// </summary>
        public static Tab_EffectSequence GetEffectSequenceByID(int sKey)
        {
            if (g_EffectSequence.Count == 0)
               InitTable_EffectSequence();
			if(g_EffectSequence.ContainsKey(sKey))
            	return g_EffectSequence[sKey];
			return null;
        }

        /// <summary>
        /// Returns the g_EffectSequence cache, loading it first when it has no rows.
        /// </summary>
        public static Dictionary<int,  Tab_EffectSequence> GetEffectSequence()
        {
            if (g_EffectSequence.Count == 0)
               InitTable_EffectSequence();
            return g_EffectSequence;
        }

        public static int GetEffectSequenceCount()
        {
            return g_EffectSequence.Count;
        }

        /// <summary>
        /// Returns the AIData row for sKey from g_AIData, triggering InitTable_AIData first if the
        /// cache is empty.
        /// </summary>
        public static Tab_AIData GetAIDataByID(int sKey)
        {
            if (g_AIData.Count == 0)
               InitTable_AIData();
			if(g_AIData.ContainsKey(sKey))
            	return g_AIData[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_AIData dictionary itself, loading it on first use.
        /// </summary>
        public static Dictionary<int,  Tab_AIData> GetAIData()
        {
            if (g_AIData.Count == 0)
               InitTable_AIData();
            return g_AIData;
        }

        public static int GetAIDataCount()
        {
            return g_AIData.Count;
        }

        /// <summary>
        /// Looks up an AnimationEffect row by key, loading the table lazily; an absent key yields
        /// null.
        /// </summary>
        public static Tab_AnimationEffect GetAnimationEffectByID(int sKey)
        {
            if (g_AnimationEffect.Count == 0)
               InitTable_AnimationEffect();
			if(g_AnimationEffect.ContainsKey(sKey))
            	return g_AnimationEffect[sKey];
			return null;
        }

        /// <summary>
        /// Returns the g_AnimationEffect cache after an on-demand load; changes made through the
        /// returned reference affect every caller.
        /// </summary>
        public static Dictionary<int,  Tab_AnimationEffect> GetAnimationEffect()
        {
            if (g_AnimationEffect.Count == 0)
               InitTable_AnimationEffect();
            return g_AnimationEffect;
        }

        /// <summary>
        /// Count only; it does not load the table, so it reads 0 until something has triggered
        /// InitTable_AnimationEffect.
        /// </summary>
        public static int GetAnimationEffectCount()
        {
            return g_AnimationEffect.Count;
        }

        /// <summary>
        /// Returns the Buffer row for sKey, or null. An empty g_Buffer is loaded first, and the
        /// loader's result is not checked.
        /// </summary>
        public static Tab_Buffer GetBufferByID(int sKey)
        {
            if (g_Buffer.Count == 0)
               InitTable_Buffer();
			if(g_Buffer.ContainsKey(sKey))
            	return g_Buffer[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_Buffer itself, loading it first if empty.
        /// </summary>
        public static Dictionary<int,  Tab_Buffer> GetBuffer()
        {
            if (g_Buffer.Count == 0)
               InitTable_Buffer();
            return g_Buffer;
        }

        public static int GetBufferCount()
        {
            return g_Buffer.Count;
        }

        /// <summary>
        /// Looks up a CameraEffect row by key after loading g_CameraEffect if it has no rows.
        /// </summary>
        public static Tab_CameraEffect GetCameraEffectByID(int sKey)
        {
            if (g_CameraEffect.Count == 0)
               InitTable_CameraEffect();
			if(g_CameraEffect.ContainsKey(sKey))
            	return g_CameraEffect[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_CameraEffect dictionary, loading it on demand.
        /// </summary>
        public static Dictionary<int,  Tab_CameraEffect> GetCameraEffect()
        {
            if (g_CameraEffect.Count == 0)
               InitTable_CameraEffect();
            return g_CameraEffect;
        }

        public static int GetCameraEffectCount()
        {
            return g_CameraEffect.Count;
        }

        /// <summary>
        /// Returns the DynamicTextEffect row for sKey; an empty cache is loaded first, and a
        /// missing key gives null.
        /// </summary>
        public static Tab_DynamicTextEffect GetDynamicTextEffectByID(int sKey)
        {
            if (g_DynamicTextEffect.Count == 0)
               InitTable_DynamicTextEffect();
			if(g_DynamicTextEffect.ContainsKey(sKey))
            	return g_DynamicTextEffect[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_DynamicTextEffect cache after a lazy load.
        /// </summary>
        public static Dictionary<int,  Tab_DynamicTextEffect> GetDynamicTextEffect()
        {
            if (g_DynamicTextEffect.Count == 0)
               InitTable_DynamicTextEffect();
            return g_DynamicTextEffect;
        }

        public static int GetDynamicTextEffectCount()
        {
            return g_DynamicTextEffect.Count;
        }

        /// <summary>
        /// Looks up a FunctionResist row by key, loading the table when empty; null when the key is
        /// absent.
        /// </summary>
        public static Tab_FunctionResist GetFunctionResistByID(int sKey)
        {
            if (g_FunctionResist.Count == 0)
               InitTable_FunctionResist();
			if(g_FunctionResist.ContainsKey(sKey))
            	return g_FunctionResist[sKey];
			return null;
        }

        /// <summary>
        /// Returns the g_FunctionResist dictionary itself, loading it first if it has no rows.
        /// </summary>
        public static Dictionary<int,  Tab_FunctionResist> GetFunctionResist()
        {
            if (g_FunctionResist.Count == 0)
               InitTable_FunctionResist();
            return g_FunctionResist;
        }

        public static int GetFunctionResistCount()
        {
            return g_FunctionResist.Count;
        }

        /// <summary>
        /// Returns the Missile row for sKey from g_Missile, loading the table on demand; null for a
        /// key not present.
        /// </summary>
        public static Tab_Missile GetMissileByID(int sKey)
        {
            if (g_Missile.Count == 0)
               InitTable_Missile();
			if(g_Missile.ContainsKey(sKey))
            	return g_Missile[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_Missile cache after loading it if empty.
        /// </summary>
        public static Dictionary<int,  Tab_Missile> GetMissile()
        {
            if (g_Missile.Count == 0)
               InitTable_Missile();
            return g_Missile;
        }

        public static int GetMissileCount()
        {
            return g_Missile.Count;
        }

        /// <summary>
        /// Looks up a PrefabEffectChange row by key. An empty cache triggers a load whose result is
        /// ignored.
        /// </summary>
        public static Tab_PrefabEffectChange GetPrefabEffectChangeByID(int sKey)
        {
            if (g_PrefabEffectChange.Count == 0)
               InitTable_PrefabEffectChange();
			if(g_PrefabEffectChange.ContainsKey(sKey))
            	return g_PrefabEffectChange[sKey];
			return null;
        }

        /// <summary>
        /// Returns the g_PrefabEffectChange dictionary, loading it first when empty.
        /// </summary>
        public static Dictionary<int,  Tab_PrefabEffectChange> GetPrefabEffectChange()
        {
            if (g_PrefabEffectChange.Count == 0)
               InitTable_PrefabEffectChange();
            return g_PrefabEffectChange;
        }

        public static int GetPrefabEffectChangeCount()
        {
            return g_PrefabEffectChange.Count;
        }

        /// <summary>
        /// Returns the SkillAction row for sKey, or null, after loading g_SkillAction if it has no
        /// rows.
        /// </summary>
        public static Tab_SkillAction GetSkillActionByID(int sKey)
        {
            if (g_SkillAction.Count == 0)
               InitTable_SkillAction();
			if(g_SkillAction.ContainsKey(sKey))
            	return g_SkillAction[sKey];
			return null;
        }
		
		/// <summary>
		/// Finds a SkillAction row by its Name with a linear scan, loading the table first if it is
		/// empty. string.Equals is ordinal and case-sensitive, so "Attack" does not match "attack",
		/// and a null actionName throws NullReferenceException. If two rows share a name, the one
		/// the dictionary enumerates first is returned.
		/// </summary>
		public static  Tab_SkillAction GetSkillActionByActionName(string actionName)
		{
			if (g_SkillAction.Count == 0)
               InitTable_SkillAction();
			foreach(var temp in g_SkillAction)
			{
				// actionName is the receiver, so a row whose Name is null simply compares as
				// unequal instead of throwing.
				if(actionName.Equals(temp.Value.Name))
				{
					return temp.Value;
				}
			}
            // No row matched, or the table held no rows after the load attempt.
            return null;
		}

        /// <summary>
        /// Returns the live g_SkillAction cache after loading it if empty; the name search above
        /// scans this same instance.
        /// </summary>
        public static Dictionary<int,  Tab_SkillAction> GetSkillAction()
        {
            if (g_SkillAction.Count == 0)
               InitTable_SkillAction();
            return g_SkillAction;
        }

        public static int GetSkillActionCount()
        {
            return g_SkillAction.Count;
        }

        /// <summary>
        /// Looks up a SkillBehavior row by key, loading g_SkillBehavior on demand; an absent key
        /// yields null.
        /// </summary>
        public static Tab_SkillBehavior GetSkillBehaviorByID(int sKey)
        {
            if (g_SkillBehavior.Count == 0)
               InitTable_SkillBehavior();
			if(g_SkillBehavior.ContainsKey(sKey))
            	return g_SkillBehavior[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_SkillBehavior dictionary, loading it first when it has no rows.
        /// </summary>
        public static Dictionary<int,  Tab_SkillBehavior> GetSkillBehavior()
        {
            if (g_SkillBehavior.Count == 0)
               InitTable_SkillBehavior();
            return g_SkillBehavior;
        }

        public static int GetSkillBehaviorCount()
        {
            return g_SkillBehavior.Count;
        }

        /// <summary>
        /// Returns the SkillBehaviorLvUp row for sKey after a lazy load; null if the key is not
        /// present.
        /// </summary>
        public static Tab_SkillBehaviorLvUp GetSkillBehaviorLvUpByID(int sKey)
        {
            if (g_SkillBehaviorLvUp.Count == 0)
               InitTable_SkillBehaviorLvUp();
			if(g_SkillBehaviorLvUp.ContainsKey(sKey))
            	return g_SkillBehaviorLvUp[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_SkillBehaviorLvUp itself after loading it if empty.
        /// </summary>
        public static Dictionary<int,  Tab_SkillBehaviorLvUp> GetSkillBehaviorLvUp()
        {
            if (g_SkillBehaviorLvUp.Count == 0)
               InitTable_SkillBehaviorLvUp();
            return g_SkillBehaviorLvUp;
        }

        public static int GetSkillBehaviorLvUpCount()
        {
            return g_SkillBehaviorLvUp.Count;
        }

        /// <summary>
        /// Looks up a SkillBehaviorPara row by key, loading the table when the cache is empty.
        /// </summary>
        public static Tab_SkillBehaviorPara GetSkillBehaviorParaByID(int sKey)
        {
            if (g_SkillBehaviorPara.Count == 0)
               InitTable_SkillBehaviorPara();
			if(g_SkillBehaviorPara.ContainsKey(sKey))
            	return g_SkillBehaviorPara[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_SkillBehaviorPara cache after an on-demand load.
        /// </summary>
        public static Dictionary<int,  Tab_SkillBehaviorPara> GetSkillBehaviorPara()
        {
            if (g_SkillBehaviorPara.Count == 0)
               InitTable_SkillBehaviorPara();
            return g_SkillBehaviorPara;
        }

        public static int GetSkillBehaviorParaCount()
        {
            return g_SkillBehaviorPara.Count;
        }

        /// <summary>
        /// Returns the SkillCommond row for sKey, or null; an empty g_SkillCommond is loaded first.
        /// </summary>
        public static Tab_SkillCommond GetSkillCommondByID(int sKey)
        {
            if (g_SkillCommond.Count == 0)
               InitTable_SkillCommond();
			if(g_SkillCommond.ContainsKey(sKey))
            	return g_SkillCommond[sKey];
			return null;
        }

        /// <summary>
        /// Returns the g_SkillCommond dictionary itself, loading it on first use.
        /// </summary>
        public static Dictionary<int,  Tab_SkillCommond> GetSkillCommond()
        {
            if (g_SkillCommond.Count == 0)
               InitTable_SkillCommond();
            return g_SkillCommond;
        }

        public static int GetSkillCommondCount()
        {
            return g_SkillCommond.Count;
        }

        /// <summary>
        /// Looks up a SkillDamp row by key after loading the table if needed; a missing key gives
        /// null.
        /// </summary>
        public static Tab_SkillDamp GetSkillDampByID(int sKey)
        {
            if (g_SkillDamp.Count == 0)
               InitTable_SkillDamp();
			if(g_SkillDamp.ContainsKey(sKey))
            	return g_SkillDamp[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_SkillDamp cache, loading it first when empty.
        /// </summary>
        public static Dictionary<int,  Tab_SkillDamp> GetSkillDamp()
        {
            if (g_SkillDamp.Count == 0)
               InitTable_SkillDamp();
            return g_SkillDamp;
        }

        public static int GetSkillDampCount()
        {
            return g_SkillDamp.Count;
        }

        /// <summary>
        /// Returns the SkillEvent row for sKey from g_SkillEvent, triggering InitTable_SkillEvent
        /// when the cache has no rows.
        /// </summary>
        public static Tab_SkillEvent GetSkillEventByID(int sKey)
        {
            if (g_SkillEvent.Count == 0)
               InitTable_SkillEvent();
			if(g_SkillEvent.ContainsKey(sKey))
            	return g_SkillEvent[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_SkillEvent dictionary after a lazy load.
        /// </summary>
        public static Dictionary<int,  Tab_SkillEvent> GetSkillEvent()
        {
            if (g_SkillEvent.Count == 0)
               InitTable_SkillEvent();
            return g_SkillEvent;
        }

        public static int GetSkillEventCount()
        {
            return g_SkillEvent.Count;
        }

        /// <summary>
        /// Looks up a SkillShape row by key, loading the table on demand; null for an absent key.
        /// </summary>
        public static Tab_SkillShape GetSkillShapeByID(int sKey)
        {
            if (g_SkillShape.Count == 0)
               InitTable_SkillShape();
			if(g_SkillShape.ContainsKey(sKey))
            	return g_SkillShape[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_SkillShape itself, loading it first if empty.
        /// </summary>
        public static Dictionary<int,  Tab_SkillShape> GetSkillShape()
        {
            if (g_SkillShape.Count == 0)
               InitTable_SkillShape();
            return g_SkillShape;
        }

        public static int GetSkillShapeCount()
        {
            return g_SkillShape.Count;
        }

        /// <summary>
        /// Returns the Fog row for sKey, or null, after loading g_Fog when it has no rows.
        /// </summary>
        public static Tab_Fog GetFogByID(int sKey)
        {
            if (g_Fog.Count == 0)
               InitTable_Fog();
			if(g_Fog.ContainsKey(sKey))
            	return g_Fog[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_Fog cache after an on-demand load.
        /// </summary>
        public static Dictionary<int,  Tab_Fog> GetFog()
        {
            if (g_Fog.Count == 0)
               InitTable_Fog();
            return g_Fog;
        }

        public static int GetFogCount()
        {
            return g_Fog.Count;
        }

        /// <summary>
        /// Looks up a FogGroup row by key, with a lazy load of g_FogGroup first.
        /// </summary>
        public static Tab_FogGroup GetFogGroupByID(int sKey)
        {
            if (g_FogGroup.Count == 0)
               InitTable_FogGroup();
			if(g_FogGroup.ContainsKey(sKey))
            	return g_FogGroup[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_FogGroup dictionary, loading it when empty.
        /// </summary>
        public static Dictionary<int,  Tab_FogGroup> GetFogGroup()
        {
            if (g_FogGroup.Count == 0)
               InitTable_FogGroup();
            return g_FogGroup;
        }

        public static int GetFogGroupCount()
        {
            return g_FogGroup.Count;
        }

        /// <summary>
        /// Returns the MaterialSet row for sKey; an empty cache is loaded first, and a missing key
        /// gives null.
        /// </summary>
        public static Tab_MaterialSet GetMaterialSetByID(int sKey)
        {
            if (g_MaterialSet.Count == 0)
               InitTable_MaterialSet();
			if(g_MaterialSet.ContainsKey(sKey))
            	return g_MaterialSet[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_MaterialSet itself after loading it if it has no rows.
        /// </summary>
        public static Dictionary<int,  Tab_MaterialSet> GetMaterialSet()
        {
            if (g_MaterialSet.Count == 0)
               InitTable_MaterialSet();
            return g_MaterialSet;
        }

        public static int GetMaterialSetCount()
        {
            return g_MaterialSet.Count;
        }

        /// <summary>
        /// Looks up a SceneEffect row by key after an on-demand load; null when the key is absent.
        /// </summary>
        public static Tab_SceneEffect GetSceneEffectByID(int sKey)
        {
            if (g_SceneEffect.Count == 0)
               InitTable_SceneEffect();
			if(g_SceneEffect.ContainsKey(sKey))
            	return g_SceneEffect[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_SceneEffect cache, loading it first if empty.
        /// </summary>
        public static Dictionary<int,  Tab_SceneEffect> GetSceneEffect()
        {
            if (g_SceneEffect.Count == 0)
               InitTable_SceneEffect();
            return g_SceneEffect;
        }

        public static int GetSceneEffectCount()
        {
            return g_SceneEffect.Count;
        }

        /// <summary>
        /// Returns the WeatherDefine row for sKey, or null, loading g_WeatherDefine when it is
        /// empty.
        /// </summary>
        public static Tab_WeatherDefine GetWeatherDefineByID(int sKey)
        {
            if (g_WeatherDefine.Count == 0)
               InitTable_WeatherDefine();
			if(g_WeatherDefine.ContainsKey(sKey))
            	return g_WeatherDefine[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_WeatherDefine dictionary after a lazy load.
        /// </summary>
        public static Dictionary<int,  Tab_WeatherDefine> GetWeatherDefine()
        {
            if (g_WeatherDefine.Count == 0)
               InitTable_WeatherDefine();
            return g_WeatherDefine;
        }

        public static int GetWeatherDefineCount()
        {
            return g_WeatherDefine.Count;
        }

        /// <summary>
        /// Looks up a WeatherGroup row by key, loading the table on demand.
        /// </summary>
        public static Tab_WeatherGroup GetWeatherGroupByID(int sKey)
        {
            if (g_WeatherGroup.Count == 0)
               InitTable_WeatherGroup();
			if(g_WeatherGroup.ContainsKey(sKey))
            	return g_WeatherGroup[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_WeatherGroup itself, loading it first when it has no rows.
        /// </summary>
        public static Dictionary<int,  Tab_WeatherGroup> GetWeatherGroup()
        {
            if (g_WeatherGroup.Count == 0)
               InitTable_WeatherGroup();
            return g_WeatherGroup;
        }

        public static int GetWeatherGroupCount()
        {
            return g_WeatherGroup.Count;
        }

        /// <summary>
        /// Returns the WeatherSequence row for sKey after loading g_WeatherSequence if empty; a
        /// missing key gives null.
        /// </summary>
        public static Tab_WeatherSequence GetWeatherSequenceByID(int sKey)
        {
            if (g_WeatherSequence.Count == 0)
               InitTable_WeatherSequence();
			if(g_WeatherSequence.ContainsKey(sKey))
            	return g_WeatherSequence[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_WeatherSequence cache after an on-demand load.
        /// </summary>
        public static Dictionary<int,  Tab_WeatherSequence> GetWeatherSequence()
        {
            if (g_WeatherSequence.Count == 0)
               InitTable_WeatherSequence();
            return g_WeatherSequence;
        }

        public static int GetWeatherSequenceCount()
        {
            return g_WeatherSequence.Count;
        }

        /// <summary>
        /// Looks up a SensitiveWord row by key, loading the table when the cache is empty; null for
        /// an absent key.
        /// </summary>
        public static Tab_SensitiveWord GetSensitiveWordByID(int sKey)
        {
            if (g_SensitiveWord.Count == 0)
               InitTable_SensitiveWord();
			if(g_SensitiveWord.ContainsKey(sKey))
            	return g_SensitiveWord[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_SensitiveWord dictionary, loading it first if needed.
        /// </summary>
        public static Dictionary<int,  Tab_SensitiveWord> GetSensitiveWord()
        {
            if (g_SensitiveWord.Count == 0)
               InitTable_SensitiveWord();
            return g_SensitiveWord;
        }

        public static int GetSensitiveWordCount()
        {
            return g_SensitiveWord.Count;
        }

        /// <summary>
        /// Returns the Languages row for sKey, or null, after loading g_Languages when it has no
        /// rows.
        /// </summary>
        public static Tab_Languages GetLanguagesByID(int sKey)
        {
            if (g_Languages.Count == 0)
               InitTable_Languages();
			if(g_Languages.ContainsKey(sKey))
            	return g_Languages[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_Languages itself after a lazy load; callers share this instance.
        /// </summary>
        public static Dictionary<int,  Tab_Languages> GetLanguages()
        {
            if (g_Languages.Count == 0)
               InitTable_Languages();
            return g_Languages;
        }

        public static int GetLanguagesCount()
        {
            return g_Languages.Count;
        }

       	/// <summary>
       	/// Looks up an Arena row by key, loading g_Arena on demand; an absent key yields null.
       	/// </summary>
       	public static Tab_Arena GetArenaByID(int sKey)
        {
            if (g_Arena.Count == 0)
               InitTable_Arena();
			if(g_Arena.ContainsKey(sKey))
            	return g_Arena[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_Arena cache, loading it first when empty.
        /// </summary>
        public static Dictionary<int,  Tab_Arena> GetArena()
        {
            if (g_Arena.Count == 0)
               InitTable_Arena();
            return g_Arena;
        }

        public static int GetArenaCount()
        {
            return g_Arena.Count;
        }

        /// <summary>
        /// Returns the GameConfig row for sKey after a lazy load of g_GameConfig; null when the key
        /// is not present.
        /// </summary>
        public static Tab_GameConfig GetGameConfigByID(int sKey)
        {
            if (g_GameConfig.Count == 0)
               InitTable_GameConfig();
			if(g_GameConfig.ContainsKey(sKey))
            	return g_GameConfig[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_GameConfig dictionary, loading it if it has no rows.
        /// </summary>
        public static Dictionary<int,  Tab_GameConfig> GetGameConfig()
        {
            if (g_GameConfig.Count == 0)
               InitTable_GameConfig();
            return g_GameConfig;
        }

        public static int GetGameConfigCount()
        {
            return g_GameConfig.Count;
        }

        /// <summary>
        /// Looks up a DropGroup row by key, loading the table when the cache is empty.
        /// </summary>
        public static Tab_DropGroup GetDropGroupByID(int sKey)
        {
            if (g_DropGroup.Count == 0)
               InitTable_DropGroup();
			if(g_DropGroup.ContainsKey(sKey))
            	return g_DropGroup[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_DropGroup itself after an on-demand load.
        /// </summary>
        public static Dictionary<int,  Tab_DropGroup> GetDropGroup()
        {
            if (g_DropGroup.Count == 0)
               InitTable_DropGroup();
            return g_DropGroup;
        }

        public static int GetDropGroupCount()
        {
            return g_DropGroup.Count;
        }

        /// <summary>
        /// Returns the DropSetting row for sKey, or null; an empty g_DropSetting is loaded first.
        /// </summary>
        public static Tab_DropSetting GetDropSettingByID(int sKey)
        {
            if (g_DropSetting.Count == 0)
               InitTable_DropSetting();
			if(g_DropSetting.ContainsKey(sKey))
            	return g_DropSetting[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_DropSetting cache, loading it when empty.
        /// </summary>
        public static Dictionary<int,  Tab_DropSetting> GetDropSetting()
        {
            if (g_DropSetting.Count == 0)
               InitTable_DropSetting();
            return g_DropSetting;
        }

        public static int GetDropSettingCount()
        {
            return g_DropSetting.Count;
        }

        /// <summary>
        /// Looks up an ItemGroup row by key after loading the table if needed.
        /// </summary>
        public static Tab_ItemGroup GetItemGroupByID(int sKey)
        {
            if (g_ItemGroup.Count == 0)
               InitTable_ItemGroup();
			if(g_ItemGroup.ContainsKey(sKey))
            	return g_ItemGroup[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_ItemGroup dictionary after a lazy load.
        /// </summary>
        public static Dictionary<int,  Tab_ItemGroup> GetItemGroup()
        {
            if (g_ItemGroup.Count == 0)
               InitTable_ItemGroup();
            return g_ItemGroup;
        }

        public static int GetItemGroupCount()
        {
            return g_ItemGroup.Count;
        }

        /// <summary>
        /// Returns the Chapter row for sKey from g_Chapter, loading it on demand; null for a key
        /// not present.
        /// </summary>
        public static Tab_Chapter GetChapterByID(int sKey)
        {
            if (g_Chapter.Count == 0)
               InitTable_Chapter();
			if(g_Chapter.ContainsKey(sKey))
            	return g_Chapter[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_Chapter itself, loading it first if it has no rows.
        /// </summary>
        public static Dictionary<int,  Tab_Chapter> GetChapter()
        {
            if (g_Chapter.Count == 0)
               InitTable_Chapter();
            return g_Chapter;
        }

        public static int GetChapterCount()
        {
            return g_Chapter.Count;
        }

        /// <summary>
        /// Looks up a Dialogue row by key, with a lazy load of g_Dialogue first.
        /// </summary>
        public static Tab_Dialogue GetDialogueByID(int sKey)
        {
            if (g_Dialogue.Count == 0)
               InitTable_Dialogue();
			if(g_Dialogue.ContainsKey(sKey))
            	return g_Dialogue[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_Dialogue cache after an on-demand load.
        /// </summary>
        public static Dictionary<int,  Tab_Dialogue> GetDialogue()
        {
            if (g_Dialogue.Count == 0)
               InitTable_Dialogue();
            return g_Dialogue;
        }

        public static int GetDialogueCount()
        {
            return g_Dialogue.Count;
        }

        /// <summary>
        /// Returns the Gate row for sKey, or null, after loading g_Gate when it is empty.
        /// </summary>
        public static Tab_Gate GetGateByID(int sKey)
        {
            if (g_Gate.Count == 0)
               InitTable_Gate();
			if(g_Gate.ContainsKey(sKey))
            	return g_Gate[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_Gate dictionary, loading it first when needed.
        /// </summary>
        public static Dictionary<int,  Tab_Gate> GetGate()
        {
            if (g_Gate.Count == 0)
               InitTable_Gate();
            return g_Gate;
        }

        public static int GetGateCount()
        {
            return g_Gate.Count;
        }

        /// <summary>
        /// Looks up an NpcTeam row by key, loading the table on demand; an absent key gives null.
        /// </summary>
        public static Tab_NpcTeam GetNpcTeamByID(int sKey)
        {
            if (g_NpcTeam.Count == 0)
               InitTable_NpcTeam();
			if(g_NpcTeam.ContainsKey(sKey))
            	return g_NpcTeam[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_NpcTeam itself after loading it if empty.
        /// </summary>
        public static Dictionary<int,  Tab_NpcTeam> GetNpcTeam()
        {
            if (g_NpcTeam.Count == 0)
               InitTable_NpcTeam();
            return g_NpcTeam;
        }

        public static int GetNpcTeamCount()
        {
            return g_NpcTeam.Count;
        }

        /// <summary>
        /// Returns the PowerUpBox row for sKey after a lazy load of g_PowerUpBox.
        /// </summary>
        public static Tab_PowerUpBox GetPowerUpBoxByID(int sKey)
        {
            if (g_PowerUpBox.Count == 0)
               InitTable_PowerUpBox();
			if(g_PowerUpBox.ContainsKey(sKey))
            	return g_PowerUpBox[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_PowerUpBox cache, loading it when it has no rows.
        /// </summary>
        public static Dictionary<int,  Tab_PowerUpBox> GetPowerUpBox()
        {
            if (g_PowerUpBox.Count == 0)
               InitTable_PowerUpBox();
            return g_PowerUpBox;
        }

        public static int GetPowerUpBoxCount()
        {
            return g_PowerUpBox.Count;
        }

        /// <summary>
        /// Looks up a RefreshDevice row by key, loading the table when the cache is empty; null for
        /// a missing key.
        /// </summary>
        public static Tab_RefreshDevice GetRefreshDeviceByID(int sKey)
        {
            if (g_RefreshDevice.Count == 0)
               InitTable_RefreshDevice();
			if(g_RefreshDevice.ContainsKey(sKey))
            	return g_RefreshDevice[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_RefreshDevice dictionary after an on-demand load.
        /// </summary>
        public static Dictionary<int,  Tab_RefreshDevice> GetRefreshDevice()
        {
            if (g_RefreshDevice.Count == 0)
               InitTable_RefreshDevice();
            return g_RefreshDevice;
        }

        public static int GetRefreshDeviceCount()
        {
            return g_RefreshDevice.Count;
        }

        /// <summary>
        /// Returns the RegionEvent row for sKey, or null, loading g_RegionEvent first if needed.
        /// </summary>
        public static Tab_RegionEvent GetRegionEventByID(int sKey)
        {
            if (g_RegionEvent.Count == 0)
               InitTable_RegionEvent();
			if(g_RegionEvent.ContainsKey(sKey))
            	return g_RegionEvent[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_RegionEvent itself, loading it when empty.
        /// </summary>
        public static Dictionary<int,  Tab_RegionEvent> GetRegionEvent()
        {
            if (g_RegionEvent.Count == 0)
               InitTable_RegionEvent();
            return g_RegionEvent;
        }

        public static int GetRegionEventCount()
        {
            return g_RegionEvent.Count;
        }

        /// <summary>
        /// Looks up a RegionEventList row by key after a lazy load.
        /// </summary>
        public static Tab_RegionEventList GetRegionEventListByID(int sKey)
        {
            if (g_RegionEventList.Count == 0)
               InitTable_RegionEventList();
			if(g_RegionEventList.ContainsKey(sKey))
            	return g_RegionEventList[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_RegionEventList cache after loading it if it has no rows.
        /// </summary>
        public static Dictionary<int,  Tab_RegionEventList> GetRegionEventList()
        {
            if (g_RegionEventList.Count == 0)
               InitTable_RegionEventList();
            return g_RegionEventList;
        }

        public static int GetRegionEventListCount()
        {
            return g_RegionEventList.Count;
        }

        /// <summary>
        /// Returns the RegionEventSetting row for sKey, loading the table on demand; an absent key
        /// yields null.
        /// </summary>
        public static Tab_RegionEventSetting GetRegionEventSettingByID(int sKey)
        {
            if (g_RegionEventSetting.Count == 0)
               InitTable_RegionEventSetting();
			if(g_RegionEventSetting.ContainsKey(sKey))
            	return g_RegionEventSetting[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_RegionEventSetting dictionary, loading it first when empty.
        /// </summary>
        public static Dictionary<int,  Tab_RegionEventSetting> GetRegionEventSetting()
        {
            if (g_RegionEventSetting.Count == 0)
               InitTable_RegionEventSetting();
            return g_RegionEventSetting;
        }

        public static int GetRegionEventSettingCount()
        {
            return g_RegionEventSetting.Count;
        }

        /// <summary>
        /// Looks up a SpecialGate row by key, loading g_SpecialGate when it has no rows.
        /// </summary>
        public static Tab_SpecialGate GetSpecialGateByID(int sKey)
        {
            if (g_SpecialGate.Count == 0)
               InitTable_SpecialGate();
			if(g_SpecialGate.ContainsKey(sKey))
            	return g_SpecialGate[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_SpecialGate itself after an on-demand load.
        /// </summary>
        public static Dictionary<int,  Tab_SpecialGate> GetSpecialGate()
        {
            if (g_SpecialGate.Count == 0)
               InitTable_SpecialGate();
            return g_SpecialGate;
        }

        public static int GetSpecialGateCount()
        {
            return g_SpecialGate.Count;
        }

        /// <summary>
        /// Returns the ExchangeRate row for sKey, or null, after a lazy load of g_ExchangeRate.
        /// </summary>
        public static Tab_ExchangeRate GetExchangeRateByID(int sKey)
        {
            if (g_ExchangeRate.Count == 0)
               InitTable_ExchangeRate();
			if(g_ExchangeRate.ContainsKey(sKey))
            	return g_ExchangeRate[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_ExchangeRate cache, loading it first if empty.
        /// </summary>
        public static Dictionary<int,  Tab_ExchangeRate> GetExchangeRate()
        {
            if (g_ExchangeRate.Count == 0)
               InitTable_ExchangeRate();
            return g_ExchangeRate;
        }

        public static int GetExchangeRateCount()
        {
            return g_ExchangeRate.Count;
        }

        /// <summary>
        /// Looks up an HcExchangeRate row by key; this reads g_HcExchangeRate, not g_ExchangeRate,
        /// and loads it on demand.
        /// </summary>
        public static Tab_HcExchangeRate GetHcExchangeRateByID(int sKey)
        {
            if (g_HcExchangeRate.Count == 0)
               InitTable_HcExchangeRate();
			if(g_HcExchangeRate.ContainsKey(sKey))
            	return g_HcExchangeRate[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_HcExchangeRate dictionary after loading it when empty.
        /// </summary>
        public static Dictionary<int,  Tab_HcExchangeRate> GetHcExchangeRate()
        {
            if (g_HcExchangeRate.Count == 0)
               InitTable_HcExchangeRate();
            return g_HcExchangeRate;
        }

        public static int GetHcExchangeRateCount()
        {
            return g_HcExchangeRate.Count;
        }

        /// <summary>
        /// Returns the Privilege row for sKey, loading g_Privilege first if it has no rows; null
        /// for an absent key.
        /// </summary>
        public static Tab_Privilege GetPrivilegeByID(int sKey)
        {
            if (g_Privilege.Count == 0)
               InitTable_Privilege();
			if(g_Privilege.ContainsKey(sKey))
            	return g_Privilege[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_Privilege itself after a lazy load.
        /// </summary>
        public static Dictionary<int,  Tab_Privilege> GetPrivilege()
        {
            if (g_Privilege.Count == 0)
               InitTable_Privilege();
            return g_Privilege;
        }

        public static int GetPrivilegeCount()
        {
            return g_Privilege.Count;
        }

        /// <summary>
        /// Looks up a Shop row by key after loading g_Shop if needed.
        /// </summary>
        public static Tab_Shop GetShopByID(int sKey)
        {
            if (g_Shop.Count == 0)
               InitTable_Shop();
			if(g_Shop.ContainsKey(sKey))
            	return g_Shop[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_Shop cache, loading it when empty.
        /// </summary>
        public static Dictionary<int,  Tab_Shop> GetShop()
        {
            if (g_Shop.Count == 0)
               InitTable_Shop();
            return g_Shop;
        }

        public static int GetShopCount()
        {
            return g_Shop.Count;
        }

        /// <summary>
        /// Returns the ShopItem row for sKey, or null; g_ShopItem is loaded on its own, separately
        /// from g_Shop.
        /// </summary>
        public static Tab_ShopItem GetShopItemByID(int sKey)
        {
            if (g_ShopItem.Count == 0)
               InitTable_ShopItem();
			if(g_ShopItem.ContainsKey(sKey))
            	return g_ShopItem[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_ShopItem dictionary after an on-demand load.
        /// </summary>
        public static Dictionary<int,  Tab_ShopItem> GetShopItem()
        {
            if (g_ShopItem.Count == 0)
               InitTable_ShopItem();
            return g_ShopItem;
        }

        public static int GetShopItemCount()
        {
            return g_ShopItem.Count;
        }

        /// <summary>
        /// Looks up a Vip row by key, loading the table when the cache is empty.
        /// </summary>
        public static Tab_Vip GetVipByID(int sKey)
        {
            if (g_Vip.Count == 0)
               InitTable_Vip();
			if(g_Vip.ContainsKey(sKey))
            	return g_Vip[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_Vip itself, loading it first if it has no rows.
        /// </summary>
        public static Dictionary<int,  Tab_Vip> GetVip()
        {
            if (g_Vip.Count == 0)
               InitTable_Vip();
            return g_Vip;
        }

        public static int GetVipCount()
        {
            return g_Vip.Count;
        }

        /// <summary>
        /// Returns the Item row for sKey after a lazy load of g_Item; a missing key gives null.
        /// </summary>
        public static Tab_Item GetItemByID(int sKey)
        {
            if (g_Item.Count == 0)
               InitTable_Item();
			if(g_Item.ContainsKey(sKey))
            	return g_Item[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_Item cache after loading it when empty.
        /// </summary>
        public static Dictionary<int,  Tab_Item> GetItem()
        {
            if (g_Item.Count == 0)
               InitTable_Item();
            return g_Item;
        }

        public static int GetItemCount()
        {
            return g_Item.Count;
        }

        /// <summary>
        /// Looks up an ItemBook row by key, loading the table on demand.
        /// </summary>
        public static Tab_ItemBook GetItemBookByID(int sKey)
        {
            if (g_ItemBook.Count == 0)
               InitTable_ItemBook();
			if(g_ItemBook.ContainsKey(sKey))
            	return g_ItemBook[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_ItemBook dictionary, loading it first when needed.
        /// </summary>
        public static Dictionary<int,  Tab_ItemBook> GetItemBook()
        {
            if (g_ItemBook.Count == 0)
               InitTable_ItemBook();
            return g_ItemBook;
        }

        public static int GetItemBookCount()
        {
            return g_ItemBook.Count;
        }

        /// <summary>
        /// Returns the SkillDekaron row for sKey, or null, after loading g_SkillDekaron if it is
        /// empty.
        /// </summary>
        public static Tab_SkillDekaron GetSkillDekaronByID(int sKey)
        {
            if (g_SkillDekaron.Count == 0)
               InitTable_SkillDekaron();
			if(g_SkillDekaron.ContainsKey(sKey))
            	return g_SkillDekaron[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_SkillDekaron itself after an on-demand load.
        /// </summary>
        public static Dictionary<int,  Tab_SkillDekaron> GetSkillDekaron()
        {
            if (g_SkillDekaron.Count == 0)
               InitTable_SkillDekaron();
            return g_SkillDekaron;
        }

        public static int GetSkillDekaronCount()
        {
            return g_SkillDekaron.Count;
        }

        /// <summary>
        /// Looks up a ResourcesProduction row by key after a lazy load; an absent key yields null.
        /// </summary>
        public static Tab_ResourcesProduction GetResourcesProductionByID(int sKey)
        {
            if (g_ResourcesProduction.Count == 0)
               InitTable_ResourcesProduction();
			if(g_ResourcesProduction.ContainsKey(sKey))
            	return g_ResourcesProduction[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_ResourcesProduction cache, loading it when empty.
        /// </summary>
        public static Dictionary<int,  Tab_ResourcesProduction> GetResourcesProduction()
        {
            if (g_ResourcesProduction.Count == 0)
               InitTable_ResourcesProduction();
            return g_ResourcesProduction;
        }

        public static int GetResourcesProductionCount()
        {
            return g_ResourcesProduction.Count;
        }

        /// <summary>
        /// Returns the ResourcesSetting row for sKey, loading g_ResourcesSetting on demand.
        /// </summary>
        public static Tab_ResourcesSetting GetResourcesSettingByID(int sKey)
        {
            if (g_ResourcesSetting.Count == 0)
               InitTable_ResourcesSetting();
			if(g_ResourcesSetting.ContainsKey(sKey))
            	return g_ResourcesSetting[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_ResourcesSetting dictionary after loading it if it has no rows.
        /// </summary>
        public static Dictionary<int,  Tab_ResourcesSetting> GetResourcesSetting()
        {
            if (g_ResourcesSetting.Count == 0)
               InitTable_ResourcesSetting();
            return g_ResourcesSetting;
        }

        public static int GetResourcesSettingCount()
        {
            return g_ResourcesSetting.Count;
        }

        /// <summary>
        /// Looks up a Skill row by key, loading g_Skill first when empty; null for a key not
        /// present.
        /// </summary>
        public static Tab_Skill GetSkillByID(int sKey)
        {
            if (g_Skill.Count == 0)
               InitTable_Skill();
			if(g_Skill.ContainsKey(sKey))
            	return g_Skill[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_Skill itself after a lazy load.
        /// </summary>
        public static Dictionary<int,  Tab_Skill> GetSkill()
        {
            if (g_Skill.Count == 0)
               InitTable_Skill();
            return g_Skill;
        }

        public static int GetSkillCount()
        {
            return g_Skill.Count;
        }

        /// <summary>
        /// Returns the AI row for sKey from g_AI, which is separate from g_AIData, loading it on
        /// demand.
        /// </summary>
        public static Tab_AI GetAIByID(int sKey)
        {
            if (g_AI.Count == 0)
               InitTable_AI();
			if(g_AI.ContainsKey(sKey))
            	return g_AI[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_AI cache after loading it when empty.
        /// </summary>
        public static Dictionary<int,  Tab_AI> GetAI()
        {
            if (g_AI.Count == 0)
               InitTable_AI();
            return g_AI;
        }

        public static int GetAICount()
        {
            return g_AI.Count;
        }

        /// <summary>
        /// Looks up an NpcSkillItemTemplate row by key after an on-demand load; null when absent.
        /// </summary>
        public static Tab_NpcSkillItemTemplate GetNpcSkillItemTemplateByID(int sKey)
        {
            if (g_NpcSkillItemTemplate.Count == 0)
               InitTable_NpcSkillItemTemplate();
			if(g_NpcSkillItemTemplate.ContainsKey(sKey))
            	return g_NpcSkillItemTemplate[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_NpcSkillItemTemplate dictionary, loading it first if needed.
        /// </summary>
        public static Dictionary<int,  Tab_NpcSkillItemTemplate> GetNpcSkillItemTemplate()
        {
            if (g_NpcSkillItemTemplate.Count == 0)
               InitTable_NpcSkillItemTemplate();
            return g_NpcSkillItemTemplate;
        }

        public static int GetNpcSkillItemTemplateCount()
        {
            return g_NpcSkillItemTemplate.Count;
        }

        /// <summary>
        /// Returns the NpcUnitAttribute row for sKey, or null, after loading g_NpcUnitAttribute
        /// when it is empty.
        /// </summary>
        public static Tab_NpcUnitAttribute GetNpcUnitAttributeByID(int sKey)
        {
            if (g_NpcUnitAttribute.Count == 0)
               InitTable_NpcUnitAttribute();
			if(g_NpcUnitAttribute.ContainsKey(sKey))
            	return g_NpcUnitAttribute[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_NpcUnitAttribute itself after a lazy load.
        /// </summary>
        public static Dictionary<int,  Tab_NpcUnitAttribute> GetNpcUnitAttribute()
        {
            if (g_NpcUnitAttribute.Count == 0)
               InitTable_NpcUnitAttribute();
            return g_NpcUnitAttribute;
        }

        public static int GetNpcUnitAttributeCount()
        {
            return g_NpcUnitAttribute.Count;
        }

        /// <summary>
        /// Looks up a PlayerUnitAttribute row by key. A lazy load here also re-registers every key
        /// with PlayerCharactersInfo through InitTable_PlayerUnitAttribute.
        /// </summary>
        public static Tab_PlayerUnitAttribute GetPlayerUnitAttributeByID(int sKey)
        {
            if (g_PlayerUnitAttribute.Count == 0)
               InitTable_PlayerUnitAttribute();
			if(g_PlayerUnitAttribute.ContainsKey(sKey))
            	return g_PlayerUnitAttribute[sKey];
			return null;
        }

        /// <summary>
        /// Returns the shared g_PlayerUnitAttribute cache, loading it, with the same key
        /// registration, when empty.
        /// </summary>
        public static Dictionary<int,  Tab_PlayerUnitAttribute> GetPlayerUnitAttribute()
        {
            if (g_PlayerUnitAttribute.Count == 0)
               InitTable_PlayerUnitAttribute();
            return g_PlayerUnitAttribute;
        }

        public static int GetPlayerUnitAttributeCount()
        {
            return g_PlayerUnitAttribute.Count;
        }

        /// <summary>
        /// Returns the PowerLevelData row for sKey after loading g_PowerLevelData if it has no
        /// rows; null for an absent key.
        /// </summary>
        public static Tab_PowerLevelData GetPowerLevelDataByID(int sKey)
        {
            if (g_PowerLevelData.Count == 0)
               InitTable_PowerLevelData();
			if(g_PowerLevelData.ContainsKey(sKey))
            	return g_PowerLevelData[sKey];
			return null;
        }

        /// <summary>
        /// Returns the live g_PowerLevelData dictionary after an on-demand load.
        /// </summary>
        public static Dictionary<int,  Tab_PowerLevelData> GetPowerLevelData()
        {
            if (g_PowerLevelData.Count == 0)
               InitTable_PowerLevelData();
            return g_PowerLevelData;
        }

        public static int GetPowerLevelDataCount()
        {
            return g_PowerLevelData.Count;
        }

        /// <summary>
        /// Looks up a UnitTemplate row by key, loading the table when the cache is empty.
        /// </summary>
        public static Tab_UnitTemplate GetUnitTemplateByID(int sKey)
        {
            if (g_UnitTemplate.Count == 0)
               InitTable_UnitTemplate();
			if(g_UnitTemplate.ContainsKey(sKey))
            	return g_UnitTemplate[sKey];
			return null;
        }

        /// <summary>
        /// Returns g_UnitTemplate itself, loading it first if needed.
        /// </summary>
        public static Dictionary<int,  Tab_UnitTemplate> GetUnitTemplate()
        {
            if (g_UnitTemplate.Count == 0)
               InitTable_UnitTemplate();
            return g_UnitTemplate;
        }

        /// <summary>
        /// Count only, with no load; it reads 0 until InitTable or another getter has filled the
        /// cache.
        /// </summary>
        public static int GetUnitTemplateCount()
        {
            return g_UnitTemplate.Count;
        }

        /// <summary>
        /// Here key is a position in g_Gift, not an id read from the data, so valid values run from
        /// 0 to Count - 1. For example, with three gifts the keys 0, 1 and 2 return rows, while 3
        /// or -1 return null.
        /// </summary>
        public static Table_Gift GetGiftByID(int key)
        {
            if (g_Gift.Count == 0)
               InitTable_Gift();
			// The range check replaces the ArgumentOutOfRangeException the list indexer would
			// throw for an out-of-range position.
			if(key >= 0 && key < g_Gift.Count)
            	return g_Gift[key];
			return null;
        }

        /// <summary>
        /// Returns the live gift list after loading it if empty; callers that add or remove entries
        /// shift the positions GetGiftByID uses.
        /// </summary>
        public static List<Table_Gift> GetGift()
        {
            if (g_Gift.Count == 0)
               InitTable_Gift();
            return g_Gift;
        }

        /// <summary>
        /// Reports the list size without triggering a load, so it is 0 before gifts are first
        /// loaded or after a load that found none.
        /// </summary>
        public static int GetGiftCount()
        {
            return g_Gift.Count;
        }
    }
}
