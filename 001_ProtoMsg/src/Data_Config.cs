/*
 * Holds protobuf-net message contracts for configuration tables: each Data_*Back class wraps one
 * repeated field of row objects, and each T_* class is one row with numbered fields. On the wire,
 * every field is identified by the number in its ProtoMemberAttribute and not by its property
 * name. Renaming a property keeps data readable, but renumbering one breaks every stored or
 * transmitted payload. Scalar values are all strings that default to "", and multi-valued columns
 * are lists of int or string. Each class keeps a private extension slot, so fields this contract
 * does not declare are preserved through a read and write cycle.
 */
namespace ProtoMsg
{
    /// <summary>
    /// The contract Name is the message name used when a schema is generated from these types.
    /// Binary encoding never writes it, so changing it leaves existing bytes compatible.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"T_Fog")]
    public class T_Fog : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Every scalar column is carried as text, including ones that read like numbers or
        /// colours. Nothing in this class parses or range-checks them, so a value such as "abc" in
        /// m_FogDensity round-trips unchanged.
        /// </summary>
        private string _m_ID = "";
        private string _m_FogColorB = "";
        private string _m_FogColorG = "";
        private string _m_FogColorR = "";
        private string _m_FogDensity = "";
        private string _m_FogMode = "";
        private string _m_LinearFogEnd = "";
        private string _m_LinearFogStart = "";

        /// <summary>
        /// A public parameterless constructor lets the serializer create an instance before it
        /// assigns fields one by one as they arrive.
        /// </summary>
        public T_Fog() {}

