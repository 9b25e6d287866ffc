/*
 * Holds one player's ranking entry as a protobuf-net message, which the library reads and writes
 * by reflecting over the ProtoMember attributes, so no serialization code lives here. Each of the
 * seven fields is keyed on the wire by its tag number. Any field whose tag is not declared here is
 * kept in the extension object and written back out, so extra data from a newer sender survives a
 * round trip.
 */
using LudoProto;
using System;
using ProtoBuf;

namespace LudoProto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerInfoRankingSt")]
	  public class PlayerInfoRankingSt : global::ProtoBuf.IExtensible
	  {		public PlayerInfoRankingSt() {}
		
	    private long _m_playerID;
		    /// <summary>
		    /// Tag 1, not the property name, identifies this field on the wire. With TwosComplement
		    /// a negative long is sign-extended to ten varint bytes, and IsRequired makes the value
		    /// be written even when it is 0.
		    /// </summary>
		    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_playerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_playerID
		    {
		      get { return _m_playerID; }
		      set { _m_playerID = value; }
		    }
	    private string _m_fbid;
		    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"m_fbid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string m_fbid
		    {
		      get { return _m_fbid; }
		      set { _m_fbid = value; }
		    }
	    private string _m_nickname;
		    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"m_nickname", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string m_nickname
		    {
		      get { return _m_nickname; }
		      set { _m_nickname = value; }
		    }
	    private string _m_nickname_fb;
		    /// <summary>
		    /// Tag 5 here holds a string, while PlayerInfoSt uses 5 for its long m_sex and 13 for
		    /// m_nickname_fb, so bytes of one of those messages cannot be read as the other.
		    /// </summary>
		    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_nickname_fb", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string m_nickname_fb
		    {
		      get { return _m_nickname_fb; }
		      set { _m_nickname_fb = value; }
		    }
	    private long _m_portraitid;
		    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"m_portraitid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_portraitid
		    {
		      get { return _m_portraitid; }
		      set { _m_portraitid = value; }
		    }
	    private long _m_countryid;
		    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"m_countryid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_countryid
		    {
		      get { return _m_countryid; }
		      set { _m_countryid = value; }
		    }
	    private long _m_ladderAccum;
		    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"m_ladderAccum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_ladderAccum
		    {
		      get { return _m_ladderAccum; }
		      set { _m_ladderAccum = value; }
		    }
	    private ProtoBuf.IExtension extensionObject;
		    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
	
}
