/*
 * Declares ten protobuf-net message contracts. Five carry only scalar values: chapter, gate and
 * difficulty ids, a sweep type, an item id and number, a fight record id, and, in
 * GateSettlementSend_, a set of float and int measures plus a list of ints. The other five nest
 * PlayerData_, Result, ItemInfo_, GateData_, or this file's SweepAward_, which in turn lists
 * DrawItem_ entries. Every field is optional: nulls, zeros and empty lists are not written, and
 * missing fields read back as null, 0 or empty. The same property name often sits at different
 * tags in different contracts.
 */
namespace ProtoMsg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSweepGateAwardBack_")]
  public class GetSweepGateAwardBack_ : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Repeated field 1, one length-delimited SweepAward_ per element in list order. The list is
    /// readonly, so it is never null, and decoding into an existing instance appends to it rather
    /// than replacing it; use a fresh instance per reply.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SweepAward_> _SweepItemList = new global::System.Collections.Generic.List<SweepAward_>();
    [global::ProtoBuf.ProtoMember(1, Name=@"SweepItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SweepAward_> SweepItemList
    {
      get { return _SweepItemList; }
    }

    /// <summary>
    /// A second list with its own tag 2, so ItemInfo_ entries never mix with SweepAward_ entries
    /// even when both are present. Each element is length-prefixed on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemInfo_> _MaterialItemInfoList = new global::System.Collections.Generic.List<ItemInfo_>();
    [global::ProtoBuf.ProtoMember(2, Name=@"MaterialItemInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemInfo_> MaterialItemInfoList
    {
      get { return _MaterialItemInfoList; }
    }

    /// <summary>
    /// A null here is simply not written, so the receiver gets null rather than an empty
    /// PlayerData_.
    /// </summary>
    private PlayerData_ _PlayerData = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PlayerData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerData_ PlayerData
    {
      get { return _PlayerData; }
      set { _PlayerData = value; }
    }

    private Result _ResultInfo = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ResultInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Result ResultInfo
    {
      get { return _ResultInfo; }
      set { _ResultInfo = value; }
    }

    /// <summary>
    /// A LevelUpCount of 2 is written as 0x28 0x02, since (5 &lt;&lt; 3) | 0 = 40 = 0x28. A value
    /// of 0 is skipped entirely.
    /// </summary>
    private int _LevelUpCount = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"LevelUpCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int LevelUpCount
    {
      get { return _LevelUpCount; }
      set { _LevelUpCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SweepAward_")]
  public class SweepAward_ : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same name as the outer SweepItemList but a different element type in a separate contract.
    /// Each SweepAward_ carries its own DrawItem_ list inside its length-delimited bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DrawItem_> _SweepItemList = new global::System.Collections.Generic.List<DrawItem_>();
    [global::ProtoBuf.ProtoMember(1, Name=@"SweepItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DrawItem_> SweepItemList
    {
      get { return _SweepItemList; }
    }

    /// <summary>
    /// These are per-element values: a reply with three SweepAward_ entries carries three separate
    /// addExp and addGold pairs, and this class does not combine them.
    /// </summary>
    private int _addExp = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"addExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addExp
    {
      get { return _addExp; }
      set { _addExp = value; }
    }

    private int _addGold = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"addGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addGold
    {
      get { return _addGold; }
      set { _addGold = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SweepGateSend_")]
  public class SweepGateSend_ : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// sweepType takes tag 1, so the chapter, gate and difficulty ids here sit at tags 2 to 4.
    /// GotoGateSend_, GateSettlementSend_ and GateResurrectionSend_ put them at 1 to 3, so decoding
    /// one of those as this contract would shift every value by one field.
    /// </summary>
    private int _sweepType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sweepType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sweepType
    {
      get { return _sweepType; }
      set { _sweepType = value; }
    }

    private int _chapterId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chapterId
    {
      get { return _chapterId; }
      set { _chapterId = value; }
    }

    private int _gateId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gateId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gateId
    {
      get { return _gateId; }
      set { _gateId = value; }
    }

    private int _Difficulty = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Difficulty
    {
      get { return _Difficulty; }
      set { _Difficulty = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GotoGateSend_")]
  public class GotoGateSend_ : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// These three tags match the first fields of GateSettlementSend_ and GateResurrectionSend_. A
    /// GotoGateSend_ byte stream decoded as either gives the same chapter, gate and difficulty,
    /// with their other fields left at 0 or empty.
    /// </summary>
    private int _chapterId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chapterId
    {
      get { return _chapterId; }
      set { _chapterId = value; }
    }

    private int _gateId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gateId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gateId
    {
      get { return _gateId; }
      set { _gateId = value; }
    }

    private int _Difficulty = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Difficulty
    {
      get { return _Difficulty; }
      set { _Difficulty = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGotoGateBack_")]
  public class GetGotoGateBack_ : global::ProtoBuf.IExtensible
  {
    private PlayerData_ _PlayerData = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PlayerData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerData_ PlayerData
    {
      get { return _PlayerData; }
      set { _PlayerData = value; }
    }

    private Result _ResultInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ResultInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Result ResultInfo
    {
      get { return _ResultInfo; }
      set { _ResultInfo = value; }
    }

    /// <summary>
    /// fightRecordid also appears in GateSettlementSend_ at tag 13 and in GateResurrectionSend_ at
    /// tag 4. The tag differs per contract, so copying the value between messages must go through
    /// the property, not raw bytes.
    /// </summary>
    private int _fightRecordid = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fightRecordid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fightRecordid
    {
      get { return _fightRecordid; }
      set { _fightRecordid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GmCommondSend_")]
  public class GmCommondSend_ : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// itemid and num are plain varint ints at tags 1 and 2. A num of 0 is not written and reads
    /// back as 0, and a negative value is sign-extended to ten bytes.
    /// </summary>
    private int _itemid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemid
    {
      get { return _itemid; }
      set { _itemid = value; }
    }

    private int _num = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGmCommondBack_")]
  public class GetGmCommondBack_ : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Shaped like the first two fields of GetGotoGateBack_ (PlayerData_ at 1, Result at 2). That
    /// reply's bytes decode here, and its fightRecordid at tag 3 lands in the extension store.
    /// </summary>
    private PlayerData_ _PlayerData = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PlayerData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerData_ PlayerData
    {
      get { return _PlayerData; }
      set { _PlayerData = value; }
    }

    private Result _ResultInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ResultInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Result ResultInfo
    {
      get { return _ResultInfo; }
      set { _ResultInfo = value; }
    }
    /// <summary>
    /// Stays unset until protobuf-net asks for it with createIfMissing set to true, which happens
    /// when it meets a tag this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GateSettlementSend_")]
  public class GateSettlementSend_ : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tags run from 1 to 13, all below 16, so every field key fits in one byte. For example, field
    /// 13 as a varint has the key (13 &lt;&lt; 3) | 0 = 104.
    /// </summary>
    private int _chapterId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chapterId
    {
      get { return _chapterId; }
      set { _chapterId = value; }
    }

    private int _gateId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gateId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gateId
    {
      get { return _gateId; }
      set { _gateId = value; }
    }

    private int _Difficulty = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Difficulty
    {
      get { return _Difficulty; }
      set { _Difficulty = value; }
    }

    /// <summary>
    /// A FixedSize float always takes four bytes after the key 0x25, since (4 &lt;&lt; 3) | 5 = 37.
    /// Any nonzero value, NaN included, is written as its IEEE 754 bits, while 0 is left off like
    /// the int defaults.
    /// </summary>
    private float _timeAppraise = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timeAppraise", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float timeAppraise
    {
      get { return _timeAppraise; }
      set { _timeAppraise = value; }
    }

    /// <summary>
    /// The key for field 5 is (5 &lt;&lt; 3) | 5 = 45 = 0x2D. damageAppraise and hurtAppraise use
    /// the same four-byte layout, so swapping their tags would silently swap their values on the
    /// other side.
    /// </summary>
    private float _damageAppraise = default(float);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"damageAppraise", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float damageAppraise
    {
      get { return _damageAppraise; }
      set { _damageAppraise = value; }
    }

    private float _hurtAppraise = default(float);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hurtAppraise", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float hurtAppraise
    {
      get { return _hurtAppraise; }
      set { _hurtAppraise = value; }
    }

    /// <summary>
    /// An int measure among float ones, encoded as a varint. A value of 100 takes two bytes (key
    /// 0x38, then 0x64), while each float field always takes five.
    /// </summary>
    private int _comboAppraise = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"comboAppraise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int comboAppraise
    {
      get { return _comboAppraise; }
      set { _comboAppraise = value; }
    }

    private int _dieCount = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"dieCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dieCount
    {
      get { return _dieCount; }
      set { _dieCount = value; }
    }

    /// <summary>
    /// Repeated int at tag 9 without IsPacked, so protobuf-net writes each element with its own
    /// key: [3, 300] becomes 0x48 0x03 0x48 0xAC 0x02. The list is readonly and never null, and an
    /// empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _killBossTimeDiff = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(9, Name=@"killBossTimeDiff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> killBossTimeDiff
    {
      get { return _killBossTimeDiff; }
    }

    /// <summary>
    /// The key for field 10 is 0x50. maxCombo and comboAppraise are separate fields, and this class
    /// sets no relation between them.
    /// </summary>
    private int _maxCombo = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"maxCombo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxCombo
    {
      get { return _maxCombo; }
      set { _maxCombo = value; }
    }

    /// <summary>
    /// successState and isNoHurtPassGate are ints, not bools, so any value round-trips. A 1 is
    /// written as its key (0x58 or 0x60) then 0x01, and 0 is omitted.
    /// </summary>
    private int _successState = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"successState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int successState
    {
      get { return _successState; }
      set { _successState = value; }
    }

    private int _isNoHurtPassGate = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"isNoHurtPassGate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isNoHurtPassGate
    {
      get { return _isNoHurtPassGate; }
      set { _isNoHurtPassGate = value; }
    }

    private int _fightRecordid = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"fightRecordid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fightRecordid
    {
      get { return _fightRecordid; }
      set { _fightRecordid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGateSettlementBack_")]
  public class GetGateSettlementBack_ : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Here the scalar fields lead: totalAppraise is at tag 1, star at 2, ResultInfo at 3 and
    /// PlayerData at 4. This puts Result before PlayerData, the reverse of the other replies in
    /// this file, so shared handling must go through the properties.
    /// </summary>
    private int _totalAppraise = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"totalAppraise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int totalAppraise
    {
      get { return _totalAppraise; }
      set { _totalAppraise = value; }
    }

    private int _star = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int star
    {
      get { return _star; }
      set { _star = value; }
    }

    private Result _ResultInfo = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ResultInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Result ResultInfo
    {
      get { return _ResultInfo; }
      set { _ResultInfo = value; }
    }

    private PlayerData_ _PlayerData = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"PlayerData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerData_ PlayerData
    {
      get { return _PlayerData; }
      set { _PlayerData = value; }
    }

    /// <summary>
    /// Reuses DrawItem_, the element type of SweepAward_.SweepItemList, so code that reads one list
    /// can read the other. The list is readonly and never null, and decoded elements are appended
    /// in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DrawItem_> _dropItems = new global::System.Collections.Generic.List<DrawItem_>();
    [global::ProtoBuf.ProtoMember(5, Name=@"dropItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DrawItem_> dropItems
    {
      get { return _dropItems; }
    }

    private int _addExp = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"addExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addExp
    {
      get { return _addExp; }
      set { _addExp = value; }
    }

    private int _addGold = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"addGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addGold
    {
      get { return _addGold; }
      set { _addGold = value; }
    }

    /// <summary>
    /// addHc at field 8 follows addExp and addGold. All three are varints left off when 0, so a
    /// reply with no gain of any kind carries none of these keys.
    /// </summary>
    private int _addHc = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"addHc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int addHc
    {
      get { return _addHc; }
      set { _addHc = value; }
    }

    /// <summary>
    /// Same name and type as GetSweepGateAwardBack_.LevelUpCount, but at tag 9 here instead of 5,
    /// so the two contracts are not interchangeable on the wire.
    /// </summary>
    private int _LevelUpCount = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"LevelUpCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int LevelUpCount
    {
      get { return _LevelUpCount; }
      set { _LevelUpCount = value; }
    }

    /// <summary>
    /// Repeated GateData_ at tag 10, with key (10 &lt;&lt; 3) | 2 = 82 = 0x52. Each element is its
    /// own length-delimited entry, and because the list is readonly, decoding into an existing
    /// instance adds to what it already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GateData_> _gateData = new global::System.Collections.Generic.List<GateData_>();
    [global::ProtoBuf.ProtoMember(10, Name=@"gateData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GateData_> gateData
    {
      get { return _gateData; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GateResurrectionSend_")]
  public class GateResurrectionSend_ : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Shares tags 1 to 3 with GateSettlementSend_ and GotoGateSend_. fightRecordid is at tag 4
    /// here but at tag 13 in GateSettlementSend_, so only the first three fields line up between
    /// these contracts.
    /// </summary>
    private int _chapterId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chapterId
    {
      get { return _chapterId; }
      set { _chapterId = value; }
    }

    private int _gateId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gateId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gateId
    {
      get { return _gateId; }
      set { _gateId = value; }
    }

    private int _Difficulty = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Difficulty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Difficulty
    {
      get { return _Difficulty; }
      set { _Difficulty = value; }
    }

    /// <summary>
    /// fightRecordid is a varint at tag 4. Because 0 is omitted, a receiver cannot tell a zero
    /// record id from a missing one.
    /// </summary>
    private int _fightRecordid = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fightRecordid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fightRecordid
    {
      get { return _fightRecordid; }
      set { _fightRecordid = value; }
    }
    /// <summary>
    /// With this store, a peer's fields at tags this contract lacks are kept and written out again
    /// on re-serialization instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
