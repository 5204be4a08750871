/*
 * Protobuf-net message returning a result code, a stage and a battle_result, then two repeated
 * lists: whole m_tower_info_toc messages under tag 4 and p_hero_attr entries under tag 5. Because
 * m_tower_info_toc is nested, each tower_info element carries that type's own stage, state,
 * reset_times and hero and monster lists. The three integers are required and written even when
 * zero.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_tower_battle_info_toc")]
  [Serializable]
  public class m_tower_battle_info_toc : IExtensible
  {
    public m_tower_battle_info_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _stage;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage
    {
      get { return _stage; }
      set { _stage = value; }
    }
    private int _battle_result;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"battle_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battle_result
    {
      get { return _battle_result; }
      set { _battle_result = value; }
    }
    /// <summary>
    /// Each element is serialized with m_tower_info_toc's own contract as a length-delimited
    /// record, so changing that class changes this message's payload too.
    /// </summary>
    private readonly List<m_tower_info_toc> _tower_info = new List<m_tower_info_toc>();
    [global::ProtoBuf.ProtoMember(4, Name=@"tower_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<m_tower_info_toc> tower_info
    {
      get { return _tower_info; }
    }
  
    private readonly List<p_hero_attr> _hero_list = new List<p_hero_attr>();
    [global::ProtoBuf.ProtoMember(5, Name=@"hero_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero_attr> hero_list
    {
      get { return _hero_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
