/*
 * Groups three required protobuf-net fields, m_roomCoin, m_playChessMode and m_wantToPlayerCount,
 * into one message, with any unknown tags kept in the extension object for re-emission.
 */
using LudoProto;
using System;
using ProtoBuf;

namespace LudoProto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RobertAttributeSt")]
	  public class RobertAttributeSt : global::ProtoBuf.IExtensible
	  {		public RobertAttributeSt() {}
		
	    private long _m_roomCoin;
		    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_roomCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_roomCoin
		    {
		      get { return _m_roomCoin; }
		      set { _m_roomCoin = value; }
		    }
	    private EPlayChessMode _m_playChessMode;
		    /// <summary>
		    /// The enum is written as its underlying integer in a varint, so the wire depends on
		    /// the numeric values of EPlayChessMode members, not their names, and renumbering a
		    /// member changes what old data means.
		    /// </summary>
		    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_playChessMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public EPlayChessMode m_playChessMode
		    {
		      get { return _m_playChessMode; }
		      set { _m_playChessMode = value; }
		    }
	    private int _m_wantToPlayerCount;
		    /// <summary>
		    /// An int in TwosComplement still takes ten bytes when negative, since protobuf
		    /// sign-extends negative 32-bit values to 64 bits.
		    /// </summary>
		    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_wantToPlayerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public int m_wantToPlayerCount
		    {
		      get { return _m_wantToPlayerCount; }
		      set { _m_wantToPlayerCount = value; }
		    }
	    private ProtoBuf.IExtension extensionObject;
		    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
	
}
