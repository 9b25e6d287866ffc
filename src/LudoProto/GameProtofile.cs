/*
 * Plain data contracts that protobuf-net turns into and out of the protocol-buffers wire format;
 * none of the classes computes or checks anything. Every contract puts a MsgType at tag 1 and an
 * int m_fixedFlag at tag 2. The MsgType starts at a per-class constant and is left off the wire
 * while it still equals that constant. Every class whose name ends in Res also carries
 * m_returnInfo at tag 3 and m_returnValue at tag 4. Each Req has a Res of matching name that
 * starts from the same MsgType constant. Fields that a reader does not recognise are kept in each
 * class's extension object, so reading a message and writing it again keeps them.
 */
namespace LudoProto
{
    using global::System;
    using global::System.Collections.Generic;
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendMsgReq")]
    public partial class SendMsgReq : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// Backing fields hold the wire values, and the attribute on each property gives its tag.
        /// m_fixedFlag, m_msgIndex and both EChessForce members are required, so protobuf-net
        /// writes them even when they hold 0 or the enum's zero value.
        /// </summary>
        private int _m_fixedFlag;
        private int _m_msgIndex;
        /// <summary>
        /// EChessForce travels as a varint of the enum's underlying number, like the int members,
        /// because its property uses TwosComplement.
        /// </summary>
        private EChessForce _m_forceFrom;
        private EChessForce _m_forceTo;
        /// <summary>
        /// This initialiser must match the DefaultValue on m_typeID. protobuf-net omits tag 1 while
        /// the value equals that default. A reader that finds no tag 1 keeps whatever this
        /// initialiser set when the constructor ran. If the two differed, a message left at its
        /// default would arrive with another type ID.
        /// </summary>
        private MsgType _m_typeID = MsgType.e_SendMsg; 
        /// <summary>
        /// protobuf-net calls this parameterless constructor before it reads, so the field
        /// initialisers above are the starting state of every deserialised instance.
        /// </summary>
        public SendMsgReq()
        {
        }
        
