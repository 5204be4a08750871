/*
 * Wraps a single repeated t_arena_state list on field 1 for the m_arena_info_toc contract; unlike
 * m_arena_change_target_toc it carries no result code.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_arena_info_toc")]
  [Serializable]
  public class m_arena_info_toc : IExtensible
  {
    public m_arena_info_toc() {}
    
    private readonly List<t_arena_state> _arena_state = new List<t_arena_state>();
    [global::ProtoBuf.ProtoMember(1, Name=@"arena_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_arena_state> arena_state
    {
      get { return _arena_state; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
