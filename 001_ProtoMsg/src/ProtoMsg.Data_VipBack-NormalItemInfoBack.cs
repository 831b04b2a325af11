/*
 * Declares protobuf-net message contracts in which each class whose name ends in Back holds
 * exactly one member at tag 1, usually a repeated list of row objects, and each row class carries
 * optional strings or ints plus, in three rows, repeated int lists. A serializer builds the
 * wrapper through its parameterless constructor, appends decoded rows to the list exposed by the
 * getter, and builds each row the same way before setting its properties by tag number. ItemInfo_
 * is the row type of both the material and the normal item wrappers. PlayerDataBack_ holds one
 * nested PlayerData_ that may be absent instead of a list. Every class keeps its own extension
 * slot, so tags it does not declare survive a read followed by a write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoMsg
{
    /// <summary>
    /// The wrapper's only field is tag 1, a repeated T_Vip. A payload with no rows decodes to an
    /// empty list, never null, because the list is created together with the instance.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Data_VipBack")]
    [Serializable]
    public class Data_VipBack : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// The field is readonly and has no setter, so protobuf-net appends each decoded T_Vip to
      /// this same list. Deserializing into a wrapper that already has rows adds the new rows after
      /// them instead of replacing them.
      /// </summary>
      private readonly global::System.Collections.Generic.List<T_Vip> _table_Vip = new global::System.Collections.Generic.List<T_Vip>();
      /// <summary>
      /// Each element is written as its own length-delimited record with key byte (1 &lt;&lt; 3) |
      /// 2 = 0x0A. Row order on the wire follows list order and is kept on read.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, Name=@"table_Vip", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<T_Vip> table_Vip
      {
        get { return _table_Vip; }
      }
      /// <summary>
      /// Holds any fields whose tags this contract does not declare. It stays null until something
      /// asks for it with createIfMissing set to true.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// Delegates to Extensible.GetExtensionObject, which creates the slot through the ref field
      /// only when createIfMissing is true. With false and nothing stored, it returns null. This
      /// lets unknown fields picked up during a read be written back out unchanged.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A row with three optional strings and one repeated int. Because the strings start as "" and
    /// the list is created up front, a row decoded from an empty record has no null members.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"T_Vip")]
    [Serializable]
    public class T_Vip : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Starts as "" to match the DefaultValue attribute below. protobuf-net skips writing a
      /// member whose value equals its declared default, so "" produces no bytes and reads back as
      /// "" because the field is preset.
      /// </summary>
      private string _m_ID = "";
      /// <summary>
      /// IsRequired = false makes tag 1 optional on both read and write. With DataFormat.Default, a
      /// string is written length-delimited as UTF-8 after key byte 0x0A.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string m_ID
      {
        get { return _m_ID; }
        set { _m_ID = value; }
      }
      private string _m_Level = "";
      /// <summary>
      /// Tag 2 gives key byte (2 &lt;&lt; 3) | 2 = 0x12. Like m_ID, this value is kept as text, so
      /// any numeric use needs parsing by the reader.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_Level", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string m_Level
      {
        get { return _m_Level; }
        set { _m_Level = value; }
      }
      /// <summary>
      /// The list is getter-only, so callers fill it with Add and decoding appends to it. Without
      /// IsPacked, each element gets its own tag-3 key, so [1, 5] is written as key, 1, key, 5.
      /// </summary>
      private readonly global::System.Collections.Generic.List<int> _m_Privilege = new global::System.Collections.Generic.List<int>();
      /// <summary>
      /// TwosComplement writes each int as a plain varint: 300 becomes 0xAC 0x02, while any
      /// negative value is sign-extended to 64 bits and takes ten bytes.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, Name=@"m_Privilege", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> m_Privilege
      {
        get { return _m_Privilege; }
      }
  
      private string _m_Time = "";
      /// <summary>
      /// Tag 4 is a string like m_ID and m_Level. Whatever format the text uses is not checked
      /// here, and an unset value stays "".
      /// </summary>
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_Time", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string m_Time
      {
        get { return _m_Time; }
        set { _m_Time = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The same one-list shape as Data_VipBack, for T_WeatherDefine rows. The explicit empty
    /// constructor is the parameterless one the serializer calls before appending rows.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Data_WeatherDefineBack")]
    [Serializable]
    public class Data_WeatherDefineBack : global::ProtoBuf.IExtensible
    {
        public Data_WeatherDefineBack() { }

      private readonly global::System.Collections.Generic.List<T_WeatherDefine> _table_WeatherDefine = new global::System.Collections.Generic.List<T_WeatherDefine>();
      [global::ProtoBuf.ProtoMember(1, Name=@"table_WeatherDefine", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<T_WeatherDefine> table_WeatherDefine
      {
        get { return _table_WeatherDefine; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Eight string fields at tags 1 to 8. m_Px through m_Rz are strings rather than numbers, so
    /// any numeric use needs parsing, and a field missing from the record reads as "".
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"T_WeatherDefine")]
    [Serializable]
    public class T_WeatherDefine : global::ProtoBuf.IExtensible
    {

      private string _m_ID = "";
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string m_ID
      {
        get { return _m_ID; }
        set { _m_ID = value; }
      }
      private string _m_EffectPath = "";
      /// <summary>
      /// Tag 2 with key byte 0x12. The text is stored as given, and nothing here checks that it is
      /// non-empty.
      /// </summary>
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_EffectPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string m_EffectPath
      {
        get { return _m_EffectPath; }
        set { _m_EffectPath = value; }
      }
      private string _m_Px = "";
      /// <summary>
      /// Tags 3 to 8 run in sequence. protobuf matches fields by number, not by name, so
      /// renumbering any of them breaks reading of bytes written with the old numbers.
      /// </summary>
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_Px", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string m_Px
      {
        get { return _m_Px; }
        set { _m_Px = value; }
      }
      private string _m_Py = "";
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_Py", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string m_Py
      {
        get { return _m_Py; }
        set { _m_Py = value; }
      }
      private string _m_Pz = "";
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_Pz", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string m_Pz
      {
        get { return _m_Pz; }
        set { _m_Pz = value; }
      }
      private string _m_Rx = "";
      /// <summary>
      /// m_Rx, m_Ry and m_Rz use tags 6, 7 and 8, which are encoded exactly like m_Px through m_Pz.
      /// Only the tag number tells the six apart on the wire.
      /// </summary>
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_Rx", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string m_Rx
      {
        get { return _m_Rx; }
        set { _m_Rx = value; }
      }
      private string _m_Ry = "";
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"m_Ry", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string m_Ry
      {
        get { return _m_Ry; }
        set { _m_Ry = value; }
      }
      private string _m_Rz = "";
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"m_Rz", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string m_Rz
      {
        get { return _m_Rz; }
        set { _m_Rz = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A wrapper around a repeated T_WeatherGroup at tag 1. It has the same append-on-read list
    /// behaviour as the other wrappers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Data_WeatherGroupBack")]
    [Serializable]
    public class Data_WeatherGroupBack : global::ProtoBuf.IExtensible
    {
        public Data_WeatherGroupBack() { }

      private readonly global::System.Collections.Generic.List<T_WeatherGroup> _table_WeatherGroup = new global::System.Collections.Generic.List<T_WeatherGroup>();
      [global::ProtoBuf.ProtoMember(1, Name=@"table_WeatherGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<T_WeatherGroup> table_WeatherGroup
      {
        get { return _table_WeatherGroup; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// m_GroupID is a string and m_SeqID here is a list of ints, while T_WeatherSequence.m_SeqID is
    /// a single string. Code that compares the two must convert one side.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"T_WeatherGroup")]
    [Serializable]
    public class T_WeatherGroup : global::ProtoBuf.IExtensible
    {
      private string _m_GroupID = "";
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_GroupID", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string m_GroupID
      {
        get { return _m_GroupID; }
        set { _m_GroupID = value; }
      }
      /// <summary>
      /// Repeated int at tag 2, unpacked: a group with three entries writes three keyed varints.
      /// Duplicates and ordering are kept exactly as they appear in the list, since nothing here
      /// sorts or deduplicates.
      /// </summary>
      private readonly global::System.Collections.Generic.List<int> _m_SeqID = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMember(2, Name=@"m_SeqID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> m_SeqID
      {
        get { return _m_SeqID; }
      }
  
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A wrapper around a repeated T_WeatherSequence at tag 1, with the same structure as
    /// Data_WeatherGroupBack.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Data_WeatherSequenceBack")]
    [Serializable]
    public class Data_WeatherSequenceBack : global::ProtoBuf.IExtensible
    {
        public Data_WeatherSequenceBack() { }

      private readonly global::System.Collections.Generic.List<T_WeatherSequence> _table_WeatherSequence = new global::System.Collections.Generic.List<T_WeatherSequence>();
      [global::ProtoBuf.ProtoMember(1, Name=@"table_WeatherSequence", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public global::System.Collections.Generic.List<T_WeatherSequence> table_WeatherSequence
      {
        get { return _table_WeatherSequence; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One string key plus three independent repeated int lists at tags 2, 3 and 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"T_WeatherSequence")]
    [Serializable]
    public class T_WeatherSequence : global::ProtoBuf.IExtensible
    {
      private string _m_SeqID = "";
      /// <summary>
      /// A string tag 1, unlike the int entries in T_WeatherGroup.m_SeqID.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_SeqID", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string m_SeqID
      {
        get { return _m_SeqID; }
        set { _m_SeqID = value; }
      }
      /// <summary>
      /// Nothing ties the lengths of m_CloseTimeMax, m_CloseTimeMin and m_Control together. Each
      /// list is decoded on its own, so code that indexes them in step must check their counts
      /// itself.
      /// </summary>
      private readonly global::System.Collections.Generic.List<int> _m_CloseTimeMax = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMember(2, Name=@"m_CloseTimeMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> m_CloseTimeMax
      {
        get { return _m_CloseTimeMax; }
      }
  
      /// <summary>
      /// Tag 3 elements can appear on the wire interleaved with those of tags 2 and 4. protobuf-net
      /// sorts them into each list by tag, keeping the order within each tag.
      /// </summary>
      private readonly global::System.Collections.Generic.List<int> _m_CloseTimeMin = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMember(3, Name=@"m_CloseTimeMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> m_CloseTimeMin
      {
        get { return _m_CloseTimeMin; }
      }
  
      /// <summary>
      /// Same unpacked TwosComplement encoding as the other two lists. A negative entry costs ten
      /// bytes.
      /// </summary>
      private readonly global::System.Collections.Generic.List<int> _m_Control = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMember(4, Name=@"m_Control", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> m_Control
      {
        get { return _m_Control; }
      }
  
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a single optional nested message rather than a list.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"PlayerDataBack_")]
    [Serializable]
    public class PlayerDataBack_ : ProtoBuf.IExtensible
    {
        public PlayerDataBack_() { }

        /// <summary>
        /// Defaults to null, matching DefaultValue(null). A null PlayerData writes nothing, and a
        /// payload without tag 1 leaves it null, so readers must check it before dereferencing.
        /// </summary>
        private PlayerData_ _PlayerData = null;
        /// <summary>
        /// A nested message is length-delimited under key byte 0x0A. If tag 1 appears more than
        /// once, the later record is merged into the same PlayerData_ instead of replacing it.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"PlayerData", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public PlayerData_ PlayerData
        {
            get { return _PlayerData; }
            set { _PlayerData = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One string and twelve ints at tags 1 to 13. Every key fits in one byte, since the largest is
    /// (13 &lt;&lt; 3) | 0 = 104.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"PlayerData_")]
    [Serializable]
    public class PlayerData_ : ProtoBuf.IExtensible
    {

        /// <summary>
        /// Tag 1 is the only string in this message. An empty value is omitted from the output
        /// because it equals the declared default.
        /// </summary>
        private string _user_id = "";
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_id", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        /// <summary>
        /// Each int field starts at 0 and is marked DefaultValue(default(int)), so a zero is never
        /// written. On read, an absent field and an explicit 0 cannot be told apart.
        /// </summary>
        private int _GateTotalStar = 0;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"GateTotalStar", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int GateTotalStar
        {
            get { return _GateTotalStar; }
            set { _GateTotalStar = value; }
        }
        /// <summary>
        /// Tag 3 key byte is (3 &lt;&lt; 3) | 0 = 0x18. Values are signed 32-bit, so nothing here
        /// prevents negative amounts.
        /// </summary>
        private int _Player_Gold = 0;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Player_Gold", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Player_Gold
        {
            get { return _Player_Gold; }
            set { _Player_Gold = value; }
        }
        private int _Player_HC = 0;
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Player_HC", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Player_HC
        {
            get { return _Player_HC; }
            set { _Player_HC = value; }
        }
        private int _Player_Strength = 0;
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Player_Strength", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Player_Strength
        {
            get { return _Player_Strength; }
            set { _Player_Strength = value; }
        }
        /// <summary>
        /// Tag 6 is decoded independently of tag 5. This class does not relate the two values; any
        /// link between them lives in the code that uses them.
        /// </summary>
        private int _Player_StrengthSeconds = 0;
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Player_StrengthSeconds", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Player_StrengthSeconds
        {
            get { return _Player_StrengthSeconds; }
            set { _Player_StrengthSeconds = value; }
        }
        /// <summary>
        /// Declared as int, not bool, so nothing here limits it to 0 or 1. Any non-zero value is
        /// written and read back as is.
        /// </summary>
        private int _Player_IsRmb = 0;
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Player_IsRmb", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Player_IsRmb
        {
            get { return _Player_IsRmb; }
            set { _Player_IsRmb = value; }
        }
        private int _Player_TeachType = 0;
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"Player_TeachType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Player_TeachType
        {
            get { return _Player_TeachType; }
            set { _Player_TeachType = value; }
        }
        private int _Player_SelectTempId = 0;
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"Player_SelectTempId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Player_SelectTempId
        {
            get { return _Player_SelectTempId; }
            set { _Player_SelectTempId = value; }
        }
        private int _Player_FirstRechargeRMB = 0;
        /// <summary>
        /// Tags 10 and 11 are separate ints. No relation between them is enforced in this class.
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"Player_FirstRechargeRMB", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Player_FirstRechargeRMB
        {
            get { return _Player_FirstRechargeRMB; }
            set { _Player_FirstRechargeRMB = value; }
        }
        private int _Player_AlreadyRechargeRMB = 0;
        [ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"Player_AlreadyRechargeRMB", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Player_AlreadyRechargeRMB
        {
            get { return _Player_AlreadyRechargeRMB; }
            set { _Player_AlreadyRechargeRMB = value; }
        }
        /// <summary>
        /// Tag 12, 32-bit signed. A value of 0 is omitted when written, like every other int here.
        /// </summary>
        private int _Player_ResurrectionFreeCD = 0;
        [ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"Player_ResurrectionFreeCD", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Player_ResurrectionFreeCD
        {
            get { return _Player_ResurrectionFreeCD; }
            set { _Player_ResurrectionFreeCD = value; }
        }
        /// <summary>
        /// Declared as int, so any stored value must fit in a signed 32-bit range, up to
        /// 2147483647. Wider values would have to be narrowed before assignment.
        /// </summary>
        private int _Player_LastResurrctionCDUpdateTime = 0;
        [ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"Player_LastResurrctionCDUpdateTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Player_LastResurrctionCDUpdateTime
        {
            get { return _Player_LastResurrctionCDUpdateTime; }
            set { _Player_LastResurrctionCDUpdateTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A wrapper around a repeated GateData_ at tag 1.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"GateDataBack_")]
    [Serializable]
    public class GateDataBack_ : ProtoBuf.IExtensible
    {
        public GateDataBack_() { }

        private readonly global::System.Collections.Generic.List<GateData_> _GateDataList = new global::System.Collections.Generic.List<GateData_>();
        [ProtoBuf.ProtoMember(1, Name = @"GateDataList", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GateData_> GateDataList
        {
            get { return _GateDataList; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Seven int fields. GateProgress_ also has Difficulty, ChapterId and GateOrder, but at tags 1,
    /// 2 and 3 instead of 3, 1 and 4 here, so bytes of one type cannot be decoded as the other.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"GateData_")]
    [Serializable]
    public class GateData_ : ProtoBuf.IExtensible
    {
        public GateData_() { }

        /// <summary>
        /// Tag 1 key byte is 0x08. Unlike the same value in GateProgress_, the property name starts
        /// with a lower-case letter, which matters for name-based lookups such as reflection, not
        /// for the wire.
        /// </summary>
        private int _chapterId = 0;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"chapterId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int chapterId
        {
            get { return _chapterId; }
            set { _chapterId = value; }
        }
        private int _gateId = 0;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gateId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int gateId
        {
            get { return _gateId; }
            set { _gateId = value; }
        }
        private int _Difficulty = 0;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Difficulty", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Difficulty
        {
            get { return _Difficulty; }
            set { _Difficulty = value; }
        }
        private int _GateOrder = 0;
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"GateOrder", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int GateOrder
        {
            get { return _GateOrder; }
            set { _GateOrder = value; }
        }
        /// <summary>
        /// Star is an unbounded int. This class puts no ceiling on it and does not relate it to
        /// PlayerData_.GateTotalStar.
        /// </summary>
        private int _Star = 0;
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Star", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Star
        {
            get { return _Star; }
            set { _Star = value; }
        }
        private int _Appraise = 0;
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Appraise", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Appraise
        {
            get { return _Appraise; }
            set { _Appraise = value; }
        }
        /// <summary>
        /// Tag 7 is the last field. A zero Status is not written, so a reader sees 0 whether or not
        /// the sender set it.
        /// </summary>
        private int _Status = 0;
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Status", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A wrapper around a repeated GateProgress_ at tag 1.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"GateProgressBack_")]
    [Serializable]
    public class GateProgressBack_ : ProtoBuf.IExtensible
    {
        public GateProgressBack_() { }

        private readonly global::System.Collections.Generic.List<GateProgress_> _GateProgressList = new global::System.Collections.Generic.List<GateProgress_>();
        [ProtoBuf.ProtoMember(1, Name = @"GateProgressList", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GateProgress_> GateProgressList
        {
            get { return _GateProgressList; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three ints at tags 1 to 3. Each row decodes independently, and nothing here prevents two
    /// rows with the same Difficulty and ChapterId.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"GateProgress_")]
    [Serializable]
    public class GateProgress_ : ProtoBuf.IExtensible
    {
        public GateProgress_() { }

        private int _Difficulty = 0;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Difficulty", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Difficulty
        {
            get { return _Difficulty; }
            set { _Difficulty = value; }
        }
        private int _ChapterId = 0;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ChapterId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int ChapterId
        {
            get { return _ChapterId; }
            set { _ChapterId = value; }
        }
        private int _GateOrder = 0;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"GateOrder", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int GateOrder
        {
            get { return _GateOrder; }
            set { _GateOrder = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A wrapper around a repeated SepcialGate_ at tag 1.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"SepcialGateBack_")]
    [Serializable]
    public class SepcialGateBack_ : ProtoBuf.IExtensible
    {
        public SepcialGateBack_() { }

        private readonly global::System.Collections.Generic.List<SepcialGate_> _SepcialGateList = new global::System.Collections.Generic.List<SepcialGate_>();
        [ProtoBuf.ProtoMember(1, Name = @"SepcialGateList", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SepcialGate_> SepcialGateList
        {
            get { return _SepcialGateList; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A row holding a single string at tag 1. A row whose string is "" writes an empty record but
    /// still counts as one list element.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"SepcialGate_")]
    [Serializable]
    public class SepcialGate_ : ProtoBuf.IExtensible
    {
        public SepcialGate_() { }

        private string _SepcialGate = "";
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"SepcialGate", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string SepcialGate
        {
            get { return _SepcialGate; }
            set { _SepcialGate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds ItemInfo_ rows, the same row type used by NormalItemInfoBack_. Both lists sit at tag
    /// 1, so the bytes of the two wrappers share one layout and differ only in their property
    /// names.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"MaterialItemInfoBack_")]
    [Serializable]
    public class MaterialItemInfoBack_ : ProtoBuf.IExtensible
    {
        public MaterialItemInfoBack_() { }

        private readonly global::System.Collections.Generic.List<ItemInfo_> _MaterialItemInfoList = new global::System.Collections.Generic.List<ItemInfo_>();
        [ProtoBuf.ProtoMember(1, Name = @"MaterialItemInfoList", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemInfo_> MaterialItemInfoList
        {
            get { return _MaterialItemInfoList; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Six int fields at tags 1 to 6. Because ItemInfo_ is shared by two wrappers, adding or
    /// renumbering a field changes the encoding of both.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"ItemInfo_")]
    [Serializable]
    public class ItemInfo_ : ProtoBuf.IExtensible
    {
        public ItemInfo_() { }

        /// <summary>
        /// Tag 1, written only when non-zero. Nothing here checks that saveId values are unique
        /// within a list.
        /// </summary>
        private int _saveId = 0;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"saveId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int saveId
        {
            get { return _saveId; }
            set { _saveId = value; }
        }
        private int _ItemId = 0;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ItemId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; }
        }
        /// <summary>
        /// Num is a signed int, so negative counts encode without error, taking ten bytes each.
        /// </summary>
        private int _Num = 0;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }
        /// <summary>
        /// isUnlock and isDekaron at tags 4 and 5 are ints used as values, not bools. Any non-zero
        /// number round-trips unchanged.
        /// </summary>
        private int _isUnlock = 0;
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isUnlock", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int isUnlock
        {
            get { return _isUnlock; }
            set { _isUnlock = value; }
        }
        private int _isDekaron = 0;
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"isDekaron", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int isDekaron
        {
            get { return _isDekaron; }
            set { _isDekaron = value; }
        }
        /// <summary>
        /// Tag 6. Zero is omitted on write and is also the value read back when the field is
        /// absent.
        /// </summary>
        private int _belongHeroId = 0;
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"belongHeroId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int belongHeroId
        {
            get { return _belongHeroId; }
            set { _belongHeroId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A wrapper around a repeated ItemInfo_ at tag 1, laid out the same as MaterialItemInfoBack_.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"NormalItemInfoBack_")]
    [Serializable]
    public class NormalItemInfoBack_ : ProtoBuf.IExtensible
    {
        public NormalItemInfoBack_() { }

        /// <summary>
        /// Created with the wrapper and exposed without a setter. Decoding appends rows, and
        /// clearing the list before reuse avoids mixing in rows from an earlier payload.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemInfo_> _NormalItemInfoList = new global::System.Collections.Generic.List<ItemInfo_>();
        [ProtoBuf.ProtoMember(1, Name = @"NormalItemInfoList", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemInfo_> NormalItemInfoList
        {
            get { return _NormalItemInfoList; }
        }
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Same lazy extension slot as every other class here. Unknown tags read into this wrapper
        /// are written back out with it.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
