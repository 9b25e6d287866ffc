/*
 * Holds the reply to a create-room request as a protobuf-net message: an integer result under tag
 * 4 and a text under tag 3, alongside the message type and the fixed flag. Tags 2 to 4 are
 * required, so they are written even when they hold 0 or an empty value.
 */
namespace LudoProto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateRoomReq")]
  public class CreateRoomReq : global::ProtoBuf.IExtensible
  {
    public CreateRoomReq() {}
    
    private int _m_fixedFlag;
    private long _m_selfPlayerid;
    private RoomInfoSt _m_createRoomInfo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_CreateRoom)]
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_selfPlayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_selfPlayerid
    {
      get { return _m_selfPlayerid; }
      set { _m_selfPlayerid = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_createRoomInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RoomInfoSt m_createRoomInfo
    {
      get { return _m_createRoomInfo; }
      set { _m_createRoomInfo = value; }
    }
    private MsgType _m_typeID = MsgType.e_CreateRoom;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
