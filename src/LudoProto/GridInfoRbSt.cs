/*
 * Describes one grid with two required flags and the ChessSt entries on it. It is carried inside
 * ChessAndGridsInfoRbSt.m_gridInfoList.
 */
namespace LudoProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GridInfoRbSt")]
  public class GridInfoRbSt : global::ProtoBuf.IExtensible
  {
    public GridInfoRbSt() {}
    
    private bool _m_isSafe;
    /// <summary>
    /// Required bool written as varint 0 or 1, including when false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_isSafe", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_isSafe
    {
      get { return _m_isSafe; }
      set { _m_isSafe = value; }
    }
    private bool _m_isToEnd;
    /// <summary>
    /// Required bool under tag 2, always written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_isToEnd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_isToEnd
    {
      get { return _m_isToEnd; }
      set { _m_isToEnd = value; }
    }
    private readonly global::System.Collections.Generic.List<ChessSt> _m_inGridChessList = new global::System.Collections.Generic.List<ChessSt>();
    /// <summary>
    /// The wire tag is 4 and must stay 4, since peers match fields by number, not by name or
    /// position. The list is created here and filled by appending decoded ChessSt items.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"m_inGridChessList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChessSt> m_inGridChessList
    {
      get { return _m_inGridChessList; }
    }

    /// <summary>
    /// Retains wire fields whose tags this class does not declare, and is allocated lazily.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
