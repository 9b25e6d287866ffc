/*
 * Carries an invitation notice: who sent it (a PlayerInfoSt), the room id and the room settings.
 * These come with a result code and text. All of tags 2 to 7 are required. The player and room are
 * nested messages, each written as a length-prefixed block under its own tag. The message type is
 * omitted while it equals e_InviteNote.
 */
namespace LudoProto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteNoteRes")]
  public class InviteNoteRes : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The serializer uses this constructor to create an empty instance and then sets each tag it
    /// reads.
    /// </summary>
    public InviteNoteRes() {}
    
    private int _m_fixedFlag;
    private string _m_returnInfo;
    private int _m_returnValue;
    /// <summary>
    /// Decoded from tag 5 as a whole embedded PlayerInfoSt.
    /// </summary>
    private PlayerInfoSt _m_inviterPlayerInfo;
    private long _m_roomid;
    private RoomInfoSt _m_roomInfo;
    /// <summary>
    /// Sharing the value e_InviteNote with the _m_typeID initializer lets the sender skip tag 1 and
    /// the receiver still hold the right type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_InviteNote)]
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
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_inviterPlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerInfoSt m_inviterPlayerInfo
    {
      get { return _m_inviterPlayerInfo; }
      set { _m_inviterPlayerInfo = value; }
    }
    /// <summary>
    /// Written as a 64-bit varint under tag 6, separately from the RoomInfoSt under tag 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_roomid
    {
      get { return _m_roomid; }
      set { _m_roomid = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_roomInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public RoomInfoSt m_roomInfo
    {
      get { return _m_roomInfo; }
      set { _m_roomInfo = value; }
    }
    private MsgType _m_typeID = MsgType.e_InviteNote;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps tags this class lacks so that they survive a decode and re-encode. The buffer is built
    /// lazily when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
