/*
 * Protobuf-net message that reports a result code, a tree id and a pit id, followed by a list of
 * t_robpit_pit_state entries. The three integers are required and always written, so a zero is
 * sent explicitly rather than omitted. The list may be empty, and then it contributes nothing.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_robpit_occupy_toc")]
  [Serializable]
  public class m_robpit_occupy_toc : IExtensible
  {
    public m_robpit_occupy_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _tree_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"tree_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tree_id
    {
      get { return _tree_id; }
      set { _tree_id = value; }
    }
    private int _pit_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"pit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pit_id
    {
      get { return _pit_id; }
      set { _pit_id = value; }
    }
    /// <summary>
    /// Each element becomes its own tag-4 length-delimited record; deserializing into an existing
    /// instance appends to whatever the list already holds.
    /// </summary>
    private readonly List<t_robpit_pit_state> _pit_state_list = new List<t_robpit_pit_state>();
    [global::ProtoBuf.ProtoMember(4, Name=@"pit_state_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_robpit_pit_state> pit_state_list
    {
      get { return _pit_state_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
