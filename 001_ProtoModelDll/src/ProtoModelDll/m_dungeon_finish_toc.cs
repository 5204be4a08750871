/*
 * Defines the protobuf-net contract m_dungeon_finish_toc: required ints result, dungeon_id,
 * battle_result, star and team_exp on fields 1, 2, 5, 6 and 8, and repeated lists of p_hero,
 * p_player and t_dungeon_state on fields 3, 4 and 7. Scalars and lists interleave by field number,
 * and protobuf-net writes them in that numeric order.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_dungeon_finish_toc")]
  [Serializable]
  public class m_dungeon_finish_toc : IExtensible
  {
    public m_dungeon_finish_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _dungeon_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    private readonly List<p_hero> _heros = new List<p_hero>();
    [global::ProtoBuf.ProtoMember(3, Name=@"heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero> heros
    {
      get { return _heros; }
    }
  
    private readonly List<p_player> _player = new List<p_player>();
    [global::ProtoBuf.ProtoMember(4, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player
    {
      get { return _player; }
    }
  
    /// <summary>
    /// battle_result, dungeon_id and star echo fields 1, 2 and 4 of m_dungeon_finish_tos, but under
    /// different numbers here, so values must be copied by name, not by field number.
    /// </summary>
    private int _battle_result;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"battle_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battle_result
    {
      get { return _battle_result; }
      set { _battle_result = value; }
    }
    private int _star;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int star
    {
      get { return _star; }
      set { _star = value; }
    }
    /// <summary>
    /// Absent from the stream when empty, in which case the list on the reading side stays empty
    /// rather than null.
    /// </summary>
    private readonly List<t_dungeon_state> _dungeon_state = new List<t_dungeon_state>();
    [global::ProtoBuf.ProtoMember(7, Name=@"dungeon_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_dungeon_state> dungeon_state
    {
      get { return _dungeon_state; }
    }
  
    /// <summary>
    /// Field 8 gets tag byte 0x40; a team_exp of 1000 then follows as 0xE8 0x07.
    /// </summary>
    private int _team_exp;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"team_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int team_exp
    {
      get { return _team_exp; }
      set { _team_exp = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
