/*
 * Defines the protobuf-net contract m_arena_challenge_toc: required ints result, player_id, seed
 * and timestamp on fields 1, 2, 4 and 5, and a repeated p_hero list on field 3.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_arena_challenge_toc")]
  [Serializable]
  public class m_arena_challenge_toc : IExtensible
  {
    public m_arena_challenge_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _player_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// protobuf-net writes members in field-number order, so the heros entries come out after
    /// player_id and before seed.
    /// </summary>
    private readonly List<p_hero> _heros = new List<p_hero>();
    [global::ProtoBuf.ProtoMember(3, Name=@"heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero> heros
    {
      get { return _heros; }
    }
  
    private int _seed;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int seed
    {
      get { return _seed; }
      set { _seed = value; }
    }
    /// <summary>
    /// Unlike the string timestamp in m_account_auth_toc and m_account_check_tos, this one is an
    /// int varint, limited to the range -2147483648 to 2147483647.
    /// </summary>
    private int _timestamp;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
