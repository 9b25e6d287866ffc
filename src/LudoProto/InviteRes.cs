/*
 * Holds the reply to an invitation request as a protobuf-net message: a required result code and
 * text, plus the fixed flag. The message type shares e_Invite with the request and is only written
 * when it differs from that value.
 */
namespace LudoProto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteRes")]
  public class InviteRes : global::ProtoBuf.IExtensible
  {
    public InviteRes() {}
    
    private int _m_fixedFlag;
    private string _m_returnInfo;
    private int _m_returnValue;
    /// <summary>
    /// Keep this DefaultValue equal to the _m_typeID initializer. The receiver relies on the
    /// initializer whenever tag 1 is missing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_Invite)]
    public MsgType m_typeID
    {
      get { return _m_typeID; }
      set { _m_typeID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_fixedFlag
    {
      get { return _m_fixedFlag; }
      set { _m_fixedFlag = value; }
    }
    /// <summary>
    /// Required, so the serializer writes it on every encode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    /// <summary>
    /// A varint: small positive codes take one byte, and any negative code takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    private MsgType _m_typeID = MsgType.e_Invite;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown tags are buffered here so that re-encoding keeps them. The buffer exists only once
    /// createIfMissing has been true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
