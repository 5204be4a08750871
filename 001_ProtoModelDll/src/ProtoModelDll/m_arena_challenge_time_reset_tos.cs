/*
 * Declares no fields for the m_arena_challenge_time_reset_tos contract, so only unknown fields
 * held in its extension slot can appear in its encoding.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_arena_challenge_time_reset_tos")]
  [Serializable]
  public class m_arena_challenge_time_reset_tos : IExtensible
  {
    public m_arena_challenge_time_reset_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
