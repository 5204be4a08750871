/*
 * Protobuf-net message whose only content is a repeated list of t_robpit_pit_state entries under
 * tag 1, each written as a length-delimited embedded message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_robpit_my_pit_toc")]
  [Serializable]
  public class m_robpit_my_pit_toc : IExtensible
  {
    public m_robpit_my_pit_toc() {}
    
    /// <summary>
    /// Getter-only and pre-allocated, so callers fill it with Add; an empty list produces no bytes
    /// at all.
    /// </summary>
    private readonly List<t_robpit_pit_state> _pit_state_list = new List<t_robpit_pit_state>();
    [global::ProtoBuf.ProtoMember(1, Name=@"pit_state_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_robpit_pit_state> pit_state_list
    {
      get { return _pit_state_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
