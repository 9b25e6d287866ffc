/*
 * Request message stamped with MsgType.e_AroundTheGridOfChessInfoRb that carries an int flag and
 * an EChessForce value. Its answer, AroundTheGridOfChessInfoRbRes, reuses the same type ID.
 */
namespace LudoProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AroundTheGridOfChessInfoRbReq")]
  public class AroundTheGridOfChessInfoRbReq : global::ProtoBuf.IExtensible
  {
    public AroundTheGridOfChessInfoRbReq() {}
    
    /// <summary>
    /// Must match the DefaultValue below. protobuf-net skips writing m_typeID at the default value,
    /// so the receiver's initializer supplies it on read.
    /// </summary>
    private MsgType _m_typeID = MsgType.e_AroundTheGridOfChessInfoRb;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgType.e_AroundTheGridOfChessInfoRb)]
    public MsgType m_typeID
    {
      get { return _m_typeID; }
      set { _m_typeID = value; }
    }
    private int _m_fixedFlag;
    /// <summary>
    /// Required varint, written even when zero. Negative values cost ten bytes under
    /// TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_fixedFlag
    {
      get { return _m_fixedFlag; }
      set { _m_fixedFlag = value; }
    }
    private EChessForce _m_force;
    /// <summary>
    /// Sent as the enum's integer value, so peers must agree on EChessForce numbering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_force", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EChessForce m_force
    {
      get { return _m_force; }
      set { _m_force = value; }
    }

    /// <summary>
    /// Preserves fields from the wire whose tags are not declared here, and is allocated lazily
    /// through Extensible.GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
