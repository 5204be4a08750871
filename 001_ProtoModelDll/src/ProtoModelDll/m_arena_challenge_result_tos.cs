/*
 * Defines the protobuf-net contract m_arena_challenge_result_tos: required ints battle_result and
 * result_checknum on fields 1 and 2, then repeated p_battle_record_event and p_battle_record_skill
 * lists on fields 3 and 4.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_arena_challenge_result_tos")]
  [Serializable]
  public class m_arena_challenge_result_tos : IExtensible
  {
    public m_arena_challenge_result_tos() {}
    
    private int _battle_result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"battle_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battle_result
    {
      get { return _battle_result; }
      set { _battle_result = value; }
    }
    private int _result_checknum;
    /// <summary>
    /// Sent as a plain signed varint, not zigzag, so a negative value costs ten bytes on the wire
    /// while 0 to 127 costs one.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"result_checknum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result_checknum
    {
      get { return _result_checknum; }
      set { _result_checknum = value; }
    }
    /// <summary>
    /// The two lists are separate repeated fields; entries within each list keep their order, and
    /// since fields 3 and 4 carry different tags the lists never mix.
    /// </summary>
    private readonly List<p_battle_record_event> _event_list = new List<p_battle_record_event>();
    [global::ProtoBuf.ProtoMember(3, Name=@"event_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_battle_record_event> event_list
    {
      get { return _event_list; }
    }
  
    private readonly List<p_battle_record_skill> _skill_list = new List<p_battle_record_skill>();
    [global::ProtoBuf.ProtoMember(4, Name=@"skill_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_battle_record_skill> skill_list
    {
      get { return _skill_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
