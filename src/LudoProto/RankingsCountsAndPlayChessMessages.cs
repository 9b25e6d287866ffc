/*
 * Defines the protobuf-net wire contracts for ranking replies, player-count notices, the
 * continue-playing exchange, board snapshots and room entry. Each class is a property bag that the
 * serializer reads and writes by ProtoMember tag number, not by name or declaration order, so the
 * tags fix the wire layout and must match on both ends. Every class whose name ends in Req or Res
 * starts with m_typeID at tag 1, preset to its own MsgType, and m_fixedFlag at tag 2. Each Res
 * class also carries m_returnInfo and m_returnValue at tags 3 and 4. The classes ending in St have
 * no type ID, and several of them nest inside one another. Every class implements IExtensible, so
 * unknown tags survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace LudoProto {
    
    /// <summary>
    /// Reply holding a page of PlayerInfoRankingSt entries at tag 5 and the caller's own rank at
    /// tag 6, after the usual status fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerRankingsRes")]
    public class PlayerRankingsRes : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Preset to e_PlayerRankings. Because the member has a DefaultValue equal to this value
        /// and IsRequired is false, protobuf-net skips tag 1 on write while it holds that value. On
        /// read, a missing tag 1 leaves this initializer in place, so the type still comes through
        /// without costing any bytes. Any other value is written out normally.
        /// </summary>
        private MsgType _m_typeID = MsgType.e_PlayerRankings;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_PlayerRankings)]
        public MsgType m_typeID {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }
        /// <summary>
        /// IsRequired makes the serializer write this tag even when the value is 0, unlike tag 1
        /// above. TwosComplement encodes it as a plain varint, so a negative value takes ten bytes
        /// on the wire.
        /// </summary>
        private int _m_fixedFlag;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_fixedFlag {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }
        /// <summary>
        /// Written as a length-delimited UTF-8 string at tag 3. The field starts out null until it
        /// is set or read.
        /// </summary>
        private string _m_returnInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_returnInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_returnInfo {
            get { return _m_returnInfo; }
            set { _m_returnInfo = value; }
        }
        /// <summary>
        /// Integer status at tag 4, encoded as a varint like the other TwosComplement members.
        /// </summary>
        private int _m_returnValue;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_returnValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_returnValue {
            get { return _m_returnValue; }
            set { _m_returnValue = value; }
        }
        /// <summary>
        /// Read-only with no setter. protobuf-net fills it through the getter by appending each
        /// decoded entry, so the property is never null. Reading into an instance that already
        /// holds entries adds to them rather than replacing them. An empty list writes nothing for
        /// tag 5, and the receiver then sees an empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PlayerInfoRankingSt> _m_rankingList = new global::System.Collections.Generic.List<PlayerInfoRankingSt>();
        [global::ProtoBuf.ProtoMember(5, Name=@"m_rankingList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlayerInfoRankingSt> m_rankingList {
            get { return _m_rankingList; }
        }
  
        /// <summary>
        /// A 64-bit signed value in varint form. For example, a rank of 3 costs one byte, while a
        /// negative rank would cost ten.
        /// </summary>
        private long _m_selfRank;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_selfRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_selfRank {
            get { return _m_selfRank; }
            set { _m_selfRank = value; }
        }
        /// <summary>
        /// Holds any fields whose tags this class does not declare. GetExtensionObject creates the
        /// store only when createIfMissing is true, so a message that never meets unknown tags
        /// allocates nothing. Re-serializing writes the stored fields back out, which keeps newer
        /// senders' extra fields intact.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request carrying a play type at tag 3 and a player-count change at tag 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LocalPlayerCountNoticeReq")]
    public class LocalPlayerCountNoticeReq : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Uses the same MsgType as LocalPlayerCountNoticeRes. The tag-1 value alone therefore
        /// cannot tell the request from the reply; the reader has to know which class to
        /// deserialize into.
        /// </summary>
        private MsgType _m_typeID = MsgType.e_LocalPlayerCountNotice;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_LocalPlayerCountNotice)]
        public MsgType m_typeID {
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
        /// A plain int rather than an enum, so the serializer passes any number through and applies
        /// no range check.
        /// </summary>
        private int _m_playType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_playType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_playType {
            get { return _m_playType; }
            set { _m_playType = value; }
        }
        /// <summary>
        /// Signed 64-bit value. A negative number can be carried, but it costs ten bytes as a
        /// varint.
        /// </summary>
        private long _m_changePlayerCount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_changePlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_changePlayerCount {
            get { return _m_changePlayerCount; }
            set { _m_changePlayerCount = value; }
        }
        /// <summary>
        /// Unknown-field store; it behaves the same way as in PlayerRankingsRes.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Status-only reply to LocalPlayerCountNoticeReq. Its tag 3 is a length-delimited string,
    /// while the request's tag 3 is a varint int, so bytes from one do not decode cleanly as the
    /// other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LocalPlayerCountNoticeRes")]
    public class LocalPlayerCountNoticeRes : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Same default-suppression rule as the other m_typeID members: while it holds
        /// e_LocalPlayerCountNotice, tag 1 is omitted on write and restored from this initializer
        /// on read.
        /// </summary>
        private MsgType _m_typeID = MsgType.e_LocalPlayerCountNotice;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_LocalPlayerCountNotice)]
        public MsgType m_typeID {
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
        /// Required string at tag 3. On a read it stays null if the sender did not include the tag.
        /// </summary>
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
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reply that reports four separate player counts at tags 5 to 8, after the usual status
    /// fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerCountNoticeRes")]
    public class PlayerCountNoticeRes : global::ProtoBuf.IExtensible {
        private MsgType _m_typeID = MsgType.e_PlayerCountNotice;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_PlayerCountNotice)]
        public MsgType m_typeID {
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
        /// All four counts are IsRequired, so each is written even when it is zero. A reader
        /// therefore always finds tags 5 to 8 present, even when every count is 0.
        /// </summary>
        private long _m_singleComputePlayerCount;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_singleComputePlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_singleComputePlayerCount {
            get { return _m_singleComputePlayerCount; }
            set { _m_singleComputePlayerCount = value; }
        }
        /// <summary>
        /// Tag 6. The member name is used as-is in the Name property of the contract.
        /// </summary>
        private long _m_multiplateSameDevicePlayerCount;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_multiplateSameDevicePlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_multiplateSameDevicePlayerCount {
            get { return _m_multiplateSameDevicePlayerCount; }
            set { _m_multiplateSameDevicePlayerCount = value; }
        }
        /// <summary>
        /// Tag 7, encoded as a long varint like its siblings.
        /// </summary>
        private long _m_matchPlayerCount;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_matchPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_matchPlayerCount {
            get { return _m_matchPlayerCount; }
            set { _m_matchPlayerCount = value; }
        }
        /// <summary>
        /// Tag 8. Adding another count needs a new, unused tag number; reusing tags 1 to 8 would
        /// clash with the existing fields.
        /// </summary>
        private long _m_invitePlayerCount;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_invitePlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_invitePlayerCount {
            get { return _m_invitePlayerCount; }
            set { _m_invitePlayerCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Reply that adds a room id at tag 5 to the usual status fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContinuePlayChessNoticeRes")]
    public class ContinuePlayChessNoticeRes : global::ProtoBuf.IExtensible {
        private MsgType _m_typeID = MsgType.e_ContinuePlayChessNotice;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_ContinuePlayChessNotice)]
        public MsgType m_typeID {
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
        /// A 64-bit room id sent as a varint, so small ids stay short on the wire.
        /// EnteRoomGameSerReq uses the same type and encoding for its m_roomid.
        /// </summary>
        private long _m_roomid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_roomid {
            get { return _m_roomid; }
            set { _m_roomid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Request carrying a single yes/no answer at tag 3, with no status fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContinuePlayChessConfirmReq")]
    public class ContinuePlayChessConfirmReq : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Preset to e_ContinuePlayChessConfirm, which ContinuePlayChessConfirmRes shares. Only the
        /// class chosen by the reader tells them apart.
        /// </summary>
        private MsgType _m_typeID = MsgType.e_ContinuePlayChessConfirm;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_ContinuePlayChessConfirm)]
        public MsgType m_typeID {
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
        /// A bool with DataFormat.Default is sent as a one-byte varint, 0 or 1. Because IsRequired
        /// is true, false is written explicitly rather than dropped, so the receiver sees a
        /// definite answer.
        /// </summary>
        private bool _m_isContinuePlayChess;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_isContinuePlayChess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool m_isContinuePlayChess {
            get { return _m_isContinuePlayChess; }
            set { _m_isContinuePlayChess = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Status-only reply to ContinuePlayChessConfirmReq; its tags 1 to 4 follow the same layout as
    /// the other Res classes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContinuePlayChessConfirmRes")]
    public class ContinuePlayChessConfirmRes : global::ProtoBuf.IExtensible {
        private MsgType _m_typeID = MsgType.e_ContinuePlayChessConfirm;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_ContinuePlayChessConfirm)]
        public MsgType m_typeID {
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
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Per-player game state: the player record, an amount at tag 2, the current dice number, the
    /// side played, that side's pieces, an hp value and a gate flag. PlayChessSyncInfoSt carries
    /// one of these per player.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayChessPlayerInfoSt")]
    public class PlayChessPlayerInfoSt : global::ProtoBuf.IExtensible {
        /// <summary>
        /// A nested PlayerInfoSt message, written length-delimited at tag 1 and decoded into a
        /// fresh PlayerInfoSt on read.
        /// </summary>
        private PlayerInfoSt _m_playerInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_playerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PlayerInfoSt m_playerInfo {
            get { return _m_playerInfo; }
            set { _m_playerInfo = value; }
        }
        private long _m_expendDm;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_expendDm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_expendDm {
            get { return _m_expendDm; }
            set { _m_expendDm = value; }
        }
        /// <summary>
        /// Stored as a plain int, so the serializer places no bound on the dice value.
        /// </summary>
        private int _m_currentDiceNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_currentDiceNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_currentDiceNum {
            get { return _m_currentDiceNum; }
            set { _m_currentDiceNum = value; }
        }
        /// <summary>
        /// The enum is written as its underlying number in varint form. Renumbering EChessForce
        /// members therefore changes what existing bytes mean, while renaming them does not.
        /// </summary>
        private EChessForce _m_force;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_force", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EChessForce m_force {
            get { return _m_force; }
            set { _m_force = value; }
        }
        /// <summary>
        /// Read-only list filled through its getter, as with the ranking list. Each ChessSt is
        /// written as its own tag-5 entry, and an empty list adds nothing to the output.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ChessSt> _m_chessList = new global::System.Collections.Generic.List<ChessSt>();
        [global::ProtoBuf.ProtoMember(5, Name=@"m_chessList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ChessSt> m_chessList {
            get { return _m_chessList; }
        }
  
        /// <summary>
        /// A signed int at tag 6, encoded as a varint.
        /// </summary>
        private int _m_hp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_hp {
            get { return _m_hp; }
            set { _m_hp = value; }
        }
        /// <summary>
        /// Sent as varint 0 or 1. IsRequired means false is still written.
        /// </summary>
        private bool _m_isOpenGate;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_isOpenGate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool m_isOpenGate {
            get { return _m_isOpenGate; }
            set { _m_isOpenGate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Identifies one piece by its side and serial number and records where it stands.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChessSt")]
    public class ChessSt : global::ProtoBuf.IExtensible {
        private EChessForce _m_force;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_force", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EChessForce m_force {
            get { return _m_force; }
            set { _m_force = value; }
        }
        /// <summary>
        /// Written as the enum's numeric value, so the rule that renumbering members changes the
        /// wire meaning applies here too.
        /// </summary>
        private EChessSerialNum _m_chessSerialNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_chessSerialNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EChessSerialNum m_chessSerialNum {
            get { return _m_chessSerialNum; }
            set { _m_chessSerialNum = value; }
        }
        /// <summary>
        /// A nested ChessPositionSt. The position has its own board side, kept separately from the
        /// piece's m_force, so a piece's side and the board side it stands on are two separate
        /// values.
        /// </summary>
        private ChessPositionSt _m_pos;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ChessPositionSt m_pos {
            get { return _m_pos; }
            set { _m_pos = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// A board location made of a board side plus a grid index on that side.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChessPositionSt")]
    public class ChessPositionSt : global::ProtoBuf.IExtensible {
        private EChessForce _m_chessboardForce;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_chessboardForce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EChessForce m_chessboardForce {
            get { return _m_chessboardForce; }
            set { _m_chessboardForce = value; }
        }
        /// <summary>
        /// A signed int grid index. The contract itself applies no range.
        /// </summary>
        private int _m_gridid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_gridid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_gridid {
            get { return _m_gridid; }
            set { _m_gridid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Describes one move: the piece as it was, the number of steps, the end position and a cd time
    /// value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MoveChessSt")]
    public class MoveChessSt : global::ProtoBuf.IExtensible {
        /// <summary>
        /// A nested ChessSt holding the piece's side, serial number and position before the move.
        /// </summary>
        private ChessSt _m_chess;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_chess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ChessSt m_chess {
            get { return _m_chess; }
            set { _m_chess = value; }
        }
        private int _m_moveStepCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_moveStepCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_moveStepCount {
            get { return _m_moveStepCount; }
            set { _m_moveStepCount = value; }
        }
        /// <summary>
        /// A separate ChessPositionSt, so the start position (inside m_chess) and the end position
        /// are both sent.
        /// </summary>
        private ChessPositionSt _m_endPos;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_endPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ChessPositionSt m_endPos {
            get { return _m_endPos; }
            set { _m_endPos = value; }
        }
        /// <summary>
        /// FixedSize makes a float take exactly four bytes at tag 4 whatever its value, so 0.5 and
        /// 30.0 cost the same.
        /// </summary>
        private float _m_cdTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_cdTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float m_cdTime {
            get { return _m_cdTime; }
            set { _m_cdTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// A board snapshot that bundles the room record, every player's state, the board state, whose
    /// round it is, a cd time, the current control type and a list of player ids.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayChessSyncInfoSt")]
    public class PlayChessSyncInfoSt : global::ProtoBuf.IExtensible {
        /// <summary>
        /// A nested RoomInfoSt, written length-delimited at tag 1.
        /// </summary>
        private RoomInfoSt _m_roomInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roomInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public RoomInfoSt m_roomInfo {
            get { return _m_roomInfo; }
            set { _m_roomInfo = value; }
        }
        /// <summary>
        /// One PlayChessPlayerInfoSt per entry, each holding its own chess list. A single snapshot
        /// can therefore nest three levels deep: snapshot, player, piece, then position.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PlayChessPlayerInfoSt> _m_playChessInfoList = new global::System.Collections.Generic.List<PlayChessPlayerInfoSt>();
        [global::ProtoBuf.ProtoMember(2, Name=@"m_playChessInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlayChessPlayerInfoSt> m_playChessInfoList {
            get { return _m_playChessInfoList; }
        }
  
        /// <summary>
        /// Enum sent as its numeric value at tag 3.
        /// </summary>
        private EChessboardState _m_chessboardState;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_chessboardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EChessboardState m_chessboardState {
            get { return _m_chessboardState; }
            set { _m_chessboardState = value; }
        }
        /// <summary>
        /// The side whose round is current. It uses the same EChessForce numbering as the player
        /// and piece records, so the values can be compared directly.
        /// </summary>
        private EChessForce _m_currentRoundForce;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_currentRoundForce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EChessForce m_currentRoundForce {
            get { return _m_currentRoundForce; }
            set { _m_currentRoundForce = value; }
        }
        /// <summary>
        /// Four-byte fixed float, encoded the same way as in MoveChessSt.
        /// </summary>
        private float _m_cdTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_cdTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float m_cdTime {
            get { return _m_cdTime; }
            set { _m_cdTime = value; }
        }
        /// <summary>
        /// Enum at tag 6, also written as its numeric value.
        /// </summary>
        private ECtrlType _m_currentCtrlType;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_currentCtrlType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ECtrlType m_currentCtrlType {
            get { return _m_currentCtrlType; }
            set { _m_currentCtrlType = value; }
        }
        /// <summary>
        /// Not marked IsPacked, so each id is written as its own tag-7 varint. For example, three
        /// ids produce three separate tag-7 fields rather than one packed block. The order of the
        /// list is kept on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<long> _m_rankPlayeridList = new global::System.Collections.Generic.List<long>();
        [global::ProtoBuf.ProtoMember(7, Name=@"m_rankPlayeridList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<long> m_rankPlayeridList {
            get { return _m_rankPlayeridList; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Per-side results for one game: coin won, experience and ladder points added, and two extra
    /// coin amounts at tags 5 and 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AccountInfoSt")]
    public class AccountInfoSt : global::ProtoBuf.IExtensible {
        private EChessForce _m_force;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_force", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public EChessForce m_force {
            get { return _m_force; }
            set { _m_force = value; }
        }
        /// <summary>
        /// A signed long, so a negative amount can be carried, though it costs ten bytes as a
        /// varint.
        /// </summary>
        private long _m_winCoin;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_winCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_winCoin {
            get { return _m_winCoin; }
            set { _m_winCoin = value; }
        }
        private long _m_addExp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_addExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_addExp {
            get { return _m_addExp; }
            set { _m_addExp = value; }
        }
        private long _m_addLadderAccum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_addLadderAccum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_addLadderAccum {
            get { return _m_addLadderAccum; }
            set { _m_addLadderAccum = value; }
        }
        /// <summary>
        /// Tag 5. The member name, underscore included, is used as-is in the contract's Name.
        /// </summary>
        private long _m_extCoin_killedKing;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_extCoin_killedKing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_extCoin_killedKing {
            get { return _m_extCoin_killedKing; }
            set { _m_extCoin_killedKing = value; }
        }
        /// <summary>
        /// Tag 6, encoded the same way as tag 5.
        /// </summary>
        private long _m_extCoin_beKilledKing;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_extCoin_beKilledKing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_extCoin_beKilledKing {
            get { return _m_extCoin_beKilledKing; }
            set { _m_extCoin_beKilledKing = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Request that names a room id and the sender's own player id at tags 3 and 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnteRoomGameSerReq")]
    public class EnteRoomGameSerReq : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Preset to e_EnteRoomGameSer. It is omitted on write and restored on read while it holds
        /// that value, following the same rule as every other m_typeID.
        /// </summary>
        private MsgType _m_typeID = MsgType.e_EnteRoomGameSer;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_typeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(MsgType.e_EnteRoomGameSer)]
        public MsgType m_typeID {
            get { return _m_typeID; }
            set { _m_typeID = value; }
        }
        private int _m_fixedFlag;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_fixedFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_fixedFlag {
            get { return _m_fixedFlag; }
            set { _m_fixedFlag = value; }
        }
        private long _m_roomid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_roomid {
            get { return _m_roomid; }
            set { _m_roomid = value; }
        }
        /// <summary>
        /// Written at tag 4 even when 0, because IsRequired is true.
        /// </summary>
        private long _m_selfPlayerid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_selfPlayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_selfPlayerid {
            get { return _m_selfPlayerid; }
            set { _m_selfPlayerid = value; }
        }
        /// <summary>
        /// Unknown-field store; it works the same way as in every other class here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