        /// <summary>
        /// Tag 1 is optional and has a default. For a SendMsgReq left at e_SendMsg nothing is
        /// written for it; assigning any other MsgType makes the serializer emit tag 1 with that
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_SendMsg)]
        public MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }
    
        /// <summary>
        /// A required member is written unconditionally: m_fixedFlag = 0 still costs one key byte
        /// and one varint byte. With TwosComplement a negative int such as -1 is sign-extended to
        /// 64 bits and takes ten varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }
    
        /// <summary>
        /// m_msgIndex uses tag 3 here but tag 5 in SendMsgRes. The two classes share names but not
        /// wire layout, so one class's bytes cannot be read as the other; values have to be copied
        /// property by property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_msgIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_msgIndex
        {
            get { return _m_msgIndex; }
            set { _m_msgIndex = value; }
        }
    
        /// <summary>
        /// The sending and receiving EChessForce values sit at tags 4 and 5 here, while SendMsgRes
        /// places them at tags 6 and 7.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_forceFrom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EChessForce m_forceFrom
        {
            get { return _m_forceFrom; }
            set { _m_forceFrom = value; }
        }
    
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_forceTo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EChessForce m_forceTo
        {
            get { return _m_forceTo; }
            set { _m_forceTo = value; }
        }
    
        /// <summary>
        /// Holds fields whose tags this contract does not declare. It stays null until protobuf-net
        /// asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
    
        /// <summary>
        /// This is an explicit interface member, so it is reachable only through an IExtensible
        /// reference. Extensible.GetExtensionObject creates the store in extensionObject on demand
        /// and returns null when none exists and createIfMissing is false.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendMsgRes")]
    public partial class SendMsgRes : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// This response repeats m_msgIndex and the two EChessForce values from the request at tags
        /// 5 to 7, after the shared outcome fields at tags 3 and 4.
        /// </summary>
        private int _m_fixedFlag;
        /// <summary>
        /// The field starts null unless it is assigned. Once set, it is written as a
        /// length-prefixed UTF-8 field, so an empty string still produces a key byte and a zero
        /// length byte.
        /// </summary>
        private string _m_returnInfo;
        private int _m_returnValue;
        private int _m_msgIndex;
        private EChessForce _m_forceFrom;
        private EChessForce _m_forceTo;
        /// <summary>
        /// This initialiser matches SendMsgReq's, so a request and its response carry the same type
        /// ID whenever neither is changed.
        /// </summary>
        private MsgType _m_typeID = MsgType.e_SendMsg; 
        public SendMsgRes()
        {
        }
        
        /// <summary>
        /// Same rule as the request: tag 1 goes on the wire only when m_typeID differs from
        /// e_SendMsg.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_SendMsg)]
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
        /// DataFormat.Default on a string gives the standard length-delimited encoding; the
        /// protobuf-net format settings for integers do not apply to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_returnInfo
        {
            get { return _m_returnInfo; }
            set { _m_returnInfo = value; }
        }
    
        /// <summary>
        /// The code enforces no range here. Any int round-trips, and negatives cost ten bytes on
        /// the wire because of the TwosComplement varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_returnValue
        {
            get { return _m_returnValue; }
            set { _m_returnValue = value; }
        }
    
        /// <summary>
        /// Tag 5 here, against tag 3 in SendMsgReq; keep the numbers apart when adding members so
        /// that no tag is reused inside this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_msgIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_msgIndex
        {
            get { return _m_msgIndex; }
            set { _m_msgIndex = value; }
        }
    
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_forceFrom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EChessForce m_forceFrom
        {
            get { return _m_forceFrom; }
            set { _m_forceFrom = value; }
        }
    
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_forceTo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EChessForce m_forceTo
        {
            get { return _m_forceTo; }
            set { _m_forceTo = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
    
        /// <summary>
        /// Gives the same lazy extension store as the other contracts, here for SendMsgRes.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartDlgReq")]
    public partial class StartDlgReq : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// This is the smallest contract shape, with only the type ID and m_fixedFlag. With the
        /// default type ID and m_fixedFlag = 0 the encoded message is two bytes: the key for tag 2,
        /// (2 &lt;&lt; 3) | 0 = 16, followed by a zero varint.
        /// </summary>
        private int _m_fixedFlag;
        /// <summary>
        /// Only this constant, and the DefaultValue on m_typeID, tell this contract apart from
        /// CancelDlgReq and ExitRoomGameSerReq, which have the same two members.
        /// </summary>
        private MsgType _m_typeID = MsgType.e_StartDlg; 
        public StartDlgReq()
        {
        }
        
        /// <summary>
        /// While m_typeID stays at e_StartDlg, tag 1 is not written, so the type is not visible in
        /// the bytes. A receiver must already know which class to read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_StartDlg)]
        public MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }
    
        /// <summary>
        /// Tag 2 is the first member written for this class under default settings.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartDlgRes")]
    public partial class StartDlgRes : global::ProtoBuf.IExtensible
    {
    
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        /// <summary>
        /// m_playerid is a long at tag 5, also sent as a varint. Ids from 0 to 127 take one byte,
        /// while large or negative ids take up to ten.
        /// </summary>
        private long _m_playerid;
        private MsgType _m_typeID = MsgType.e_StartDlg; 
        public StartDlgRes()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_StartDlg)]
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
        /// A required long is written even when it is 0. A receiver therefore cannot tell an unset
        /// id from an id of 0 by the absence of the field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_playerid
        {
            get { return _m_playerid; }
            set { _m_playerid = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CancelDlgReq")]
    public partial class CancelDlgReq : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// This has the same layout as StartDlgReq. Because tag 1 is left out at its default, a
        /// default CancelDlgReq and a default StartDlgReq with equal m_fixedFlag encode to
        /// identical bytes.
        /// </summary>
        private int _m_fixedFlag;
        private MsgType _m_typeID = MsgType.e_CancelDlg; 
        public CancelDlgReq()
        {
        }
        
        /// <summary>
        /// Set m_typeID to a value other than e_CancelDlg to force tag 1 onto the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_CancelDlg)]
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
    
        private global::ProtoBuf.IExtension extensionObject;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CancelDlgRes")]
    public partial class CancelDlgRes : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// The tags and types match StartDlgRes exactly (1 to 5, with the long player id at 5), so
        /// the bytes again differ only when m_typeID is moved off its default.
        /// </summary>
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        private long _m_playerid;
        private MsgType _m_typeID = MsgType.e_CancelDlg; 
        public CancelDlgRes()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_CancelDlg)]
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
        /// The long player id is sent as a varint, with the same one-byte to ten-byte range as in
        /// StartDlgRes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_playerid
        {
            get { return _m_playerid; }
            set { _m_playerid = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerWinRes")]
    public partial class PlayerWinRes : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// This response has no matching request here. It sends a single nested AccountInfoSt after
        /// the shared outcome fields.
        /// </summary>
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        /// <summary>
        /// The field starts null. When set, it is encoded as a length-prefixed sub-message at tag 5
        /// whose contents are defined by AccountInfoSt.
        /// </summary>
        private AccountInfoSt _m_accountInfo;
        private MsgType _m_typeID = MsgType.e_PlayerWin; 
        public PlayerWinRes()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_PlayerWin)]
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
        /// DataFormat.Default on a class-typed member means a nested message. The property hands
        /// out the stored reference, so changes made through it also change this message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_accountInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public AccountInfoSt m_accountInfo
        {
            get { return _m_accountInfo; }
            set { _m_accountInfo = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExitRoomGameSerReq")]
    public partial class ExitRoomGameSerReq : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// This request carries only the type ID and m_fixedFlag. Its encoding matches StartDlgReq
        /// and CancelDlgReq except for the MsgType constant.
        /// </summary>
        private int _m_fixedFlag;
        private MsgType _m_typeID = MsgType.e_ExitRoomGameSer; 
        public ExitRoomGameSerReq()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_ExitRoomGameSer)]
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
    
        private global::ProtoBuf.IExtension extensionObject;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExitRoomGameSerRes")]
    public partial class ExitRoomGameSerRes : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// ExitRoomGameSerRes, AddFriendInGameSerRes and AcceptFriendInGameSerRes share this
        /// four-member layout. Their default-typed encodings differ only in tag 1, which is omitted
        /// at its default.
        /// </summary>
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        private MsgType _m_typeID = MsgType.e_ExitRoomGameSer; 
        public ExitRoomGameSerRes()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_ExitRoomGameSer)]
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
        /// Follows the outcome convention of every Res class: a string at tag 3 and an int at tag
        /// 4.
        /// </summary>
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
    
        private global::ProtoBuf.IExtension extensionObject;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayChessEndGameSerRes")]
    public partial class PlayChessEndGameSerRes : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// Unlike PlayerWinRes, this contract holds any number of AccountInfoSt entries in a
        /// repeated member.
        /// </summary>
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        /// <summary>
        /// The list is readonly and created once with the object. protobuf-net fills it by calling
        /// Add on the instance that the getter returns, so a deserialised message always has a
        /// non-null list.
        /// </summary>
        private readonly List<AccountInfoSt> _m_accountInfo = new List<AccountInfoSt>();
        private MsgType _m_typeID = MsgType.e_PlayChessEndGameSer; 
        public PlayChessEndGameSerRes()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_PlayChessEndGameSer)]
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
        /// This is an optional repeated member. Each element is written as its own tag-5
        /// sub-message, and an empty list writes nothing for tag 5, so zero accounts is a valid
        /// message. Merging into an instance that already holds entries appends to them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_accountInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AccountInfoSt> m_accountInfo
        {
            // There is no setter. Callers change the contents through this reference, and the list
            // itself cannot be replaced.
            get { return _m_accountInfo; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddFriendInGameSerReq")]
    public partial class AddFriendInGameSerReq : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// The target id sits at tag 3 here. AcceptFriendInGameSerReq uses the same tag and type,
        /// so the two differ on the wire only in tag 1.
        /// </summary>
        private int _m_fixedFlag;
        private long _m_targetFriendPlayerid;
        private MsgType _m_typeID = MsgType.e_AddFriendInGameSer; 
        public AddFriendInGameSerReq()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_AddFriendInGameSer)]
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
        /// This is a required long, written even when it is 0, and it is varint-encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_targetFriendPlayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_targetFriendPlayerid
        {
            get { return _m_targetFriendPlayerid; }
            set { _m_targetFriendPlayerid = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddFriendInGameSerRes")]
    public partial class AddFriendInGameSerRes : global::ProtoBuf.IExtensible
    {
    
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        private MsgType _m_typeID = MsgType.e_AddFriendInGameSer; 
        /// <summary>
        /// As with the other response types, nothing links this object to the request it answers.
        /// The matching MsgType default is the only shared value.
        /// </summary>
        public AddFriendInGameSerRes()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_AddFriendInGameSer)]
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
    
        private global::ProtoBuf.IExtension extensionObject;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddFriendNoticeInGameSerRes")]
    public partial class AddFriendNoticeInGameSerRes : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// This is a response-only contract with a nested FriendInfoSt at tag 5, after the shared
        /// outcome fields.
        /// </summary>
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        /// <summary>
        /// The field starts null. Once set, it is written as a length-prefixed sub-message whose
        /// layout comes from FriendInfoSt.
        /// </summary>
        private FriendInfoSt _m_wantMakeFriendPlayerInfo;
        private MsgType _m_typeID = MsgType.e_AddFriendNoticeInGameSer; 
        public AddFriendNoticeInGameSerRes()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_AddFriendNoticeInGameSer)]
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
        /// A required nested message. As with m_accountInfo in PlayerWinRes, the getter returns the
        /// stored reference rather than a separate object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_wantMakeFriendPlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public FriendInfoSt m_wantMakeFriendPlayerInfo
        {
            get { return _m_wantMakeFriendPlayerInfo; }
            set { _m_wantMakeFriendPlayerInfo = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AcceptFriendInGameSerReq")]
    public partial class AcceptFriendInGameSerReq : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// Same members and tags as AddFriendInGameSerReq. A default AcceptFriendInGameSerReq and a
        /// default AddFriendInGameSerReq with equal values produce identical bytes.
        /// </summary>
        private int _m_fixedFlag;
        private long _m_targetFriendPlayerid;
        private MsgType _m_typeID = MsgType.e_AcceptFriendInGameSer; 
        public AcceptFriendInGameSerReq()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_AcceptFriendInGameSer)]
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
        /// Tag 3 keeps the same number and type as in AddFriendInGameSerReq, so a value read from
        /// one can be assigned straight to the other's property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_targetFriendPlayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_targetFriendPlayerid
        {
            get { return _m_targetFriendPlayerid; }
            set { _m_targetFriendPlayerid = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AcceptFriendInGameSerRes")]
    public partial class AcceptFriendInGameSerRes : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// This has the same four-member layout as AddFriendInGameSerRes and ExitRoomGameSerRes;
        /// only the MsgType constant differs.
        /// </summary>
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        private MsgType _m_typeID = MsgType.e_AcceptFriendInGameSer; 
        public AcceptFriendInGameSerRes()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_AcceptFriendInGameSer)]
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
    
        private global::ProtoBuf.IExtension extensionObject;
    
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OfflineAccountInfoRes")]
    public partial class OfflineAccountInfoRes : global::ProtoBuf.IExtensible
    {
    
        /// <summary>
        /// This is a response-only contract whose payload is a single string at tag 5, after the
        /// shared outcome fields.
        /// </summary>
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        /// <summary>
        /// The string starts null. Nothing here parses or checks its contents; it is carried as
        /// opaque length-prefixed UTF-8 text.
        /// </summary>
        private string _m_infoStr;
        private MsgType _m_typeID = MsgType.e_OfflineAccountInfo; 
        public OfflineAccountInfoRes()
        {
        }
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MsgType.e_OfflineAccountInfo)]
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
        /// DataFormat.Default gives the standard string encoding. An empty m_infoStr still writes a
        /// key byte and a zero length byte because the member is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_infoStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_infoStr
        {
            get { return _m_infoStr; }
            set { _m_infoStr = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
    
        /// <summary>
        /// Like every contract here, any unrecognised tags read into this object are kept in the
        /// extension store and written out again.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
