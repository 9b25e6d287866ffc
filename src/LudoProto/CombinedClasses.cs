/*
 * Defines the protobuf-net message contracts for a request/response protocol that covers joining,
 * leaving and finding rooms, starting a game, the game-entry notice, changing player attributes,
 * player records and rankings. Each class presets a message-type tag, carries an int m_fixedFlag,
 * and then holds its payload: requests carry an id or inputs, and responses add m_returnInfo and
 * m_returnValue plus any result data. The attributes alone drive serialization, and the wire
 * layout depends only on the ProtoMember tag numbers. Properties can be renamed without affecting
 * peers, but renumbering a tag breaks compatibility. Each class keeps fields it does not recognise
 * in its own lazily created extension object, so they survive a decode followed by an encode. The
 * classes share no state, and two responses nest RoomInfoSt or PlayerInfoSt messages.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace LudoProto
{
    #region Messages
    /// <summary>
    /// Asks to join the room given by m_roomid. On the wire it is three varint fields: the type tag
    /// 1, which is usually omitted, then tags 2 and 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"JoinRoomReq")]
    [Serializable]
    public class JoinRoomReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The initializer gives the message type its value before any decode runs. If field 1 is
        /// absent from the input, the value stays e_JoinRoom instead of falling back to the enum's
        /// zero value.
        /// </summary>
        private global::LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_JoinRoom;

        /// <summary>
        /// Starts at 0 and is sent on every message, because its member is marked required.
        /// </summary>
        private int _m_fixedFlag;

        private long _m_roomid;

        /// <summary>
        /// Because IsRequired is false and DefaultValue matches the initializer, protobuf-net
        /// leaves field 1 out whenever m_typeID still equals e_JoinRoom. The type tag therefore
        /// only reaches the wire after someone assigns a different value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(LudoProto.MsgType.e_JoinRoom)]
        public global::LudoProto.MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }

        /// <summary>
        /// Required members are written even when they hold 0. A value of 0 becomes key 0x10
        /// ((2&lt;&lt;3)|0) followed by the byte 0x00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }

        /// <summary>
        /// TwosComplement means a plain varint. For example, m_roomid = 300 encodes as key 0x18
        /// ((3&lt;&lt;3)|0) followed by 0xAC 0x02, and any negative id takes the full ten varint
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_roomid
        {
            get { return _m_roomid; }
            set { _m_roomid = value; }
        }

        /// <summary>
        /// Holds unknown fields found during deserialization. It stays null until protobuf-net asks
        /// for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation that hands the field by ref to
        /// Extensible.GetExtensionObject. That helper creates and stores the object on first demand
        /// and returns null while none exists and creation is not requested.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to JoinRoomReq. It reuses e_JoinRoom as its type tag, so a receiver cannot tell
    /// request from response by m_typeID and must rely on the direction of the message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"JoinRoomRes")]
    [Serializable]
    public class JoinRoomRes : global::ProtoBuf.IExtensible
    {
        private global::LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_JoinRoom;

        private int _m_fixedFlag;

        /// <summary>
        /// Stays null until it is set or a decoded field 3 fills it.
        /// </summary>
        private string _m_returnInfo;

        private int _m_returnValue;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(LudoProto.MsgType.e_JoinRoom)]
        public global::LudoProto.MsgType m_typeID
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
        /// Strings use DataFormat.Default, which writes UTF-8 with a byte-length prefix. For
        /// example, a three-byte text becomes key 0x1A ((3&lt;&lt;3)|2), the length 0x03, and then
        /// the three bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_returnInfo
        {
            get { return _m_returnInfo; }
            set { _m_returnInfo = value; }
        }

        /// <summary>
        /// This int is widened to 64 bits before varint encoding. A value of 0 costs the two bytes
        /// 0x20 0x00, while -1 costs the key plus ten bytes.
        /// </summary>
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
    /// Asks to leave the room given by m_roomid. It has the same shape as JoinRoomReq except that
    /// it uses the e_LeaveRoom tag and a different field number for the room id.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LeaveRoomReq")]
    [Serializable]
    public class LeaveRoomReq : global::ProtoBuf.IExtensible
    {
        private global::LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_LeaveRoom;

        private int _m_fixedFlag;

        private long _m_roomid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(LudoProto.MsgType.e_LeaveRoom)]
        public global::LudoProto.MsgType m_typeID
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
        /// Field number 5 is used here, not 3, so a peer must read this room id under tag 5 with
        /// key 0x28 ((5&lt;&lt;3)|0). No field 3 or 4 exists in this contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_roomid
        {
            get { return _m_roomid; }
            set { _m_roomid = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to LeaveRoomReq. It has the same layout as JoinRoomRes and carries only the
    /// e_LeaveRoom tag, a flag, the return text and the return code.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"LeaveRoomRes")]
    [Serializable]
    public class LeaveRoomRes : global::ProtoBuf.IExtensible
    {
        private global::LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_LeaveRoom;

        private int _m_fixedFlag;

        private string _m_returnInfo;

        private int _m_returnValue;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(LudoProto.MsgType.e_LeaveRoom)]
        public global::LudoProto.MsgType m_typeID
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
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Asks for the room given by m_roomid under the e_FindRoom tag. Its field numbers match
    /// JoinRoomReq, with the room id at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FindRoomReq")]
    [Serializable]
    public class FindRoomReq : global::ProtoBuf.IExtensible
    {
        private global::LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_FindRoom;

        private int _m_fixedFlag;

        private long _m_roomid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(LudoProto.MsgType.e_FindRoom)]
        public global::LudoProto.MsgType m_typeID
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

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_roomid
        {
            get { return _m_roomid; }
            set { _m_roomid = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to FindRoomReq. It extends the common response fields with the room id at tag 5 and a
    /// nested room description at tag 6.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FindRoomRes")]
    [Serializable]
    public class FindRoomRes : global::ProtoBuf.IExtensible
    {
        private global::LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_FindRoom;

        private int _m_fixedFlag;

        private string _m_returnInfo;

        private int _m_returnValue;

        private long _m_roomid;

        /// <summary>
        /// The nested room description starts as null, and no instance is created until one is
        /// assigned or decoded.
        /// </summary>
        private global::LudoProto.RoomInfoSt _m_roomInfo = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(LudoProto.MsgType.e_FindRoom)]
        public global::LudoProto.MsgType m_typeID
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
        /// In this response the room id moves to tag 5 because tags 3 and 4 already hold the return
        /// text and the return code.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_roomid
        {
            get { return _m_roomid; }
            set { _m_roomid = value; }
        }

        /// <summary>
        /// The nested RoomInfoSt is written as a length-delimited sub-message with key 0x32
        /// ((6&lt;&lt;3)|2), and its own fields are encoded inside it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_roomInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::LudoProto.RoomInfoSt m_roomInfo
        {
            get { return _m_roomInfo; }
            set { _m_roomInfo = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Asks to start a game in the room given by m_roomid. Its layout matches JoinRoomReq, but the
    /// tag is e_StartPlayChess.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"StartPlayChessReq")]
    [Serializable]
    public class StartPlayChessReq : global::ProtoBuf.IExtensible
    {
        private global::LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_StartPlayChess;

        private int _m_fixedFlag;

        private long _m_roomid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(LudoProto.MsgType.e_StartPlayChess)]
        public global::LudoProto.MsgType m_typeID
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

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_roomid
        {
            get { return _m_roomid; }
            set { _m_roomid = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to StartPlayChessReq. It carries only the common response fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"StartPlayChessRes")]
    [Serializable]
    public class StartPlayChessRes : global::ProtoBuf.IExtensible
    {
        private global::LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_StartPlayChess;

        private int _m_fixedFlag;

        private string _m_returnInfo;

        private int _m_returnValue;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(LudoProto.MsgType.e_StartPlayChess)]
        public global::LudoProto.MsgType m_typeID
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
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries the e_EnterPlayChessNote tag along with the room id and the host and port to connect
    /// to. The room id is at tag 5, the host string at tag 6 and the port at tag 7, all after the
    /// common response fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnterPlayChessNoteRes")]
    [Serializable]
    public class EnterPlayChessNoteRes : global::ProtoBuf.IExtensible
    {
        private global::LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_EnterPlayChessNote;

        private int _m_fixedFlag;

        private string _m_returnInfo;

        private int _m_returnValue;

        private long _m_roomid;

        /// <summary>
        /// The host value stays null until it is set, and it is sent as a length-prefixed UTF-8
        /// string.
        /// </summary>
        private string _m_gameSerIp;

        private int _m_gameSerPort;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(LudoProto.MsgType.e_EnterPlayChessNote)]
        public global::LudoProto.MsgType m_typeID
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

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_roomid
        {
            get { return _m_roomid; }
            set { _m_roomid = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_gameSerIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_gameSerIp
        {
            get { return _m_gameSerIp; }
            set { _m_gameSerIp = value; }
        }

        /// <summary>
        /// The port is a plain varint. For example, 8080 encodes as key 0x38 ((7&lt;&lt;3)|0)
        /// followed by 0x90 0x3F.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_gameSerPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_gameSerPort
        {
            get { return _m_gameSerPort; }
            set { _m_gameSerPort = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Asks to change a player's attributes. Each backing field is declared next to its property,
    /// but the wire layout still depends only on the tag numbers 1 to 7.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ModifyPlayerAttributeReq")]
    [Serializable]
    public class ModifyPlayerAttributeReq : global::ProtoBuf.IExtensible
    {

        private global::LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_ModifyPlayerAttribute;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(LudoProto.MsgType.e_ModifyPlayerAttribute)]
        public global::LudoProto.MsgType m_typeID {
          get { return _m_typeID; }
          set { _m_typeID = value; }
        }

        private int _m_fixedFlag;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_fixedFlag {
          get { return _m_fixedFlag; }
          set { _m_fixedFlag = value; }
        }

        /// <summary>
        /// Sent under tag 3 with a length prefix counted in UTF-8 bytes rather than characters, so
        /// multi-byte text yields a prefix larger than the string's Length.
        /// </summary>
        private string _m_nickname;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_nickname {
          get { return _m_nickname; }
          set { _m_nickname = value; }
        }

        /// <summary>
        /// The country id and portrait id at tags 4 and 5 are required longs, so both are written
        /// even when they hold 0.
        /// </summary>
        private long _m_countryid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_countryid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_countryid {
          get { return _m_countryid; }
          set { _m_countryid = value; }
        }

        private long _m_portraitid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_portraitid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_portraitid {
          get { return _m_portraitid; }
          set { _m_portraitid = value; }
        }

        /// <summary>
        /// The accumulated coin at tag 6 and the accumulated experience at tag 7 are 64-bit
        /// varints. A negative value of either costs ten bytes.
        /// </summary>
        private long _m_accumCoin;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_accumCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_accumCoin {
            get { return _m_accumCoin; }
            set { _m_accumCoin = value; }
        }

        private long _m_accumExp;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_accumExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_accumExp {
            get { return _m_accumExp; }
            set { _m_accumExp = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to ModifyPlayerAttributeReq. It follows the common response fields with a nested
    /// PlayerInfoSt at tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ModifyPlayerAttributeRes")]
    [Serializable]
    public class ModifyPlayerAttributeRes : global::ProtoBuf.IExtensible
    {
        private global::LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_ModifyPlayerAttribute;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(LudoProto.MsgType.e_ModifyPlayerAttribute)]
        public global::LudoProto.MsgType m_typeID {
          get { return _m_typeID; }
          set { _m_typeID = value; }
        }

        private int _m_fixedFlag;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_fixedFlag {
          get { return _m_fixedFlag; }
          set { _m_fixedFlag = value; }
        }

        private string _m_returnInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_returnInfo {
          get { return _m_returnInfo; }
          set { _m_returnInfo = value; }
        }

        private int _m_returnValue;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_returnValue {
          get { return _m_returnValue; }
          set { _m_returnValue = value; }
        }

        /// <summary>
        /// This reference starts as null and is encoded as a length-delimited sub-message with key
        /// 0x2A ((5&lt;&lt;3)|2) when it is set.
        /// </summary>
        private global::LudoProto.PlayerInfoSt _m_playerInfo = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_playerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::LudoProto.PlayerInfoSt m_playerInfo {
          get { return _m_playerInfo; }
          set { _m_playerInfo = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Asks for the record of the player given by m_playerid under the e_PlayerRecord tag.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PlayerRecordReq")]
    [Serializable]
    public class PlayerRecordReq : global::ProtoBuf.IExtensible
    {
        private global::LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_PlayerRecord;

        private int _m_fixedFlag;

        /// <summary>
        /// Goes out at tag 3 as a required varint, so an id of 0 is still written.
        /// </summary>
        private long _m_playerid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(LudoProto.MsgType.e_PlayerRecord)]
        public global::LudoProto.MsgType m_typeID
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

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_playerid
        {
            get { return _m_playerid; }
            set { _m_playerid = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to PlayerRecordReq. It holds the player id at tag 5, four repeated string lists at
    /// tags 6 to 9, and one required string at tag 10.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PlayerRecordRes")]
    [Serializable]
    public class PlayerRecordRes : global::ProtoBuf.IExtensible
    {
        private global::LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_PlayerRecord;

        private int _m_fixedFlag;

        private string _m_returnInfo;

        private int _m_returnValue;

        private long _m_playerid;

        /// <summary>
        /// These four lists are readonly and created up front, so their properties never return
        /// null and callers fill them with Add instead of assigning new lists.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _m_totalWinRate = new global::System.Collections.Generic.List<string>();
        private readonly global::System.Collections.Generic.List<string> _m_classic = new global::System.Collections.Generic.List<string>();
        private readonly global::System.Collections.Generic.List<string> _m_quick = new global::System.Collections.Generic.List<string>();
        private readonly global::System.Collections.Generic.List<string> _m_escapeRate = new global::System.Collections.Generic.List<string>();
        private string _m_maxContinuityVictory;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(LudoProto.MsgType.e_PlayerRecord)]
        public global::LudoProto.MsgType m_typeID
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

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_playerid
        {
            get { return _m_playerid; }
            set { _m_playerid = value; }
        }

        /// <summary>
        /// Each entry is written as its own field with key 0x32 ((6&lt;&lt;3)|2). Strings cannot be
        /// packed, so a list of three entries produces three separate key-length-bytes groups, and
        /// an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name=@"m_totalWinRate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_totalWinRate
        {
            // The property has no setter, so protobuf-net adds decoded entries to the existing
            // list. Merging into an instance that already holds entries appends to them rather
            // than replacing them.
            get { return _m_totalWinRate; }
        }
        [global::ProtoBuf.ProtoMember(7, Name=@"m_classic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_classic
        {
            get { return _m_classic; }
        }
        [global::ProtoBuf.ProtoMember(8, Name=@"m_quick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_quick
        {
            get { return _m_quick; }
        }
        [global::ProtoBuf.ProtoMember(9, Name=@"m_escapeRate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_escapeRate
        {
            get { return _m_escapeRate; }
        }
        /// <summary>
        /// Held as a string rather than a number and sent at tag 10 as required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"m_maxContinuityVictory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_maxContinuityVictory
        {
            get { return _m_maxContinuityVictory; }
            set { _m_maxContinuityVictory = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Asks for rankings under the e_PlayerRankings tag, with only the flag and a repeated list of
    /// string ids as its payload.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PlayerRankingsReq")]
    [Serializable]
    public class PlayerRankingsReq : global::ProtoBuf.IExtensible
    {
        private global::LudoProto.MsgType _m_typeID = LudoProto.MsgType.e_PlayerRankings;

        private int _m_fixedFlag;

        /// <summary>
        /// The list is created up front and never replaced. An empty list is valid and puts no
        /// tag-3 bytes on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _m_fbidList = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(LudoProto.MsgType.e_PlayerRankings)]
        public global::LudoProto.MsgType m_typeID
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
        /// Repeated string field 3. Each id is written separately with key 0x1A ((3&lt;&lt;3)|2),
        /// and the decoded ids keep their wire order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"m_fbidList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_fbidList
        {
            get { return _m_fbidList; }
        }
  
        /// <summary>
        /// Stores fields of this message that the contract does not know, so that a newer peer's
        /// extra tags are not lost when this side re-encodes the message.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
