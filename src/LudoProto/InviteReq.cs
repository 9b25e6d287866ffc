/*
 * Describes an invitation request: the sender's id, the target's player id and string id, room
 * settings and a room id. Field numbers run 2 to 5, then 7 and 8. Tag 6 has no member here, so an
 * incoming tag 6 lands in the extension buffer. All fields except the message type are required.
 * The message type stays off the wire while it equals e_Invite.
 */
namespace LudoProto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteReq")]
  public class InviteReq : global::ProtoBuf.IExtensible
  {
    public InviteReq() {}
    
    private int _m_fixedFlag;
    private long _m_selfPlayerid;
    private long _m_targetPlayerid;
    /// <summary>
    /// Unlike the two player ids, this is a length-prefixed string under tag 5.
    /// </summary>
    private string _m_targetFbid;
    private RoomInfoSt _m_createRoomInfo;
    private long _m_roomid;
    /// <summary>
    /// The DefaultValue and the _m_typeID initializer both hold e_Invite. An absent tag 1 therefore
    /// decodes to e_Invite.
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_selfPlayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_selfPlayerid
    {
      get { return _m_selfPlayerid; }
      set { _m_selfPlayerid = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_targetPlayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_targetPlayerid
    {
      get { return _m_targetPlayerid; }
      set { _m_targetPlayerid = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_targetFbid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_targetFbid
    {
      get { return _m_targetFbid; }
      set { _m_targetFbid = value; }
    }
    /// <summary>
    /// Tag 7, not 6. Changing this number would make peers read the room settings under a different
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_createRoomInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RoomInfoSt m_createRoomInfo
    {
      get { return _m_createRoomInfo; }
      set { _m_createRoomInfo = value; }
    }
    /// <summary>
    /// A 64-bit varint under tag 8, separate from the embedded RoomInfoSt under tag 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_roomid
    {
      get { return _m_roomid; }
      set { _m_roomid = value; }
    }
    private MsgType _m_typeID = MsgType.e_Invite;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Any tag not declared in this class, including 6, is stored here when createIfMissing allows
    /// the buffer to be created.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
