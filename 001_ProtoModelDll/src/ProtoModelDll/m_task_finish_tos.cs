/*
 * Protobuf-net message holding one required task id under tag 1. It is written even when it is 0,
 * and a negative id would expand to ten varint bytes.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_task_finish_tos")]
  [Serializable]
  public class m_task_finish_tos : IExtensible
  {
    public m_task_finish_tos() {}
    
    private int _task_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
