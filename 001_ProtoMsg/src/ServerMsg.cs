/*
 * Declares seven protobuf-net message contracts: two test messages that each carry a list of
 * TestGroup elements, a save record that holds player state as strings plus a list of
 * CharacterAttribute_ entries, a message with a single int, and a version record. The classes only
 * hold data. protobuf-net reads the ProtoMember tag numbers and formats at run time to encode and
 * decode them, so the wire format depends on the tag, not on the property name or the declaration
 * order. Each optional member has a DefaultValue equal to its initializer, so a member still at
 * its default is not written, and reading a message without it leaves the initializer in place.
 * Every class implements IExtensible and keeps fields with unrecognised tags in its own extension
 * object, so they survive a decode followed by a re-encode.
 */
namespace ProtoMsg
{
  /// <summary>
  /// Top-level test message: an int, three strings and a repeated TestGroup under tags 1 to 5. The
  /// Serializable attribute also lets .NET serializers handle the type, separately from protobuf.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FirstTest")]
  public class FirstTest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts at 0, which matches the DefaultValue below, so a fresh instance writes no bytes for
    /// tag 1.
    /// </summary>
    private int _testInt1 = default(int);
    /// <summary>
    /// TwosComplement writes the int as a plain varint. For example, 300 becomes the key byte 0x08
    /// followed by 0xAC 0x02, three bytes in all. A negative value is sign-extended to 64 bits and
    /// always takes ten varint bytes, because no ZigZag encoding is applied.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"testInt1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int testInt1
    {
      get { return _testInt1; }
      set { _testInt1 = value; }
    }
    /// <summary>
    /// The empty-string initializer and the DefaultValue below agree, so an untouched string is
    /// left off the wire, and a string explicitly set to "" looks the same as one never set.
    /// </summary>
    private string _testStr2 = "";
    /// <summary>
    /// A length-delimited field with tag 2 has the key byte (2 &lt;&lt; 3) | 2 = 0x12, followed by
    /// the UTF-8 byte length and then the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"testStr2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string testStr2
    {
      get { return _testStr2; }
      set { _testStr2 = value; }
    }
    /// <summary>
    /// Readonly and created with the object, so the getter never returns null. protobuf-net fills
    /// it through Add because there is no setter. Decoding into an instance that already has items
    /// appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TestGroup> _group = new global::System.Collections.Generic.List<TestGroup>();
    /// <summary>
    /// Repeated field: each TestGroup is written as its own length-delimited record under tag 3,
    /// and an empty list writes nothing. There is no DefaultValue because lists are never treated
    /// as single values.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TestGroup> group
    {
      get { return _group; }
    }
  
