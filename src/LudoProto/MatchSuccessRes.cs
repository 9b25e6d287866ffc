/*
 * Reports a completed match: a result code and text, plus the list of joined players. Tags 2 to 4
 * are required. Tag 5 is repeated, with each PlayerInfoSt written as its own length-prefixed
 * entry, and an empty list writes nothing. The message type is omitted while it equals
 * e_MatchSuccess.
 */
namespace LudoProto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchSuccessRes")]
  public class MatchSuccessRes : global::ProtoBuf.IExtensible
  {
    public MatchSuccessRes() {}
    
    private int _m_fixedFlag;
    private string _m_returnInfo;
    private int _m_returnValue;
    /// <summary>
    /// The list is created with the object and never replaced, so it is never null. Decoding adds
    /// each tag-5 entry to it in arrival order. Decoding into a used instance therefore adds to the
    /// players already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerInfoSt> _m_joinPlayerInfoList = new global::System.Collections.Generic.List<PlayerInfoSt>();
    /// <summary>
    /// Paired with the e_MatchSuccess initializer on _m_typeID, so an omitted tag 1 still decodes
    /// to the match-success type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_MatchSuccess)]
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
    /// <summary>
    /// Getter only, and not marked required, since a repeated field may have no entries. Callers
    /// change the contents through the returned list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"m_joinPlayerInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerInfoSt> m_joinPlayerInfoList
    {
      get { return _m_joinPlayerInfoList; }
    }

    private MsgType _m_typeID = MsgType.e_MatchSuccess;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tags this class does not declare are stored here when createIfMissing is true, and written
    /// back on the next encode.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
