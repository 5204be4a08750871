/*
 * Protobuf-net message describing a stage: required stage, state and reset_times integers under
 * tags 1 to 3, then hero_list and mon_list as repeated p_hero_attr entries under tags 4 and 5. The
 * same class is embedded as list elements in m_tower_battle_info_toc and m_tower_reset_toc, so any
 * change to its tags or types alters those messages as well.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_tower_info_toc")]
  [Serializable]
  public class m_tower_info_toc : IExtensible
  {
    public m_tower_info_toc() {}
    
    private int _stage;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage
    {
      get { return _stage; }
      set { _stage = value; }
    }
    private int _state;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private int _reset_times;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"reset_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int reset_times
    {
      get { return _reset_times; }
      set { _reset_times = value; }
    }
    /// <summary>
    /// Getter-only lists are created with the object, so both are empty rather than null when no
    /// heroes or monsters were sent.
    /// </summary>
    private readonly List<p_hero_attr> _hero_list = new List<p_hero_attr>();
    [global::ProtoBuf.ProtoMember(4, Name=@"hero_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero_attr> hero_list
    {
      get { return _hero_list; }
    }
  
    private readonly List<p_hero_attr> _mon_list = new List<p_hero_attr>();
    [global::ProtoBuf.ProtoMember(5, Name=@"mon_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero_attr> mon_list
    {
      get { return _mon_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
