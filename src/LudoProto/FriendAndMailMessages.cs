/*
 * Defines protobuf-net message contracts for friend lists, friend requests, mail lists and mail
 * deletion, push notices and a room check; each class only holds data. Every class starts with the
 * same two fields: tag 1, a MsgType whose initializer names the class's own kind, and tag 2, an
 * int flag that is written every time. Classes ending in Res then add text at tag 3 and an integer
 * result at tag 4, with payload from tag 5; request payloads sit at tag 3. Request and response
 * classes of one name share a MsgType value, so the type id alone does not tell them apart.
 */
namespace LudoProto {
  /// <summary>
  /// Request that sends the caller's own player id at tag 3 after the shared header. Its type id
  /// equals that of ReferFriendListRes, so the class chosen for deserialization decides which of
  /// the two a message is read as.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReferFriendListReq")]
  public class ReferFriendListReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds instances through this public parameterless constructor. Field
    /// initializers such as the type id default therefore run before any wire data is applied.
    /// </summary>
    public ReferFriendListReq() {}
    
    /// <summary>
    /// The DefaultValue attribute repeats this initializer, and IsRequired is false. protobuf-net
    /// therefore leaves field 1 out of the output whenever the value is unchanged, so a typical
    /// message carries no type id on the wire. A reader gets e_ReferFriendList back only from this
    /// initializer. Setting any other MsgType makes field 1 appear, as key byte 0x08 followed by
    /// the varint.
    /// </summary>
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_ReferFriendList;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_ReferFriendList)]
    public LudoProto.MsgType m_typeID
    {
      get { return _m_typeID; }
      set { _m_typeID = value; }
    }
    /// <summary>
    /// Has no initializer, so it starts at 0. Because IsRequired is true, protobuf-net still writes
    /// it, as key byte 0x10 ((2 &lt;&lt; 3) | 0) followed by 0x00. Under TwosComplement no zigzag
    /// step is applied, so a negative value such as -1 takes a ten-byte varint.
    /// </summary>
    private int _m_fixedFlag;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_fixedFlag
    {
      get { return _m_fixedFlag; }
      set { _m_fixedFlag = value; }
    }
    /// <summary>
    /// 64-bit id written as a varint under key byte 0x18 ((3 &lt;&lt; 3) | 0). For example, 300
    /// becomes 0xAC 0x02. A value of 0 is still emitted because the member is required.
    /// </summary>
    private long _m_selfPlayerid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_selfPlayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_selfPlayerid
    {
      get { return _m_selfPlayerid; }
      set { _m_selfPlayerid = value; }
    }
    /// <summary>
    /// Holds incoming fields whose tags this class does not declare, so they survive a later
    /// re-serialization of the same object. It remains null until the extension helper creates it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference.
    /// Passing the field by ref lets Extensible.GetExtensionObject store a newly created extension
    /// back into this instance when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to ReferFriendListReq. It carries the shared result pair at tags 3 and 4 and a repeated
  /// FriendInfoSt list at tag 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReferFriendListRes")]
  public class ReferFriendListRes : global::ProtoBuf.IExtensible
  {
    public ReferFriendListRes() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_ReferFriendList;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_ReferFriendList)]
    public LudoProto.MsgType m_typeID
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
    /// <summary>
    /// Encoded as length-prefixed UTF-8 under key byte 0x1A ((3 &lt;&lt; 3) | 2). An empty string
    /// is still sent, as 0x1A 0x00.
    /// </summary>
    private string _m_returnInfo;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    /// <summary>
    /// Integer result paired with the text at tag 3; this class gives no meaning to particular
    /// values. A default 0 is still written, as 0x20 0x00, because the member is required.
    /// </summary>
    private int _m_returnValue;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    /// <summary>
    /// Readonly, with only a getter, so protobuf-net fills it by calling Add on this same list
    /// while reading; merging a second message into the object appends rather than replaces. Each
    /// element goes out as its own tag 5 entry (key byte 0x2A) holding a length-prefixed
    /// FriendInfoSt. An empty list writes nothing, so an empty reply and one without the field
    /// decode the same way.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LudoProto.FriendInfoSt> _m_friendInfoList = new global::System.Collections.Generic.List<LudoProto.FriendInfoSt>();
    [global::ProtoBuf.ProtoMember(5, Name=@"m_friendInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LudoProto.FriendInfoSt> m_friendInfoList
    {
      get { return _m_friendInfoList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request naming another player by id at tag 3. Its layout matches DelFriendReq field for field,
  /// and only the MsgType initializer differs.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddFriendReq")]
  public class AddFriendReq : global::ProtoBuf.IExtensible
  {
    public AddFriendReq() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_AddFriend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_AddFriend)]
    public LudoProto.MsgType m_typeID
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
    /// <summary>
    /// With the type id left at its default, an AddFriendReq and a DelFriendReq holding the same
    /// flag and id serialize to identical bytes. The same holds for the other single-long requests
    /// here. The receiving side must learn the message kind from something other than these bytes.
    /// </summary>
    private long _m_friendPlayerid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_friendPlayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_friendPlayerid
    {
      get { return _m_friendPlayerid; }
      set { _m_friendPlayerid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to AddFriendReq carrying only the shared header and result pair, with no payload. Its
  /// m_typeID starts at e_AddFriend, the same value as the request's.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddFriendRes")]
  public class AddFriendRes : global::ProtoBuf.IExtensible
  {
    public AddFriendRes() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_AddFriend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_AddFriend)]
    public LudoProto.MsgType m_typeID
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    private int _m_returnValue;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Notice shaped like a response. It carries the result pair plus one FriendInfoSt at tag 5,
  /// rather than the list that ReferFriendListRes uses.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MakeFriendTimelyNotifyRes")]
  public class MakeFriendTimelyNotifyRes : global::ProtoBuf.IExtensible
  {
    public MakeFriendTimelyNotifyRes() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_MakeFriendTimelyNotify;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_MakeFriendTimelyNotify)]
    public LudoProto.MsgType m_typeID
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    private int _m_returnValue;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    /// <summary>
    /// Nothing in the class creates a FriendInfoSt, so this stays null unless it is assigned or
    /// filled from tag 5. When set, it is written as a length-prefixed nested message under key
    /// byte 0x2A.
    /// </summary>
    private LudoProto.FriendInfoSt _m_friendInfo;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_friendInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LudoProto.FriendInfoSt m_friendInfo
    {
      get { return _m_friendInfo; }
      set { _m_friendInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request with the same wire layout as ReferFriendListReq: the header, then the caller's player
  /// id as a long at tag 3. Only the default type id, e_MailList, differs.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailListReq")]
  public class MailListReq : global::ProtoBuf.IExtensible
  {
    public MailListReq() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_MailList;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_MailList)]
    public LudoProto.MsgType m_typeID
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
    /// <summary>
    /// Same tag and encoding as the player id in ReferFriendListReq, so a given id produces the
    /// same bytes in either request.
    /// </summary>
    private long _m_selfPlayerid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_selfPlayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_selfPlayerid
    {
      get { return _m_selfPlayerid; }
      set { _m_selfPlayerid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to MailListReq. It carries the result pair and a repeated MailInfoSt list at tag 5,
  /// mirroring ReferFriendListRes with a different element type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailListRes")]
  public class MailListRes : global::ProtoBuf.IExtensible
  {
    public MailListRes() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_MailList;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_MailList)]
    public LudoProto.MsgType m_typeID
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    private int _m_returnValue;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    /// <summary>
    /// Getter-only list handled like the friend list. Deserialization appends MailInfoSt entries to
    /// this instance, one length-prefixed entry per tag 5 occurrence, and nothing is written when
    /// it is empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LudoProto.MailInfoSt> _m_mailList = new global::System.Collections.Generic.List<LudoProto.MailInfoSt>();
    [global::ProtoBuf.ProtoMember(5, Name=@"m_mailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LudoProto.MailInfoSt> m_mailList
    {
      get { return _m_mailList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request carrying a single mail id as a long at tag 3. It uses the same encoding as the player
  /// id requests, so only the type id distinguishes it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDeleteReq")]
  public class MailDeleteReq : global::ProtoBuf.IExtensible
  {
    public MailDeleteReq() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_MailDelete;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_MailDelete)]
    public LudoProto.MsgType m_typeID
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
    /// <summary>
    /// Mail id as a 64-bit varint under key byte 0x18. A value of 0 is still written since the
    /// member is required.
    /// </summary>
    private long _m_mailid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_mailid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_mailid
    {
      get { return _m_mailid; }
      set { _m_mailid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to MailDeleteReq. After the result pair it repeats a mail id, so the reply carries an id
  /// of its own.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDeleteRes")]
  public class MailDeleteRes : global::ProtoBuf.IExtensible
  {
    public MailDeleteRes() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_MailDelete;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_MailDelete)]
    public LudoProto.MsgType m_typeID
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    private int _m_returnValue;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    /// <summary>
    /// Moved to tag 5 (key byte 0x28) rather than the request's tag 3, because tags 3 and 4 here
    /// hold the result text and value. Code that copies ids between the request and the reply must
    /// not assume matching tags.
    /// </summary>
    private long _m_mailid;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_mailid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_mailid
    {
      get { return _m_mailid; }
      set { _m_mailid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Notice carrying the result pair plus one EMailType value at tag 5. It has no mail id or mail
  /// content.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewMailNoticeRes")]
  public class NewMailNoticeRes : global::ProtoBuf.IExtensible
  {
    public NewMailNoticeRes() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_NewMailNotice;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_NewMailNotice)]
    public LudoProto.MsgType m_typeID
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    private int _m_returnValue;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    /// <summary>
    /// Has no initializer, so it starts at the EMailType member with value 0, or at 0 cast to the
    /// enum if no member has that value. Being required, it is written even then, under key byte
    /// 0x28.
    /// </summary>
    private LudoProto.EMailType _m_mailType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_mailType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LudoProto.EMailType m_mailType
    {
      get { return _m_mailType; }
      set { _m_mailType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request with the same layout as AddFriendReq, but its id property is named
  /// m_targetFriendPlayerid. Serializers key on the tag number 3 rather than the name, so the bytes
  /// match.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AcceptFriendReq")]
  public class AcceptFriendReq : global::ProtoBuf.IExtensible
  {
    public AcceptFriendReq() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_AcceptFriend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_AcceptFriend)]
    public LudoProto.MsgType m_typeID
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
    /// <summary>
    /// The name differs from m_friendPlayerid in the other friend requests, but tag 3 and the
    /// varint encoding are the same.
    /// </summary>
    private long _m_targetFriendPlayerid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_targetFriendPlayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_targetFriendPlayerid
    {
      get { return _m_targetFriendPlayerid; }
      set { _m_targetFriendPlayerid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to AcceptFriendReq. Like AddFriendRes, it carries only the header and result pair.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AcceptFriendRes")]
  public class AcceptFriendRes : global::ProtoBuf.IExtensible
  {
    public AcceptFriendRes() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_AcceptFriend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_AcceptFriend)]
    public LudoProto.MsgType m_typeID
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    private int _m_returnValue;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request whose serialized form equals AddFriendReq's for the same flag and id while the type id
  /// stays at its default, e_DelFriend.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DelFriendReq")]
  public class DelFriendReq : global::ProtoBuf.IExtensible
  {
    public DelFriendReq() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_DelFriend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_DelFriend)]
    public LudoProto.MsgType m_typeID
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
    /// <summary>
    /// Player id at tag 3, encoded exactly like AddFriendReq's field of the same name.
    /// </summary>
    private long _m_friendPlayerid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_friendPlayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long m_friendPlayerid
    {
      get { return _m_friendPlayerid; }
      set { _m_friendPlayerid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to DelFriendReq with the header and result pair only; its type id default is
  /// e_DelFriend.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DelFriendRes")]
  public class DelFriendRes : global::ProtoBuf.IExtensible
  {
    public DelFriendRes() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_DelFriend;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_DelFriend)]
    public LudoProto.MsgType m_typeID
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    private int _m_returnValue;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Notice that carries two payload fields after the result pair: a full PlayerInfoSt at tag 5 and
  /// an EPlayerPlacement at tag 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendOnlineStateNoteRes")]
  public class FriendOnlineStateNoteRes : global::ProtoBuf.IExtensible
  {
    public FriendOnlineStateNoteRes() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_FriendOnlineStateNote;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_FriendOnlineStateNote)]
    public LudoProto.MsgType m_typeID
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string m_returnInfo
    {
      get { return _m_returnInfo; }
      set { _m_returnInfo = value; }
    }
    private int _m_returnValue;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_returnValue
    {
      get { return _m_returnValue; }
      set { _m_returnValue = value; }
    }
    /// <summary>
    /// Nested PlayerInfoSt, length-prefixed under key byte 0x2A. It stays null unless assigned or
    /// read, since nothing here creates it.
    /// </summary>
    private LudoProto.PlayerInfoSt _m_friendPlayerInfo;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_friendPlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public LudoProto.PlayerInfoSt m_friendPlayerInfo
    {
      get { return _m_friendPlayerInfo; }
      set { _m_friendPlayerInfo = value; }
    }
    /// <summary>
    /// Enum at tag 6, written as a varint under key byte 0x30 ((6 &lt;&lt; 3) | 0). With no
    /// initializer it starts at the member with value 0, and it is always written.
    /// </summary>
    private LudoProto.EPlayerPlacement _m_friendPlacement;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_friendPlacement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LudoProto.EPlayerPlacement m_friendPlacement
    {
      get { return _m_friendPlacement; }
      set { _m_friendPlacement = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request made of the shared header alone. With the type id at its default and the flag at 0, it
  /// serializes to just two bytes, 0x10 0x00, because field 1 is omitted and field 2 is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IsInRoomReq")]
  public class IsInRoomReq : global::ProtoBuf.IExtensible
  {
    public IsInRoomReq() {}
    
    private LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_IsInRoom;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(LudoProto.MsgType.e_IsInRoom)]
    public LudoProto.MsgType m_typeID
    {
      get { return _m_typeID; }
      set { _m_typeID = value; }
    }
    /// <summary>
    /// The only data this request sends. Any value, including 0, is written under key byte 0x10.
    /// </summary>
    private int _m_fixedFlag;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int m_fixedFlag
    {
      get { return _m_fixedFlag; }
      set { _m_fixedFlag = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
