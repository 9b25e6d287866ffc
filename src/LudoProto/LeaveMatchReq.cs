/*
 * Describes a request to leave matchmaking. Its only payload is the required fixed flag under tag
 * 2. The message type, e_LeaveMatch, is left off the wire while it keeps that value.
 */
namespace LudoProto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeaveMatchReq")]
  public class LeaveMatchReq : global::ProtoBuf.IExtensible
  {
    public LeaveMatchReq() {}
    
    private int _m_fixedFlag;
    /// <summary>
    /// The DefaultValue equals the _m_typeID initializer, so an absent tag 1 decodes back to
    /// e_LeaveMatch.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_LeaveMatch)]
    public MsgType m_typeID
    {
      get { return _m_typeID; }
      set { _m_typeID = value; }
    }

    /// <summary>
    /// As the only required member, this is written even when it is 0, so an encoded message is
    /// never empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_fixedFlag
    {
      get { return _m_fixedFlag; }
      set { _m_fixedFlag = value; }
    }
    private MsgType _m_typeID = MsgType.e_LeaveMatch;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tags this class does not declare are kept here for re-encoding. The buffer is created only
    /// when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
