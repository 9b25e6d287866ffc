/*
 * Defines the protobuf-net wire contracts for a client and server. There are three plain records
 * (friend, mail and room) and request/response pairs for heartbeat, login, logout, register,
 * player info and friend list, plus a standalone ExpRes reply. Every request and response puts a
 * MsgType in tag 1 and a required int in tag 2. Tag 1 is left off the wire when it equals that
 * class's default and comes back from the field initializer on read. Each response then carries a
 * return string in tag 3 and a return int in tag 4, and any tag a class does not declare is kept
 * in its extension store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace LudoProto
{
	/// <summary>
	/// Friend entry, used inside FriendListRes.m_friendInfoList. It has no MsgType tag, so on its
	/// own it cannot be told apart from other records. Both tags are required, and the nested
	/// PlayerInfoSt is written length-prefixed under key 0x12 ((2&lt;&lt;3)|2).
	/// </summary>
	[Serializable, ProtoContract(Name = @"FriendInfoSt")]
	public class FriendInfoSt : IExtensible
	{
		/// <summary>
		/// The enum is sent as a plain varint under key 0x08. With TwosComplement, a value from 0
		/// to 127 costs one byte and a negative value costs ten.
		/// </summary>
		private EPlayerPlacement _m_playerPlacement;
		private PlayerInfoSt _m_playerInfo;
		/// <summary>
		/// Store for fields read from the wire that this class does not declare. It is null until
		/// GetExtensionObject is called with createIfMissing set to true.
		/// </summary>
		private IExtension extensionObject;
		
		public FriendInfoSt()
		{
		}
		
		[ProtoMember(1, IsRequired = true, Name = @"m_playerPlacement", DataFormat = DataFormat.TwosComplement)]
		public EPlayerPlacement m_playerPlacement
		{
			get { return _m_playerPlacement; }
			set { _m_playerPlacement = value; }
		}

		[ProtoMember(2, IsRequired = true, Name = @"m_playerInfo", DataFormat = DataFormat.Default)]
		public PlayerInfoSt m_playerInfo
		{
			get { return _m_playerInfo; }
			set { _m_playerInfo = value; }
		}

		/// <summary>
		/// protobuf-net calls this when it meets an undeclared tag. Extensible.GetExtensionObject
		/// then allocates the store lazily through the ref argument, so the store is shared by
		/// every later read and write of this instance.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Mail record with six required fields and no MsgType. The three ids are longs sent as
	/// TwosComplement varints, so an id of 300 costs two bytes (0xAC 0x02) while any negative id
	/// costs the full ten.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MailInfoSt")]
	public class MailInfoSt : IExtensible
	{
		private long _m_id;
		private long _m_sendplayerid;
		private long _m_recvplayerid;
		/// <summary>
		/// The date travels as free text and no format is enforced here, so sender and reader must
		/// agree on it between themselves.
		/// </summary>
		private string _m_dateStr;
		private EMailType _m_mailType;
		private string _m_mailContent;
		private IExtension extensionObject;
		
		public MailInfoSt()
		{
		}
		
		[ProtoMember(1, IsRequired = true, Name = @"m_id", DataFormat = DataFormat.TwosComplement)]
		public long m_id
		{
			get { return _m_id; }
			set { _m_id = value; }
		}

		[ProtoMember(2, IsRequired = true, Name = @"m_sendplayerid", DataFormat = DataFormat.TwosComplement)]
		public long m_sendplayerid
		{
			get { return _m_sendplayerid; }
			set { _m_sendplayerid = value; }
		}

		[ProtoMember(3, IsRequired = true, Name = @"m_recvplayerid", DataFormat = DataFormat.TwosComplement)]
		public long m_recvplayerid
		{
			get { return _m_recvplayerid; }
			set { _m_recvplayerid = value; }
		}

		[ProtoMember(4, IsRequired = true, Name = @"m_dateStr", DataFormat = DataFormat.Default)]
		public string m_dateStr
		{
			get { return _m_dateStr; }
			set { _m_dateStr = value; }
		}

		[ProtoMember(5, IsRequired = true, Name = @"m_mailType", DataFormat = DataFormat.TwosComplement)]
		public EMailType m_mailType
		{
			get { return _m_mailType; }
			set { _m_mailType = value; }
		}

		/// <summary>
		/// The content is length-prefixed UTF-8 under key 0x32 ((6&lt;&lt;3)|2). Its byte length,
		/// not its character count, sets the prefix.
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name = @"m_mailContent", DataFormat = DataFormat.Default)]
		public string m_mailContent
		{
			get { return _m_mailContent; }
			set { _m_mailContent = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Room settings with three required varint fields and no MsgType.
	/// </summary>
	[Serializable, ProtoContract(Name = @"RoomInfoSt")]
	public class RoomInfoSt : IExtensible
	{
		/// <summary>
		/// A long, so coin amounts beyond the int range are carried without truncation, and
		/// TwosComplement still encodes small positive amounts in a few bytes.
		/// </summary>
		private long _m_roundCoin;
		private EPlayChessMode _m_playChessMode;
		private EJoinRoomType _m_joinRoomType;
		private IExtension extensionObject;
		
		public RoomInfoSt()
		{
		}
		
		[ProtoMember(1, IsRequired = true, Name = @"m_roundCoin", DataFormat = DataFormat.TwosComplement)]
		public long m_roundCoin
		{
			get { return _m_roundCoin; }
			set { _m_roundCoin = value; }
		}

		[ProtoMember(2, IsRequired = true, Name = @"m_playChessMode", DataFormat = DataFormat.TwosComplement)]
		public EPlayChessMode m_playChessMode
		{
			get { return _m_playChessMode; }
			set { _m_playChessMode = value; }
		}

		[ProtoMember(3, IsRequired = true, Name = @"m_joinRoomType", DataFormat = DataFormat.TwosComplement)]
		public EJoinRoomType m_joinRoomType
		{
			get { return _m_joinRoomType; }
			set { _m_joinRoomType = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Reply with no matching request class among these contracts. It has the same four-tag layout
	/// as LogoutRes and RegisterRes, so its bytes match theirs whenever tag 1 is left at its
	/// default.
	/// </summary>
	[Serializable, ProtoContract(Name = @"ExpRes")]
	public class ExpRes : IExtensible
	{
		/// <summary>
		/// This initializer must equal the [DefaultValue] on m_typeID. protobuf-net skips tag 1
		/// when the value equals DefaultValue, and on read the constructor's initializer supplies
		/// it again. If the two disagreed, a value equal to DefaultValue would be dropped on write
		/// and come back as the initializer's value.
		/// </summary>
		private MsgType _m_typeID = MsgType.e_Exp;

		private int _m_fixedFlag;
		private string _m_returnInfo;
		private int _m_returnValue;
		private IExtension extensionObject;
		
		public ExpRes()
		{
		}
		
		/// <summary>
		/// Left at e_Exp, this tag is not written at all. Set to any other MsgType, it is written
		/// as a varint under key 0x08.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MsgType.e_Exp)]
		public MsgType m_typeID
		{
			get { return _m_typeID; }
			set { _m_typeID = value; }
		}

		/// <summary>
		/// Required, so it is written even when zero: a flag of 0 becomes the two bytes 0x10 0x00
		/// rather than being skipped.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"m_fixedFlag", DataFormat = DataFormat.TwosComplement)]
		public int m_fixedFlag
		{
			get { return _m_fixedFlag; }
			set { _m_fixedFlag = value; }
		}

		/// <summary>
		/// Length-prefixed UTF-8 under key 0x1A ((3&lt;&lt;3)|2). For example, the text "ok" is
		/// written as 1A 02 6F 6B.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"m_returnInfo", DataFormat = DataFormat.Default)]
		public string m_returnInfo
		{
			get { return _m_returnInfo; }
			set { _m_returnInfo = value; }
		}

		/// <summary>
		/// Under TwosComplement, -1 is sign-extended to 64 bits and takes ten varint bytes after
		/// key 0x20, while 1 takes one. The format is part of the contract, so both ends must
		/// decode this tag the same way.
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = @"m_returnValue", DataFormat = DataFormat.TwosComplement)]
		public int m_returnValue
		{
			get { return _m_returnValue; }
			set { _m_returnValue = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Heartbeat request with an int code at tag 3 and a float time at tag 4. HeartbeatRes has the
	/// same two properties at tags 5 and 6, after its return fields, so the raw bytes of one cannot
	/// be read as the other.
	/// </summary>
	[Serializable, ProtoContract(Name = @"HeartbeatReq")]
	public class HeartbeatReq : IExtensible
	{
		/// <summary>
		/// Same initializer and DefaultValue pairing as in ExpRes, here with e_Heartbeat.
		/// </summary>
		private MsgType _m_typeID = MsgType.e_Heartbeat;

		private int _m_fixedFlag;
		private int _m_code;
		private float _m_time;
		private IExtension extensionObject;
		
		public HeartbeatReq()
		{
		}
		
		[ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MsgType.e_Heartbeat)]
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

		[ProtoMember(3, IsRequired = true, Name = @"m_code", DataFormat = DataFormat.TwosComplement)]
		public int m_code
		{
			get { return _m_code; }
			set { _m_code = value; }
		}

		/// <summary>
		/// A FixedSize float is a 4-byte little-endian IEEE value under key 0x25 ((4&lt;&lt;3)|5).
		/// The time therefore always costs 5 bytes, whatever its value.
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = @"m_time", DataFormat = DataFormat.FixedSize)]
		public float m_time
		{
			get { return _m_time; }
			set { _m_time = value; }
		}

		/// <summary>
		/// Unknown tags read into this store are written back on the next serialize, so they
		/// survive a read-then-write round trip.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Heartbeat reply: the standard return pair, then the code and time repeated at their own tag
	/// numbers.
	/// </summary>
	[Serializable, ProtoContract(Name = @"HeartbeatRes")]
	public class HeartbeatRes : IExtensible
	{
		private MsgType _m_typeID = MsgType.e_Heartbeat;

		private int _m_fixedFlag;
		private string _m_returnInfo;
		private int _m_returnValue;
		private int _m_code;
		private float _m_time;
		private IExtension extensionObject;
		
		public HeartbeatRes()
		{
		}
		
		[ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MsgType.e_Heartbeat)]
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
		/// Tag 5 here, not tag 3 as in HeartbeatReq. Copying values from a request into a reply
		/// means assigning the properties, not reusing the request's bytes.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"m_code", DataFormat = DataFormat.TwosComplement)]
		public int m_code
		{
			get { return _m_code; }
			set { _m_code = value; }
		}

		/// <summary>
		/// Key byte 0x35 ((6&lt;&lt;3)|5), followed by 4 fixed bytes.
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name = @"m_time", DataFormat = DataFormat.FixedSize)]
		public float m_time
		{
			get { return _m_time; }
			set { _m_time = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Login request carrying a user type, three strings, an int and a nested RobertAttributeSt.
	/// Every payload tag is required.
	/// </summary>
	[Serializable, ProtoContract(Name = @"LoginReq")]
	public class LoginReq : IExtensible
	{
		private MsgType _m_typeID = MsgType.e_Login;

		private int _m_fixedFlag;
		private EUserType _m_userType;
		private string _m_name;
		private string _m_fbid;
		private string _m_nickname_fb;
		private int _m_extid;
		private RobertAttributeSt _m_robertAttribute;
		private IExtension extensionObject;
		
		public LoginReq()
		{
		}
		
		[ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MsgType.e_Login)]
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

		[ProtoMember(3, IsRequired = true, Name = @"m_userType", DataFormat = DataFormat.TwosComplement)]
		public EUserType m_userType
		{
			get { return _m_userType; }
			set { _m_userType = value; }
		}

		[ProtoMember(4, IsRequired = true, Name = @"m_name", DataFormat = DataFormat.Default)]
		public string m_name
		{
			get { return _m_name; }
			set { _m_name = value; }
		}
			
		/// <summary>
		/// Numbering jumps from 4 to 6 and no property here uses tag 5, so a tag-5 field from a
		/// peer lands in the extension store. Existing numbers are the wire identity and must not
		/// be shifted to close the gap.
		/// </summary>
		[ProtoMember(6, IsRequired = true, Name = @"m_fbid", DataFormat = DataFormat.Default)]
		public string m_fbid
		{
			get { return _m_fbid; }
			set { _m_fbid = value; }
		}

		[ProtoMember(7, IsRequired = true, Name = @"m_nickname_fb", DataFormat = DataFormat.Default)]
		public string m_nickname_fb
		{
			get { return _m_nickname_fb; }
			set { _m_nickname_fb = value; }
		}

		[ProtoMember(8, IsRequired = true, Name = @"m_extid", DataFormat = DataFormat.TwosComplement)]
		public int m_extid
		{
			get { return _m_extid; }
			set { _m_extid = value; }
		}

		/// <summary>
		/// Nested message, written length-prefixed under key 0x4A ((9&lt;&lt;3)|2).
		/// </summary>
		[ProtoMember(9, IsRequired = true, Name = @"m_robertAttribute", DataFormat = DataFormat.Default)]
		public RobertAttributeSt m_robertAttribute
		{
			get { return _m_robertAttribute; }
			set { _m_robertAttribute = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Login reply. Some payload names match LoginReq but use different tags: m_userType is 3 in
	/// the request and 6 here, and m_fbid is 6 there and 7 here, while m_extid is 8 in both.
	/// </summary>
	[Serializable, ProtoContract(Name = @"LoginRes")]
	public class LoginRes : IExtensible
	{
		private MsgType _m_typeID = MsgType.e_Login;

		private int _m_fixedFlag;
		private string _m_returnInfo;
		private int _m_returnValue;
		private PlayerInfoSt _m_playerInfoSt;
		private EUserType _m_userType;
		private string _m_fbid;
		private int _m_extid;
		private IExtension extensionObject;
		
		public LoginRes()
		{
		}
		
		[ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MsgType.e_Login)]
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
		/// Nested PlayerInfoSt under key 0x2A ((5&lt;&lt;3)|2), the same record type that
		/// FriendInfoSt and PlayerInfoRes carry.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"m_playerInfoSt", DataFormat = DataFormat.Default)]
		public PlayerInfoSt m_playerInfoSt
		{
			get { return _m_playerInfoSt; }
			set { _m_playerInfoSt = value; }
		}

		[ProtoMember(6, IsRequired = true, Name = @"m_userType", DataFormat = DataFormat.TwosComplement)]
		public EUserType m_userType
		{
			get { return _m_userType; }
			set { _m_userType = value; }
		}

		[ProtoMember(7, IsRequired = true, Name = @"m_fbid", DataFormat = DataFormat.Default)]
		public string m_fbid
		{
			get { return _m_fbid; }
			set { _m_fbid = value; }
		}

		[ProtoMember(8, IsRequired = true, Name = @"m_extid", DataFormat = DataFormat.TwosComplement)]
		public int m_extid
		{
			get { return _m_extid; }
			set { _m_extid = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Logout request whose only payload is a player name string at tag 3.
	/// </summary>
	[Serializable, ProtoContract(Name = @"LogoutReq")]
	public class LogoutReq : IExtensible
	{
		private MsgType _m_typeID = MsgType.e_Logout;

		private int _m_fixedFlag;
		private string _m_playerName;
		private IExtension extensionObject;
		
		public LogoutReq()
		{
		}

		
		[ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MsgType.e_Logout)]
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

		[ProtoMember(3, IsRequired = true, Name = @"m_playerName", DataFormat = DataFormat.Default)]
		public string m_playerName
		{
			get { return _m_playerName; }
			set { _m_playerName = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Result-only reply with no payload beyond the return text and value.
	/// </summary>
	[Serializable, ProtoContract(Name = @"LogoutRes")]
	public class LogoutRes : IExtensible
	{
		private MsgType _m_typeID = MsgType.e_Logout;

		private int _m_fixedFlag;
		private string _m_returnInfo;
		private int _m_returnValue;
		private IExtension extensionObject;
		
		public LogoutRes()
		{
		}
		
		[ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MsgType.e_Logout)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject (ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same tag layout as LogoutReq: an int at tag 2 and a string at tag 3. With both type IDs left
	/// at their defaults tag 1 is omitted, so the two messages produce identical bytes, and the
	/// receiver must already know which class to deserialize into.
	/// </summary>
	[Serializable, ProtoContract(Name = @"RegisterReq")]
	public class RegisterReq : IExtensible
	{
		private MsgType _m_typeID = MsgType.e_Register;

		private int _m_fixedFlag;
		private string _m_name;
		private IExtension extensionObject;
		
		public RegisterReq()
		{
		}

		
		[ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MsgType.e_Register)]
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

		[ProtoMember(3, IsRequired = true, Name = @"m_name", DataFormat = DataFormat.Default)]
		public string m_name
		{
			get { return _m_name; }
			set { _m_name = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same layout as LogoutRes and ExpRes, so tag 1, when written, is the only thing in the bytes
	/// that separates them.
	/// </summary>
	[Serializable, ProtoContract(Name = @"RegisterRes")]
	public class RegisterRes : IExtensible
	{
		private MsgType _m_typeID = MsgType.e_Register;

		private int _m_fixedFlag;
		private string _m_returnInfo;
		private int _m_returnValue;
		private IExtension extensionObject;
		
		public RegisterRes()
		{
		}
		
		[ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MsgType.e_Register)]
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

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject (ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries a single long player id at tag 3, sent as a TwosComplement varint.
	/// </summary>
	[Serializable, ProtoContract(Name = @"PlayerInfoReq")]
	public class PlayerInfoReq : IExtensible
	{
		private MsgType _m_typeID = MsgType.e_PlayerInfo;

		private int _m_fixedFlag;
		private long _m_playerID;
		private IExtension extensionObject;
		
		public PlayerInfoReq()
		{
		}

		
		[ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MsgType.e_PlayerInfo)]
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

		[ProtoMember(3, IsRequired = true, Name = @"m_playerID", DataFormat = DataFormat.TwosComplement)]
		public long m_playerID
		{
			get { return _m_playerID; }
			set { _m_playerID = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Reply with the standard return pair followed by one player record.
	/// </summary>
	[Serializable, ProtoContract(Name = @"PlayerInfoRes")]
	public class PlayerInfoRes : IExtensible
	{
		private MsgType _m_typeID = MsgType.e_PlayerInfo;

		private int _m_fixedFlag;
		private string _m_returnInfo;
		private int _m_returnValue;
		private PlayerInfoSt _m_pi;
		private IExtension extensionObject;
		
		public PlayerInfoRes()
		{
		}
		
		[ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MsgType.e_PlayerInfo)]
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
		/// Nested PlayerInfoSt under key 0x2A ((5&lt;&lt;3)|2).
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"m_pi", DataFormat = DataFormat.Default)]
		public PlayerInfoSt m_pi
		{
			get { return _m_pi; }
			set { _m_pi = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries one long id at tag 3. Its layout matches PlayerInfoReq, so its bytes match too when
	/// tag 1 is omitted.
	/// </summary>
	[Serializable, ProtoContract(Name = @"FriendListReq")]
	public class FriendListReq : IExtensible
	{
		private MsgType _m_typeID = MsgType.e_FriendList;

		private int _m_fixedFlag;
		private long _m_selfPlayerid;
		private IExtension extensionObject;
		
		public FriendListReq()
		{
		}

		
		[ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MsgType.e_FriendList)]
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

		[ProtoMember(3, IsRequired = true, Name = @"m_selfPlayerid", DataFormat = DataFormat.TwosComplement)]
		public long m_selfPlayerid
		{
			get { return _m_selfPlayerid; }
			set { _m_selfPlayerid = value; }
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Reply holding the return pair and a repeated list of friend entries.
	/// </summary>
	[Serializable, ProtoContract(Name = @"FriendListRes")]
	public class FriendListRes : IExtensible
	{
		private MsgType _m_typeID = MsgType.e_FriendList;

		private int _m_fixedFlag;
		private string _m_returnInfo;
		private int _m_returnValue;
		/// <summary>
		/// Readonly and created up front, so the list is never null. With no setter, protobuf-net
		/// adds decoded entries into this same instance through the getter.
		/// </summary>
		private readonly List<FriendInfoSt> _m_friendInfoList = new List<FriendInfoSt>();
		private IExtension extensionObject;
		
		public FriendListRes()
		{
		}
		
		[ProtoMember(1, IsRequired = false, Name = @"m_typeID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(MsgType.e_FriendList)]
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
		/// Repeated nested message without IsRequired, so an empty list writes nothing. Each
		/// FriendInfoSt gets its own key 0x2A and length prefix, so three friends produce three
		/// tag-5 entries in list order.
		/// </summary>
		[ProtoMember(5, Name = @"m_friendInfoList", DataFormat = DataFormat.Default)]
		public List<FriendInfoSt> m_friendInfoList
		{
			get { return _m_friendInfoList; }
		}

		/// <summary>
		/// Same lazy extension store as the other contracts, holding any tag other than 1 through 5
		/// that arrives in a friend list reply.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
