/*
 * Protobuf-net message that returns a result code and a task id together with two repeated lists:
 * p_player entries under tag 3 and t_task entries under tag 4. The integers are required and
 * always written. Both lists are getter-only, never null, and simply empty when no elements were
 * sent.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_task_finish_toc")]
  [Serializable]
  public class m_task_finish_toc : IExtensible
  {
    public m_task_finish_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _task_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }
    /// <summary>
    /// Elements are nested messages written one per tag-3 record; order on the wire matches list
    /// order and is kept on deserialization.
    /// </summary>
    private readonly List<p_player> _player_change = new List<p_player>();
    [global::ProtoBuf.ProtoMember(3, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
  
    private readonly List<t_task> _task_list = new List<t_task>();
    [global::ProtoBuf.ProtoMember(4, Name=@"task_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_task> task_list
    {
      get { return _task_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
