/*
 * Holds one ranking row as a protobuf-net message with player id, nick, avatar, level and rank
 * under required tags 1 to 5. These five tags have the same numbers, names and types as the first
 * five of t_arena_target, so both classes read those members from the same bytes.
 */
using System;
using ProtoBuf;
namespace proto
{
  [Serializable, ProtoContract(Name=@"t_arena_rank_player")]
  public partial class t_arena_rank_player : IExtensible
  {
    public t_arena_rank_player() {}
    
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
    /// <summary>
    /// A rank of 1 encodes as the key (5 &lt;&lt; 3) | 0 = 40 followed by the single byte 1.
    /// </summary>
    [ProtoMember(5, IsRequired = true, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// Stays null until requested with createIfMissing; it keeps undeclared tags for round trips.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
