/*
 * Describes the protobuf-net messages for item rows: Data_ItemBack wraps a repeated T_Item under
 * field 1, and each T_Item mixes single strings with repeated int, float and string lists under
 * fields 1 to 22. Deserializing walks the stream, creates a T_Item for each table entry and fills
 * its properties by field number; serializing writes them back by the same numbers. The classes
 * only hold values: numeric-looking entries such as m_LV are strings, and no parsing, range check
 * or ID lookup happens here.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Data_ItemBack")]
    public class Data_ItemBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read from the stream whose numbers this class does not declare. It stays
        /// null until GetExtensionObject is called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public Data_ItemBack() { }


        /// <summary>
        /// Entries keep stream order. Nothing here rejects two rows with the same m_ID, so a caller
        /// building a lookup from this list must decide how duplicates are handled.
        /// </summary>
        private readonly global::System.Collections.Generic.List<T_Item> _table_Item = new global::System.Collections.Generic.List<T_Item>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_Item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<T_Item> table_Item
        {
            get { return _table_Item; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Each property is bound to the field number in its ProtoMember attribute, and that number,
    /// not the property name, identifies it in the byte stream. Renumbering a member therefore
    /// makes stored data land in a different property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"T_Item")]
    public class T_Item : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public T_Item() { }


        /// <summary>
        /// Starts as "" so a row whose m_ID was not written still reads back with an empty string
        /// rather than null. A null assigned here is not written, so it also comes back as "".
        /// </summary>
        private string _m_ID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        /// <summary>
        /// TwosComplement writes each int as a plain varint: small non-negative values take one or
        /// two bytes, while any negative value takes ten. The list is not marked packed, so every
        /// element is written with its own field tag, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_AdditionExplain = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = @"m_AdditionExplain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_AdditionExplain
        {
            get { return _m_AdditionExplain; }
        }

        private string _m_Dekaron = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_Dekaron", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Dekaron
        {
            get { return _m_Dekaron; }
            set { _m_Dekaron = value; }
        }

        private readonly global::System.Collections.Generic.List<int> _m_EquipEffectPro = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"m_EquipEffectPro", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_EquipEffectPro
        {
            get { return _m_EquipEffectPro; }
        }

        private string _m_EquipEffectType = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_EquipEffectType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_EquipEffectType
        {
            get { return _m_EquipEffectType; }
            set { _m_EquipEffectType = value; }
        }

        private string _m_Explain = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_Explain", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Explain
        {
            get { return _m_Explain; }
            set { _m_Explain = value; }
        }

        /// <summary>
        /// FixedSize stores each float as four bytes. A list of three values therefore costs three
        /// one-byte tags plus twelve data bytes, whatever their magnitude.
        /// </summary>
        private readonly global::System.Collections.Generic.List<float> _m_ExplainPar = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(7, Name = @"m_ExplainPar", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public global::System.Collections.Generic.List<float> m_ExplainPar
        {
            get { return _m_ExplainPar; }
        }

        private readonly global::System.Collections.Generic.List<int> _m_GetItemNumber = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(8, Name = @"m_GetItemNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_GetItemNumber
        {
            get { return _m_GetItemNumber; }
        }

        /// <summary>
        /// Repeated entries are appended as they arrive, so m_GetNeedItem and m_GetItemNumber fill
        /// independently. Nothing here checks that the two lists have the same length or pairs
        /// their elements.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_GetNeedItem = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(9, Name = @"m_GetNeedItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_GetNeedItem
        {
            get { return _m_GetNeedItem; }
        }

        private string _m_GetNeedRes = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"m_GetNeedRes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_GetNeedRes
        {
            get { return _m_GetNeedRes; }
            set { _m_GetNeedRes = value; }
        }

        private string _m_GetResNumber = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"m_GetResNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_GetResNumber
        {
            get { return _m_GetResNumber; }
            set { _m_GetResNumber = value; }
        }

        /// <summary>
        /// Each element is written as its own length-delimited entry under field 12. Elements are
        /// not compared with a default, so an empty string in the list is still written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _m_HigherLvHabitat = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(12, Name = @"m_HigherLvHabitat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_HigherLvHabitat
        {
            get { return _m_HigherLvHabitat; }
        }

        private string _m_Icon = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"m_Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Icon
        {
            get { return _m_Icon; }
            set { _m_Icon = value; }
        }

        /// <summary>
        /// The level is held as text. Any code that compares or adds to it must parse it first and
        /// decide what an empty or non-numeric value means.
        /// </summary>
        private string _m_LV = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"m_LV", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_LV
        {
            get { return _m_LV; }
            set { _m_LV = value; }
        }

        /// <summary>
        /// Like m_LV, this count is stored as a string, so the empty default does not mean zero
        /// until a caller treats it that way.
        /// </summary>
        private string _m_MaxHoldNumber = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"m_MaxHoldNumber", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_MaxHoldNumber
        {
            get { return _m_MaxHoldNumber; }
            set { _m_MaxHoldNumber = value; }
        }

        private string _m_Name = "";
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"m_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Name
        {
            get { return _m_Name; }
            set { _m_Name = value; }
        }

        private string _m_NextLvItem = "";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"m_NextLvItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_NextLvItem
        {
            get { return _m_NextLvItem; }
            set { _m_NextLvItem = value; }
        }

        private string _m_Rank = "";
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"m_Rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Rank
        {
            get { return _m_Rank; }
            set { _m_Rank = value; }
        }

        private string _m_SaveID = "";
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"m_SaveID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_SaveID
        {
            get { return _m_SaveID; }
            set { _m_SaveID = value; }
        }

        private string _m_SaveType = "";
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"m_SaveType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_SaveType
        {
            get { return _m_SaveType; }
            set { _m_SaveType = value; }
        }

        private string _m_Type = "";
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"m_Type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Type
        {
            get { return _m_Type; }
            set { _m_Type = value; }
        }

        /// <summary>
        /// Field 22 is the highest number in T_Item. A new member needs a number not used above, or
        /// older data would be read into it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _m_PasstiveSkillParams = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(22, Name = @"m_PasstiveSkillParams", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_PasstiveSkillParams
        {
            get { return _m_PasstiveSkillParams; }
        }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IExtensible
        /// reference. protobuf-net calls it to get the store for undeclared field numbers, and
        /// Extensible.GetExtensionObject creates that store in extensionObject on first need.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
