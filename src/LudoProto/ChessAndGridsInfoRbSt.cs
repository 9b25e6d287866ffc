/*
 * Nested record that pairs one ChessSt with a step count, a list of GridInfoRbSt entries and a
 * safe-grid flag. The AfterTheGrid, BeforeTheGrid and AroundTheGrid responses each carry lists of
 * it.
 */
namespace LudoProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChessAndGridsInfoRbSt")]
  public class ChessAndGridsInfoRbSt : global::ProtoBuf.IExtensible
  {
    public ChessAndGridsInfoRbSt() {}
    
    private ChessSt _m_chess;
    /// <summary>
    /// Nested message written length-prefixed under tag 1. It is marked required, so readers expect
    /// it to be present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_chess", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ChessSt m_chess
    {
      get { return _m_chess; }
      set { _m_chess = value; }
    }
    private int _m_toEndStepCount;
    /// <summary>
    /// Required int under tag 2, written as a plain varint even when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_toEndStepCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_toEndStepCount
    {
      get { return _m_toEndStepCount; }
      set { _m_toEndStepCount = value; }
    }
    private readonly global::System.Collections.Generic.List<GridInfoRbSt> _m_gridInfoList = new global::System.Collections.Generic.List<GridInfoRbSt>();
    /// <summary>
    /// Repeated GridInfoRbSt under tag 3 with no IsRequired. An empty list puts nothing on the wire
    /// and still decodes as an empty list, because the list is created here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"m_gridInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GridInfoRbSt> m_gridInfoList
    {
      get { return _m_gridInfoList; }
    }

    private bool _m_isAtSafeGrid;
    /// <summary>
    /// Required flag under tag 4, written even when false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_isAtSafeGrid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_isAtSafeGrid
    {
      get { return _m_isAtSafeGrid; }
      set { _m_isAtSafeGrid = value; }
    }

    /// <summary>
    /// Keeps wire fields with undeclared tags so they survive re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
