/*
 * Result-only response stamped with MsgType.e_RoomDestroyGameSer. It carries a flag, a result code
 * and a result text with no payload, and protobuf-net serializes it by its four member tags.
 */
namespace LudoProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomDestroyGameSerRes")]
  public class RoomDestroyGameSerRes : global::ProtoBuf.IExtensible
  {
    public RoomDestroyGameSerRes() {}
    
    /// <summary>
    /// Equal to the DefaultValue, so it is not written. The reader's initializer restores it, so
    /// both places must change together.
    /// </summary>
    private MsgType _m_typeID = MsgType.e_RoomDestroyGameSer;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgType.e_RoomDestroyGameSer)]
    public MsgType m_typeID
    {
      get { return _m_typeID; }
      set { _m_typeID = value; }
    }
    private int _m_fixedFlag;
    /// <summary>
    /// Required, written as a plain varint even when zero. Negative values take ten bytes under
    /// TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_fixedFlag
    {
      get { return _m_fixedFlag; }
      set { _m_fixedFlag = value; }
    }
    private string _m_returnInfo;
    /// <summary>
    /// Required string, length-prefixed UTF-8 on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    private int _m_returnValue;
    /// <summary>
    /// Required, so a zero result code is still sent rather than inferred from a missing field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }

    /// <summary>
    /// Stores wire fields with undeclared tags so that re-serializing this response keeps them. It
    /// is created only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
