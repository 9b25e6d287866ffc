/*
 * Request message stamped with MsgType.e_AfterTheGridOfChessInfoRb that carries an int flag and an
 * EChessForce value. protobuf-net reads and writes it by the ProtoMember tags, and
 * AfterTheGridOfChessInfoRbRes answers with the same type ID.
 */
namespace LudoProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AfterTheGridOfChessInfoRbReq")]
  public class AfterTheGridOfChessInfoRbReq : global::ProtoBuf.IExtensible
  {
    public AfterTheGridOfChessInfoRbReq() {}
    
    /// <summary>
    /// The initializer and the DefaultValue attribute must name the same value. protobuf-net leaves
    /// m_typeID off the wire when it equals the default, so a receiver gets the value back only
    /// from its own initializer.
    /// </summary>
    private MsgType _m_typeID = MsgType.e_AfterTheGridOfChessInfoRb;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgType.e_AfterTheGridOfChessInfoRb)]
    public MsgType m_typeID
    {
      get { return _m_typeID; }
      set { _m_typeID = value; }
    }
    private int _m_fixedFlag;
    /// <summary>
    /// Required, so it is written even when zero. TwosComplement is a plain varint, so a negative
    /// value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_fixedFlag
    {
      get { return _m_fixedFlag; }
      set { _m_fixedFlag = value; }
    }
    private EChessForce _m_force;
    /// <summary>
    /// The enum goes on the wire as its underlying integer, so renumbering EChessForce members
    /// changes what older peers decode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_force", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EChessForce m_force
    {
      get { return _m_force; }
      set { _m_force = value; }
    }

    /// <summary>
    /// Holds wire fields whose tags this class does not declare, so they are written back out on
    /// re-serialization. It is created only when a caller passes createIfMissing as true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
