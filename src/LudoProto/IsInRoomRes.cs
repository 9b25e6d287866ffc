/*
 * Answers whether the player is in a room, using a required bool under tag 5 alongside a result
 * code and text. Tags 2 to 5 are required and always written. The message type is omitted while it
 * equals e_IsInRoom and is restored from the field initializer on decode.
 */
namespace LudoProto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IsInRoomRes")]
  public class IsInRoomRes : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The serializer constructs instances through this constructor before filling them in from the
    /// stream.
    /// </summary>
    public IsInRoomRes() {}
    
    private int _m_fixedFlag;
    private string _m_returnInfo;
    private int _m_returnValue;
    /// <summary>
    /// A bool starts as false, so a decoded message that somehow lacks tag 5 reads as not in a
    /// room.
    /// </summary>
    private bool _m_isInRoom;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_IsInRoom)]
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
    /// Encoded as a varint of 0 or 1. Being required, false is written rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_isInRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool m_isInRoom
    {
      get { return _m_isInRoom; }
      set { _m_isInRoom = value; }
    }
    private MsgType _m_typeID = MsgType.e_IsInRoom;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Creates the buffer for tags this class does not declare only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
