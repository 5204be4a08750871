/*
 * Describes one arena opponent as a protobuf-net message. It has required id, nick, avatar, level,
 * rank, succ_times, force and guild_name members under tags 1 to 8, and a repeated list of
 * p_hero_base under tag 9. Tags 1 to 5 match t_arena_rank_player in number, name and type. The
 * hero list is built with the object and has no setter, so reading fills it by appending, one
 * nested message per element.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace proto
{
  [Serializable, ProtoContract(Name=@"t_arena_target")]
  public partial class t_arena_target : IExtensible
  {
    public t_arena_target() {}
    
    private int _player_id;
    [ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private string _nick;
    [ProtoMember(2, IsRequired = true, Name=@"nick", DataFormat = DataFormat.Default)]
    public string nick
    {
      get { return _nick; }
      set { _nick = value; }
    }
    private int _avatar;
    [ProtoMember(3, IsRequired = true, Name=@"avatar", DataFormat = DataFormat.TwosComplement)]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }
    private int _level;
    [ProtoMember(4, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _rank;
    [ProtoMember(5, IsRequired = true, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _succ_times;
    [ProtoMember(6, IsRequired = true, Name=@"succ_times", DataFormat = DataFormat.TwosComplement)]
    public int succ_times
    {
      get { return _succ_times; }
      set { _succ_times = value; }
    }
    private int _force;
    [ProtoMember(7, IsRequired = true, Name=@"force", DataFormat = DataFormat.TwosComplement)]
    public int force
    {
      get { return _force; }
      set { _force = value; }
    }
    private string _guild_name;
    /// <summary>
    /// guild_name is required like the other strings, so an empty name still costs its key, (8
    /// &lt;&lt; 3) | 2 = 66, plus a zero length byte.
    /// </summary>
    [ProtoMember(8, IsRequired = true, Name=@"guild_name", DataFormat = DataFormat.Default)]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    /// <summary>
    /// Each element is written as key (9 &lt;&lt; 3) | 2 = 74, then its byte length, then its own
    /// fields; an empty list writes nothing under tag 9.
    /// </summary>
    private readonly List<p_hero_base> _heros = new List<p_hero_base>();
    [ProtoMember(9, Name=@"heros", DataFormat = DataFormat.Default)]
    public List<p_hero_base> heros
    {
      get { return _heros; }
    }
  
    /// <summary>
    /// Null until protobuf-net requests it with createIfMissing; it keeps undeclared tags.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
