/*
 * Protobuf-net message whose sole field is a repeated list of t_task entries under tag 1, so an
 * instance with an empty list serializes to no bytes.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_task_list_toc")]
  [Serializable]
  public class m_task_list_toc : IExtensible
  {
    public m_task_list_toc() {}
    
    /// <summary>
    /// Getter-only, so the list is filled with Add before serializing.
    /// </summary>
    private readonly List<t_task> _task_list = new List<t_task>();
    [global::ProtoBuf.ProtoMember(1, Name=@"task_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_task> task_list
    {
      get { return _task_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
