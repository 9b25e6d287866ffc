/*
 * Carries a player's profile values and match counters as a protobuf-net message whose fields the
 * library serializes by reflecting over their attributes. Every field is marked required, so each
 * one is written even at its default, and every long uses a plain two's-complement varint. Tags
 * fall in groups: 1 to 13 for profile values, 30 to 33 for the lodo counters, 60 for the flag and
 * 100 to 110 for match counts. Fields whose tags are not declared, such as any from the gaps
 * between groups, are held in the extension object and re-emitted on write.
 */
using LudoProto;
using System;
using ProtoBuf;

namespace LudoProto
{
	/// <summary>
	/// Serializable also lets the type go through the runtime's formatter-based serialization. The
	/// protobuf wire carries only tag numbers, so renaming the class or its properties leaves
	/// stored bytes readable, while changing a tag does not.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerInfoSt")]
	  public class PlayerInfoSt : global::ProtoBuf.IExtensible
	  {		public PlayerInfoSt() {}
		
	    private long _m_playerID;
		    /// <summary>
		    /// A long defaults to 0, so with IsRequired an unset ID is still sent as tag 1 with
		    /// value 0, and a reader cannot tell it apart from an ID that was set to 0.
		    /// </summary>
		    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"m_playerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_playerID
		    {
		      get { return _m_playerID; }
		      set { _m_playerID = value; }
		    }
	    private string _m_name;
		    /// <summary>
		    /// Strings go out as length-prefixed UTF-8 under their tag, and tag 2 is declared only
		    /// here, not in PlayerInfoRankingSt.
		    /// </summary>
		    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"m_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string m_name
		    {
		      get { return _m_name; }
		      set { _m_name = value; }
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
	    private long _m_sex;
		    /// <summary>
		    /// m_sex is a long at tag 5, the tag PlayerInfoRankingSt gives to its string
		    /// m_nickname_fb. Because this one is a varint and that one is length-prefixed, the two
		    /// messages do not share a wire layout.
		    /// </summary>
		    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"m_sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_sex
		    {
		      get { return _m_sex; }
		      set { _m_sex = value; }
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
	    private long _m_coin;
		    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"m_coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_coin
		    {
		      get { return _m_coin; }
		      set { _m_coin = value; }
		    }
	    private long _m_dm;
		    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"m_dm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_dm
		    {
		      get { return _m_dm; }
		      set { _m_dm = value; }
		    }
	    private long _m_exp;
		    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"m_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_exp
		    {
		      get { return _m_exp; }
		      set { _m_exp = value; }
		    }
	    private long _m_level;
		    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"m_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_level
		    {
		      get { return _m_level; }
		      set { _m_level = value; }
		    }
	    private long _m_ladderAccum;
		    /// <summary>
		    /// m_ladderAccum shares tag 12 and its type with PlayerInfoRankingSt, as do the fields
		    /// at tags 1, 3, 4, 6 and 7.
		    /// </summary>
		    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"m_ladderAccum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_ladderAccum
		    {
		      get { return _m_ladderAccum; }
		      set { _m_ladderAccum = value; }
		    }
	    private string _m_nickname_fb;
		    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"m_nickname_fb", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public string m_nickname_fb
		    {
		      get { return _m_nickname_fb; }
		      set { _m_nickname_fb = value; }
		    }
	    private long _m_winnum_lodo_offline;
		    /// <summary>
		    /// Tags jump from 13 to 30, so data tagged 14 to 29 binds to no property and is kept in
		    /// the extension object instead. The offline and online win and lose counts are
		    /// separate fields, and nothing here derives one from another.
		    /// </summary>
		    [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"m_winnum_lodo_offline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_winnum_lodo_offline
		    {
		      get { return _m_winnum_lodo_offline; }
		      set { _m_winnum_lodo_offline = value; }
		    }
	    private long _m_losenum_lodo_offline;
		    [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"m_losenum_lodo_offline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_losenum_lodo_offline
		    {
		      get { return _m_losenum_lodo_offline; }
		      set { _m_losenum_lodo_offline = value; }
		    }
	    private long _m_winnum_lodo_online;
		    [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name=@"m_winnum_lodo_online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_winnum_lodo_online
		    {
		      get { return _m_winnum_lodo_online; }
		      set { _m_winnum_lodo_online = value; }
		    }
	    private long _m_losenum_lodo_online;
		    [global::ProtoBuf.ProtoMember(33, IsRequired = true, Name=@"m_losenum_lodo_online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_losenum_lodo_online
		    {
		      get { return _m_losenum_lodo_online; }
		      set { _m_losenum_lodo_online = value; }
		    }
	    private bool _m_isRobert;
		    /// <summary>
		    /// A bool with Default format goes out as a one-byte varint, 0 or 1, and because it is
		    /// required, false is written too.
		    /// </summary>
		    [global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"m_isRobert", DataFormat = global::ProtoBuf.DataFormat.Default)]
		  public bool m_isRobert
		    {
		      get { return _m_isRobert; }
		      set { _m_isRobert = value; }
		    }
	    private long _m_winnum_classic_match_4;
		    /// <summary>
		    /// From tag 100 the fields pair a win count with a play count for each mode and size.
		    /// The setters accept any long, including a win count above its play count or a
		    /// negative value, so any such rule must be kept by the code that fills them.
		    /// </summary>
		    [global::ProtoBuf.ProtoMember(100, IsRequired = true, Name=@"m_winnum_classic_match_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_winnum_classic_match_4
		    {
		      get { return _m_winnum_classic_match_4; }
		      set { _m_winnum_classic_match_4 = value; }
		    }
	    private long _m_playnum_classic_match_4;
		    [global::ProtoBuf.ProtoMember(101, IsRequired = true, Name=@"m_playnum_classic_match_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_playnum_classic_match_4
		    {
		      get { return _m_playnum_classic_match_4; }
		      set { _m_playnum_classic_match_4 = value; }
		    }
	    private long _m_winnum_classic_match_2;
		    [global::ProtoBuf.ProtoMember(102, IsRequired = true, Name=@"m_winnum_classic_match_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_winnum_classic_match_2
		    {
		      get { return _m_winnum_classic_match_2; }
		      set { _m_winnum_classic_match_2 = value; }
		    }
	    private long _m_playnum_classic_match_2;
		    [global::ProtoBuf.ProtoMember(103, IsRequired = true, Name=@"m_playnum_classic_match_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_playnum_classic_match_2
		    {
		      get { return _m_playnum_classic_match_2; }
		      set { _m_playnum_classic_match_2 = value; }
		    }
	    private long _m_winnum_quick_match_4;
		    [global::ProtoBuf.ProtoMember(104, IsRequired = true, Name=@"m_winnum_quick_match_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_winnum_quick_match_4
		    {
		      get { return _m_winnum_quick_match_4; }
		      set { _m_winnum_quick_match_4 = value; }
		    }
	    private long _m_playnum_quick_match_4;
		    [global::ProtoBuf.ProtoMember(105, IsRequired = true, Name=@"m_playnum_quick_match_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_playnum_quick_match_4
		    {
		      get { return _m_playnum_quick_match_4; }
		      set { _m_playnum_quick_match_4 = value; }
		    }
	    private long _m_winnum_quick_match_2;
		    [global::ProtoBuf.ProtoMember(106, IsRequired = true, Name=@"m_winnum_quick_match_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_winnum_quick_match_2
		    {
		      get { return _m_winnum_quick_match_2; }
		      set { _m_winnum_quick_match_2 = value; }
		    }
	    private long _m_playnum_quick_match_2;
		    [global::ProtoBuf.ProtoMember(107, IsRequired = true, Name=@"m_playnum_quick_match_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_playnum_quick_match_2
		    {
		      get { return _m_playnum_quick_match_2; }
		      set { _m_playnum_quick_match_2 = value; }
		    }
	    private long _m_escapenum_match;
		    /// <summary>
		    /// m_escapenum_match stands alone rather than in a win/play pair, and its name carries
		    /// no mode or player count.
		    /// </summary>
		    [global::ProtoBuf.ProtoMember(108, IsRequired = true, Name=@"m_escapenum_match", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_escapenum_match
		    {
		      get { return _m_escapenum_match; }
		      set { _m_escapenum_match = value; }
		    }
	    private long _m_winnum_continue_match;
		    [global::ProtoBuf.ProtoMember(109, IsRequired = true, Name=@"m_winnum_continue_match", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_winnum_continue_match
		    {
		      get { return _m_winnum_continue_match; }
		      set { _m_winnum_continue_match = value; }
		    }
	    private long _m_maxwinnum_continue_match;
		    /// <summary>
		    /// m_maxwinnum_continue_match is stored independently of m_winnum_continue_match. This
		    /// class does not raise the maximum when the current count passes it: setting the
		    /// current count to 7 leaves a stored maximum of 5 unchanged.
		    /// </summary>
		    [global::ProtoBuf.ProtoMember(110, IsRequired = true, Name=@"m_maxwinnum_continue_match", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		  public long m_maxwinnum_continue_match
		    {
		      get { return _m_maxwinnum_continue_match; }
		      set { _m_maxwinnum_continue_match = value; }
		    }
	    private ProtoBuf.IExtension extensionObject;
		    /// <summary>
		    /// protobuf-net calls this through the IExtensible interface. With createIfMissing
		    /// false it returns the stored object or null; with true it creates one and stores it
		    /// through the ref field, so the first unknown field read allocates it.
		    /// </summary>
		    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		  }
	
}