    /// <summary>
    /// Tag 4 follows the list in declaration order, but protobuf-net writes members in tag order
    /// whatever order the properties are declared in.
    /// </summary>
    private string _testStr4 = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"testStr4", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string testStr4
    {
      get { return _testStr4; }
      set { _testStr4 = value; }
    }
    private string _testStr5 = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"testStr5", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string testStr5
    {
      get { return _testStr5; }
      set { _testStr5 = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net needs it. It then holds the raw bytes of any fields whose tags
    /// this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface member, so it is reached only through IExtensible.
    /// Extensible.GetExtensionObject creates the extension when createIfMissing is true and stores
    /// it in the field through the ref argument. Otherwise it returns the current value, which may
    /// be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Element type for the repeated group fields of both FirstTest and FirstTestBack. Each element
  /// is nested as a length-delimited sub-message that starts its own tags at 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TestGroup")]
  public class TestGroup : global::ProtoBuf.IExtensible
  {
    private string _testStr1 = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"testStr1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string testStr1
    {
      get { return _testStr1; }
      set { _testStr1 = value; }
    }
    /// <summary>
    /// Like testInt1 in FirstTest: a value of 0 is omitted, and negative values cost ten bytes on
    /// the wire.
    /// </summary>
    private int _testInt2 = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"testInt2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int testInt2
    {
      get { return _testInt2; }
      set { _testInt2 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Shares names with FirstTest but not its tag layout. Here tag 3 is a string and the TestGroup
  /// list is tag 5, while in FirstTest tag 3 is the list. Bytes of one type therefore do not decode
  /// as the other past tags 1 and 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FirstTestBack")]
  public class FirstTestBack : global::ProtoBuf.IExtensible
  {
    private int _testInt1 = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"testInt1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int testInt1
    {
      get { return _testInt1; }
      set { _testInt1 = value; }
    }
    private string _testStr2 = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"testStr2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string testStr2
    {
      get { return _testStr2; }
      set { _testStr2 = value; }
    }
    /// <summary>
    /// Tag 3 carries a string in this type. When FirstTest bytes are read as FirstTestBack, the
    /// group elements arrive on tag 3 and are decoded as strings.
    /// </summary>
    private string _testStr3 = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"testStr3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string testStr3
    {
      get { return _testStr3; }
      set { _testStr3 = value; }
    }
    private string _testStr4 = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"testStr4", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string testStr4
    {
      get { return _testStr4; }
      set { _testStr4 = value; }
    }
    /// <summary>
    /// Same readonly, append-on-decode list as in FirstTest, but serialized under tag 5. An empty
    /// list contributes nothing to the message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TestGroup> _group = new global::System.Collections.Generic.List<TestGroup>();
    [global::ProtoBuf.ProtoMember(5, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TestGroup> group
    {
      get { return _group; }
    }
  
    /// <summary>
    /// Keeps unknown-tag data for this type only. Extension objects are never shared between
    /// instances or classes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Save record. All 26 scalar members are strings, including gold, strength and recharge amounts,
  /// so no numeric encoding is applied here. Tag 25 is the only non-string member: a repeated
  /// CharacterAttribute_.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SaveData_")]
  public class SaveData_ : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tags 1 and 2 match VersionData_ in name, number and type, so a SaveData_ payload can be read
    /// as a VersionData_.
    /// </summary>
    private string _user_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    private string _Data_Versions = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Data_Versions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Data_Versions
    {
      get { return _Data_Versions; }
      set { _Data_Versions = value; }
    }
    private string _Player_GateAppraise = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Player_GateAppraise", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_GateAppraise
    {
      get { return _Player_GateAppraise; }
      set { _Player_GateAppraise = value; }
    }
    private string _Player_GateStar = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Player_GateStar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_GateStar
    {
      get { return _Player_GateStar; }
      set { _Player_GateStar = value; }
    }
    private string _Player_GateProgress = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Player_GateProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_GateProgress
    {
      get { return _Player_GateProgress; }
      set { _Player_GateProgress = value; }
    }
    private string _Player_GateTotalStar = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Player_GateTotalStar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_GateTotalStar
    {
      get { return _Player_GateTotalStar; }
      set { _Player_GateTotalStar = value; }
    }
    private string _Player_SepcialGate = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Player_SepcialGate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_SepcialGate
    {
      get { return _Player_SepcialGate; }
      set { _Player_SepcialGate = value; }
    }
    private string _Player_RandomReadyItem = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Player_RandomReadyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_RandomReadyItem
    {
      get { return _Player_RandomReadyItem; }
      set { _Player_RandomReadyItem = value; }
    }
    private string _Player_FixedReadyItem = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Player_FixedReadyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_FixedReadyItem
    {
      get { return _Player_FixedReadyItem; }
      set { _Player_FixedReadyItem = value; }
    }
    private string _Player_GateStarInfo = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"Player_GateStarInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_GateStarInfo
    {
      get { return _Player_GateStarInfo; }
      set { _Player_GateStarInfo = value; }
    }
    /// <summary>
    /// A count held as text. For example, "1500" is written as key 0x5A, length 0x04 and four ASCII
    /// bytes, six bytes in all, instead of a varint.
    /// </summary>
    private string _Player_Gold = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"Player_Gold", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_Gold
    {
      get { return _Player_Gold; }
      set { _Player_Gold = value; }
    }
    private string _Player_HC = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"Player_HC", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_HC
    {
      get { return _Player_HC; }
      set { _Player_HC = value; }
    }
    private string _Player_Strength = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"Player_Strength", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_Strength
    {
      get { return _Player_Strength; }
      set { _Player_Strength = value; }
    }
    private string _Player_StrengthSeconds = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"Player_StrengthSeconds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_StrengthSeconds
    {
      get { return _Player_StrengthSeconds; }
      set { _Player_StrengthSeconds = value; }
    }
    private string _Player_IsRmb = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"Player_IsRmb", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_IsRmb
    {
      get { return _Player_IsRmb; }
      set { _Player_IsRmb = value; }
    }
    /// <summary>
    /// From tag 16 on, the key no longer fits in one byte. (16 &lt;&lt; 3) | 2 = 130, which the
    /// varint encoding spreads over two bytes, 0x82 0x01. Every member from here to tag 27 pays one
    /// extra byte per field written.
    /// </summary>
    private string _Player_ShopItemCD = "";
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"Player_ShopItemCD", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_ShopItemCD
    {
      get { return _Player_ShopItemCD; }
      set { _Player_ShopItemCD = value; }
    }
    private string _Player_ResurrectionFreeCD = "";
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"Player_ResurrectionFreeCD", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_ResurrectionFreeCD
    {
      get { return _Player_ResurrectionFreeCD; }
      set { _Player_ResurrectionFreeCD = value; }
    }
    private string _Player_TeachType = "";
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"Player_TeachType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_TeachType
    {
      get { return _Player_TeachType; }
      set { _Player_TeachType = value; }
    }
    private string _Player_SelectTempId = "";
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"Player_SelectTempId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_SelectTempId
    {
      get { return _Player_SelectTempId; }
      set { _Player_SelectTempId = value; }
    }
    private string _Player_FirstRechargeRMB = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"Player_FirstRechargeRMB", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_FirstRechargeRMB
    {
      get { return _Player_FirstRechargeRMB; }
      set { _Player_FirstRechargeRMB = value; }
    }
    private string _Player_AlreadyRechargeRMB = "";
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"Player_AlreadyRechargeRMB", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_AlreadyRechargeRMB
    {
      get { return _Player_AlreadyRechargeRMB; }
      set { _Player_AlreadyRechargeRMB = value; }
    }
    private string _Player_MaterialItem = "";
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"Player_MaterialItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_MaterialItem
    {
      get { return _Player_MaterialItem; }
      set { _Player_MaterialItem = value; }
    }
    private string _Player_NormalItem = "";
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"Player_NormalItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_NormalItem
    {
      get { return _Player_NormalItem; }
      set { _Player_NormalItem = value; }
    }
    private string _Player_PasstiveItem = "";
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"Player_PasstiveItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_PasstiveItem
    {
      get { return _Player_PasstiveItem; }
      set { _Player_PasstiveItem = value; }
    }
    /// <summary>
    /// Repeated message field under tag 25. Each CharacterAttribute_ is written as a separate
    /// tag-25 record, and decoding appends to this readonly list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CharacterAttribute_> _Characters = new global::System.Collections.Generic.List<CharacterAttribute_>();
    [global::ProtoBuf.ProtoMember(25, Name=@"Characters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CharacterAttribute_> Characters
    {
      get { return _Characters; }
    }
  
    /// <summary>
    /// Tag 26 follows the list, so the scalar tags are not contiguous around it. A new member needs
    /// a number not already used in this class.
    /// </summary>
    private string _Player_AlreadyBuyGift = "";
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"Player_AlreadyBuyGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_AlreadyBuyGift
    {
      get { return _Player_AlreadyBuyGift; }
      set { _Player_AlreadyBuyGift = value; }
    }
    /// <summary>
    /// Tag 27 is the highest tag in this class. An older reader that lacks a newer tag keeps its
    /// bytes in the extension object instead of failing.
    /// </summary>
    private string _Player_AlreadyGetGift = "";
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"Player_AlreadyGetGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Player_AlreadyGetGift
    {
      get { return _Player_AlreadyGetGift; }
      set { _Player_AlreadyGetGift = value; }
    }
    /// <summary>
    /// When SaveData_ bytes are decoded by a type that knows fewer tags, the unknown fields end up
    /// in that type's own extension object, not here.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One entry of SaveData_.Characters, with ten string members under tags 1 to 10. Level and Exp
  /// are text here as well.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CharacterAttribute_")]
  public class CharacterAttribute_ : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tag 1 inside the nested message. Tags are scoped per message, so this does not clash with
    /// user_id, which is also tag 1 in SaveData_.
    /// </summary>
    private string _id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _Level = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private string _Exp = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Exp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Exp
    {
      get { return _Exp; }
      set { _Exp = value; }
    }
    private string _isbuy = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isbuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string isbuy
    {
      get { return _isbuy; }
      set { _isbuy = value; }
    }
    private string _EquPassiveSkill = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"EquPassiveSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string EquPassiveSkill
    {
      get { return _EquPassiveSkill; }
      set { _EquPassiveSkill = value; }
    }
    private string _EquInitiativeSkill = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"EquInitiativeSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string EquInitiativeSkill
    {
      get { return _EquInitiativeSkill; }
      set { _EquInitiativeSkill = value; }
    }
    private string _InitiativeSkillUnlockInfo = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"InitiativeSkillUnlockInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string InitiativeSkillUnlockInfo
    {
      get { return _InitiativeSkillUnlockInfo; }
      set { _InitiativeSkillUnlockInfo = value; }
    }
    private string _SkillAttributePlus = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"SkillAttributePlus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SkillAttributePlus
    {
      get { return _SkillAttributePlus; }
      set { _SkillAttributePlus = value; }
    }
    /// <summary>
    /// Tags 9 and 10 carry the two slot strings. Their one-byte keys are 0x4A and 0x52.
    /// </summary>
    private string _buyInitiativeSlot = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"buyInitiativeSlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string buyInitiativeSlot
    {
      get { return _buyInitiativeSlot; }
      set { _buyInitiativeSlot = value; }
    }
    private string _buyPasstiveSlot = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"buyPasstiveSlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string buyPasstiveSlot
    {
      get { return _buyPasstiveSlot; }
      set { _buyPasstiveSlot = value; }
    }
    /// <summary>
    /// Holds unknown-tag data of a single character entry, separate from the enclosing SaveData_.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Message with one int at tag 1. With data at 0, nothing is written and the serialized payload
  /// is zero bytes long. Decoding an empty payload gives back an instance with data at 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NullData_")]
  public class NullData_ : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The default of 0 is omitted on write, so a payload cannot tell an explicit 0 from an absent
    /// field.
    /// </summary>
    private int _data = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int data
    {
      get { return _data; }
      set { _data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries only the first two fields of SaveData_ with identical tags and types. Reading
  /// SaveData_ bytes into this class fills user_id and Data_Versions, and the other 25 tags go into
  /// the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VersionData_")]
  public class VersionData_ : global::ProtoBuf.IExtensible
  {
    private string _user_id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }
    /// <summary>
    /// Data_Versions is tag 2, key byte 0x12, exactly as in SaveData_. Changing either tag would
    /// break reading one type's bytes as the other.
    /// </summary>
    private string _Data_Versions = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Data_Versions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Data_Versions
    {
      get { return _Data_Versions; }
      set { _Data_Versions = value; }
    }
    /// <summary>
    /// After a SaveData_ payload has been read into this class, this field holds the skipped tags 3
    /// to 27. protobuf-net writes them back out when this instance is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