        /// <summary>
        /// DefaultValue("") matches the field initializer. With IsRequired = false, protobuf-net
        /// skips writing the field when it still equals "", and a reader that finds it absent keeps
        /// the initializer's "". An empty ID and a missing ID therefore read back the same.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"m_FogColorB", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_FogColorB
        {
            get { return _m_FogColorB; }
            set { _m_FogColorB = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"m_FogColorG", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_FogColorG
        {
            get { return _m_FogColorG; }
            set { _m_FogColorG = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"m_FogColorR", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_FogColorR
        {
            get { return _m_FogColorR; }
            set { _m_FogColorR = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"m_FogDensity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_FogDensity
        {
            get { return _m_FogDensity; }
            set { _m_FogDensity = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"m_FogMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_FogMode
        {
            get { return _m_FogMode; }
            set { _m_FogMode = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"m_LinearFogEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_LinearFogEnd
        {
            get { return _m_LinearFogEnd; }
            set { _m_LinearFogEnd = value; }
        }

        /// <summary>
        /// Fields numbered 1 to 15 fit their key in one byte. All eight T_Fog fields stay inside
        /// that range.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"m_LinearFogStart", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_LinearFogStart
        {
            get { return _m_LinearFogStart; }
            set { _m_LinearFogStart = value; }
        }
        /// <summary>
        /// Starts null and is handed by reference to the library's Extensible helper. The helper
        /// creates storage only when createIfMissing is true, so a row with no unknown fields costs
        /// nothing extra.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so the method is visible only through IExtensible.
        /// The serializer calls it to park unknown field numbers while reading and to write them
        /// back out, which keeps fields added by a newer contract from being silently dropped.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Container message whose only content is the repeated row field 1. Each T_FogGroup is written
    /// as its own length-delimited entry under that tag, in list order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"Data_FogGroupBack")]
    public class Data_FogGroupBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and created once. It is never null, and an empty table simply
        /// writes no field 1 entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.T_FogGroup> _table_FogGroup = new global::System.Collections.Generic.List<ProtoMsg.T_FogGroup>();
        /// <summary>
        /// Because the property has no setter, the serializer fills the list by adding to it.
        /// Deserializing into an object that already holds rows appends to them rather than
        /// replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"table_FogGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.T_FogGroup> table_FogGroup
        {
            get { return _table_FogGroup; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One row that pairs a text group ID with an integer list. Nothing here ties the integers to
    /// any other table's keys.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"T_FogGroup")]
    public class T_FogGroup : global::ProtoBuf.IExtensible
    {
        private string _m_GroupID = "";
        /// <summary>
        /// Readonly and always non-null. A group with zero entries is written with no field 2 at
        /// all and reads back as an empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_Fog = new global::System.Collections.Generic.List<int>();

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"m_GroupID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_GroupID
        {
            get { return _m_GroupID; }
            set { _m_GroupID = value; }
        }

        /// <summary>
        /// TwosComplement writes each int as a plain varint. For example, 300 becomes AC 02, while
        /// any negative value such as -1 takes ten bytes. Without IsPacked, each element gets its
        /// own key byte 0x10 before its value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"m_Fog", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_Fog
        {
            get { return _m_Fog; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Container for T_FunctionResist rows. Like the other *Back types, it carries a single
    /// repeated field 1 and nothing else.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"Data_FunctionResistBack")]
    public class Data_FunctionResistBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly, never null, and filled by appending during deserialization, so reuse an
        /// instance only after clearing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.T_FunctionResist> _table_FunctionResist = new global::System.Collections.Generic.List<ProtoMsg.T_FunctionResist>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"table_FunctionResist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.T_FunctionResist> table_FunctionResist
        {
            get { return _table_FunctionResist; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two-column row where both columns are strings defaulting to "". A row with both empty
    /// serializes to zero bytes of field data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"T_FunctionResist")]
    public class T_FunctionResist : global::ProtoBuf.IExtensible
    {
        private string _m_ID = "";
        /// <summary>
        /// Kept as text even though it holds an identifier. Comparisons against it are string
        /// comparisons, so "01" and "1" differ.
        /// </summary>
        private string _m_ResistID = "";

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"m_ResistID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_ResistID
        {
            get { return _m_ResistID; }
            set { _m_ResistID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Container for T_GameConfig rows, stored as repeated field 1 in list order, which the
    /// serializer preserves.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"Data_GameConfigBack")]
    public class Data_GameConfigBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created once and exposed without a setter, so callers mutate this same list and cannot
        /// swap it for another.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.T_GameConfig> _table_GameConfig = new global::System.Collections.Generic.List<ProtoMsg.T_GameConfig>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"table_GameConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.T_GameConfig> table_GameConfig
        {
            get { return _table_GameConfig; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Row made of a text key plus an ordered list of string parameters. The meaning of each
    /// parameter position is not defined here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"T_GameConfig")]
    public class T_GameConfig : global::ProtoBuf.IExtensible
    {
        private string _m_ID = "";
        /// <summary>
        /// Each string in the list is written as a separate field 2 entry. An empty string element
        /// is still written (key 0x12, length 00) because the DefaultValue skip applies only to
        /// scalar fields, so list length and positions survive.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _m_Param = new global::System.Collections.Generic.List<string>();

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        /// <summary>
        /// No DefaultValue on a repeated member: emptiness is expressed by writing no entries, not
        /// by comparing against a default.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, Name = @"m_Param", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_Param
        {
            get { return _m_Param; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Container for T_Gate rows under repeated field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"Data_GateBack")]
    public class Data_GateBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly backing list. Deserialization adds each decoded T_Gate in the order the entries
        /// appear in the payload.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.T_Gate> _table_Gate = new global::System.Collections.Generic.List<ProtoMsg.T_Gate>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"table_Gate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.T_Gate> table_Gate
        {
            get { return _table_Gate; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The widest row here, with 33 numbered fields that mix text scalars and integer lists. Field
    /// numbers follow alphabetical property order rather than grouping related columns, so a new
    /// column must take a fresh unused number instead of slotting into the sequence.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"T_Gate")]
    public class T_Gate : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All scalar fields start as "" so reads never see null for a field the payload omitted.
        /// </summary>
        private string _m_ID = "";
        private string _m_AdditionalDropProbability = "";
        private string _m_AlwaysDropItem = "";
        private string _m_AlwaysMaxNumber = "";
        private string _m_AlwaysMinNumber = "";
        private string _m_CoinDropRatio = "";
        private string _m_DamageAppraise = "";
        private string _m_DefaultNpcTeam = "";
        private string _m_DefaultRegionEvent = "";
        private string _m_DefenseAppraise = "";
        private string _m_Description = "";
        /// <summary>
        /// The drop-related integer lists (items, weights, min and max counts) are independent
        /// repeated fields. The serializer preserves each list's order but does not require them to
        /// have equal counts.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_DropItem = new global::System.Collections.Generic.List<int>();
        private string _m_DropShow = "";
        private readonly global::System.Collections.Generic.List<int> _m_DropWeight = new global::System.Collections.Generic.List<int>();
        private string _m_ExpDropRatio = "";
        private string _m_FinishChapterNpcTeam = "";
        private string _m_FinishRegionEvent = "";
        private string _m_FirstNpcTeam = "";
        private string _m_FirstRegionEvent = "";
        private string _m_HitAppraise = "";
        private string _m_Icon = "";
        /// <summary>
        /// Readonly like the other list fields. Only their contents change, never the list
        /// instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_MaxNumber = new global::System.Collections.Generic.List<int>();
        private readonly global::System.Collections.Generic.List<int> _m_MinNumber = new global::System.Collections.Generic.List<int>();
        private string _m_Name = "";
        private string _m_NeedPowerPoint = "";
        private string _m_PowerLevel = "";
        private string _m_Sences = "";
        private string _m_SencesSetting = "";
        /// <summary>
        /// m_StarPar and m_Star are separate lists with field numbers 29 and 30, so their relative
        /// lengths are not enforced here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_StarPar = new global::System.Collections.Generic.List<int>();
        private readonly global::System.Collections.Generic.List<int> _m_Star = new global::System.Collections.Generic.List<int>();
        private string _m_TimeAppraise = "";
        private string _m_TimeLimit = "";
        private string _m_Type = "";

        /// <summary>
        /// Same omit-when-empty rule as every scalar string: a gate with m_ID "" writes no field 1.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"m_AdditionalDropProbability", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_AdditionalDropProbability
        {
            get { return _m_AdditionalDropProbability; }
            set { _m_AdditionalDropProbability = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"m_AlwaysDropItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_AlwaysDropItem
        {
            get { return _m_AlwaysDropItem; }
            set { _m_AlwaysDropItem = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"m_AlwaysMaxNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_AlwaysMaxNumber
        {
            get { return _m_AlwaysMaxNumber; }
            set { _m_AlwaysMaxNumber = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"m_AlwaysMinNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_AlwaysMinNumber
        {
            get { return _m_AlwaysMinNumber; }
            set { _m_AlwaysMinNumber = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"m_CoinDropRatio", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_CoinDropRatio
        {
            get { return _m_CoinDropRatio; }
            set { _m_CoinDropRatio = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"m_DamageAppraise", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_DamageAppraise
        {
            get { return _m_DamageAppraise; }
            set { _m_DamageAppraise = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"m_DefaultNpcTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_DefaultNpcTeam
        {
            get { return _m_DefaultNpcTeam; }
            set { _m_DefaultNpcTeam = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"m_DefaultRegionEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_DefaultRegionEvent
        {
            get { return _m_DefaultRegionEvent; }
            set { _m_DefaultRegionEvent = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"m_DefenseAppraise", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_DefenseAppraise
        {
            get { return _m_DefenseAppraise; }
            set { _m_DefenseAppraise = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = @"m_Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Description
        {
            get { return _m_Description; }
            set { _m_Description = value; }
        }

        /// <summary>
        /// Field 12 with varint wire type has key (12 &lt;&lt; 3) | 0 = 96, a single byte written
        /// before each element because the list is not packed.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(12, Name = @"m_DropItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_DropItem
        {
            get { return _m_DropItem; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name = @"m_DropShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_DropShow
        {
            get { return _m_DropShow; }
            set { _m_DropShow = value; }
        }

        /// <summary>
        /// Weights are encoded the same way as m_DropItem. Negative entries are legal for int but
        /// each takes ten bytes under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(14, Name = @"m_DropWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_DropWeight
        {
            get { return _m_DropWeight; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name = @"m_ExpDropRatio", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_ExpDropRatio
        {
            get { return _m_ExpDropRatio; }
            set { _m_ExpDropRatio = value; }
        }

        /// <summary>
        /// From field 16 onward the key no longer fits in one byte. For example, (16 &lt;&lt; 3) |
        /// 2 = 130 exceeds 127, so fields 16 to 33 each spend two key bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name = @"m_FinishChapterNpcTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_FinishChapterNpcTeam
        {
            get { return _m_FinishChapterNpcTeam; }
            set { _m_FinishChapterNpcTeam = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name = @"m_FinishRegionEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_FinishRegionEvent
        {
            get { return _m_FinishRegionEvent; }
            set { _m_FinishRegionEvent = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name = @"m_FirstNpcTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_FirstNpcTeam
        {
            get { return _m_FirstNpcTeam; }
            set { _m_FirstNpcTeam = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name = @"m_FirstRegionEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_FirstRegionEvent
        {
            get { return _m_FirstRegionEvent; }
            set { _m_FirstRegionEvent = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name = @"m_HitAppraise", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_HitAppraise
        {
            get { return _m_HitAppraise; }
            set { _m_HitAppraise = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name = @"m_Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Icon
        {
            get { return _m_Icon; }
            set { _m_Icon = value; }
        }

        /// <summary>
        /// Field 22 as varint gives key (22 &lt;&lt; 3) | 0 = 176, written as the two bytes B0 01
        /// before every element.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(22, Name = @"m_MaxNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_MaxNumber
        {
            get { return _m_MaxNumber; }
        }

        /// <summary>
        /// Paired by name with m_MaxNumber, but the two are decoded independently, so a payload can
        /// yield lists of different lengths.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(23, Name = @"m_MinNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_MinNumber
        {
            get { return _m_MinNumber; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name = @"m_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Name
        {
            get { return _m_Name; }
            set { _m_Name = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name = @"m_NeedPowerPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_NeedPowerPoint
        {
            get { return _m_NeedPowerPoint; }
            set { _m_NeedPowerPoint = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name = @"m_PowerLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_PowerLevel
        {
            get { return _m_PowerLevel; }
            set { _m_PowerLevel = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name = @"m_Sences", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Sences
        {
            get { return _m_Sences; }
            set { _m_Sences = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name = @"m_SencesSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_SencesSetting
        {
            get { return _m_SencesSetting; }
            set { _m_SencesSetting = value; }
        }

        /// <summary>
        /// Repeated int field 29 with one key per element. An empty list contributes nothing to the
        /// payload.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(29, Name = @"m_StarPar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_StarPar
        {
            get { return _m_StarPar; }
        }

        /// <summary>
        /// Field 30 is written after 29 because protobuf-net emits members in field-number order,
        /// though readers accept any order.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(30, Name = @"m_Star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_Star
        {
            get { return _m_Star; }
        }

        /// <summary>
        /// Plain text like the other appraisal columns, with no numeric validation at this layer.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(31, IsRequired = false, Name = @"m_TimeAppraise", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_TimeAppraise
        {
            get { return _m_TimeAppraise; }
            set { _m_TimeAppraise = value; }
        }

        /// <summary>
        /// Numbers 31 to 33 are the highest in T_Gate. A new column should use 34 or above to avoid
        /// colliding with existing data.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(32, IsRequired = false, Name = @"m_TimeLimit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_TimeLimit
        {
            get { return _m_TimeLimit; }
            set { _m_TimeLimit = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(33, IsRequired = false, Name = @"m_Type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Type
        {
            get { return _m_Type; }
            set { _m_Type = value; }
        }
        /// <summary>
        /// Per-row unknown-field storage, independent of the container's own extension slot.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Container for T_Gift rows under repeated field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"Data_GiftBack")]
    public class Data_GiftBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null, and an empty gift table serializes as an empty message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.T_Gift> _table_Gift = new global::System.Collections.Generic.List<ProtoMsg.T_Gift>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"table_Gift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.T_Gift> table_Gift
        {
            get { return _table_Gift; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A gift row that mixes ten text scalars with two string lists.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"T_Gift")]
    public class T_Gift : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unlike T_Gate, fields here keep declaration order (ID, then Name, and so on) rather than
        /// alphabetical order, so the number in each attribute, not its position, is what matters.
        /// </summary>
        private string _m_ID = "";
        private string _m_Name = "";
        private string _m_GiftContent = "";
        private string _m_GiftNum = "";
        private string _m_GiftBuyType = "";
        private string _m_GiftPrice = "";
        /// <summary>
        /// Stored as text. Nothing here restricts it to a fixed set of values.
        /// </summary>
        private string _m_Art2D3D = "";
        private string _m_Art2D3DPath = "";
        private string _m_ArtPos = "";
        private string _m_ArtScale = "";
        /// <summary>
        /// Two independent repeated string fields, 11 and 12. Each keeps its own order and count,
        /// and empty strings inside them are still written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _m_Text = new global::System.Collections.Generic.List<string>();
        private readonly global::System.Collections.Generic.List<string> _m_TextPos = new global::System.Collections.Generic.List<string>();

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"m_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Name
        {
            get { return _m_Name; }
            set { _m_Name = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"m_GiftContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_GiftContent
        {
            get { return _m_GiftContent; }
            set { _m_GiftContent = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"m_GiftNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_GiftNum
        {
            get { return _m_GiftNum; }
            set { _m_GiftNum = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"m_GiftBuyType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_GiftBuyType
        {
            get { return _m_GiftBuyType; }
            set { _m_GiftBuyType = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"m_GiftPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_GiftPrice
        {
            get { return _m_GiftPrice; }
            set { _m_GiftPrice = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"m_Art2D3D", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Art2D3D
        {
            get { return _m_Art2D3D; }
            set { _m_Art2D3D = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"m_Art2D3DPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Art2D3DPath
        {
            get { return _m_Art2D3DPath; }
            set { _m_Art2D3DPath = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"m_ArtPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_ArtPos
        {
            get { return _m_ArtPos; }
            set { _m_ArtPos = value; }
        }

        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"m_ArtScale", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_ArtScale
        {
            get { return _m_ArtScale; }
            set { _m_ArtScale = value; }
        }

        /// <summary>
        /// Each element is written with key (11 &lt;&lt; 3) | 2 = 0x5A followed by its length and
        /// UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11, Name = @"m_Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_Text
        {
            get { return _m_Text; }
        }

        /// <summary>
        /// Key (12 &lt;&lt; 3) | 2 = 0x62. A different element count from m_Text is accepted
        /// without error.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(12, Name = @"m_TextPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_TextPos
        {
            get { return _m_TextPos; }
        }
        /// <summary>
        /// Lazily filled only when the serializer meets a field number that T_Gift does not
        /// declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Container that exposes a single repeated row field 1, following the same pattern as the
    /// other *Back messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"Data_HcExchangeRateBack")]
    public class Data_HcExchangeRateBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and non-null. Rows are appended during deserialization in payload order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.T_HcExchangeRate> _table_HcExchangeRate = new global::System.Collections.Generic.List<ProtoMsg.T_HcExchangeRate>();
        /// <summary>
        /// The Name here names the field in a generated schema, while the wire uses only the number
        /// 1.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"table_HcExchangeRate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.T_HcExchangeRate> table_HcExchangeRate
        {
            get { return _table_HcExchangeRate; }
        }

        /// <summary>
        /// Same lazy extension storage as every other contract in this namespace. It holds unknown
        /// fields, if any, across a read and write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
