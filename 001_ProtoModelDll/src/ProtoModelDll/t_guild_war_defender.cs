/*
 * Describes one guild war defender: slot, player id, nick, level, avatar, two battle force values
 * and two lists of p_hero_base. Members 1 to 7 are required scalars. The lists under tags 8 and 9
 * each hold nested messages. The two forces and the two lists are stored apart, and nothing here
 * keeps a force in step with its list.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_guild_war_defender")]
  [Serializable]
  public class t_guild_war_defender : IExtensible
  {
    public t_guild_war_defender() {}
    
    private int _pos;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    private int _player_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private string _nick = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nick
    {
      get { return _nick; }
      set { _nick = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _avatar;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }
    /// <summary>
    /// battle_force1 and battle_force2 are plain ints, so a large value must fit in 32 bits; 100000
    /// takes three varint bytes.
    /// </summary>
    private int _battle_force1;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"battle_force1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battle_force1
    {
      get { return _battle_force1; }
      set { _battle_force1 = value; }
    }
    private int _battle_force2;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"battle_force2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battle_force2
    {
      get { return _battle_force2; }
      set { _battle_force2 = value; }
    }
    /// <summary>
    /// Read-only with a getter only, so reading appends into this list. Each hero is written as its
    /// own tag-8 length-prefixed message, and an empty list writes nothing.
    /// </summary>
    private readonly List<p_hero_base> _hero_list1 = new List<p_hero_base>();
    [global::ProtoBuf.ProtoMember(8, Name=@"hero_list1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero_base> hero_list1
    {
      get { return _hero_list1; }
    }
  
    /// <summary>
    /// Same handling as hero_list1 but under tag 9; entries never move between the two lists during
    /// a read.
    /// </summary>
    private readonly List<p_hero_base> _hero_list2 = new List<p_hero_base>();
    [global::ProtoBuf.ProtoMember(9, Name=@"hero_list2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero_base> hero_list2
    {
      get { return _hero_list2; }
    }
  
    /// <summary>
    /// Holds tags past 9 or any other undeclared ones.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
