/*
 * Holds a single required integer, dungeon_type, at tag 1. Because the member is required, a zero
 * value is still serialized.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_dungeon_treasure_state_tos")]
  [Serializable]
  public class m_dungeon_treasure_state_tos : IExtensible
  {
    public m_dungeon_treasure_state_tos() {}
    
    private int _dungeon_type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"dungeon_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dungeon_type
    {
      get { return _dungeon_type; }
      set { _dungeon_type = value; }
    }
    /// <summary>
    /// Extensible.GetExtensionObject fills this field only when asked to create it. It stays null
    /// until then.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
