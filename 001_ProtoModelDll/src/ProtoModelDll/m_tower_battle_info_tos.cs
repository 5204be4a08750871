/*
 * Protobuf-net message sending a stage number and a battle_result with two lists of p_hero_attr:
 * hero_list under tag 3 and mon_list under tag 4. Both lists share the same element type, so only
 * the tag tells them apart on the wire, and swapping the tags would silently swap the two lists.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_tower_battle_info_tos")]
  [Serializable]
  public class m_tower_battle_info_tos : IExtensible
  {
    public m_tower_battle_info_tos() {}
    
    private int _stage;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage
    {
      get { return _stage; }
      set { _stage = value; }
    }
    /// <summary>
    /// Required varint written even when it is 0, so a zero value is sent explicitly rather than
    /// left to the default.
    /// </summary>
    private int _battle_result;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"battle_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battle_result
    {
      get { return _battle_result; }
      set { _battle_result = value; }
    }
    private readonly List<p_hero_attr> _hero_list = new List<p_hero_attr>();
    [global::ProtoBuf.ProtoMember(3, Name=@"hero_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero_attr> hero_list
    {
      get { return _hero_list; }
    }
  
    private readonly List<p_hero_attr> _mon_list = new List<p_hero_attr>();
    [global::ProtoBuf.ProtoMember(4, Name=@"mon_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero_attr> mon_list
    {
      get { return _mon_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
