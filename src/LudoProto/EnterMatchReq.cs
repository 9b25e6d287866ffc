/*
 * Describes a request to join matchmaking: the coin stake, the number of players and a play mode.
 * All three are required fields under tags 3 to 5, next to the message type and the fixed flag.
 * Every integer here, including the enum, travels as a varint. The message type is omitted while
 * it equals e_EnterMatch.
 */
namespace LudoProto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterMatchReq")]
  public class EnterMatchReq : global::ProtoBuf.IExtensible
  {
    public EnterMatchReq() {}
    
    private int _m_fixedFlag;
    /// <summary>
    /// Encoded as a 64-bit varint, so values beyond the int range can be sent.
    /// </summary>
    private long _m_enterRoomCoin;
    private int _m_playerCount;
    private EPlayChessMode _m_playChessMode;
    /// <summary>
    /// The initializer on _m_typeID and this DefaultValue must stay equal. Otherwise a sender
    /// holding e_EnterMatch omits the tag and the receiver keeps a different value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_EnterMatch)]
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_enterRoomCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_enterRoomCoin
    {
      get { return _m_enterRoomCoin; }
      set { _m_enterRoomCoin = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_playerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_playerCount
    {
      get { return _m_playerCount; }
      set { _m_playerCount = value; }
    }
    /// <summary>
    /// The enum is written as its underlying integer. A receiver whose EPlayChessMode lacks that
    /// number may refuse it or keep it as a raw value, depending on the serializer's settings.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_playChessMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public EPlayChessMode m_playChessMode
    {
      get { return _m_playChessMode; }
      set { _m_playChessMode = value; }
    }
    private MsgType _m_typeID = MsgType.e_EnterMatch;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tags this class does not declare go into this buffer, so that they are written back out when
    /// the message is re-encoded.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
