/*
 * Holds the result of a player lookup: a result code and text plus one embedded PlayerInfoSt under
 * tag 5. All of tags 2 to 5 are required. The message type shares e_SearchPlayer with the request
 * and is omitted while it keeps that value.
 */
namespace LudoProto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchPlayerRes")]
  public class SearchPlayerRes : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The serializer creates instances through this constructor, then sets each field as its tag
    /// is read.
    /// </summary>
    public SearchPlayerRes() {}
    
    private int _m_fixedFlag;
    private string _m_returnInfo;
    private int _m_returnValue;
    /// <summary>
    /// Holds the nested player message decoded from tag 5 as one length-prefixed block.
    /// </summary>
    private PlayerInfoSt _m_playerInfo;
    /// <summary>
    /// If the DefaultValue and the _m_typeID initializer diverged, a sender holding one of the
    /// values would omit the tag and the receiver would decode the other.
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    /// <summary>
    /// As a varint, a negative code costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    /// <summary>
    /// Required, so the serializer emits this embedded message on every encode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_playerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerInfoSt m_playerInfo
    {
      get { return _m_playerInfo; }
      set { _m_playerInfo = value; }
    }
    private MsgType _m_typeID = MsgType.e_SearchPlayer;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tags not declared here are buffered so that they survive a decode and re-encode. The buffer
    /// is created only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
