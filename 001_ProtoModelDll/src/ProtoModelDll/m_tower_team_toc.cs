/*
 * Protobuf-net message carrying a stage together with a player's id, avatar, nick and level, and
 * that player's p_hero list under tag 6. stage, player_id, avatar and level are required varints
 * written even when zero. nick is a required string encoded as UTF-8 behind a length prefix.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_tower_team_toc")]
  [Serializable]
  public class m_tower_team_toc : IExtensible
  {
    public m_tower_team_toc() {}
    
    private int _stage;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage
    {
      get { return _stage; }
      set { _stage = value; }
    }
    private int _player_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private int _avatar;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }
    /// <summary>
    /// Starts as null rather than an empty string. Its length prefix counts UTF-8 bytes, not
    /// characters, so three two-byte letters give a prefix of 6.
    /// </summary>
    private string _nick = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nick
    {
      get { return _nick; }
      set { _nick = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Getter-only list of nested p_hero messages, one tag-6 record each, empty rather than null
    /// when none are present.
    /// </summary>
    private readonly List<p_hero> _hero_list = new List<p_hero>();
    [global::ProtoBuf.ProtoMember(6, Name=@"hero_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero> hero_list
    {
      get { return _hero_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
