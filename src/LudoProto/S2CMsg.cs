/*
 * Defines protobuf-net message contracts for a networked board game, each class a plain data
 * holder whose properties map to numbered protobuf fields that a serializer turns into bytes and
 * back. Every message puts an m_typeID enum in field 1 and m_fixedFlag in field 2; every class
 * ending in Res then adds m_returnInfo and m_returnValue in fields 3 and 4 before its own payload.
 * The three request and response pairs reuse one MsgType constant each, so the type ID alone
 * cannot tell a request from its response and the reader must choose the class from the direction
 * of travel. Each class keeps an extension object so that fields it has no member for survive a
 * read followed by a write.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace LudoProto
{
    /// <summary>
    /// Response carrying the local player's 64-bit id in field 5 and a nested PlayChessSyncInfoSt
    /// in field 6, after the common type, flag and return fields.
    /// </summary>
    [ProtoContract(Name=@"EnteRoomGameSerRes")]
    [global::System.Serializable]
    public class EnteRoomGameSerRes : IExtensible
    {
        /// <summary>
        /// protobuf-net calls this parameterless constructor when it creates an instance to read
        /// into, so the field initialisers, including the one for _m_typeID, run before any field
        /// is decoded.
        /// </summary>
        public EnteRoomGameSerRes() {}
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        private long _m_selfPlayerid;
        private PlayChessSyncInfoSt _m_playChessSyncInfo;
        /// <summary>
        /// Starts at the same constant as the DefaultValue below; protobuf-net skips a non-required
        /// member whose value equals its DefaultValue, so a fresh message sends no field 1, and a
        /// reader that finds field 1 absent keeps this initialiser and still ends up with
        /// e_EnteRoomGameSer.
        /// </summary>
        private MsgType _m_typeID = MsgType.e_EnteRoomGameSer;
        /// <summary>
        /// The initialiser and DefaultValue must stay equal: if they differed, a message whose type
        /// ID equalled the DefaultValue would be omitted on write and read back as the initialiser
        /// value instead.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(MsgType.e_EnteRoomGameSer)]
        public MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }

        /// <summary>
        /// TwosComplement writes a plain varint: 0 to 127 take one byte, 300 takes two, and any
        /// negative value is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"m_fixedFlag", DataFormat = DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }

        /// <summary>
        /// Written as a length-prefixed UTF-8 string under field 3.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"m_returnInfo", DataFormat = DataFormat.Default)]
        public string m_returnInfo
        {
            get { return _m_returnInfo; }
            set { _m_returnInfo = value; }
        }

        /// <summary>
        /// IsRequired makes protobuf-net write this even when it is 0, unlike m_typeID, which is
        /// dropped when it holds its default.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"m_returnValue", DataFormat = DataFormat.TwosComplement)]
        public int m_returnValue
        {
            get { return _m_returnValue; }
            set { _m_returnValue = value; }
        }

        /// <summary>
        /// int64 varint, so the full long range fits; a small id such as 5 costs one byte plus the
        /// tag.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"m_selfPlayerid", DataFormat = DataFormat.TwosComplement)]
        public long m_selfPlayerid
        {
            get { return _m_selfPlayerid; }
            set { _m_selfPlayerid = value; }
        }

        /// <summary>
        /// Written as a length-delimited sub-message under field 6, encoded by
        /// PlayChessSyncInfoSt's own contract.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"m_playChessSyncInfo", DataFormat = DataFormat.Default)]
        public PlayChessSyncInfoSt m_playChessSyncInfo
        {
            get { return _m_playChessSyncInfo; }
            set { _m_playChessSyncInfo = value; }
        }
        /// <summary>
        /// Holds fields read from the wire that have no ProtoMember in this class, so they are
        /// written back out if the same instance is serialised again.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation; Extensible.GetExtensionObject creates the store in
        /// extensionObject only when createIfMissing is true and otherwise returns whatever is
        /// there, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response with the current round's force, a control type, a rethrow flag, a float m_cdTime
    /// and a repeated list of ChessSt entries in field 9.
    /// </summary>
    [ProtoContract(Name=@"PlayerCtrlChangeGameSerRes")]
    [global::System.Serializable]
    public class PlayerCtrlChangeGameSerRes : IExtensible
    {
        public PlayerCtrlChangeGameSerRes() {}
        /// <summary>
        /// Readonly list created up front and exposed through a getter only: protobuf-net adds each
        /// decoded element to this existing list rather than replacing it, so reading into an
        /// instance that already holds entries appends to them, and senders fill it with Add.
        /// </summary>
        private readonly List<ChessSt> _m_moveableChessList = new List<ChessSt>();
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        private EChessForce _m_currentRoundForce;
        private ECtrlType _m_ctrlType;
        private bool _m_isRethrowDice;
        private float _m_cdTime;
        private MsgType _m_typeID = MsgType.e_PlayerCtrlChangeGameSer;
        [ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(MsgType.e_PlayerCtrlChangeGameSer)]
        public MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"m_fixedFlag", DataFormat = DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"m_returnInfo", DataFormat = DataFormat.Default)]
        public string m_returnInfo
        {
            get { return _m_returnInfo; }
            set { _m_returnInfo = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"m_returnValue", DataFormat = DataFormat.TwosComplement)]
        public int m_returnValue
        {
            get { return _m_returnValue; }
            set { _m_returnValue = value; }
        }

        /// <summary>
        /// Enums go out as the varint of their underlying numeric value, so renumbering an
        /// EChessForce member changes what every peer reads.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"m_currentRoundForce", DataFormat = DataFormat.TwosComplement)]
        public EChessForce m_currentRoundForce
        {
            get { return _m_currentRoundForce; }
            set { _m_currentRoundForce = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"m_ctrlType", DataFormat = DataFormat.TwosComplement)]
        public ECtrlType m_ctrlType
        {
            get { return _m_ctrlType; }
            set { _m_ctrlType = value; }
        }

        /// <summary>
        /// A bool is written as a one-byte varint, 0 or 1, and because it is required, false is
        /// still sent.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name = @"m_isRethrowDice", DataFormat = DataFormat.Default)]
        public bool m_isRethrowDice
        {
            get { return _m_isRethrowDice; }
            set { _m_isRethrowDice = value; }
        }

        /// <summary>
        /// FixedSize stores the float as four raw IEEE-754 bytes (wire type fixed32) whatever its
        /// value, so 1.5f always costs four bytes plus the tag.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name = @"m_cdTime", DataFormat = DataFormat.FixedSize)]
        public float m_cdTime
        {
            get { return _m_cdTime; }
            set { _m_cdTime = value; }
        }

        /// <summary>
        /// Neither required nor packed: each ChessSt goes out as its own field-9 length-delimited
        /// record in list order, and an empty list writes nothing, so the reader gets an empty list
        /// rather than null.
        /// </summary>
        [ProtoMember(9, Name = @"m_moveableChessList", DataFormat = DataFormat.Default)]
        public List<ChessSt> m_moveableChessList
        {
            get { return _m_moveableChessList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response reporting, for one force, a spent amount m_expendDm and a remaining amount
    /// m_remain, both 64-bit; nothing here ties the two values together, so keeping them consistent
    /// is up to the code that fills them.
    /// </summary>
    [ProtoContract(Name=@"DmUpdateRes")]
    [global::System.Serializable]
    public class DmUpdateRes : IExtensible
    {
        public DmUpdateRes() {}
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        private EChessForce _m_force;
        private long _m_expendDm;
        private long _m_remain;
        /// <summary>
        /// Defaults to e_DmUpdateSer, which no other class in this namespace uses, so this type ID
        /// alone picks DmUpdateRes.
        /// </summary>
        private MsgType _m_typeID = MsgType.e_DmUpdateSer;
        [ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(MsgType.e_DmUpdateSer)]
        public MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"m_fixedFlag", DataFormat = DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"m_returnInfo", DataFormat = DataFormat.Default)]
        public string m_returnInfo
        {
            get { return _m_returnInfo; }
            set { _m_returnInfo = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"m_returnValue", DataFormat = DataFormat.TwosComplement)]
        public int m_returnValue
        {
            get { return _m_returnValue; }
            set { _m_returnValue = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"m_force", DataFormat = DataFormat.TwosComplement)]
        public EChessForce m_force
        {
            get { return _m_force; }
            set { _m_force = value; }
        }

        /// <summary>
        /// int64 varint; the long range means large totals need no special encoding, with 300
        /// taking two bytes and 2^40 taking six.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"m_expendDm", DataFormat = DataFormat.TwosComplement)]
        public long m_expendDm
        {
            get { return _m_expendDm; }
            set { _m_expendDm = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = @"m_remain", DataFormat = DataFormat.TwosComplement)]
        public long m_remain
        {
            get { return _m_remain; }
            set { _m_remain = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response carrying one force and a repeated list of ints in field 6.
    /// </summary>
    [ProtoContract(Name=@"HpUpdateRes")]
    [global::System.Serializable]
    public class HpUpdateRes : IExtensible
    {
        public HpUpdateRes() {}
        /// <summary>
        /// Same append-on-read behaviour as every getter-only list here; clear it before reusing an
        /// instance for a new message.
        /// </summary>
        private readonly List<int> _m_hp = new List<int>();
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        private EChessForce _m_force;
        private MsgType _m_typeID = MsgType.e_HpUpdate;
        [ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(MsgType.e_HpUpdate)]
        public MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"m_fixedFlag", DataFormat = DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"m_returnInfo", DataFormat = DataFormat.Default)]
        public string m_returnInfo
        {
            get { return _m_returnInfo; }
            set { _m_returnInfo = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"m_returnValue", DataFormat = DataFormat.TwosComplement)]
        public int m_returnValue
        {
            get { return _m_returnValue; }
            set { _m_returnValue = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"m_force", DataFormat = DataFormat.TwosComplement)]
        public EChessForce m_force
        {
            get { return _m_force; }
            set { _m_force = value; }
        }

        /// <summary>
        /// Repeated, unpacked int field: a list [10, 20] becomes two separate field-6 varints, one
        /// per element, kept in list order.
        /// </summary>
        [ProtoMember(6, Name = @"m_hp", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_hp
        {
            get { return _m_hp; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field-for-field the same wire layout as HpUpdateRes, so only the m_typeID value in field 1
    /// tells the two messages apart; when m_typeID is omitted at its default, the receiver must
    /// already know which class it is reading.
    /// </summary>
    [ProtoContract(Name=@"CoinUpdateRes")]
    [global::System.Serializable]
    public class CoinUpdateRes : IExtensible
    {
        public CoinUpdateRes() {}
        /// <summary>
        /// The list also carries the name m_hp here; on the wire only field number 6 counts, so the
        /// Name in ProtoMember does not affect the bytes.
        /// </summary>
        private readonly List<int> _m_hp = new List<int>();
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        private EChessForce _m_force;
        private MsgType _m_typeID = MsgType.e_CoinUpdate;
        [ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(MsgType.e_CoinUpdate)]
        public MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"m_fixedFlag", DataFormat = DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"m_returnInfo", DataFormat = DataFormat.Default)]
        public string m_returnInfo
        {
            get { return _m_returnInfo; }
            set { _m_returnInfo = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"m_returnValue", DataFormat = DataFormat.TwosComplement)]
        public int m_returnValue
        {
            get { return _m_returnValue; }
            set { _m_returnValue = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"m_force", DataFormat = DataFormat.TwosComplement)]
        public EChessForce m_force
        {
            get { return _m_force; }
            set { _m_force = value; }
        }

        [ProtoMember(6, Name = @"m_hp", DataFormat = DataFormat.TwosComplement)]
        public List<int> m_hp
        {
            get { return _m_hp; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with two int fields after the common type and flag; unlike the responses it has no
    /// m_returnInfo or m_returnValue.
    /// </summary>
    [ProtoContract(Name=@"ThrowDiceGameSerReq")]
    [global::System.Serializable]
    public class ThrowDiceGameSerReq : IExtensible
    {
        public ThrowDiceGameSerReq() {}
        private int _m_fixedFlag;
        private int _m_wantToDiceNumRb;
        private int _m_wantDiceNumTest;
        /// <summary>
        /// Shares e_ThrowDiceGameSer with ThrowDiceGameSerRes; both start with fields 1 and 2, but
        /// field 3 is an int here and a string there, so parsing one as the other mismatches wire
        /// types from field 3 on.
        /// </summary>
        private MsgType _m_typeID = MsgType.e_ThrowDiceGameSer;
        [ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(MsgType.e_ThrowDiceGameSer)]
        public MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"m_fixedFlag", DataFormat = DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }

        /// <summary>
        /// Sent as a varint even when 0, because it is required; a negative value costs ten bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = @"m_wantToDiceNumRb", DataFormat = DataFormat.TwosComplement)]
        public int m_wantToDiceNumRb
        {
            get { return _m_wantToDiceNumRb; }
            set { _m_wantToDiceNumRb = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"m_wantDiceNumTest", DataFormat = DataFormat.TwosComplement)]
        public int m_wantDiceNumTest
        {
            get { return _m_wantDiceNumTest; }
            set { _m_wantDiceNumTest = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response naming the force that threw in field 5 and the resulting m_diceNum in field 6; the
    /// number is sent as given, with no range check in this class.
    /// </summary>
    [ProtoContract(Name=@"ThrowDiceGameSerRes")]
    [global::System.Serializable]
    public class ThrowDiceGameSerRes : IExtensible
    {
        public ThrowDiceGameSerRes() {}
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        private EChessForce _m_force;
        private int _m_diceNum;
        private MsgType _m_typeID = MsgType.e_ThrowDiceGameSer;
        [ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(MsgType.e_ThrowDiceGameSer)]
        public MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"m_fixedFlag", DataFormat = DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"m_returnInfo", DataFormat = DataFormat.Default)]
        public string m_returnInfo
        {
            get { return _m_returnInfo; }
            set { _m_returnInfo = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"m_returnValue", DataFormat = DataFormat.TwosComplement)]
        public int m_returnValue
        {
            get { return _m_returnValue; }
            set { _m_returnValue = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"m_force", DataFormat = DataFormat.TwosComplement)]
        public EChessForce m_force
        {
            get { return _m_force; }
            set { _m_force = value; }
        }

        /// <summary>
        /// Plain int varint; a value from 1 to 6 costs one byte plus the tag.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"m_diceNum", DataFormat = DataFormat.TwosComplement)]
        public int m_diceNum
        {
            get { return _m_diceNum; }
            set { _m_diceNum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request carrying a single ChessSt as a length-delimited sub-message in field 3.
    /// </summary>
    [ProtoContract(Name=@"MoveChessReq")]
    [global::System.Serializable]
    public class MoveChessReq : IExtensible
    {
        public MoveChessReq() {}
        private int _m_fixedFlag;
        private ChessSt _m_chess;
        /// <summary>
        /// Shares e_MoveChess with MoveChessRes, whose field 3 is a string, so the reader must pick
        /// the class by direction and not by this ID.
        /// </summary>
        private MsgType _m_typeID = MsgType.e_MoveChess;
        [ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(MsgType.e_MoveChess)]
        public MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"m_fixedFlag", DataFormat = DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"m_chess", DataFormat = DataFormat.Default)]
        public ChessSt m_chess
        {
            get { return _m_chess; }
            set { _m_chess = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response wrapping a MoveChessSt in field 5, after the common type, flag and return fields.
    /// </summary>
    [ProtoContract(Name=@"MoveChessRes")]
    [global::System.Serializable]
    public class MoveChessRes : IExtensible
    {
        public MoveChessRes() {}
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        private MoveChessSt _m_moveChess;
        private MsgType _m_typeID = MsgType.e_MoveChess;
        [ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(MsgType.e_MoveChess)]
        public MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"m_fixedFlag", DataFormat = DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"m_returnInfo", DataFormat = DataFormat.Default)]
        public string m_returnInfo
        {
            get { return _m_returnInfo; }
            set { _m_returnInfo = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"m_returnValue", DataFormat = DataFormat.TwosComplement)]
        public int m_returnValue
        {
            get { return _m_returnValue; }
            set { _m_returnValue = value; }
        }

        /// <summary>
        /// Nested message encoded by MoveChessSt's own contract; its fields are not visible at this
        /// level.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"m_moveChess", DataFormat = DataFormat.Default)]
        public MoveChessSt m_moveChess
        {
            get { return _m_moveChess; }
            set { _m_moveChess = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response with one ChessSt in field 5 and a float m_cdTime in field 6.
    /// </summary>
    [ProtoContract(Name=@"GoHomeRes")]
    [global::System.Serializable]
    public class GoHomeRes : IExtensible
    {
        public GoHomeRes() {}
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        private ChessSt _m_chess;
        private float _m_cdTime;
        private MsgType _m_typeID = MsgType.e_GoHome;
        [ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(MsgType.e_GoHome)]
        public MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"m_fixedFlag", DataFormat = DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"m_returnInfo", DataFormat = DataFormat.Default)]
        public string m_returnInfo
        {
            get { return _m_returnInfo; }
            set { _m_returnInfo = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"m_returnValue", DataFormat = DataFormat.TwosComplement)]
        public int m_returnValue
        {
            get { return _m_returnValue; }
            set { _m_returnValue = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"m_chess", DataFormat = DataFormat.Default)]
        public ChessSt m_chess
        {
            get { return _m_chess; }
            set { _m_chess = value; }
        }

        /// <summary>
        /// Fixed four-byte float, written like m_cdTime in PlayerCtrlChangeGameSerRes, so both
        /// messages encode the value identically.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"m_cdTime", DataFormat = DataFormat.FixedSize)]
        public float m_cdTime
        {
            get { return _m_cdTime; }
            set { _m_cdTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with an int m_imojiIndex and two EChessForce values, m_forceFrom and m_forceTo, in
    /// fields 3 to 5.
    /// </summary>
    [ProtoContract(Name=@"SendEmojiReq")]
    [global::System.Serializable]
    public class SendEmojiReq : IExtensible
    {
        public SendEmojiReq() {}
        private int _m_fixedFlag;
        private int _m_imojiIndex;
        private EChessForce _m_forceFrom;
        private EChessForce _m_forceTo;
        /// <summary>
        /// Shares e_SendEmoji with SendEmojiRes; the same three values sit in fields 3 to 5 here
        /// but 5 to 7 there.
        /// </summary>
        private MsgType _m_typeID = MsgType.e_SendEmoji;
        [ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(MsgType.e_SendEmoji)]
        public MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"m_fixedFlag", DataFormat = DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"m_imojiIndex", DataFormat = DataFormat.TwosComplement)]
        public int m_imojiIndex
        {
            get { return _m_imojiIndex; }
            set { _m_imojiIndex = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"m_forceFrom", DataFormat = DataFormat.TwosComplement)]
        public EChessForce m_forceFrom
        {
            get { return _m_forceFrom; }
            set { _m_forceFrom = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"m_forceTo", DataFormat = DataFormat.TwosComplement)]
        public EChessForce m_forceTo
        {
            get { return _m_forceTo; }
            set { _m_forceTo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response that carries the same three values as SendEmojiReq, shifted two field numbers up
    /// because fields 3 and 4 hold the return info.
    /// </summary>
    [ProtoContract(Name=@"SendEmojiRes")]
    [global::System.Serializable]
    public class SendEmojiRes : IExtensible
    {
        public SendEmojiRes() {}
        private int _m_fixedFlag;
        private string _m_returnInfo;
        private int _m_returnValue;
        private int _m_imojiIndex;
        private EChessForce _m_forceFrom;
        private EChessForce _m_forceTo;
        private MsgType _m_typeID = MsgType.e_SendEmoji;
        [ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(MsgType.e_SendEmoji)]
        public MsgType m_typeID
        {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"m_fixedFlag", DataFormat = DataFormat.TwosComplement)]
        public int m_fixedFlag
        {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"m_returnInfo", DataFormat = DataFormat.Default)]
        public string m_returnInfo
        {
            get { return _m_returnInfo; }
            set { _m_returnInfo = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"m_returnValue", DataFormat = DataFormat.TwosComplement)]
        public int m_returnValue
        {
            get { return _m_returnValue; }
            set { _m_returnValue = value; }
        }

        /// <summary>
        /// Field 5 here matches field 3 of SendEmojiReq, so copying between the two must go
        /// property by property, never by field number.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"m_imojiIndex", DataFormat = DataFormat.TwosComplement)]
        public int m_imojiIndex
        {
            get { return _m_imojiIndex; }
            set { _m_imojiIndex = value; }
        }

        /// <summary>
        /// Sender force as an enum varint; field 7 below holds the target force in the same
        /// encoding.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"m_forceFrom", DataFormat = DataFormat.TwosComplement)]
        public EChessForce m_forceFrom
        {
            get { return _m_forceFrom; }
            set { _m_forceFrom = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = @"m_forceTo", DataFormat = DataFormat.TwosComplement)]
        public EChessForce m_forceTo
        {
            get { return _m_forceTo; }
            set { _m_forceTo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
