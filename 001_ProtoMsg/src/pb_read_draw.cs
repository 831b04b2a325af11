/*
 * Declares five protobuf-net message contracts. Two carry a PlayerData_ and a Result back together
 * with either one ItemInfo_ or a list of them, and three carry only int ids. Every field is
 * optional, so nulls, zeros and empty lists are left off the wire and the receiver sees null, 0 or
 * an empty list. Each type keeps fields it does not declare in its own lazily created extension
 * store, so they pass through a decode and re-encode unchanged.
 */
namespace ProtoMsg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRandomReadyItemBack_")]
  public class GetRandomReadyItemBack_ : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Nested message at field 1. When it is null nothing is written, and a reply that lacks the
    /// field leaves it null, so readers must check it before use.
    /// </summary>
    private PlayerData_ _PlayerData = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PlayerData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerData_ PlayerData
    {
      get { return _PlayerData; }
      set { _PlayerData = value; }
    }

    private ItemInfo_ _RandomReadyItem = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RandomReadyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemInfo_ RandomReadyItem
    {
      get { return _RandomReadyItem; }
      set { _RandomReadyItem = value; }
    }

    /// <summary>
    /// This is field 3, not 2, and the gap after RandomReadyItem is real: the tag numbers, not the
    /// property order, decide what a peer reads. Keep them matched to the other side.
    /// </summary>
    private Result _ResultInfo = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ResultInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Result ResultInfo
    {
      get { return _ResultInfo; }
      set { _ResultInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFixedReadyItemBack_")]
  public class GetFixedReadyItemBack_ : global::ProtoBuf.IExtensible
  {
    private PlayerData_ _PlayerData = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PlayerData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerData_ PlayerData
    {
      get { return _PlayerData; }
      set { _PlayerData = value; }
    }

    /// <summary>
    /// The list is readonly and created up front, so it is never null. protobuf-net fills it
    /// through the getter, adding each decoded ItemInfo_ in wire order, so code that builds a reply
    /// adds items instead of assigning a list. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemInfo_> _FixedReadyItem = new global::System.Collections.Generic.List<ItemInfo_>();
    [global::ProtoBuf.ProtoMember(2, Name=@"FixedReadyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemInfo_> FixedReadyItem
    {
      get { return _FixedReadyItem; }
    }

    private Result _ResultInfo = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ResultInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Result ResultInfo
    {
      get { return _ResultInfo; }
      set { _ResultInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyReadySend")]
  public class BuyReadySend : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An itemid of 150 encodes as key 0x08 then the varint bytes 0x96 0x01. A negative id takes
    /// ten varint bytes, because TwosComplement writes int32 values sign-extended.
    /// </summary>
    private int _itemid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemid
    {
      get { return _itemid; }
      set { _itemid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SellReadySend")]
  public class SellReadySend : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same wire layout as BuyReadySend (one varint int at tag 1), so the bytes of either decode as
    /// the other with the same itemid.
    /// </summary>
    private int _itemid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemid
    {
      get { return _itemid; }
      set { _itemid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillSend")]
  public class SkillSend : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Three separate ids at tags 1 to 3. The receiving side cannot tell an id of 0 from one that
    /// was never set, since 0 is not written.
    /// </summary>
    private int _playerid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int playerid
    {
      get { return _playerid; }
      set { _playerid = value; }
    }

    private int _saveid = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"saveid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int saveid
    {
      get { return _saveid; }
      set { _saveid = value; }
    }

    private int _slotid = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int slotid
    {
      get { return _slotid; }
      set { _slotid = value; }
    }
    /// <summary>
    /// Holds any fields from a peer whose tags this class does not declare. It is created only when
    /// protobuf-net calls with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
