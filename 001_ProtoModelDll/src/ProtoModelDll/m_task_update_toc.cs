/*
 * Protobuf-net message wrapping a repeated list of t_task_update_item entries under tag 1, each
 * written as a separate length-delimited nested message in list order.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_task_update_toc")]
  [Serializable]
  public class m_task_update_toc : IExtensible
  {
    public m_task_update_toc() {}
    
    /// <summary>
    /// Never null; deserialization appends, so reusing an instance accumulates items.
    /// </summary>
    private readonly List<t_task_update_item> _state_update = new List<t_task_update_item>();
    [global::ProtoBuf.ProtoMember(1, Name=@"state_update", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_task_update_item> state_update
    {
      get { return _state_update; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
