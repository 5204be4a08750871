/*
 * Wraps one repeated field for protobuf-net: a list of t_lucky_wheel_state entries under tag 1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_lucky_wheel_state_toc")]
  [Serializable]
  public class m_lucky_wheel_state_toc : IExtensible
  {
    public m_lucky_wheel_state_toc() {}
    
    /// <summary>
    /// Nothing in this message is required, so an empty payload decodes to an instance whose list
    /// is empty, never null.
    /// </summary>
    private readonly List<t_lucky_wheel_state> _state = new List<t_lucky_wheel_state>();
    [global::ProtoBuf.ProtoMember(1, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_lucky_wheel_state> state
    {
      get { return _state; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
