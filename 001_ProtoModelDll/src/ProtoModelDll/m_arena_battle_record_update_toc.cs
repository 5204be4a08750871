/*
 * Declares no fields for the m_arena_battle_record_update_toc contract, so only unknown fields
 * held in its extension slot can appear in its encoding.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_arena_battle_record_update_toc")]
  [Serializable]
  public class m_arena_battle_record_update_toc : IExtensible
  {
    public m_arena_battle_record_update_toc() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
