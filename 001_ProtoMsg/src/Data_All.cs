/*
 * Declares protobuf-net message contracts for a set of data tables. Data_All holds one repeated
 * list per table type under field numbers 1 to 67; Data_AIBack and Data_AIDataBack each carry a
 * single list under field 1; T_AI is one row with two string fields. On read, the serializer fills
 * each get-only list by adding decoded rows to the list instance the object already owns, and on
 * write it emits every element of every list under that list's number. All four classes implement
 * IExtensible with a lazily created store, so fields a contract does not know survive a read-write
 * cycle. Field numbers, not property names, bind bytes to properties, so stored or sent data
 * depends on those numbers staying as they are.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ProtoMsg
{
    /// <summary>
    /// Serializable also marks the type for .NET runtime serialization, and the contract Name is
    /// the message name protobuf-net uses when it emits a schema. The class is a set of independent
    /// lists with no links enforced between them, so any relation between rows of different tables
    /// is up to the code that reads them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Data_All")]
    public class Data_All : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields that arrived on the wire with numbers this contract does not declare. It
        /// stays null until GetExtensionObject is asked to create it, so a message with no unknown
        /// fields carries no extra object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// Each list is created once per instance, and because the field is readonly the reference
		/// never changes. Callers add, remove or clear rows on this same list, and any code holding
		/// the reference keeps seeing the current contents.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_AI> _table_Ai = new global::System.Collections.Generic.List<ProtoMsg.T_AI>();
		/// <summary>
		/// Elements are embedded messages, so each T_AI row is written as its own length-delimited
		/// field-1 entry. A list of three rows yields three such entries, and an empty list writes
		/// no bytes at all. Packed encoding does not apply to message elements.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"table_Ai", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_AI> table_Ai
		{
			// With no setter, protobuf-net reads the existing list through this getter and appends
			// decoded rows to it. Merging a second payload into the same object therefore keeps
			// both sets: 2 rows already present plus 3 decoded gives 5, with no de-duplication.
			get { return _table_Ai; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_AIData> _table_AiData = new global::System.Collections.Generic.List<ProtoMsg.T_AIData>();
		/// <summary>
		/// Rows of this type sit under tag 2 here. The standalone Data_AIDataBack carries the same
		/// element type under tag 1, so for this table the two messages cannot be read as each
		/// other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"table_AiData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_AIData> table_AiData
		{
			get { return _table_AiData; }
		}
		
		/// <summary>
		/// Every member of this class follows one pattern: a readonly list, a get-only property,
		/// and the next consecutive tag. Only the element type and number differ, so adding a table
		/// means repeating this trio with a new type and an unused number.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_AnimationEffect> _table_AnimationEffect = new global::System.Collections.Generic.List<ProtoMsg.T_AnimationEffect>();
		[global::ProtoBuf.ProtoMember(3, Name=@"table_AnimationEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_AnimationEffect> table_AnimationEffect
		{
			get { return _table_AnimationEffect; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Arena> _table_Arena = new global::System.Collections.Generic.List<ProtoMsg.T_Arena>();
		[global::ProtoBuf.ProtoMember(4, Name=@"table_Arena", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Arena> table_Arena
		{
			get { return _table_Arena; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Buffer> _table_Buffer = new global::System.Collections.Generic.List<ProtoMsg.T_Buffer>();
		[global::ProtoBuf.ProtoMember(5, Name=@"table_Buffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Buffer> table_Buffer
		{
			get { return _table_Buffer; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_CameraEffect> _table_CameraEffect = new global::System.Collections.Generic.List<ProtoMsg.T_CameraEffect>();
		[global::ProtoBuf.ProtoMember(6, Name=@"table_CameraEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_CameraEffect> table_CameraEffect
		{
			get { return _table_CameraEffect; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Chapter> _table_Chapter = new global::System.Collections.Generic.List<ProtoMsg.T_Chapter>();
		[global::ProtoBuf.ProtoMember(7, Name=@"table_Chapter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Chapter> table_Chapter
		{
			get { return _table_Chapter; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Dialogue> _table_Dialogue = new global::System.Collections.Generic.List<ProtoMsg.T_Dialogue>();
		[global::ProtoBuf.ProtoMember(8, Name=@"table_Dialogue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Dialogue> table_Dialogue
		{
			get { return _table_Dialogue; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Draw> _table_Draw = new global::System.Collections.Generic.List<ProtoMsg.T_Draw>();
		[global::ProtoBuf.ProtoMember(9, Name=@"table_Draw", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Draw> table_Draw
		{
			get { return _table_Draw; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_DropGroup> _table_DropGroup = new global::System.Collections.Generic.List<ProtoMsg.T_DropGroup>();
		[global::ProtoBuf.ProtoMember(10, Name=@"table_DropGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_DropGroup> table_DropGroup
		{
			get { return _table_DropGroup; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_DropSetting> _table_DropSetting = new global::System.Collections.Generic.List<ProtoMsg.T_DropSetting>();
		[global::ProtoBuf.ProtoMember(11, Name=@"table_DropSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_DropSetting> table_DropSetting
		{
			get { return _table_DropSetting; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_DynamicTextEffect> _table_DynamicTextEffect = new global::System.Collections.Generic.List<ProtoMsg.T_DynamicTextEffect>();
		[global::ProtoBuf.ProtoMember(12, Name=@"table_DynamicTextEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_DynamicTextEffect> table_DynamicTextEffect
		{
			get { return _table_DynamicTextEffect; }
		}
		
		/// <summary>
		/// The element type name is used exactly as declared. Any rename of a type or property must
		/// keep the ProtoMember number, or existing payloads will no longer map onto it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_EffectOperater> _table_EffectOperater = new global::System.Collections.Generic.List<ProtoMsg.T_EffectOperater>();
		[global::ProtoBuf.ProtoMember(13, Name=@"table_EffectOperater", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_EffectOperater> table_EffectOperater
		{
			get { return _table_EffectOperater; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_EffectSequence> _table_EffectSequence = new global::System.Collections.Generic.List<ProtoMsg.T_EffectSequence>();
		[global::ProtoBuf.ProtoMember(14, Name=@"table_EffectSequence", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_EffectSequence> table_EffectSequence
		{
			get { return _table_EffectSequence; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_ExchangeRate> _table_ExchangeRate = new global::System.Collections.Generic.List<ProtoMsg.T_ExchangeRate>();
		[global::ProtoBuf.ProtoMember(15, Name=@"table_ExchangeRate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_ExchangeRate> table_ExchangeRate
		{
			get { return _table_ExchangeRate; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Fog> _table_Fog = new global::System.Collections.Generic.List<ProtoMsg.T_Fog>();
		/// <summary>
		/// From tag 16 on, each element's field key takes two bytes instead of one. The key is the
		/// tag shifted left three bits plus wire type 2: tag 15 gives 122, which fits one varint
		/// byte, while tag 16 gives 130, which needs two. Only the first fifteen tables get the
		/// one-byte key.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, Name=@"table_Fog", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Fog> table_Fog
		{
			get { return _table_Fog; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_FogGroup> _table_FogGroup = new global::System.Collections.Generic.List<ProtoMsg.T_FogGroup>();
		[global::ProtoBuf.ProtoMember(17, Name=@"table_FogGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_FogGroup> table_FogGroup
		{
			get { return _table_FogGroup; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_FunctionResist> _table_FunctionResist = new global::System.Collections.Generic.List<ProtoMsg.T_FunctionResist>();
		[global::ProtoBuf.ProtoMember(18, Name=@"table_FunctionResist", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_FunctionResist> table_FunctionResist
		{
			get { return _table_FunctionResist; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_GameConfig> _table_GameConfig = new global::System.Collections.Generic.List<ProtoMsg.T_GameConfig>();
		[global::ProtoBuf.ProtoMember(19, Name=@"table_GameConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_GameConfig> table_GameConfig
		{
			get { return _table_GameConfig; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Gate> _table_Gate = new global::System.Collections.Generic.List<ProtoMsg.T_Gate>();
		/// <summary>
		/// Each number appears only once in this class. protobuf-net rejects a type whose members
		/// share a number when it first builds its model, so a member copied without changing its
		/// number fails at runtime, not at compile time.
		/// </summary>
		[global::ProtoBuf.ProtoMember(20, Name=@"table_Gate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Gate> table_Gate
		{
			get { return _table_Gate; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Gift> _table_Gift = new global::System.Collections.Generic.List<ProtoMsg.T_Gift>();
		[global::ProtoBuf.ProtoMember(21, Name=@"table_Gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Gift> table_Gift
		{
			get { return _table_Gift; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_HcExchangeRate> _table_HcExchangeRate = new global::System.Collections.Generic.List<ProtoMsg.T_HcExchangeRate>();
		[global::ProtoBuf.ProtoMember(22, Name=@"table_HcExchangeRate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_HcExchangeRate> table_HcExchangeRate
		{
			get { return _table_HcExchangeRate; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Icon> _table_Icon = new global::System.Collections.Generic.List<ProtoMsg.T_Icon>();
		[global::ProtoBuf.ProtoMember(23, Name=@"table_Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Icon> table_Icon
		{
			get { return _table_Icon; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Item> _table_Item = new global::System.Collections.Generic.List<ProtoMsg.T_Item>();
		/// <summary>
		/// Each property is bound to its own number alone. The order of declarations does not
		/// affect decoding, since protobuf-net matches incoming fields by number and writes members
		/// in ascending tag order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(24, Name=@"table_Item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Item> table_Item
		{
			get { return _table_Item; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_ItemBook> _table_ItemBook = new global::System.Collections.Generic.List<ProtoMsg.T_ItemBook>();
		[global::ProtoBuf.ProtoMember(25, Name=@"table_ItemBook", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_ItemBook> table_ItemBook
		{
			get { return _table_ItemBook; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_ItemGroup> _table_ItemGroup = new global::System.Collections.Generic.List<ProtoMsg.T_ItemGroup>();
		[global::ProtoBuf.ProtoMember(26, Name=@"table_ItemGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_ItemGroup> table_ItemGroup
		{
			get { return _table_ItemGroup; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Languages> _table_Languages = new global::System.Collections.Generic.List<ProtoMsg.T_Languages>();
		[global::ProtoBuf.ProtoMember(27, Name=@"table_Languages", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Languages> table_Languages
		{
			get { return _table_Languages; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_MaterialSet> _table_MaterialSet = new global::System.Collections.Generic.List<ProtoMsg.T_MaterialSet>();
		[global::ProtoBuf.ProtoMember(28, Name=@"table_MaterialSet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_MaterialSet> table_MaterialSet
		{
			get { return _table_MaterialSet; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Missile> _table_Missile = new global::System.Collections.Generic.List<ProtoMsg.T_Missile>();
		[global::ProtoBuf.ProtoMember(29, Name=@"table_Missile", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Missile> table_Missile
		{
			get { return _table_Missile; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_music> _table_music = new global::System.Collections.Generic.List<ProtoMsg.T_music>();
		/// <summary>
		/// Unlike its neighbours, this member and its Name are lower case. The Name string only
		/// affects schema output; the binary form binds by the number 30, so changing the case
		/// would leave stored bytes readable.
		/// </summary>
		[global::ProtoBuf.ProtoMember(30, Name=@"table_music", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_music> table_music
		{
			get { return _table_music; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_NpcSkillItemTemplate> _table_NpcSkillItemTemplate = new global::System.Collections.Generic.List<ProtoMsg.T_NpcSkillItemTemplate>();
		[global::ProtoBuf.ProtoMember(31, Name=@"table_NpcSkillItemTemplate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_NpcSkillItemTemplate> table_NpcSkillItemTemplate
		{
			get { return _table_NpcSkillItemTemplate; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_NpcTeam> _table_NpcTeam = new global::System.Collections.Generic.List<ProtoMsg.T_NpcTeam>();
		[global::ProtoBuf.ProtoMember(32, Name=@"table_NpcTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_NpcTeam> table_NpcTeam
		{
			get { return _table_NpcTeam; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_NpcUnitAttribute> _table_NpcUnitAttribute = new global::System.Collections.Generic.List<ProtoMsg.T_NpcUnitAttribute>();
		[global::ProtoBuf.ProtoMember(33, Name=@"table_NpcUnitAttribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_NpcUnitAttribute> table_NpcUnitAttribute
		{
			get { return _table_NpcUnitAttribute; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_PlayerUnitAttribute> _table_PlayerUnitAttribute = new global::System.Collections.Generic.List<ProtoMsg.T_PlayerUnitAttribute>();
		[global::ProtoBuf.ProtoMember(34, Name=@"table_PlayerUnitAttribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_PlayerUnitAttribute> table_PlayerUnitAttribute
		{
			get { return _table_PlayerUnitAttribute; }
		}
		
		/// <summary>
		/// List&lt;T&gt; allows several concurrent readers but no writer alongside them. Filling or
		/// merging into these tables while other threads read them therefore needs outside locking.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_PowerLevelData> _table_PowerLevelData = new global::System.Collections.Generic.List<ProtoMsg.T_PowerLevelData>();
		[global::ProtoBuf.ProtoMember(35, Name=@"table_PowerLevelData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_PowerLevelData> table_PowerLevelData
		{
			get { return _table_PowerLevelData; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_PowerUpBox> _table_PowerUpBox = new global::System.Collections.Generic.List<ProtoMsg.T_PowerUpBox>();
		[global::ProtoBuf.ProtoMember(36, Name=@"table_PowerUpBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_PowerUpBox> table_PowerUpBox
		{
			get { return _table_PowerUpBox; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_PrefabEffectChange> _table_PrefabEffectChange = new global::System.Collections.Generic.List<ProtoMsg.T_PrefabEffectChange>();
		[global::ProtoBuf.ProtoMember(37, Name=@"table_PrefabEffectChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_PrefabEffectChange> table_PrefabEffectChange
		{
			get { return _table_PrefabEffectChange; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Privilege> _table_Privilege = new global::System.Collections.Generic.List<ProtoMsg.T_Privilege>();
		[global::ProtoBuf.ProtoMember(38, Name=@"table_Privilege", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Privilege> table_Privilege
		{
			get { return _table_Privilege; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_RandomName> _table_RandomName = new global::System.Collections.Generic.List<ProtoMsg.T_RandomName>();
		[global::ProtoBuf.ProtoMember(39, Name=@"table_RandomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_RandomName> table_RandomName
		{
			get { return _table_RandomName; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_RefreshDevice> _table_RefreshDevice = new global::System.Collections.Generic.List<ProtoMsg.T_RefreshDevice>();
		[global::ProtoBuf.ProtoMember(40, Name=@"table_RefreshDevice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_RefreshDevice> table_RefreshDevice
		{
			get { return _table_RefreshDevice; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_RegionEvent> _table_RegionEvent = new global::System.Collections.Generic.List<ProtoMsg.T_RegionEvent>();
		[global::ProtoBuf.ProtoMember(41, Name=@"table_RegionEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_RegionEvent> table_RegionEvent
		{
			get { return _table_RegionEvent; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_RegionEventList> _table_RegionEventList = new global::System.Collections.Generic.List<ProtoMsg.T_RegionEventList>();
		[global::ProtoBuf.ProtoMember(42, Name=@"table_RegionEventList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_RegionEventList> table_RegionEventList
		{
			get { return _table_RegionEventList; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_RegionEventSetting> _table_RegionEventSetting = new global::System.Collections.Generic.List<ProtoMsg.T_RegionEventSetting>();
		[global::ProtoBuf.ProtoMember(43, Name=@"table_RegionEventSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_RegionEventSetting> table_RegionEventSetting
		{
			get { return _table_RegionEventSetting; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_ResourcesProduction> _table_ResourcesProduction = new global::System.Collections.Generic.List<ProtoMsg.T_ResourcesProduction>();
		[global::ProtoBuf.ProtoMember(44, Name=@"table_ResourcesProduction", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_ResourcesProduction> table_ResourcesProduction
		{
			get { return _table_ResourcesProduction; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_ResourcesSetting> _table_ResourcesSetting = new global::System.Collections.Generic.List<ProtoMsg.T_ResourcesSetting>();
		[global::ProtoBuf.ProtoMember(45, Name=@"table_ResourcesSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_ResourcesSetting> table_ResourcesSetting
		{
			get { return _table_ResourcesSetting; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_SceneEffect> _table_SceneEffect = new global::System.Collections.Generic.List<ProtoMsg.T_SceneEffect>();
		[global::ProtoBuf.ProtoMember(46, Name=@"table_SceneEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_SceneEffect> table_SceneEffect
		{
			get { return _table_SceneEffect; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_SensitiveWord> _table_SensitiveWord = new global::System.Collections.Generic.List<ProtoMsg.T_SensitiveWord>();
		[global::ProtoBuf.ProtoMember(47, Name=@"table_SensitiveWord", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_SensitiveWord> table_SensitiveWord
		{
			get { return _table_SensitiveWord; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Shop> _table_Shop = new global::System.Collections.Generic.List<ProtoMsg.T_Shop>();
		[global::ProtoBuf.ProtoMember(48, Name=@"table_Shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Shop> table_Shop
		{
			get { return _table_Shop; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_ShopItem> _table_ShopItem = new global::System.Collections.Generic.List<ProtoMsg.T_ShopItem>();
		[global::ProtoBuf.ProtoMember(49, Name=@"table_ShopItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_ShopItem> table_ShopItem
		{
			get { return _table_ShopItem; }
		}
		
		/// <summary>
		/// Nothing in this class indexes rows by any key. Finding a row by an ID field means a
		/// linear scan of the list, and a list can hold several rows that share the same ID.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Skill> _table_Skill = new global::System.Collections.Generic.List<ProtoMsg.T_Skill>();
		[global::ProtoBuf.ProtoMember(50, Name=@"table_Skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Skill> table_Skill
		{
			get { return _table_Skill; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_SkillAction> _table_SkillAction = new global::System.Collections.Generic.List<ProtoMsg.T_SkillAction>();
		[global::ProtoBuf.ProtoMember(51, Name=@"table_SkillAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_SkillAction> table_SkillAction
		{
			get { return _table_SkillAction; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_SkillBehavior> _table_SkillBehavior = new global::System.Collections.Generic.List<ProtoMsg.T_SkillBehavior>();
		[global::ProtoBuf.ProtoMember(52, Name=@"table_SkillBehavior", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_SkillBehavior> table_SkillBehavior
		{
			get { return _table_SkillBehavior; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorLvUp> _table_SkillBehaviorLvUp = new global::System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorLvUp>();
		[global::ProtoBuf.ProtoMember(53, Name=@"table_SkillBehaviorLvUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_SkillBehaviorLvUp> table_SkillBehaviorLvUp
		{
			get { return _table_SkillBehaviorLvUp; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorPara> _table_SkillBehaviorPara = new global::System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorPara>();
		[global::ProtoBuf.ProtoMember(54, Name=@"table_SkillBehaviorPara", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_SkillBehaviorPara> table_SkillBehaviorPara
		{
			get { return _table_SkillBehaviorPara; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_SkillCommond> _table_SkillCommond = new global::System.Collections.Generic.List<ProtoMsg.T_SkillCommond>();
		[global::ProtoBuf.ProtoMember(55, Name=@"table_SkillCommond", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_SkillCommond> table_SkillCommond
		{
			get { return _table_SkillCommond; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_SkillDamp> _table_SkillDamp = new global::System.Collections.Generic.List<ProtoMsg.T_SkillDamp>();
		[global::ProtoBuf.ProtoMember(56, Name=@"table_SkillDamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_SkillDamp> table_SkillDamp
		{
			get { return _table_SkillDamp; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_SkillDekaron> _table_SkillDekaron = new global::System.Collections.Generic.List<ProtoMsg.T_SkillDekaron>();
		[global::ProtoBuf.ProtoMember(57, Name=@"table_SkillDekaron", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_SkillDekaron> table_SkillDekaron
		{
			get { return _table_SkillDekaron; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_SkillEvent> _table_SkillEvent = new global::System.Collections.Generic.List<ProtoMsg.T_SkillEvent>();
		[global::ProtoBuf.ProtoMember(58, Name=@"table_SkillEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_SkillEvent> table_SkillEvent
		{
			get { return _table_SkillEvent; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_SkillShape> _table_SkillShape = new global::System.Collections.Generic.List<ProtoMsg.T_SkillShape>();
		[global::ProtoBuf.ProtoMember(59, Name=@"table_SkillShape", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_SkillShape> table_SkillShape
		{
			get { return _table_SkillShape; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_SpecialGate> _table_SpecialGate = new global::System.Collections.Generic.List<ProtoMsg.T_SpecialGate>();
		[global::ProtoBuf.ProtoMember(60, Name=@"table_SpecialGate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_SpecialGate> table_SpecialGate
		{
			get { return _table_SpecialGate; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Story> _table_Story = new global::System.Collections.Generic.List<ProtoMsg.T_Story>();
		[global::ProtoBuf.ProtoMember(61, Name=@"table_Story", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Story> table_Story
		{
			get { return _table_Story; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_UIRoot> _table_UIRoot = new global::System.Collections.Generic.List<ProtoMsg.T_UIRoot>();
		/// <summary>
		/// Rows keep the order in which they were decoded, which is the order in which they were
		/// written. Nothing here sorts or groups them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(62, Name=@"table_UIRoot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_UIRoot> table_UIRoot
		{
			get { return _table_UIRoot; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_UnitTemplate> _table_UnitTemplate = new global::System.Collections.Generic.List<ProtoMsg.T_UnitTemplate>();
		[global::ProtoBuf.ProtoMember(63, Name=@"table_UnitTemplate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_UnitTemplate> table_UnitTemplate
		{
			get { return _table_UnitTemplate; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Vip> _table_Vip = new global::System.Collections.Generic.List<ProtoMsg.T_Vip>();
		[global::ProtoBuf.ProtoMember(64, Name=@"table_Vip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_Vip> table_Vip
		{
			get { return _table_Vip; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_WeatherDefine> _table_WeatherDefine = new global::System.Collections.Generic.List<ProtoMsg.T_WeatherDefine>();
		[global::ProtoBuf.ProtoMember(65, Name=@"table_WeatherDefine", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_WeatherDefine> table_WeatherDefine
		{
			get { return _table_WeatherDefine; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_WeatherGroup> _table_WeatherGroup = new global::System.Collections.Generic.List<ProtoMsg.T_WeatherGroup>();
		[global::ProtoBuf.ProtoMember(66, Name=@"table_WeatherGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_WeatherGroup> table_WeatherGroup
		{
			get { return _table_WeatherGroup; }
		}
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_WeatherSequence> _table_WeatherSequence = new global::System.Collections.Generic.List<ProtoMsg.T_WeatherSequence>();
		/// <summary>
		/// Tag 67 is the highest number in use. A new table must take a number not used here, 68 or
		/// above, rather than reuse or renumber an existing one, because bytes already written keep
		/// their old numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(67, Name=@"table_WeatherSequence", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_WeatherSequence> table_WeatherSequence
		{
			get { return _table_WeatherSequence; }
		}
  
		/// <summary>
		/// Because this is an explicit interface implementation, it is reachable only through an
		/// IExtensible reference. protobuf-net calls it to store and replay unknown fields. When
		/// createIfMissing is false it returns the current store, which may be null; when it is
		/// true it creates the store and assigns it to extensionObject through the ref.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries only the T_AI table, under the same number and element type as Data_All.table_Ai.
	/// Bytes written from a Data_AIBack therefore decode as a Data_All whose table_Ai holds those
	/// rows, with every other list left empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Data_AIBack")]
	public class Data_AIBack : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// In the reverse direction, Data_All bytes read as this type put table_Ai into the list
		/// below. Fields 2 to 67 land here as unknown fields and are written back out unchanged on
		/// the next serialize.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// This list belongs only to this instance and is separate from any Data_All list. Moving
		/// rows from one to the other takes an explicit Add or AddRange on the target list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_AI> _table_Ai = new global::System.Collections.Generic.List<ProtoMsg.T_AI>();
		/// <summary>
		/// Tag 1 matches Data_All.table_Ai. Keeping this number equal to that one is what lets the
		/// two messages share bytes for this table.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"table_Ai", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_AI> table_Ai
		{
			get { return _table_Ai; }
		}
  
		/// <summary>
		/// Behaves the same as in Data_All: the store is created on first demand, and unknown
		/// fields are kept per instance.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One row of the table_Ai lists, holding two optional strings under tags 1 and 2. Fields from
	/// a newer contract are kept in its extension store.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"T_AI")]
	public class T_AI : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Unknown fields of a single row are kept here, separately from those of the enclosing
		/// message.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// The initialiser gives an empty string, so a freshly built row has no null ID, and
		/// neither does a decoded row whose data omitted field 1.
		/// </summary>
		private string _m_ID = "";
		/// <summary>
		/// With IsRequired false and DefaultValue(""), protobuf-net skips writing a value equal to
		/// the default, and a missing field leaves the initialiser's value. A row with an empty ID
		/// therefore writes nothing for it and reads back empty, so empty and absent cannot be told
		/// apart after a round trip.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			// The setter stores the value as given. Nothing here checks that m_ID is unique across
			// the rows of a list.
			set { _m_ID = value; }
		}
		private string _m_AIPrefabPath = "";
		/// <summary>
		/// Same optional, default-skipping rules as m_ID, under tag 2. The text is kept exactly as
		/// assigned, with no trimming or normalisation.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_AIPrefabPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_AIPrefabPath
		{
			get { return _m_AIPrefabPath; }
			set { _m_AIPrefabPath = value; }
		}
  
		/// <summary>
		/// Same lazy extension pattern as the containers. It is called per row when a row carries
		/// unknown fields.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries only T_AIData rows, but under tag 1, while Data_All keeps that table under tag 2.
	/// Bytes from this type read as Data_All would land in table_Ai and be decoded as T_AI rows, so
	/// this wrapper has to be read as its own type.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Data_AIDataBack")]
	public class Data_AIDataBack : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Unknown fields of this wrapper are kept here. For example, if Data_All bytes are read as
		/// this type, every table other than tag 1 ends up in this store.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_AIData> _table_AiData = new global::System.Collections.Generic.List<ProtoMsg.T_AIData>();
		/// <summary>
		/// Tag 1 with embedded-message elements: each T_AIData row is written as its own
		/// length-delimited entry, and an empty list adds no bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"table_AiData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ProtoMsg.T_AIData> table_AiData
		{
			// Get-only, so decoding appends to this existing list. Reusing one instance across
			// several reads accumulates the rows of every payload.
			get { return _table_AiData; }
		}
  
		/// <summary>
		/// Same pattern as the other classes: the extension store is created only when protobuf-net
		/// asks for it with createIfMissing set to true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
