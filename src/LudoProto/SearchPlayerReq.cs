/*
 * Describes a player lookup by id, with the id as a required 64-bit varint under tag 3 next to the
 * fixed flag. The message type is omitted while it equals e_SearchPlayer.
 */
namespace LudoProto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchPlayerReq")]
  public class SearchPlayerReq : global::ProtoBuf.IExtensible
  {
    public SearchPlayerReq() {}
    
    private int _m_fixedFlag;
    private long _m_playerid;
    /// <summary>
    /// The DefaultValue matches the _m_typeID initializer. A sender holding e_SearchPlayer skips
    /// tag 1, and the receiver's initializer supplies it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_SearchPlayer)]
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
    /// Required, so an id of 0 is still written. A negative id takes ten bytes as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_playerid
    {
      get { return _m_playerid; }
      set { _m_playerid = value; }
    }
    private MsgType _m_typeID = MsgType.e_SearchPlayer;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The buffer for unknown tags is created lazily, only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
