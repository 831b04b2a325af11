/*
 * Defines protobuf-net message contracts for several data tables. Each Data_*Back class is a
 * message whose field 1 repeats rows of a matching T_* class, so one serialized blob holds one
 * whole table. On deserialization, decoded rows are appended to the wrapper's read-only list, and
 * each row fills its own properties by field number. Every non-list column in these rows is a
 * string that defaults to empty, and list columns hold ints or floats. Each message also keeps an
 * extension slot, so fields it does not declare are carried through a read-and-write round trip.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace ProtoMsg
{
    /// <summary>
    /// [System.Serializable] is for .NET runtime serializers and has no effect on the protobuf
    /// encoding. That encoding comes only from the ProtoContract and ProtoMember attributes, here
    /// and on every class below.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"Data_SkillDampBack")]
    public class Data_SkillDampBack : IExtensible
    {
        /// <summary>
        /// Starts null and is reached only through the IExtensible accessor. protobuf-net keeps
        /// fields here whose numbers this class does not declare, so data with extra columns read
        /// through this contract is written back out with those fields intact.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Field 1 is wire type 2 (length-delimited), so its tag byte is (1 &lt;&lt; 3) | 2 = 10.
        /// Each row is written as its own tag, length and embedded T_SkillDamp message, and an
        /// empty list writes no bytes at all.
        /// </summary>
        [ProtoMember(1, Name = @"table_SkillDamp", DataFormat = DataFormat.Default)]
        public List<T_SkillDamp> table_SkillDamp => _table_SkillDamp;

        /// <summary>
        /// Readonly and created with the object, so the getter does not return null. protobuf-net
        /// fills it by adding to this existing instance, so merging data into an object that
        /// already holds rows appends to them rather than replacing them.
        /// </summary>
        private readonly List<T_SkillDamp> _table_SkillDamp = new List<T_SkillDamp>();

        /// <summary>
        /// The explicit implementation keeps this method off the public surface. With
        /// createIfMissing false it can return null when no unknown fields were read; with true it
        /// allocates the store in extensionObject on first use.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [System.Serializable]
    [ProtoContract(Name = @"T_SkillDamp")]
    public class T_SkillDamp : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// The "" initial value matches the DefaultValue("") attribute below. protobuf-net skips
        /// writing a field equal to its declared default, so an empty m_ID produces no bytes, and a
        /// reader that never sees the field keeps this same "".
        /// </summary>
        private string _m_ID = "";

        /// <summary>
        /// IsRequired = false means a missing field is not an error when reading. The number 1, not
        /// the property name or the Name string, identifies the field on the wire, so renumbering
        /// breaks compatibility with data already written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get => _m_ID;
            set => _m_ID = value;
        }
        /// <summary>
        /// Like every non-list column in these rows, m_DownTime is held as text, and any conversion
        /// to a number happens outside these classes. A value such as "0.5" is written as tag 18 =
        /// (2 &lt;&lt; 3) | 2, length 3, then the three characters.
        /// </summary>
        private string _m_DownTime = "";

        [ProtoMember(2, IsRequired = false, Name = @"m_DownTime", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_DownTime
        {
            get => _m_DownTime;
            set => _m_DownTime = value;
        }
        private string _m_LastTime = "";

        [ProtoMember(3, IsRequired = false, Name = @"m_LastTime", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_LastTime
        {
            get => _m_LastTime;
            set => _m_LastTime = value;
        }
        private string _m_ScaleValue = "";

        [ProtoMember(4, IsRequired = false, Name = @"m_ScaleValue", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_ScaleValue
        {
            get => _m_ScaleValue;
            set => _m_ScaleValue = value;
        }
        private string _m_UpTime = "";

        [ProtoMember(5, IsRequired = false, Name = @"m_UpTime", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_UpTime
        {
            get => _m_UpTime;
            set => _m_UpTime = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same wrapper shape as Data_SkillDampBack, but field 1 carries T_SkillDekaron rows.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"Data_SkillDekaronBack")]
    public class Data_SkillDekaronBack : IExtensible
    {
        private IExtension extensionObject;
        [ProtoMember(1, Name = @"table_SkillDekaron", DataFormat = DataFormat.Default)]
        public List<T_SkillDekaron> table_SkillDekaron => _table_SkillDekaron;

        private readonly List<T_SkillDekaron> _table_SkillDekaron = new List<T_SkillDekaron>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [System.Serializable]
    [ProtoContract(Name = @"T_SkillDekaron")]
    public class T_SkillDekaron : IExtensible
    {
        private IExtension extensionObject;
        private string _m_ID = "";

        [ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get => _m_ID;
            set => _m_ID = value;
        }
        private string _m_DekaronGate = "";

        [ProtoMember(2, IsRequired = false, Name = @"m_DekaronGate", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_DekaronGate
        {
            get => _m_DekaronGate;
            set => _m_DekaronGate = value;
        }
        private string _m_LevelLimitAdvance = "";

        [ProtoMember(3, IsRequired = false, Name = @"m_LevelLimitAdvance", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_LevelLimitAdvance
        {
            get => _m_LevelLimitAdvance;
            set => _m_LevelLimitAdvance = value;
        }
        /// <summary>
        /// Readonly like the table lists, so protobuf-net appends decoded values to this instance
        /// instead of assigning a new list.
        /// </summary>
        private readonly List<int> _m_Number = new List<int>();

        /// <summary>
        /// TwosComplement writes each int as a plain varint. After tag 32 = (4 &lt;&lt; 3) | 0, the
        /// value 5 is the single byte 0x05, while -1 is sign-extended to ten bytes. IsPacked is not
        /// set, so every element carries its own tag.
        /// </summary>
        [ProtoMember(4, Name = @"m_Number", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_Number => _m_Number;

        private readonly List<int> _m_RewardType = new List<int>();

        /// <summary>
        /// Same unpacked varint layout under field 5 (tag 40). Nothing in this class keeps its
        /// length equal to m_Number's, so each list's count has to be checked on its own.
        /// </summary>
        [ProtoMember(5, Name = @"m_RewardType", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_RewardType => _m_RewardType;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wrapper for the T_SkillEvent table, with the same append-on-read list as the other
    /// Data_*Back classes.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"Data_SkillEventBack")]
    public class Data_SkillEventBack : IExtensible
    {
        private IExtension extensionObject;
        [ProtoMember(1, Name = @"table_SkillEvent", DataFormat = DataFormat.Default)]
        public List<T_SkillEvent> table_SkillEvent => _table_SkillEvent;

        private readonly List<T_SkillEvent> _table_SkillEvent = new List<T_SkillEvent>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [System.Serializable]
    [ProtoContract(Name = @"T_SkillEvent")]
    public class T_SkillEvent : IExtensible
    {
        private IExtension extensionObject;
        private string _m_ID = "";

        [ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get => _m_ID;
            set => _m_ID = value;
        }
        private readonly List<int> _m_Active = new List<int>();

        /// <summary>
        /// The int list sits between two string columns. On the wire its elements appear under tag
        /// 16 = (2 &lt;&lt; 3) | 0; the field number, not the order of declarations in the class,
        /// decides how each value is identified.
        /// </summary>
        [ProtoMember(2, Name = @"m_Active", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_Active => _m_Active;

        private string _m_Hit = "";

        [ProtoMember(3, IsRequired = false, Name = @"m_Hit", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_Hit
        {
            get => _m_Hit;
            set => _m_Hit = value;
        }
        private string _m_SkillActive = "";

        /// <summary>
        /// m_SkillActive is text, unlike the int list m_Active, so the two are read and compared
        /// differently by callers.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"m_SkillActive", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_SkillActive
        {
            get => _m_SkillActive;
            set => _m_SkillActive = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wrapper for the T_SkillShape table; field 1 holds each shape row as an embedded message.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"Data_SkillShapeBack")]
    public class Data_SkillShapeBack : IExtensible
    {
        private IExtension extensionObject;
        [ProtoMember(1, Name = @"table_SkillShape", DataFormat = DataFormat.Default)]
        public List<T_SkillShape> table_SkillShape => _table_SkillShape;

        private readonly List<T_SkillShape> _table_SkillShape = new List<T_SkillShape>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [System.Serializable]
    [ProtoContract(Name = @"T_SkillShape")]
    public class T_SkillShape : IExtensible
    {
        private IExtension extensionObject;
        private string _m_ID = "";

        [ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get => _m_ID;
            set => _m_ID = value;
        }
        private readonly List<float> _m_Par = new List<float>();

        /// <summary>
        /// FixedSize on a float list gives wire type 5 (32-bit). Each element costs the tag byte 21
        /// = (2 &lt;&lt; 3) | 5 plus four bytes of the IEEE single, five bytes per value whatever
        /// its magnitude, so three values take 15 bytes.
        /// </summary>
        [ProtoMember(2, Name = @"m_Par", DataFormat = DataFormat.FixedSize)]
        public List<float> m_Par => _m_Par;

        private readonly List<float> _m_Para = new List<float>();

        /// <summary>
        /// Same fixed 32-bit layout under field 3, tag 29 = (3 &lt;&lt; 3) | 5. It is a separate
        /// list from m_Par, and the two counts can differ.
        /// </summary>
        [ProtoMember(3, Name = @"m_Para", DataFormat = DataFormat.FixedSize)]
        public List<float> m_Para => _m_Para;

        private string _m_ShapeType = "";

        /// <summary>
        /// The shape kind is held as a string. Matching it against known kinds, and deciding how
        /// many m_Par or m_Para values it needs, is left to code that reads the table.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"m_ShapeType", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_ShapeType
        {
            get => _m_ShapeType;
            set => _m_ShapeType = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wrapper for the T_SpecialGate table, one embedded message per row in field 1.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"Data_SpecialGateBack")]
    public class Data_SpecialGateBack : IExtensible
    {
        private IExtension extensionObject;
        [ProtoMember(1, Name = @"table_SpecialGate", DataFormat = DataFormat.Default)]
        public List<T_SpecialGate> table_SpecialGate => _table_SpecialGate;

        private readonly List<T_SpecialGate> _table_SpecialGate = new List<T_SpecialGate>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [System.Serializable]
    [ProtoContract(Name = @"T_SpecialGate")]
    public class T_SpecialGate : IExtensible
    {
        private IExtension extensionObject;
        private string _m_ID = "";

        [ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get => _m_ID;
            set => _m_ID = value;
        }
        private readonly List<int> _m_Gate = new List<int>();

        /// <summary>
        /// Unpacked varint ints under field 2, tag 16. An empty list writes nothing, and a reader
        /// then sees the empty list created with the row.
        /// </summary>
        [ProtoMember(2, Name = @"m_Gate", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_Gate => _m_Gate;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wrapper for the T_Story table; rows come back in the order they were written in field 1.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"Data_StoryBack")]
    public class Data_StoryBack : IExtensible
    {
        private IExtension extensionObject;
        [ProtoMember(1, Name = @"table_Story", DataFormat = DataFormat.Default)]
        public List<T_Story> table_Story => _table_Story;

        private readonly List<T_Story> _table_Story = new List<T_Story>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [System.Serializable]
    [ProtoContract(Name = @"T_Story")]
    public class T_Story : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// This row names its properties with a leading underscore, so each backing field carries
        /// two. The Name strings repeat the property names and feed schema generation, not the
        /// binary format.
        /// </summary>
        private string __sheetID = "";

        [ProtoMember(1, IsRequired = false, Name = @"_sheetID", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _sheetID
        {
            get => __sheetID;
            set => __sheetID = value;
        }
        private string __soundName = "";

        [ProtoMember(2, IsRequired = false, Name = @"_soundName", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _soundName
        {
            get => __soundName;
            set => __soundName = value;
        }
        private string __backGroundID = "";

        [ProtoMember(3, IsRequired = false, Name = @"_backGroundID", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _backGroundID
        {
            get => __backGroundID;
            set => __backGroundID = value;
        }
        private string __backGroundStayTime = "";

        [ProtoMember(4, IsRequired = false, Name = @"_backGroundStayTime", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _backGroundStayTime
        {
            get => __backGroundStayTime;
            set => __backGroundStayTime = value;
        }
        private string __pageID = "";

        [ProtoMember(5, IsRequired = false, Name = @"_pageID", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _pageID
        {
            get => __pageID;
            set => __pageID = value;
        }
        private string __nextpageID = "";

        /// <summary>
        /// Held as plain text like _pageID. Nothing in this contract checks that it refers to
        /// another row's _pageID.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"_nextpageID", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _nextpageID
        {
            get => __nextpageID;
            set => __nextpageID = value;
        }
        private string __imageID = "";

        /// <summary>
        /// Fields 1 to 15 in this row each use a single tag byte; field 7 here is (7 &lt;&lt; 3) |
        /// 2 = 58.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"_imageID", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _imageID
        {
            get => __imageID;
            set => __imageID = value;
        }
        private string __pageSoundName = "";

        [ProtoMember(8, IsRequired = false, Name = @"_pageSoundName", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _pageSoundName
        {
            get => __pageSoundName;
            set => __pageSoundName = value;
        }
        private string __initPostion = "";

        [ProtoMember(9, IsRequired = false, Name = @"_initPostion", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _initPostion
        {
            get => __initPostion;
            set => __initPostion = value;
        }
        private string __endPostion = "";

        [ProtoMember(10, IsRequired = false, Name = @"_endPostion", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _endPostion
        {
            get => __endPostion;
            set => __endPostion = value;
        }
        private string __speedMove = "";

        [ProtoMember(11, IsRequired = false, Name = @"_speedMove", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _speedMove
        {
            get => __speedMove;
            set => __speedMove = value;
        }
        private string __initalpha = "";

        [ProtoMember(12, IsRequired = false, Name = @"_initalpha", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _initalpha
        {
            get => __initalpha;
            set => __initalpha = value;
        }
        private string __endalpha = "";

        [ProtoMember(13, IsRequired = false, Name = @"_endalpha", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _endalpha
        {
            get => __endalpha;
            set => __endalpha = value;
        }
        private string __speedAlpha = "";

        [ProtoMember(14, IsRequired = false, Name = @"_speedAlpha", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _speedAlpha
        {
            get => __speedAlpha;
            set => __speedAlpha = value;
        }
        private string __pageTextID = "";

        [ProtoMember(15, IsRequired = false, Name = @"_pageTextID", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _pageTextID
        {
            get => __pageTextID;
            set => __pageTextID = value;
        }
        private string __pageTime = "";

        /// <summary>
        /// Field 16 is the first number past 15, so its tag (16 &lt;&lt; 3) | 2 = 130 no longer
        /// fits one varint byte and is written as 0x82 0x01. Every non-empty _pageTime therefore
        /// costs one byte more than the same text in fields 1 to 15.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name = @"_pageTime", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string _pageTime
        {
            get => __pageTime;
            set => __pageTime = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wrapper for the T_UIRoot table, one embedded message per row in field 1.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"Data_UIRootBack")]
    public class Data_UIRootBack : IExtensible
    {
        private IExtension extensionObject;
        [ProtoMember(1, Name = @"table_UIRoot", DataFormat = DataFormat.Default)]
        public List<T_UIRoot> table_UIRoot => _table_UIRoot;

        private readonly List<T_UIRoot> _table_UIRoot = new List<T_UIRoot>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [System.Serializable]
    [ProtoContract(Name = @"T_UIRoot")]
    public class T_UIRoot : IExtensible
    {
        private IExtension extensionObject;
        private string _m_ID = "";

        [ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get => _m_ID;
            set => _m_ID = value;
        }
        private string _m_UIRootPath = "";

        /// <summary>
        /// The path is stored exactly as given. An empty m_UIRootPath is not written and reads back
        /// as "" rather than null.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"m_UIRootPath", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_UIRootPath
        {
            get => _m_UIRootPath;
            set => _m_UIRootPath = value;
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wrapper for the T_UnitTemplate table, with the same read-only, append-on-read row list as
    /// the other wrappers.
    /// </summary>
    [System.Serializable]
    [ProtoContract(Name = @"Data_UnitTemplateBack")]
    public class Data_UnitTemplateBack : IExtensible
    {
        private IExtension extensionObject;
        [ProtoMember(1, Name = @"table_UnitTemplate", DataFormat = DataFormat.Default)]
        public List<T_UnitTemplate> table_UnitTemplate => _table_UnitTemplate;

        private readonly List<T_UnitTemplate> _table_UnitTemplate = new List<T_UnitTemplate>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [System.Serializable]
    [ProtoContract(Name = @"T_UnitTemplate")]
    public class T_UnitTemplate : IExtensible
    {
        private IExtension extensionObject;
        private string _m_ID = "";

        [ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get => _m_ID;
            set => _m_ID = value;
        }
        private string _m_AttackRatio = "";

        [ProtoMember(2, IsRequired = false, Name = @"m_AttackRatio", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_AttackRatio
        {
            get => _m_AttackRatio;
            set => _m_AttackRatio = value;
        }
        private readonly List<int> _m_BaseAttribute = new List<int>();

        /// <summary>
        /// The only list column in this row: unpacked varints under tag 24 = (3 &lt;&lt; 3) | 0.
        /// Negative entries each take ten bytes.
        /// </summary>
        [ProtoMember(3, Name = @"m_BaseAttribute", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_BaseAttribute => _m_BaseAttribute;

        private string _m_BreakDefend = "";

        [ProtoMember(4, IsRequired = false, Name = @"m_BreakDefend", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_BreakDefend
        {
            get => _m_BreakDefend;
            set => _m_BreakDefend = value;
        }
        private string _m_CDReduction = "";

        [ProtoMember(5, IsRequired = false, Name = @"m_CDReduction", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_CDReduction
        {
            get => _m_CDReduction;
            set => _m_CDReduction = value;
        }
        private string _m_Crit = "";

        [ProtoMember(6, IsRequired = false, Name = @"m_Crit", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_Crit
        {
            get => _m_Crit;
            set => _m_Crit = value;
        }
        private string _m_CritDamage = "";

        [ProtoMember(7, IsRequired = false, Name = @"m_CritDamage", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_CritDamage
        {
            get => _m_CritDamage;
            set => _m_CritDamage = value;
        }
        private string _m_CritDamageReduce = "";

        [ProtoMember(8, IsRequired = false, Name = @"m_CritDamageReduce", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_CritDamageReduce
        {
            get => _m_CritDamageReduce;
            set => _m_CritDamageReduce = value;
        }
        private string _m_CritDodge = "";

        [ProtoMember(9, IsRequired = false, Name = @"m_CritDodge", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_CritDodge
        {
            get => _m_CritDodge;
            set => _m_CritDodge = value;
        }
        /// <summary>
        /// Field 10 string tag is (10 &lt;&lt; 3) | 2 = 82, still a single byte.
        /// </summary>
        private string _m_Defend = "";

        [ProtoMember(10, IsRequired = false, Name = @"m_Defend", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_Defend
        {
            get => _m_Defend;
            set => _m_Defend = value;
        }
        private string _m_FreezeResistance = "";

        [ProtoMember(11, IsRequired = false, Name = @"m_FreezeResistance", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_FreezeResistance
        {
            get => _m_FreezeResistance;
            set => _m_FreezeResistance = value;
        }
        private string _m_HitFreeze = "";

        [ProtoMember(12, IsRequired = false, Name = @"m_HitFreeze", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_HitFreeze
        {
            get => _m_HitFreeze;
            set => _m_HitFreeze = value;
        }
        private string _m_HpRatio = "";

        [ProtoMember(13, IsRequired = false, Name = @"m_HpRatio", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_HpRatio
        {
            get => _m_HpRatio;
            set => _m_HpRatio = value;
        }
        private string _m_HpRecovery = "";

        [ProtoMember(14, IsRequired = false, Name = @"m_HpRecovery", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_HpRecovery
        {
            get => _m_HpRecovery;
            set => _m_HpRecovery = value;
        }
        private string _m_Sp = "";

        [ProtoMember(15, IsRequired = false, Name = @"m_Sp", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_Sp
        {
            get => _m_Sp;
            set => _m_Sp = value;
        }
        private string _m_SpGet = "";

        /// <summary>
        /// Field 16 again crosses the one-byte tag limit: (16 &lt;&lt; 3) | 2 = 130 is written as
        /// 0x82 0x01.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name = @"m_SpGet", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_SpGet
        {
            get => _m_SpGet;
            set => _m_SpGet = value;
        }
        private string _m_SpRecovery = "";

        /// <summary>
        /// Field 17 gives tag (17 &lt;&lt; 3) | 2 = 138, written as 0x8A 0x01. Any new column added
        /// after it also needs a two-byte tag.
        /// </summary>
        [ProtoMember(17, IsRequired = false, Name = @"m_SpRecovery", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string m_SpRecovery
        {
            get => _m_SpRecovery;
            set => _m_SpRecovery = value;
        }

        /// <summary>
        /// Same lazily created unknown-field store as the other messages. A T_UnitTemplate row read
        /// from data with extra columns keeps them here until it is serialized again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
