/*
 * Response to the AfterTheGridOfChessInfoRb request. It echoes the request's MsgType and adds a
 * required result code and text, plus a list of ChessAndGridsInfoRbSt entries that in turn nest
 * ChessSt and GridInfoRbSt messages.
 */
namespace LudoProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AfterTheGridOfChessInfoRbRes")]
  public class AfterTheGridOfChessInfoRbRes : global::ProtoBuf.IExtensible
  {
    public AfterTheGridOfChessInfoRbRes() {}
    
    /// <summary>
    /// Matches the request's type ID. Because it equals the DefaultValue, it is omitted when
    /// written and restored by this initializer when read.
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
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_fixedFlag
    {
      get { return _m_fixedFlag; }
      set { _m_fixedFlag = value; }
    }
    private string _m_returnInfo;
    /// <summary>
    /// Required string, written length-prefixed as UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    private int _m_returnValue;
    /// <summary>
    /// Required, so a zero result is still written explicitly rather than left to the reader's
    /// default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    /// <summary>
    /// The list is get-only and never replaced, and protobuf-net appends decoded items to it.
    /// Merging into a reused instance therefore adds to the old entries instead of clearing them.
    /// An empty list writes nothing and reads back as empty, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChessAndGridsInfoRbSt> _m_cgList = new global::System.Collections.Generic.List<ChessAndGridsInfoRbSt>();
    [global::ProtoBuf.ProtoMember(5, Name=@"m_cgList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChessAndGridsInfoRbSt> m_cgList
    {
      get { return _m_cgList; }
    }

    /// <summary>
    /// Keeps wire fields with undeclared tags, so a read-then-write round trip does not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
