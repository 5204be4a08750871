/*
 * Protobuf-net message with a single required tree id under tag 1. It is always serialized, so an
 * unset instance still sends tree_id 0 rather than an empty message.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_robpit_pit_list_tos")]
  [Serializable]
  public class m_robpit_pit_list_tos : IExtensible
  {
    public m_robpit_pit_list_tos() {}
    
    private int _tree_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"tree_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tree_id
    {
      get { return _tree_id; }
      set { _tree_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
