/*
 * Reports three required integers, result, defend_id and pos, under tags 1 to 3, followed by two
 * repeated integer lists: hero_ids1 under tag 4 and hero_ids2 under tag 5. The three integers are
 * always present on the wire, while the lists may be empty and then write nothing.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_war_defend_change_hero_toc")]
  [Serializable]
  public class m_guild_war_defend_change_hero_toc : IExtensible
  {
    public m_guild_war_defend_change_hero_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _defend_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"defend_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defend_id
    {
      get { return _defend_id; }
      set { _defend_id = value; }
    }
    /// <summary>
    /// Like the other required integers, pos is written even when it is 0, so a reader cannot tell
    /// an unset value from an explicit zero.
    /// </summary>
    private int _pos;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    /// <summary>
    /// IsPacked is not set, so protobuf-net writes every integer with its own tag-4 header instead
    /// of as one packed block. For example, a list of 3 ids produces 3 tag-value pairs.
    /// </summary>
    private readonly List<int> _hero_ids1 = new List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"hero_ids1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> hero_ids1
    {
      get { return _hero_ids1; }
    }
  
    /// <summary>
    /// This list is independent of hero_ids1: the two need not have the same length, and nothing in
    /// this class pairs their elements by index.
    /// </summary>
    private readonly List<int> _hero_ids2 = new List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"hero_ids2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> hero_ids2
    {
      get { return _hero_ids2; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
