/*
 * Wraps one integer selector in a protobuf-net message at field 1 as a varint. A DrawType of 0
 * equals the default and is not written, so an empty message and one carrying 0 decode the same.
 */
namespace ProtoMsg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DrawSend")]
  public class DrawSend : global::ProtoBuf.IExtensible
  {
    private int _DrawType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"DrawType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int DrawType
    {
      get { return _DrawType; }
      set { _DrawType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
