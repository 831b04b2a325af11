/*
 * Declares protobuf-net message contracts for several configuration tables, each built as a pair.
 * A Data_…Back wrapper's only serialized member is field 1, a repeated list of rows of the
 * matching T_ class. Deserializing a wrapper reads each length-delimited row in turn: text members
 * are filled through their setters, and integers or strings are added to the getter-only lists.
 * Field numbers a class does not declare go into that object's extension store. The classes hold
 * no logic beyond property access, so lookups by m_ID, parsing of text values and use of the
 * integer lists belong to callers. Wire compatibility rests only on the ProtoMember numbers, not
 * on property names or declaration order.
 */
namespace ProtoMsg
{

    using ProtoBuf;
    using System.Collections.Generic;
    
    /// <summary>
    /// Wraps the T_PowerUpBox table as one message in which field 1 repeats once per row. Each row
    /// is written as tag byte 0x0A ((1 &lt;&lt; 3) | 2), then a length varint, then the row's own
    /// bytes. The contract Name labels the type in a generated schema and never appears in the
    /// binary stream.
    /// </summary>
    [ProtoContract(Name=@"Data_PowerUpBoxBack")]
    [global::System.Serializable]
    public class Data_PowerUpBoxBack : IExtensible
    {
        /// <summary>
        /// Created once and never replaced, because the field is readonly and the property has no
        /// setter. Deserializing into an instance that already holds rows appends the new rows
        /// after them rather than overwriting them, so clear the list before reloading into a
        /// reused object.
        /// </summary>
        private readonly List<T_PowerUpBox> _table_PowerUpBox = new List<T_PowerUpBox>();
        /// <summary>
        /// Holds any field numbers the reader met that this class does not declare. A stream
        /// written with a larger schema can therefore be read and written back without dropping
        /// those fields. The field stays null until the library asks for the store with
        /// createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Number 1 is the wire identity of the row list. Renaming the property leaves stored data
        /// readable. Changing the number makes existing data decode with no rows, because the old
        /// field would land in the extension store instead.
        /// </summary>
        [ProtoMember(1, Name = @"table_PowerUpBox", DataFormat = DataFormat.Default)]
        public List<T_PowerUpBox> table_PowerUpBox
        {
            get { return _table_PowerUpBox; }
        }

        /// <summary>
        /// Explicit interface implementation, so the extension store is reachable only through an
        /// IExtensible reference. Extensible.GetExtensionObject creates the object on demand when
        /// createIfMissing is true; otherwise it returns whatever the field already holds.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One row of the power-up box table: three text members and three integer lists, numbered 1 to
    /// 6 and alternating between text and list.
    /// </summary>
    [ProtoContract(Name = @"T_PowerUpBox")]
    [global::System.Serializable]
    public class T_PowerUpBox : IExtensible
    {
        /// <summary>
        /// Declared first but serialized as field 2. Declaration order of backing fields has no
        /// effect on the wire; only the ProtoMember numbers count.
        /// </summary>
        private readonly List<int> _m_DropWeight = new List<int>();
        /// <summary>
        /// Starts as the empty string, matching the DefaultValue attribute on the property. A row
        /// with an empty m_ID writes nothing for field 1 and reads back as empty rather than null.
        /// </summary>
        private string _m_ID = "";
        /// <summary>
        /// Kept as text even if the content looks numeric. A caller that needs a number must parse
        /// it and must handle the empty default that an absent field leaves behind.
        /// </summary>
        private string _m_LifePoint = "";
        private readonly List<int> _m_PowerUpEffect = new List<int>();
        private string _m_Prefab = "";
        private readonly List<int> _m_Skill = new List<int>();
        private IExtension extensionObject;

        /// <summary>
        /// IsRequired false together with DefaultValue("") lets protobuf-net skip the member when
        /// it equals the empty string. After a round trip, an empty value and a missing one cannot
        /// be told apart.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            // Stores the value exactly as passed. It does not check for null, for an m_ID that
            // another row already uses, or for format.
            set { _m_ID = value; }
        }

