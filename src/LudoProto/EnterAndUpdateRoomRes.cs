/*
 * Carries a room's id, settings, owner and joined players, together with a result code and text.
 * Tags 2 to 7 are required and always written. The player list under tag 8 is repeated: each
 * PlayerInfoSt goes out as its own tag-8 entry, and an empty list writes nothing.
 */
namespace LudoProto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterAndUpdateRoomRes")]
  public class EnterAndUpdateRoomRes : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The serializer builds instances through this parameterless constructor before it fills in
    /// the members.
    /// </summary>
    public EnterAndUpdateRoomRes() {}
    
    private int _m_fixedFlag;
    private string _m_returnInfo;
    private int _m_returnValue;
    private long _m_roomid;
    private RoomInfoSt _m_roomInfo;
    private long _m_roomOwnerPlayerid;
    /// <summary>
    /// The list is readonly and created here, so it is never null. Decoding appends each incoming
    /// tag-8 entry to this same instance. Decoding into an object that already holds players
    /// therefore adds to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerInfoSt> _m_joinPlayerInfoList = new global::System.Collections.Generic.List<PlayerInfoSt>();
    /// <summary>
    /// The DefaultValue matches the initializer on _m_typeID. Because of that, e_EnterAndUpdateRoom
    /// is left off the wire and the receiver's initializer puts it back. If the two differed, an
    /// omitted tag would decode to another type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_EnterAndUpdateRoom)]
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_roomid
    {
      get { return _m_roomid; }
      set { _m_roomid = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_roomInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RoomInfoSt m_roomInfo
    {
      get { return _m_roomInfo; }
      set { _m_roomInfo = value; }
    }
    /// <summary>
    /// A separate long from m_roomid. It is varint-encoded, so a negative id costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_roomOwnerPlayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_roomOwnerPlayerid
    {
      get { return _m_roomOwnerPlayerid; }
      set { _m_roomOwnerPlayerid = value; }
    }
    /// <summary>
    /// This member has no setter, and no IsRequired flag because a repeated field may be empty.
    /// Callers fill it with Add or Clear on the returned list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, Name=@"m_joinPlayerInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerInfoSt> m_joinPlayerInfoList
    {
      get { return _m_joinPlayerInfoList; }
    }

    private MsgType _m_typeID = MsgType.e_EnterAndUpdateRoom;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The buffer for tags this class does not know is created only when a caller passes
    /// createIfMissing as true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
