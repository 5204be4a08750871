/*
 * Declares no fields, so an instance serializes to an empty payload unless unknown fields were
 * captured in extensionObject on an earlier read.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_be_disband_toc")]
  [Serializable]
  public class m_guild_be_disband_toc : IExtensible
  {
    public m_guild_be_disband_toc() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