        /// <summary>
        /// TwosComplement writes each integer as a plain varint, with its own tag per element
        /// because IsPacked is not set. A weight of 300 becomes tag 0x10 followed by 0xAC 0x02,
        /// while a negative value such as -1 takes ten bytes.
        /// </summary>
        [ProtoMember(2, Name = @"m_DropWeight", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_DropWeight
        {
            // Getter-only, so callers fill the list by adding to it, and the deserializer does the
            // same. Reading into a reused object therefore accumulates elements.
            get { return _m_DropWeight; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"m_LifePoint", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_LifePoint
        {
            get { return _m_LifePoint; }
            set { _m_LifePoint = value; }
        }

        /// <summary>
        /// Same encoding as m_DropWeight but under field 4, tag 0x20 per element. Nothing in this
        /// class keeps the three integer lists the same length or lines them up by position.
        /// </summary>
        [ProtoMember(4, Name = @"m_PowerUpEffect", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_PowerUpEffect
        {
            get { return _m_PowerUpEffect; }
        }

        /// <summary>
        /// Field 5 is written only when non-empty, as tag 0x2A, a length varint and the UTF-8 bytes
        /// of the string.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"m_Prefab", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Prefab
        {
            get { return _m_Prefab; }
            set { _m_Prefab = value; }
        }

        [ProtoMember(6, Name = @"m_Skill", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_Skill
        {
            get { return _m_Skill; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wrapper for T_PrefabEffectChange rows, built like the other …Back classes: one repeated
    /// message field numbered 1 plus an extension store, and no other members.
    /// </summary>
    [ProtoContract(Name = @"Data_PrefabEffectChangeBack")]
    [global::System.Serializable]
    public class Data_PrefabEffectChangeBack : IExtensible
    {
        private readonly List<T_PrefabEffectChange> _table_PrefabEffectChange = new List<T_PrefabEffectChange>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"table_PrefabEffectChange", DataFormat = DataFormat.Default)]
        public List<T_PrefabEffectChange> table_PrefabEffectChange
        {
            get { return _table_PrefabEffectChange; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Row pairing a repeated text field with two default text values and two integer lists. It is
    /// the only row type here with a list of strings.
    /// </summary>
    [ProtoContract(Name = @"T_PrefabEffectChange")]
    [global::System.Serializable]
    public class T_PrefabEffectChange : IExtensible
    {
        /// <summary>
        /// Repeated string field 2. Each entry is written separately as tag 0x12, a length and its
        /// UTF-8 bytes, so entry order is kept and duplicate entries survive the round trip.
        /// </summary>
        private readonly List<string> _m_CheckPrefab = new List<string>();
        private string _m_DefaultEffectBossHero = "";
        private string _m_DefaultEffectNormal = "";
        private readonly List<int> _m_EffectBossHero = new List<int>();
        /// <summary>
        /// The trailing c in m_EffectNormalc is used as it stands in the property and in its
        /// contract Name. Only number 6 reaches the wire, so renaming it would break C# callers,
        /// not stored data.
        /// </summary>
        private readonly List<int> _m_EffectNormalc = new List<int>();
        private string _m_ID = "";
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        [ProtoMember(2, Name = @"m_CheckPrefab", DataFormat = DataFormat.Default)]
        public List<string> m_CheckPrefab
        {
            get { return _m_CheckPrefab; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"m_DefaultEffectBossHero", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_DefaultEffectBossHero
        {
            get { return _m_DefaultEffectBossHero; }
            set { _m_DefaultEffectBossHero = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"m_DefaultEffectNormal", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_DefaultEffectNormal
        {
            get { return _m_DefaultEffectNormal; }
            set { _m_DefaultEffectNormal = value; }
        }

        /// <summary>
        /// m_EffectBossHero and m_EffectNormalc are independent lists. No code here relates their
        /// entries to each other or to m_CheckPrefab by index.
        /// </summary>
        [ProtoMember(5, Name = @"m_EffectBossHero", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_EffectBossHero
        {
            get { return _m_EffectBossHero; }
        }

        [ProtoMember(6, Name = @"m_EffectNormalc", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_EffectNormalc
        {
            get { return _m_EffectNormalc; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wrapper for T_Privilege rows with the same single repeated field 1 and extension store as
    /// the other wrappers.
    /// </summary>
    [ProtoContract(Name = @"Data_PrivilegeBack")]
    [global::System.Serializable]
    public class Data_PrivilegeBack : IExtensible
    {
        private readonly List<T_Privilege> _table_Privilege = new List<T_Privilege>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"table_Privilege", DataFormat = DataFormat.Default)]
        public List<T_Privilege> table_Privilege
        {
            get { return _table_Privilege; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Row of nine members, eight of them text; m_Param is its only list.
    /// </summary>
    [ProtoContract(Name = @"T_Privilege")]
    [global::System.Serializable]
    public class T_Privilege : IExtensible
    {
        /// <summary>
        /// Backing fields here do not follow field-number order. m_Desc is declared third but is
        /// field 9, which shows that only the attribute number decides the wire layout.
        /// </summary>
        private string _m_DisableDesc = "";
        private string _m_DisableIcon = "";
        private string _m_Desc = "";
        private string _m_EffectIcon = "";
        private string _m_ID = "";
        /// <summary>
        /// Like every scalar in these rows, m_Level is text. The empty string is both the initial
        /// value and what an absent field 5 reads back as.
        /// </summary>
        private string _m_Level = "";
        private readonly List<int> _m_Param = new List<int>();
        private string _m_Time = "";
        private string _m_Type = "";
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"m_DisableDesc", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_DisableDesc
        {
            get { return _m_DisableDesc; }
            set { _m_DisableDesc = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"m_DisableIcon", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_DisableIcon
        {
            get { return _m_DisableIcon; }
            set { _m_DisableIcon = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"m_EffectIcon", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_EffectIcon
        {
            get { return _m_EffectIcon; }
            set { _m_EffectIcon = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"m_Level", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Level
        {
            get { return _m_Level; }
            set { _m_Level = value; }
        }

        /// <summary>
        /// Field 6 writes tag 0x30 before each element. Values keep their order, and an empty list
        /// writes no bytes at all.
        /// </summary>
        [ProtoMember(6, Name = @"m_Param", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_Param
        {
            get { return _m_Param; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"m_Time", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Time
        {
            get { return _m_Time; }
            set { _m_Time = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"m_Type", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Type
        {
            get { return _m_Type; }
            set { _m_Type = value; }
        }

        /// <summary>
        /// Holds the highest number used in this class. A new member needs an unused number such as
        /// 10. Reusing an existing number would make old data decode into the wrong property.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"m_Desc", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Desc
        {
            get { return _m_Desc; }
            set { _m_Desc = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wrapper for T_RandomName rows, following the same one-field pattern as the other wrappers.
    /// </summary>
    [ProtoContract(Name = @"Data_RandomNameBack")]
    [global::System.Serializable]
    public class Data_RandomNameBack : IExtensible
    {
        private readonly List<T_RandomName> _table_RandomName = new List<T_RandomName>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"table_RandomName", DataFormat = DataFormat.Default)]
        public List<T_RandomName> table_RandomName
        {
            get { return _table_RandomName; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Row made only of five text members. Its encoding therefore contains nothing but
    /// length-delimited fields: a tag, a length and bytes for each non-empty member.
    /// </summary>
    [ProtoContract(Name = @"T_RandomName")]
    [global::System.Serializable]
    public class T_RandomName : IExtensible
    {
        private string _m_ID = "";
        private string _m_Postfix = "";
        /// <summary>
        /// m_PostfixGAT and m_PrefixGAT are separate fields 3 and 5 beside m_Postfix and m_Prefix.
        /// Nothing here derives one value from another, so each must be set on its own.
        /// </summary>
        private string _m_PostfixGAT = "";
        private string _m_Prefix = "";
        private string _m_PrefixGAT = "";
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"m_Postfix", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Postfix
        {
            get { return _m_Postfix; }
            set { _m_Postfix = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"m_PostfixGAT", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_PostfixGAT
        {
            get { return _m_PostfixGAT; }
            set { _m_PostfixGAT = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"m_Prefix", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Prefix
        {
            get { return _m_Prefix; }
            set { _m_Prefix = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"m_PrefixGAT", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_PrefixGAT
        {
            get { return _m_PrefixGAT; }
            set { _m_PrefixGAT = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wrapper for T_RefreshDevice rows with the same layout as the other wrappers.
    /// </summary>
    [ProtoContract(Name = @"Data_RefreshDeviceBack")]
    [global::System.Serializable]
    public class Data_RefreshDeviceBack : IExtensible
    {
        private readonly List<T_RefreshDevice> _table_RefreshDevice = new List<T_RefreshDevice>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"table_RefreshDevice", DataFormat = DataFormat.Default)]
        public List<T_RefreshDevice> table_RefreshDevice
        {
            get { return _table_RefreshDevice; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The largest row type here, with 24 members: 19 text values and 5 integer lists, numbered 1
    /// to 24 without gaps.
    /// </summary>
    [ProtoContract(Name = @"T_RefreshDevice")]
    [global::System.Serializable]
    public class T_RefreshDevice : IExtensible
    {
        private string _m_ID = "";
        private string _m_CheckCycle = "";
        private readonly List<int> _m_CheckPar = new List<int>();
        private string _m_CheckType = "";
        private string _m_CloseCheck = "";
        private readonly List<int> _m_ClosePar = new List<int>();
        /// <summary>
        /// m_CreateCycleBottom and m_CreateCycleUpper are independent strings. No code here checks
        /// that either parses as a number or that the bottom value does not exceed the upper one.
        /// </summary>
        private string _m_CreateCycleBottom = "";
        private string _m_CreateCycleUpper = "";
        private string _m_CreateEffect = "";
        private string _m_CreateEndPoint = "";
        private string _m_CreateMode = "";
        private string _m_CreateNumber = "";
        private string _m_CreateStartPoint = "";
        private string _m_EndCheck = "";
        private readonly List<int> _m_EndPar = new List<int>();
        private readonly List<int> _m_EndPointPar = new List<int>();
        private string _m_EventFinishCheck = "";
        private string _m_EventFinishPar1 = "";
        /// <summary>
        /// The spelling m_FristRefreshNumber is used in both the property and its contract Name.
        /// Anything that looks the member up by name, such as a generated schema, must use the same
        /// spelling.
        /// </summary>
        private string _m_FristRefreshNumber = "";
        private string _m_MoveType = "";
        private string _m_NormalRefreshNumber = "";
        private readonly List<int> _m_StartPointPar = new List<int>();
        private string _m_UnitSortPar = "";
        private string _m_UnitSortType = "";
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"m_CheckCycle", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_CheckCycle
        {
            get { return _m_CheckCycle; }
            set { _m_CheckCycle = value; }
        }

        [ProtoMember(3, Name = @"m_CheckPar", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_CheckPar
        {
            get { return _m_CheckPar; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"m_CheckType", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_CheckType
        {
            get { return _m_CheckType; }
            set { _m_CheckType = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"m_CloseCheck", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_CloseCheck
        {
            get { return _m_CloseCheck; }
            set { _m_CloseCheck = value; }
        }

        [ProtoMember(6, Name = @"m_ClosePar", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_ClosePar
        {
            get { return _m_ClosePar; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"m_CreateCycleBottom", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_CreateCycleBottom
        {
            get { return _m_CreateCycleBottom; }
            set { _m_CreateCycleBottom = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"m_CreateCycleUpper", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_CreateCycleUpper
        {
            get { return _m_CreateCycleUpper; }
            set { _m_CreateCycleUpper = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = @"m_CreateEffect", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_CreateEffect
        {
            get { return _m_CreateEffect; }
            set { _m_CreateEffect = value; }
        }

        [ProtoMember(10, IsRequired = false, Name = @"m_CreateEndPoint", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_CreateEndPoint
        {
            get { return _m_CreateEndPoint; }
            set { _m_CreateEndPoint = value; }
        }

        [ProtoMember(11, IsRequired = false, Name = @"m_CreateMode", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_CreateMode
        {
            get { return _m_CreateMode; }
            set { _m_CreateMode = value; }
        }

        [ProtoMember(12, IsRequired = false, Name = @"m_CreateNumber", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_CreateNumber
        {
            get { return _m_CreateNumber; }
            set { _m_CreateNumber = value; }
        }

        [ProtoMember(13, IsRequired = false, Name = @"m_CreateStartPoint", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_CreateStartPoint
        {
            get { return _m_CreateStartPoint; }
            set { _m_CreateStartPoint = value; }
        }

        [ProtoMember(14, IsRequired = false, Name = @"m_EndCheck", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_EndCheck
        {
            get { return _m_EndCheck; }
            set { _m_EndCheck = value; }
        }

        /// <summary>
        /// Field 15 is the last number whose tag fits in one byte. Each element here costs tag 0x78
        /// ((15 &lt;&lt; 3) | 0) plus its varint.
        /// </summary>
        [ProtoMember(15, Name = @"m_EndPar", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_EndPar
        {
            get { return _m_EndPar; }
        }

        /// <summary>
        /// From field 16 on, tags need two bytes. (16 &lt;&lt; 3) | 0 = 128 is written as 0x80
        /// 0x01, so every element of this list carries a two-byte tag.
        /// </summary>
        [ProtoMember(16, Name = @"m_EndPointPar", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_EndPointPar
        {
            get { return _m_EndPointPar; }
        }

        [ProtoMember(17, IsRequired = false, Name = @"m_EventFinishCheck", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_EventFinishCheck
        {
            get { return _m_EventFinishCheck; }
            set { _m_EventFinishCheck = value; }
        }

        [ProtoMember(18, IsRequired = false, Name = @"m_EventFinishPar1", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_EventFinishPar1
        {
            get { return _m_EventFinishPar1; }
            set { _m_EventFinishPar1 = value; }
        }

        [ProtoMember(19, IsRequired = false, Name = @"m_FristRefreshNumber", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_FristRefreshNumber
        {
            get { return _m_FristRefreshNumber; }
            set { _m_FristRefreshNumber = value; }
        }

        [ProtoMember(20, IsRequired = false, Name = @"m_MoveType", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_MoveType
        {
            get { return _m_MoveType; }
            set { _m_MoveType = value; }
        }

        [ProtoMember(21, IsRequired = false, Name = @"m_NormalRefreshNumber", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_NormalRefreshNumber
        {
            get { return _m_NormalRefreshNumber; }
            set { _m_NormalRefreshNumber = value; }
        }

        [ProtoMember(22, Name = @"m_StartPointPar", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_StartPointPar
        {
            get { return _m_StartPointPar; }
        }

        [ProtoMember(23, IsRequired = false, Name = @"m_UnitSortPar", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_UnitSortPar
        {
            get { return _m_UnitSortPar; }
            set { _m_UnitSortPar = value; }
        }

        /// <summary>
        /// The tag of this string field is (24 &lt;&lt; 3) | 2 = 194, written as the two bytes 0xC2
        /// 0x01 before the length and text.
        /// </summary>
        [ProtoMember(24, IsRequired = false, Name = @"m_UnitSortType", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_UnitSortType
        {
            get { return _m_UnitSortType; }
            set { _m_UnitSortType = value; }
        }

        /// <summary>
        /// Same lazy extension store as in the other classes. Unknown numbers above 24 land here
        /// rather than failing the read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wrapper for T_RegionEvent rows, shaped like every other wrapper in this namespace.
    /// </summary>
    [ProtoContract(Name = @"Data_RegionEventBack")]
    [global::System.Serializable]
    public class Data_RegionEventBack : IExtensible
    {
        private readonly List<T_RegionEvent> _table_RegionEvent = new List<T_RegionEvent>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"table_RegionEvent", DataFormat = DataFormat.Default)]
        public List<T_RegionEvent> table_RegionEvent
        {
            get { return _table_RegionEvent; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Row with an ID, two text members and one integer list. m_EventFinish is field 2 although its
    /// backing field is declared last.
    /// </summary>
    [ProtoContract(Name = @"T_RegionEvent")]
    [global::System.Serializable]
    public class T_RegionEvent : IExtensible
    {
        private readonly List<int> _m_EventPar = new List<int>();
        private string _m_EventType = "";
        private string _m_ID = "";
        private string _m_EventFinish = "";
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"m_EventFinish", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_EventFinish
        {
            get { return _m_EventFinish; }
            set { _m_EventFinish = value; }
        }

        /// <summary>
        /// Field 3 writes tag 0x18 per element. The list keeps its stored order, and the
        /// setter-free property means entries are only ever added, never swapped in as a new list.
        /// </summary>
        [ProtoMember(3, Name = @"m_EventPar", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_EventPar
        {
            get { return _m_EventPar; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"m_EventType", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_EventType
        {
            get { return _m_EventType; }
            set { _m_EventType = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wrapper for T_RegionEventList rows, again a single repeated field 1 with an extension store.
    /// </summary>
    [ProtoContract(Name = @"Data_RegionEventListBack")]
    [global::System.Serializable]
    public class Data_RegionEventListBack : IExtensible
    {
        private readonly List<T_RegionEventList> _table_RegionEventList = new List<T_RegionEventList>();
        private IExtension extensionObject;

        [ProtoMember(1, Name = @"table_RegionEventList", DataFormat = DataFormat.Default)]
        public List<T_RegionEventList> table_RegionEventList
        {
            get { return _table_RegionEventList; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Smallest row type: an ID and one integer list. An empty list writes no field-2 data, so an
    /// empty list and an absent one read back alike.
    /// </summary>
    [ProtoContract(Name = @"T_RegionEventList")]
    [global::System.Serializable]
    public class T_RegionEventList : IExtensible
    {
        private readonly List<int> _m_Event = new List<int>();
        private string _m_ID = "";
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        /// <summary>
        /// Each element carries tag 0x10 and a varint, as in the other integer lists. Duplicates
        /// and order are kept exactly as stored.
        /// </summary>
        [ProtoMember(2, Name = @"m_Event", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_Event
        {
            get { return _m_Event; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
