/*
 * Response to the AroundTheGridOfChessInfoRb request. It carries a result code and text, two
 * separate ChessAndGridsInfoRbSt lists under tags 5 and 6, and a required bool under tag 7. Each
 * list entry nests ChessSt and GridInfoRbSt messages, so one response holds several levels of
 * chess and grid data.
 */
namespace LudoProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AroundTheGridOfChessInfoRbRes")]
  public class AroundTheGridOfChessInfoRbRes : global::ProtoBuf.IExtensible
  {
    public AroundTheGridOfChessInfoRbRes() {}
    
    /// <summary>
    /// Equal to its DefaultValue, so it is not written. The reader relies on this same initializer,
    /// and the two must change together.
    /// </summary>
    private MsgType _m_typeID = MsgType.e_AroundTheGridOfChessInfoRb;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MsgType.e_AroundTheGridOfChessInfoRb)]
    public MsgType m_typeID
    {
      get { return _m_typeID; }
      set { _m_typeID = value; }
    }
    private int _m_fixedFlag;
    /// <summary>
    /// Required, written as a plain varint even when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_fixedFlag
    {
      get { return _m_fixedFlag; }
      set { _m_fixedFlag = value; }
    }
    private string _m_returnInfo;
    /// <summary>
    /// Required string, sent length-prefixed in UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    private int _m_returnValue;
    /// <summary>
    /// Required, so a zero result code is still present on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    /// <summary>
    /// Tag 5. The list is get-only and created here, so decoding appends into it, and an empty list
    /// writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChessAndGridsInfoRbSt> _m_afterList = new global::System.Collections.Generic.List<ChessAndGridsInfoRbSt>();
    [global::ProtoBuf.ProtoMember(5, Name=@"m_afterList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChessAndGridsInfoRbSt> m_afterList
    {
      get { return _m_afterList; }
    }
  
    /// <summary>
    /// Tag 6 is read and written independently of tag 5, and the serializer never combines the two
    /// lists. Either list may arrive empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChessAndGridsInfoRbSt> _m_beforeList = new global::System.Collections.Generic.List<ChessAndGridsInfoRbSt>();
    [global::ProtoBuf.ProtoMember(6, Name=@"m_beforeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChessAndGridsInfoRbSt> m_beforeList
    {
      get { return _m_beforeList; }
    }

    private bool _m_isOpenDoor;
    /// <summary>
    /// A bool goes out as varint 0 or 1. Because the field is required, false is still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_isOpenDoor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_isOpenDoor
    {
      get { return _m_isOpenDoor; }
      set { _m_isOpenDoor = value; }
    }

    /// <summary>
    /// Stores wire fields with undeclared tags so that re-serializing keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
