/*
 * Request message stamped with MsgType.e_BeforeTheGridOfChessInfoRb that carries an int flag and
 * an EChessForce value. BeforeTheGridOfChessInfoRbRes answers it under the same type ID.
 */
namespace LudoProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BeforeTheGridOfChessInfoRbReq")]
  public class BeforeTheGridOfChessInfoRbReq : global::ProtoBuf.IExtensible
  {
    public BeforeTheGridOfChessInfoRbReq() {}
    
    /// <summary>
    /// Keep this initializer equal to the DefaultValue attribute. protobuf-net omits the field at
    /// its default, so the receiver's initializer is what fills it in.
    /// </summary>
    private MsgType _m_typeID = MsgType.e_BeforeTheGridOfChessInfoRb;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgType.e_BeforeTheGridOfChessInfoRb)]
    public MsgType m_typeID
    {
      get { return _m_typeID; }
      set { _m_typeID = value; }
    }
    private int _m_fixedFlag;
    /// <summary>
    /// Required, written even when zero. A negative value takes ten bytes as a TwosComplement
    /// varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_fixedFlag
    {
      get { return _m_fixedFlag; }
      set { _m_fixedFlag = value; }
    }
    private EChessForce _m_force;
    /// <summary>
    /// Encoded as the enum's integer, so changing EChessForce values breaks agreement with older
    /// peers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_force", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EChessForce m_force
    {
      get { return _m_force; }
      set { _m_force = value; }
    }

    /// <summary>
    /// Keeps unknown tagged fields from the wire and is created on demand when createIfMissing is
    /// true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
