#pragma warning disable 649
#pragma warning disable 169
#pragma warning disable 1591
#pragma warning disable 612
#region Class ProtoMsg.InitiativeItemInfoBack_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InitiativeItemInfoBack_")]
    public partial class InitiativeItemInfoBack_ : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The list is readonly and created at construction, and the property has only a getter, so
        /// it is never null. protobuf-net fills it by adding to this same instance, so
        /// deserializing into an object that already has items appends rather than replaces. An
        /// empty list writes nothing, so a reader cannot tell an empty list from an absent field.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.ItemInfo_> _InitiativeItemInfoList = new global::System.Collections.Generic.List<ProtoMsg.ItemInfo_>();

        /// <summary>
        /// DataFormat.Default writes each ItemInfo_ as its own length-delimited record under key
        /// byte 0x0A, which is (1 &lt;&lt; 3) | 2. List order is kept, and duplicates are written
        /// as they stand.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"InitiativeItemInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.ItemInfo_> InitiativeItemInfoList
        {
            // Callers change the contents through this reference. With no setter, replacing the
            // list means calling Clear and then AddRange.
            get { return _InitiativeItemInfoList; }
        }

        /// <summary>
        /// Starts null and is allocated only through GetExtensionObject. It stores fields read from
        /// the wire whose tags this class does not map, so they can be written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implements IExtensible explicitly, so it is reached only through the interface.
        /// Extensible.GetExtensionObject returns the stored object, or creates one when
        /// createIfMissing is true and none exists. Passing the field by ref lets it assign that
        /// new instance here.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.PasstiveItemInfoBack_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PasstiveItemInfoBack_")]
    public partial class PasstiveItemInfoBack_ : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Same layout as InitiativeItemInfoBack_: one repeated ItemInfo_ under tag 1. Because the
        /// tag, wire type and element type all match, bytes written by either class can be read by
        /// the other with the items intact; only the property name differs.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.ItemInfo_> _PasstiveItemInfoList = new global::System.Collections.Generic.List<ProtoMsg.ItemInfo_>();

        [global::ProtoBuf.ProtoMember(1, Name=@"PasstiveItemInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.ItemInfo_> PasstiveItemInfoList
        {
            // Getter only, like the other list properties, so the list instance is fixed for the
            // object's lifetime.
            get { return _PasstiveItemInfoList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.NewSkillItemMark_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewSkillItemMark_")]
    public partial class NewSkillItemMark_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Repeated int under tag 1. Without IsPacked each element gets its own key, so the list
        /// [3, 300] encodes as 0x08 0x03 0x08 0xAC 0x02. Here 0x08 is (1 &lt;&lt; 3) | 0, 3 fits in
        /// one byte, and 300 splits into the 7-bit groups 0x2C, which becomes 0xAC with the
        /// continuation bit, and 0x02.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _NewSkillItemList = new global::System.Collections.Generic.List<int>();

        /// <summary>
        /// TwosComplement means a plain varint. Values 0 to 127 take one byte, but a negative int
        /// is sign-extended to 64 bits and always takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"NewSkillItemList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> NewSkillItemList
        {
            get { return _NewSkillItemList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.RandomReadyItemBack_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RandomReadyItemBack_")]
    public partial class RandomReadyItemBack_ : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Holds a single optional sub-message rather than a list. It starts null, and a null value
        /// is not written at all.
        /// </summary>
        private ProtoMsg.ItemInfo_ _RandomReadyItem = null;
        /// <summary>
        /// Because IsRequired is false and the DefaultValue is null, a message that lacks tag 1
        /// deserializes with RandomReadyItem still null. Callers must check for null before reading
        /// its members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"RandomReadyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ProtoMsg.ItemInfo_))]
        public ProtoMsg.ItemInfo_ RandomReadyItem
        {
            get { return _RandomReadyItem; }
            set { _RandomReadyItem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.FixedReadyItemBack_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FixedReadyItemBack_")]
    public partial class FixedReadyItemBack_ : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Holds a list of ItemInfo_ under tag 1, so several items can be carried, unlike the
        /// single item in RandomReadyItemBack_. An empty list is sent as zero bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.ItemInfo_> _FixedReadyItem = new global::System.Collections.Generic.List<ProtoMsg.ItemInfo_>();

        [global::ProtoBuf.ProtoMember(1, Name=@"FixedReadyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.ItemInfo_> FixedReadyItem
        {
            get { return _FixedReadyItem; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.GateStarInfo_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GateStarInfo_")]
    public partial class GateStarInfo_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// GateStarInfo_ carries four optional scalars under tags 1 to 4. protobuf-net skips a
        /// member whose value equals its DefaultValue, so only non-default fields reach the wire.
        /// For example, ChapterId 0, Difficulty empty, GateOrder 2 and StarInfo empty encode as
        /// just 0x18 0x02, where 0x18 is (3 &lt;&lt; 3) | 0.
        /// </summary>
        private int _ChapterId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ChapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ChapterId
        {
            get { return _ChapterId; }
            set { _ChapterId = value; }
        }
        /// <summary>
        /// Difficulty is a string, written as UTF-8 with a length prefix under key 0x12. An empty
        /// string is omitted, and a null assigned through the setter is also not written, so a
        /// reader sees string.Empty either way.
        /// </summary>
        private string _Difficulty = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Difficulty", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Difficulty
        {
            get { return _Difficulty; }
            set { _Difficulty = value; }
        }
        /// <summary>
        /// A reader cannot tell GateOrder 0 from GateOrder never set, because 0 equals the default
        /// and is never sent.
        /// </summary>
        private int _GateOrder = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"GateOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GateOrder
        {
            get { return _GateOrder; }
            set { _GateOrder = value; }
        }
        /// <summary>
        /// StarInfo is carried as an opaque string. Nothing in this class parses it, so any
        /// structure inside it is up to the code that fills and reads it.
        /// </summary>
        private string _StarInfo = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"StarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string StarInfo
        {
            get { return _StarInfo; }
            set { _StarInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.ShopItemCD_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopItemCD_")]
    public partial class ShopItemCD_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Repeated CommodityCD_ entries under tag 1. The reader sees them in list order, and
        /// nothing here prevents two entries with the same id.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.CommodityCD_> _ShopItemCDList = new global::System.Collections.Generic.List<ProtoMsg.CommodityCD_>();

        [global::ProtoBuf.ProtoMember(1, Name=@"ShopItemCDList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.CommodityCD_> ShopItemCDList
        {
            get { return _ShopItemCDList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.CommodityCD_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CommodityCD_")]
    public partial class CommodityCD_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// CommodityCD_ carries three varint ints under tags 1 to 3. Zeros are omitted, so an entry
        /// with id 7 and the other two fields at 0 encodes as 0x08 0x07 only.
        /// </summary>
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// leftCD is signed. A negative value is accepted and serialized as ten bytes, and the
        /// class applies no range check.
        /// </summary>
        private int _leftCD = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leftCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int leftCD
        {
            get { return _leftCD; }
            set { _leftCD = value; }
        }
        /// <summary>
        /// The class does no conversion or validation of lastUpdateTime; whatever int is set is
        /// written as it is.
        /// </summary>
        private int _lastUpdateTime = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lastUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lastUpdateTime
        {
            get { return _lastUpdateTime; }
            set { _lastUpdateTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.BuyInitiativeSkillSlot_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyInitiativeSkillSlot_")]
    public partial class BuyInitiativeSkillSlot_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Repeated int under tag 1 with the same unpacked varint encoding as NewSkillItemList.
        /// BuyInitiativeSkillSlot_ and BuyPasstiveSkillSlot_ have identical wire layouts, so their
        /// bytes are interchangeable.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _BuyInitiativeSkillSlotList = new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, Name=@"BuyInitiativeSkillSlotList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> BuyInitiativeSkillSlotList
        {
            get { return _BuyInitiativeSkillSlotList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.BuyPasstiveSkillSlot_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyPasstiveSkillSlot_")]
    public partial class BuyPasstiveSkillSlot_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same tag, format and element type as BuyInitiativeSkillSlotList, so only the containing
        /// class tells the two apart.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _BuyPasstiveSkillSlotList = new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, Name=@"BuyPasstiveSkillSlotList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> BuyPasstiveSkillSlotList
        {
            get { return _BuyPasstiveSkillSlotList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.AlreadyBuyGift_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AlreadyBuyGift_")]
    public partial class AlreadyBuyGift_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// AlreadyBuyGift_ and AlreadyGetGift_ share this layout: one unpacked repeated int under
        /// tag 1. The list is not deduplicated, so an id added twice is written and read back
        /// twice.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _AlreadyBuyGiftList = new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, Name=@"AlreadyBuyGiftList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> AlreadyBuyGiftList
        {
            get { return _AlreadyBuyGiftList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.AlreadyGetGift_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AlreadyGetGift_")]
    public partial class AlreadyGetGift_ : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<int> _AlreadyGetGiftList = new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, Name=@"AlreadyGetGiftList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> AlreadyGetGiftList
        {
            get { return _AlreadyGetGiftList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.CharacterAttributeBack_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharacterAttributeBack_")]
    public partial class CharacterAttributeBack_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Repeated CharacterAttributeYW_ under tag 1. Each element is a nested message that itself
        /// carries lists, so a reader gets a full tree for each entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.CharacterAttributeYW_> _CharacterAttributeList = new global::System.Collections.Generic.List<ProtoMsg.CharacterAttributeYW_>();

        [global::ProtoBuf.ProtoMember(1, Name=@"CharacterAttributeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.CharacterAttributeYW_> CharacterAttributeList
        {
            get { return _CharacterAttributeList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.CharacterAttributeYW_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharacterAttributeYW_")]
    public partial class CharacterAttributeYW_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// CharacterAttributeYW_ maps fifteen members to tags 1 to 15, and every one fits in a
        /// one-byte key; a further member numbered 16 or above would need a two-byte key. Tags must
        /// stay stable: renaming a property does not change its wire identity, but renumbering it
        /// does.
        /// </summary>
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Level and Exp are independent varints. The class keeps no link between them and computes
        /// nothing from either.
        /// </summary>
        private int _Level = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _Exp = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }
        /// <summary>
        /// isbuy is an int rather than a bool, so any value can be carried. Its default of 0 is
        /// omitted from the output.
        /// </summary>
        private int _isbuy = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isbuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isbuy
        {
            get { return _isbuy; }
            set { _isbuy = value; }
        }
        /// <summary>
        /// EquPassiveSkill under tag 5 and EquInitiativeSkill under tag 6 both hold ItemBookInfo_
        /// entries. Because the two lists share an element type, swapping their tags would misfile
        /// the data silently rather than fail.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.ItemBookInfo_> _EquPassiveSkill = new global::System.Collections.Generic.List<ProtoMsg.ItemBookInfo_>();

        [global::ProtoBuf.ProtoMember(5, Name=@"EquPassiveSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.ItemBookInfo_> EquPassiveSkill
        {
            get { return _EquPassiveSkill; }
        }

        private readonly global::System.Collections.Generic.List<ProtoMsg.ItemBookInfo_> _EquInitiativeSkill = new global::System.Collections.Generic.List<ProtoMsg.ItemBookInfo_>();

        [global::ProtoBuf.ProtoMember(6, Name=@"EquInitiativeSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.ItemBookInfo_> EquInitiativeSkill
        {
            get { return _EquInitiativeSkill; }
        }

        /// <summary>
        /// InitiativeSkillUnlockInfo holds ItemInfo_ directly, not ItemBookInfo_, so its elements
        /// are not wrapped with itemBookId and itemId.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.ItemInfo_> _InitiativeSkillUnlockInfo = new global::System.Collections.Generic.List<ProtoMsg.ItemInfo_>();

        [global::ProtoBuf.ProtoMember(7, Name=@"InitiativeSkillUnlockInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.ItemInfo_> InitiativeSkillUnlockInfo
        {
            get { return _InitiativeSkillUnlockInfo; }
        }

        /// <summary>
        /// The six SkillAttrPlus_ members under tags 8 to 13 are separate optional varints. Any
        /// left at 0 cost nothing on the wire, so a character with all six at 0 sends none of them.
        /// </summary>
        private int _SkillAttrPlus_QINGGONG = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"SkillAttrPlus_QINGGONG", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SkillAttrPlus_QINGGONG
        {
            get { return _SkillAttrPlus_QINGGONG; }
            set { _SkillAttrPlus_QINGGONG = value; }
        }
        private int _SkillAttrPlus_JIQIAO = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"SkillAttrPlus_JIQIAO", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SkillAttrPlus_JIQIAO
        {
            get { return _SkillAttrPlus_JIQIAO; }
            set { _SkillAttrPlus_JIQIAO = value; }
        }
        private int _SkillAttrPlus_LILIANG = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"SkillAttrPlus_LILIANG", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SkillAttrPlus_LILIANG
        {
            get { return _SkillAttrPlus_LILIANG; }
            set { _SkillAttrPlus_LILIANG = value; }
        }
        private int _SkillAttrPlus_YINGGONG = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"SkillAttrPlus_YINGGONG", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SkillAttrPlus_YINGGONG
        {
            get { return _SkillAttrPlus_YINGGONG; }
            set { _SkillAttrPlus_YINGGONG = value; }
        }
        private int _SkillAttrPlus_FAJIN = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"SkillAttrPlus_FAJIN", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SkillAttrPlus_FAJIN
        {
            get { return _SkillAttrPlus_FAJIN; }
            set { _SkillAttrPlus_FAJIN = value; }
        }
        private int _SkillAttrPlus_NEIGONG = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"SkillAttrPlus_NEIGONG", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SkillAttrPlus_NEIGONG
        {
            get { return _SkillAttrPlus_NEIGONG; }
            set { _SkillAttrPlus_NEIGONG = value; }
        }
        /// <summary>
        /// InitiativeSlot under tag 14 and PasstiveSlot under tag 15 are SlotInfo_ lists. Each slot
        /// is sent as its own nested message, so the number of slots read equals the number of
        /// entries written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.SlotInfo_> _InitiativeSlot = new global::System.Collections.Generic.List<ProtoMsg.SlotInfo_>();

        [global::ProtoBuf.ProtoMember(14, Name=@"InitiativeSlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.SlotInfo_> InitiativeSlot
        {
            get { return _InitiativeSlot; }
        }

        private readonly global::System.Collections.Generic.List<ProtoMsg.SlotInfo_> _PasstiveSlot = new global::System.Collections.Generic.List<ProtoMsg.SlotInfo_>();

        [global::ProtoBuf.ProtoMember(15, Name=@"PasstiveSlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.SlotInfo_> PasstiveSlot
        {
            get { return _PasstiveSlot; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.SlotInfo_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SlotInfo_")]
    public partial class SlotInfo_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// SlotInfo_ holds three varint ints under tags 1 to 3. A slot with all three at 0
        /// serializes to zero bytes, yet inside InitiativeSlot it still appears as key 0x72
        /// followed by length 0x00. The reader therefore adds an entry with all defaults rather
        /// than dropping it.
        /// </summary>
        private int _SlotId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"SlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SlotId
        {
            get { return _SlotId; }
            set { _SlotId = value; }
        }
        /// <summary>
        /// isBuy is an int, and the class does not restrict it to 0 and 1.
        /// </summary>
        private int _isBuy = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isBuy
        {
            get { return _isBuy; }
            set { _isBuy = value; }
        }
        /// <summary>
        /// saveId is independent of SlotId, and nothing here checks that it refers to anything.
        /// </summary>
        private int _saveId = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"saveId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int saveId
        {
            get { return _saveId; }
            set { _saveId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.ItemBookInfo_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemBookInfo_")]
    public partial class ItemBookInfo_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// ItemBookInfo_ pairs two int ids with an optional nested ItemInfo_. The ids are written
        /// whenever they are non-zero, even when itemInfo is null, and itemInfo is written only
        /// when it is set.
        /// </summary>
        private int _itemBookId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemBookId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemBookId
        {
            get { return _itemBookId; }
            set { _itemBookId = value; }
        }
        private int _itemId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        /// <summary>
        /// Defaults to null, and a message without tag 3 leaves it null. Code that walks
        /// EquPassiveSkill or EquInitiativeSkill must check itemInfo before using it.
        /// </summary>
        private ProtoMsg.ItemInfo_ _itemInfo = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ProtoMsg.ItemInfo_))]
        public ProtoMsg.ItemInfo_ itemInfo
        {
            get { return _itemInfo; }
            set { _itemInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.CharactersInfoSend
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharactersInfoSend")]
    public partial class CharactersInfoSend : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// CharactersInfoSend wraps one int. With Id 0 the whole message serializes to zero bytes,
        /// because 0 equals the default; with Id 5 it is 0x08 0x05.
        /// </summary>
        private int _Id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.BuyCharactersBack
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyCharactersBack")]
    public partial class BuyCharactersBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// YesOrNo starts null. A null Result is not written, but a Result holding only defaults is
        /// still written as key 0x0A and length 0x00. The reader then gets a non-null Result with
        /// resultCode 0 and an empty msg, so the two cases differ on the wire.
        /// </summary>
        private ProtoMsg.Result _YesOrNo = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"YesOrNo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ProtoMsg.Result))]
        public ProtoMsg.Result YesOrNo
        {
            get { return _YesOrNo; }
            set { _YesOrNo = value; }
        }
        /// <summary>
        /// ChangeData at tag 2 is optional and null by default, so callers must check it for null.
        /// </summary>
        private ProtoMsg.PlayerData_ _ChangeData = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ChangeData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ProtoMsg.PlayerData_))]
        public ProtoMsg.PlayerData_ ChangeData
        {
            get { return _ChangeData; }
            set { _ChangeData = value; }
        }
        /// <summary>
        /// HasCharacters at tag 3 uses CharacterAttributeYW_, the same element type as
        /// CharacterAttributeBack_.CharacterAttributeList, so both carry the same per-character
        /// records. The tags differ, 3 here and 1 there, so the bytes of the two messages are not
        /// interchangeable.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.CharacterAttributeYW_> _HasCharacters = new global::System.Collections.Generic.List<ProtoMsg.CharacterAttributeYW_>();

        [global::ProtoBuf.ProtoMember(3, Name=@"HasCharacters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.CharacterAttributeYW_> HasCharacters
        {
            get { return _HasCharacters; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.Result
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Result")]
    public partial class Result : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Result appears in BuyCharactersBack, SetCharactersBattleBack and GetDrawAwardBack_.
        /// resultCode is a signed varint whose default of 0 is omitted, so a reader cannot tell 0
        /// from unset. Negative codes are allowed and take ten bytes.
        /// </summary>
        private int _resultCode = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"resultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int resultCode
        {
            get { return _resultCode; }
            set { _resultCode = value; }
        }
        /// <summary>
        /// msg defaults to string.Empty and is omitted when empty. A null assigned here is also
        /// skipped, so a reader sees string.Empty.
        /// </summary>
        private string _msg = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.SetCharactersBattleBack
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetCharactersBattleBack")]
    public partial class SetCharactersBattleBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// SetCharactersBattleBack carries only a Result. When YesOrNo is null the message is zero
        /// bytes long, the same as an instance with nothing set.
        /// </summary>
        private ProtoMsg.Result _YesOrNo = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"YesOrNo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ProtoMsg.Result))]
        public ProtoMsg.Result YesOrNo
        {
            get { return _YesOrNo; }
            set { _YesOrNo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
#region Class ProtoMsg.GetDrawAwardBack_
namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetDrawAwardBack_")]
    public partial class GetDrawAwardBack_ : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// GetDrawAwardBack_ carries six fields under tags 1 to 6: four lists and two optional
        /// sub-messages. DrawItemList holds DrawItem_ entries, a different element type from the
        /// ItemInfo_ lists below it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.DrawItem_> _DrawItemList = new global::System.Collections.Generic.List<ProtoMsg.DrawItem_>();

        [global::ProtoBuf.ProtoMember(1, Name=@"DrawItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.DrawItem_> DrawItemList
        {
            get { return _DrawItemList; }
        }

        /// <summary>
        /// protobuf-net writes members in tag order, so MaterialItemInfoList at tag 2 comes before
        /// PlayerData and ResultInfo. Readers accept fields in any order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.ItemInfo_> _MaterialItemInfoList = new global::System.Collections.Generic.List<ProtoMsg.ItemInfo_>();

        [global::ProtoBuf.ProtoMember(2, Name=@"MaterialItemInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.ItemInfo_> MaterialItemInfoList
        {
            get { return _MaterialItemInfoList; }
        }

        /// <summary>
        /// PlayerData and ResultInfo stay null until set, so both must be checked for null after
        /// deserialization.
        /// </summary>
        private ProtoMsg.PlayerData_ _PlayerData = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PlayerData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ProtoMsg.PlayerData_))]
        public ProtoMsg.PlayerData_ PlayerData
        {
            get { return _PlayerData; }
            set { _PlayerData = value; }
        }
        /// <summary>
        /// A ResultInfo holding only defaults is still sent as an empty sub-message, so it reads
        /// back as non-null with resultCode 0.
        /// </summary>
        private ProtoMsg.Result _ResultInfo = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ResultInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ProtoMsg.Result))]
        public ProtoMsg.Result ResultInfo
        {
            get { return _ResultInfo; }
            set { _ResultInfo = value; }
        }
        /// <summary>
        /// PasstiveItemInfoList uses tag 5 and InitiativeItemInfoList uses tag 6.
        /// PasstiveItemInfoBack_ and InitiativeItemInfoBack_ put the same ItemInfo_ lists under tag
        /// 1 instead, so their bytes cannot be read as this message without the items landing in
        /// the wrong field.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoMsg.ItemInfo_> _PasstiveItemInfoList = new global::System.Collections.Generic.List<ProtoMsg.ItemInfo_>();

        [global::ProtoBuf.ProtoMember(5, Name=@"PasstiveItemInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.ItemInfo_> PasstiveItemInfoList
        {
            get { return _PasstiveItemInfoList; }
        }

        private readonly global::System.Collections.Generic.List<ProtoMsg.ItemInfo_> _InitiativeItemInfoList = new global::System.Collections.Generic.List<ProtoMsg.ItemInfo_>();

        [global::ProtoBuf.ProtoMember(6, Name=@"InitiativeItemInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoMsg.ItemInfo_> InitiativeItemInfoList
        {
            get { return _InitiativeItemInfoList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
#endregion
