/*
 * Defines the protobuf-net contract m_arena_change_target_toc: a required int result on field 1
 * and a repeated t_arena_state list on field 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_arena_change_target_toc")]
  [Serializable]
  public class m_arena_change_target_toc : IExtensible
  {
    public m_arena_change_target_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Same element type and field number as arena_state in m_arena_challenge_times_reset_toc, so
    /// one handler can process both lists; when empty, field 2 is absent from the stream.
    /// </summary>
    private readonly List<t_arena_state> _arena_state = new List<t_arena_state>();
    [global::ProtoBuf.ProtoMember(2, Name=@"arena_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_arena_state> arena_state
    {
      get { return _arena_state; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
