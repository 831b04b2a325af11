/*
 * Defines protobuf-net message contracts for skill data. There are row types whose members are
 * almost all strings, and wrapper types that each carry a single repeated field of one row type.
 * Bytes decoded by protobuf-net fill a wrapper's list, and each element is a row whose properties
 * hold the decoded text or integers. The types share no state and contain nothing but property
 * storage, so no call order is needed. The wire layout is set only by the numeric tags in the
 * ProtoMember attributes. Every type also implements IExtensible, so fields with tags it does not
 * declare are kept rather than dropped.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
namespace ProtoMsg
{

    /// <summary>
    /// Row message with 23 optional string members at tags 1 through 23, in declaration order. Only
    /// tags appear on the wire, so a property can be renamed without affecting stored bytes.
    /// Changing or reusing a tag number would make existing data decode into a different property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"T_Skill")]
    public class T_Skill : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The empty-string initializer matches the DefaultValue attribute below, so a row decoded
        /// from bytes with no tag 1 reads back as empty text rather than null.
        /// </summary>
        private string _m_ID = "";
        /// <summary>
        /// With IsRequired false and a default of empty, protobuf-net skips this member while it
        /// equals the empty string. Otherwise its key byte is (1 &lt;&lt; 3) | 2 = 10, because
        /// strings use the length-delimited wire type 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            // The setter stores exactly what it is given, null included; nothing here trims or
            // validates the text.
            set { _m_ID = value; }
        }

        private string _m_AIData = "";
        /// <summary>
        /// Each string is written as key, length varint, then UTF-8 bytes. An eight-character ASCII
        /// value therefore costs 1 + 1 + 8 = 10 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_AIData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_AIData
        {
            get { return _m_AIData; }
            set { _m_AIData = value; }
        }
        /// <summary>
        /// The value is held as text and this type does no parsing, so a value such as "1.5" stays
        /// a string and converting it to a number is up to the caller.
        /// </summary>
        private string _m_CDTime = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_CDTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_CDTime
        {
            get { return _m_CDTime; }
            set { _m_CDTime = value; }
        }
        /// <summary>
        /// Nothing here checks that this text matches the m_ID of any T_SkillCommond row; it is
        /// stored as given.
        /// </summary>
        private string _m_CommandID = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_CommandID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_CommandID
        {
            get { return _m_CommandID; }
            set { _m_CommandID = value; }
        }
        private string _m_Condition = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_Condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Condition
        {
            get { return _m_Condition; }
            set { _m_Condition = value; }
        }
        /// <summary>
        /// Like the other members, an empty value is not written at all, so "" and a missing field
        /// cannot be told apart after a round trip.
        /// </summary>
        private string _m_Cost = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_Cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Cost
        {
            get { return _m_Cost; }
            set { _m_Cost = value; }
        }
        private string _m_Desc = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_Desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Desc
        {
            get { return _m_Desc; }
            set { _m_Desc = value; }
        }
        private string _m_Icon = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Icon
        {
            get { return _m_Icon; }
            set { _m_Icon = value; }
        }
        /// <summary>
        /// Kept as a string rather than a bool, so "", "0" and "false" remain three distinct values
        /// in this type.
        /// </summary>
        private string _m_IsPassiveSkill = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"m_IsPassiveSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_IsPassiveSkill
        {
            get { return _m_IsPassiveSkill; }
            set { _m_IsPassiveSkill = value; }
        }
        private string _m_IsRigidBody = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"m_IsRigidBody", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_IsRigidBody
        {
            get { return _m_IsRigidBody; }
            set { _m_IsRigidBody = value; }
        }
        /// <summary>
        /// Only text is stored; no check ties it to the m_ID of another T_Skill row.
        /// </summary>
        private string _m_NextSkill = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"m_NextSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_NextSkill
        {
            get { return _m_NextSkill; }
            set { _m_NextSkill = value; }
        }
        private string _m_Option = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"m_Option", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Option
        {
            get { return _m_Option; }
            set { _m_Option = value; }
        }
        /// <summary>
        /// Tag 13 still fits a one-byte key: (13 &lt;&lt; 3) | 2 = 106.
        /// </summary>
        private string _m_OptionData = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"m_OptionData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_OptionData
        {
            get { return _m_OptionData; }
            set { _m_OptionData = value; }
        }
        private string _m_PreviousSkill = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"m_PreviousSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_PreviousSkill
        {
            get { return _m_PreviousSkill; }
            set { _m_PreviousSkill = value; }
        }
        /// <summary>
        /// Tag 15 is the last tag whose key fits in one byte: (15 &lt;&lt; 3) | 2 = 122, which is
        /// below 128.
        /// </summary>
        private string _m_ShowAnimClip = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"m_ShowAnimClip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_ShowAnimClip
        {
            get { return _m_ShowAnimClip; }
            set { _m_ShowAnimClip = value; }
        }
        
        /// <summary>
        /// From tag 16 on, the key needs two varint bytes, because (16 &lt;&lt; 3) | 2 = 130 is
        /// over 127. This holds for every remaining member here, up to tag 23, whose key is 186.
        /// </summary>
        private string _m_ShowCamera = "";
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"m_ShowCamera", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_ShowCamera
        {
            get { return _m_ShowCamera; }
            set { _m_ShowCamera = value; }
        }
        private string _m_SkillMark = "";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"m_SkillMark", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_SkillMark
        {
            get { return _m_SkillMark; }
            set { _m_SkillMark = value; }
        }
        private string _m_SkillName = "";
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"m_SkillName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_SkillName
        {
            get { return _m_SkillName; }
            set { _m_SkillName = value; }
        }
        private string _m_SkillOverBehavior = "";
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"m_SkillOverBehavior", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_SkillOverBehavior
        {
            get { return _m_SkillOverBehavior; }
            set { _m_SkillOverBehavior = value; }
        }
        /// <summary>
        /// Even rank-like values stay text, so "2" and "02" are different strings and compare
        /// unequal.
        /// </summary>
        private string _m_SkillRank = "";
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"m_SkillRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_SkillRank
        {
            get { return _m_SkillRank; }
            set { _m_SkillRank = value; }
        }
        private string _m_SkillStartBehavior = "";
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"m_SkillStartBehavior", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_SkillStartBehavior
        {
            get { return _m_SkillStartBehavior; }
            set { _m_SkillStartBehavior = value; }
        }
        private string _m_SkillType = "";
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"m_SkillType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_SkillType
        {
            get { return _m_SkillType; }
            set { _m_SkillType = value; }
        }
        /// <summary>
        /// Tag 23 is the highest in this message. A new member needs an unused tag, such as 24, so
        /// that bytes written before it existed still decode into the same properties.
        /// </summary>
        private string _m_IsCanAtcDownActor = "";
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"m_IsCanAtcDownActor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_IsCanAtcDownActor
        {
            get { return _m_IsCanAtcDownActor; }
            set { _m_IsCanAtcDownActor = value; }
        }
        /// <summary>
        /// This field starts as null. It is created only when protobuf-net asks with
        /// createIfMissing true, which happens when decoding meets a tag this class does not
        /// declare. Fields stored there are written back on serialization, so a round trip keeps
        /// them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, reachable only through an IExtensible reference. It
        /// delegates to Extensible.GetExtensionObject, which may assign the field through the ref
        /// parameter.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper message whose only member is a repeated field of T_SkillAction rows at tag 1. Each
    /// row becomes its own length-delimited entry with key (1 &lt;&lt; 3) | 2 = 10, so list order
    /// equals wire order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Data_SkillActionBack")]
    public class Data_SkillActionBack : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The list is created once and has no setter, so protobuf-net fills it by adding items.
        /// Deserializing into an instance that already holds rows appends to them rather than
        /// replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.T_SkillAction> _table_SkillAction = new global::System.Collections.Generic.List<ProtoMsg.T_SkillAction>();
        /// <summary>
        /// DefaultValue does not apply to a list. An empty list writes nothing, and bytes without
        /// tag 1 leave it empty, never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"table_SkillAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.T_SkillAction> table_SkillAction
        {
            get { return _table_SkillAction; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Row message with ten optional string members at tags 1 to 10 and a repeated string member at
    /// tag 11. All eleven tags fit one-byte keys.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"T_SkillAction")]
    public class T_SkillAction : global::ProtoBuf.IExtensible
    {
        private string _m_ID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        /// <summary>
        /// Count-like data is still a string, so a caller that needs a number must parse it, and ""
        /// parses as no number at all.
        /// </summary>
        private string _m_Count = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_Count", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Count
        {
            get { return _m_Count; }
            set { _m_Count = value; }
        }
        /// <summary>
        /// Stored as written; a decimal such as "0.8" keeps whatever separator the text used, since
        /// this type never parses it.
        /// </summary>
        private string _m_Damp = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_Damp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Damp
        {
            get { return _m_Damp; }
            set { _m_Damp = value; }
        }

        private string _m_MotionCurveType = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_MotionCurveType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_MotionCurveType
        {
            get { return _m_MotionCurveType; }
            set { _m_MotionCurveType = value; }
        }


        /// <summary>
        /// Tag 5 string, default empty; its key is (5 &lt;&lt; 3) | 2 = 42.
        /// </summary>
        private string _m_MoveSpeed = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_MoveSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_MoveSpeed
        {
            get { return _m_MoveSpeed; }
            set { _m_MoveSpeed = value; }
        }
        private string _m_MoveType = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_MoveType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_MoveType
        {
            get { return _m_MoveType; }
            set { _m_MoveType = value; }
        }
        private string _m_Name = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Name
        {
            get { return _m_Name; }
            set { _m_Name = value; }
        }
        private string _m_Physical = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_Physical", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Physical
        {
            get { return _m_Physical; }
            set { _m_Physical = value; }
        }
        /// <summary>
        /// As with the other string members, setting this to "" removes it from the serialized
        /// bytes.
        /// </summary>
        private string _m_Rate = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"m_Rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Rate
        {
            get { return _m_Rate; }
            set { _m_Rate = value; }
        }
        private string _m_TargetLock = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"m_TargetLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_TargetLock
        {
            get { return _m_TargetLock; }
            set { _m_TargetLock = value; }
        }
        /// <summary>
        /// Repeated strings are written one entry per element, each with key (11 &lt;&lt; 3) | 2 =
        /// 90. An empty string element is still written, as the key plus a zero length byte, so
        /// element positions survive a round trip.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _m_Para = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(11, Name = @"m_Para", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_Para
        {
            get { return _m_Para; }
        }

        /// <summary>
        /// Same lazily created holder for undeclared tags as in T_Skill; it is per instance, so
        /// each row keeps its own unknown fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper carrying T_SkillBehavior rows at tag 1, laid out like Data_SkillActionBack. Since
    /// only tags reach the wire, nothing in the bytes says which wrapper type wrote them, and the
    /// reader must pick the right type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Data_SkillBehaviorBack")]
    public class Data_SkillBehaviorBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Read-only list filled by adding elements, so decoding into a reused instance accumulates
        /// rows from each pass.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.T_SkillBehavior> _table_SkillBehavior = new global::System.Collections.Generic.List<ProtoMsg.T_SkillBehavior>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_SkillBehavior", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.T_SkillBehavior> table_SkillBehavior
        {
            get { return _table_SkillBehavior; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Row message of nine optional string members at tags 1 to 9, with no repeated fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"T_SkillBehavior")]
    public class T_SkillBehavior : global::ProtoBuf.IExtensible
    {
        private string _m_ID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }
        /// <summary>
        /// Tag 2 string; the key byte is (2 &lt;&lt; 3) | 2 = 18.
        /// </summary>
        private string _m_Expansion = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_Expansion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Expansion
        {
            get { return _m_Expansion; }
            set { _m_Expansion = value; }
        }
        private string _m_Shape = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_Shape", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Shape
        {
            get { return _m_Shape; }
            set { _m_Shape = value; }
        }
        private string _m_ShapeAnimationEffect = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_ShapeAnimationEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_ShapeAnimationEffect
        {
            get { return _m_ShapeAnimationEffect; }
            set { _m_ShapeAnimationEffect = value; }
        }
        private string _m_SourceAnimationEffect = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_SourceAnimationEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_SourceAnimationEffect
        {
            get { return _m_SourceAnimationEffect; }
            set { _m_SourceAnimationEffect = value; }
        }
        /// <summary>
        /// Any target text is kept as-is; no lookup or check is made against other types.
        /// </summary>
        private string _m_Target = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_Target", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Target
        {
            get { return _m_Target; }
            set { _m_Target = value; }
        }
        private string _m_TargetAnimationEffect = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_TargetAnimationEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_TargetAnimationEffect
        {
            get { return _m_TargetAnimationEffect; }
            set { _m_TargetAnimationEffect = value; }
        }


        /// <summary>
        /// A limit that arrives as text such as "3" stays the string "3" here; a missing field
        /// reads back as "".
        /// </summary>
        private string _m_TargetLimited = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_TargetLimited", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_TargetLimited
        {
            get { return _m_TargetLimited; }
            set { _m_TargetLimited = value; }
        }
        /// <summary>
        /// Tag 9, the last member of this message; its key is (9 &lt;&lt; 3) | 2 = 74.
        /// </summary>
        private string _m_TargetSelectLogic = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"m_TargetSelectLogic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_TargetSelectLogic
        {
            get { return _m_TargetSelectLogic; }
            set { _m_TargetSelectLogic = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper holding T_SkillBehaviorLvUp rows at tag 1. Rows are appended in the order they
    /// appear in the bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Data_SkillBehaviorLvUpBack")]
    public class Data_SkillBehaviorLvUpBack : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorLvUp> _table_SkillBehaviorLvUp = new global::System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorLvUp>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_SkillBehaviorLvUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorLvUp> table_SkillBehaviorLvUp
        {
            get { return _table_SkillBehaviorLvUp; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Row message with two string members at tags 1 and 2 and a repeated string member at tag 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"T_SkillBehaviorLvUp")]
    public class T_SkillBehaviorLvUp : global::ProtoBuf.IExtensible
    {
        private string _m_ID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }
        private string _m_Function = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_Function", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Function
        {
            get { return _m_Function; }
            set { _m_Function = value; }
        }

        /// <summary>
        /// Each element's key is (3 &lt;&lt; 3) | 2 = 26. A row whose m_Para is ["a", "b"] writes
        /// two entries, 26 1 'a' and 26 1 'b', and decodes back to the same two-element list in
        /// that order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _m_Para = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(3, Name = @"m_Para", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_Para
        {
            get { return _m_Para; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper holding T_SkillBehaviorPara rows at tag 1, read and written as repeated
    /// length-delimited entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Data_SkillBehaviorParaBack")]
    public class Data_SkillBehaviorParaBack : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorPara> _table_SkillBehaviorPara = new global::System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorPara>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_SkillBehaviorPara", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorPara> table_SkillBehaviorPara
        {
            get { return _table_SkillBehaviorPara; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Matches T_SkillBehaviorLvUp in tags 1 and 2, but adds m_LvUpFlag at tag 3, which moves
    /// m_Para to tag 4. Bytes from one type read as the other would therefore map tag 3
    /// differently: a list element in one, a single string in the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"T_SkillBehaviorPara")]
    public class T_SkillBehaviorPara : global::ProtoBuf.IExtensible
    {
        private string _m_ID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }
        private string _m_Function = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_Function", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_Function
        {
            get { return _m_Function; }
            set { _m_Function = value; }
        }

        /// <summary>
        /// A single string at tag 3. If several tag-3 entries appear in the input, protobuf treats
        /// the last one read as the value.
        /// </summary>
        private string _m_LvUpFlag = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_LvUpFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_LvUpFlag
        {
            get { return _m_LvUpFlag; }
            set { _m_LvUpFlag = value; }
        }
        /// <summary>
        /// Elements use key (4 &lt;&lt; 3) | 2 = 34. An empty list writes nothing, and decoding
        /// adds to whatever the list already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _m_Para = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(4, Name = @"m_Para", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_Para
        {
            get { return _m_Para; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper holding T_SkillCommond rows at tag 1, the same single-list shape as the other
    /// wrapper types here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Data_SkillCommondBack")]
    public class Data_SkillCommondBack : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<ProtoMsg.T_SkillCommond> _table_SkillCommond = new global::System.Collections.Generic.List<ProtoMsg.T_SkillCommond>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_SkillCommond", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.T_SkillCommond> table_SkillCommond
        {
            get { return _table_SkillCommond; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Row message mixing optional strings with two repeated int members, at tags 4 and 9.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"T_SkillCommond")]
    public class T_SkillCommond : global::ProtoBuf.IExtensible
    {
        private string _m_ID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }
        private string _m_CastActionID = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_CastActionID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_CastActionID
        {
            get { return _m_CastActionID; }
            set { _m_CastActionID = value; }
        }
        /// <summary>
        /// Tag 3 string; only its text is stored, with no link checked to any other row.
        /// </summary>
        private string _m_CastSkillEventID = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_CastSkillEventID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_CastSkillEventID
        {
            get { return _m_CastSkillEventID; }
            set { _m_CastSkillEventID = value; }
        }
        /// <summary>
        /// TwosComplement writes each int as a plain varint of wire type 0 with key (4 &lt;&lt; 3)
        /// | 0 = 32. The value 5 costs one byte and 300 costs two. A negative value such as -1 is
        /// sign-extended to 64 bits and costs ten bytes, since ZigZag encoding is not used.
        /// IsPacked is not set, so [1, 2] is written as 32 1 32 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_ConditionPar = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"m_ConditionPar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_ConditionPar
        {
            get { return _m_ConditionPar; }
        }
        /// <summary>
        /// A single string, while m_LinkCommand below holds ints; nothing in this type converts
        /// between the two or keeps them consistent.
        /// </summary>
        private string _m_DefaultLinkCommand = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_DefaultLinkCommand", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_DefaultLinkCommand
        {
            get { return _m_DefaultLinkCommand; }
            set { _m_DefaultLinkCommand = value; }
        }
        private string _m_EndActionID = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_EndActionID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_EndActionID
        {
            get { return _m_EndActionID; }
            set { _m_EndActionID = value; }
        }
        private string _m_EndSkillEventID = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_EndSkillEventID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_EndSkillEventID
        {
            get { return _m_EndSkillEventID; }
            set { _m_EndSkillEventID = value; }
        }

        /// <summary>
        /// Time is carried as text, so units and format depend on whoever writes and reads the
        /// value.
        /// </summary>
        private string _m_ExecuteTime = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_ExecuteTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_ExecuteTime
        {
            get { return _m_ExecuteTime; }
            set { _m_ExecuteTime = value; }
        }


        /// <summary>
        /// Same encoding as m_ConditionPar, with key (9 &lt;&lt; 3) | 0 = 72 per element. Elements
        /// decode in wire order, so index positions are kept, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_LinkCommand = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(9, Name = @"m_LinkCommand", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_LinkCommand
        {
            get { return _m_LinkCommand; }
        }
        private string _m_LinkCondition = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"m_LinkCondition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_LinkCondition
        {
            get { return _m_LinkCondition; }
            set { _m_LinkCondition = value; }
        }
        /// <summary>
        /// Tag 11 string, omitted from the bytes when it is empty.
        /// </summary>
        private string _m_ReadyActionID = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"m_ReadyActionID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_ReadyActionID
        {
            get { return _m_ReadyActionID; }
            set { _m_ReadyActionID = value; }
        }
        private string _m_ReadySkillEventID = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"m_ReadySkillEventID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string m_ReadySkillEventID
        {
            get { return _m_ReadySkillEventID; }
            set { _m_ReadySkillEventID = value; }
        }
        /// <summary>
        /// Holder for undeclared tags, created on first need by the method below, so unknown fields
        /// in a T_SkillCommond survive decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
