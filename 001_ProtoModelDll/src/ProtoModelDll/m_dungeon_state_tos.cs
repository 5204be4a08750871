/*
 * Declares no fields for the m_dungeon_state_tos contract and keeps only unknown ones in its
 * extension slot.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_dungeon_state_tos")]
  [Serializable]
  public class m_dungeon_state_tos : IExtensible
  {
    public m_dungeon_state_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
