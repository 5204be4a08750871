/*
 * Protobuf-net message carrying a tree id, a reset_time integer and a list of pit states. tree_id
 * and reset_time are required varints written even when zero. pit_state_list repeats under tag 3
 * and is empty rather than null when nothing was received.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_robpit_pit_list_toc")]
  [Serializable]
  public class m_robpit_pit_list_toc : IExtensible
  {
    public m_robpit_pit_list_toc() {}
    
    private int _tree_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"tree_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tree_id
    {
      get { return _tree_id; }
      set { _tree_id = value; }
    }
    /// <summary>
    /// Stored as a 32-bit int with varint encoding; a large value such as 2,000,000,000 needs five
    /// bytes on the wire.
    /// </summary>
    private int _reset_time;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"reset_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int reset_time
    {
      get { return _reset_time; }
      set { _reset_time = value; }
    }
    private readonly List<t_robpit_pit_state> _pit_state_list = new List<t_robpit_pit_state>();
    [global::ProtoBuf.ProtoMember(3, Name=@"pit_state_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_robpit_pit_state> pit_state_list
    {
      get { return _pit_state_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
