/*
 * Response to the BeforeTheGridOfChessInfoRb request. It echoes the MsgType and returns a required
 * result code and text, plus a list of ChessAndGridsInfoRbSt entries, each nesting ChessSt and
 * GridInfoRbSt messages.
 */
namespace LudoProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BeforeTheGridOfChessInfoRbRes")]
  public class BeforeTheGridOfChessInfoRbRes : global::ProtoBuf.IExtensible
  {
    public BeforeTheGridOfChessInfoRbRes() {}
    
    /// <summary>
    /// Because this equals the DefaultValue, it is left off the wire. Readers get it from this same
    /// initializer.
    /// </summary>
    private MsgType _m_typeID = MsgType.e_BeforeTheGridOfChessInfoRb;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgType.e_BeforeTheGridOfChessInfoRb)]
    public MsgType m_typeID
    {
      get { return _m_typeID; }
      set { _m_typeID = value; }
    }
    private int _m_fixedFlag;
    /// <summary>
    /// Required, so it is written even at zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_fixedFlag
    {
      get { return _m_fixedFlag; }
      set { _m_fixedFlag = value; }
    }
    private string _m_returnInfo;
    /// <summary>
    /// Required string, length-prefixed UTF-8 on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    private int _m_returnValue;
    /// <summary>
    /// Required, so a zero result code is sent explicitly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    /// <summary>
    /// The list is get-only, and protobuf-net adds decoded items to this instance. Merging into an
    /// object that already holds entries keeps them and appends the new ones. An empty list reads
    /// back as empty, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChessAndGridsInfoRbSt> _m_cgList = new global::System.Collections.Generic.List<ChessAndGridsInfoRbSt>();
    [global::ProtoBuf.ProtoMember(5, Name=@"m_cgList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChessAndGridsInfoRbSt> m_cgList
    {
      get { return _m_cgList; }
    }

    /// <summary>
    /// Holds undeclared wire fields so that a round trip keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
