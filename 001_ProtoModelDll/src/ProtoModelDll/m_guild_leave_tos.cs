/*
 * Protobuf-net message with no fields; it serializes to zero bytes unless extension data is
 * present.
 */
using System;
using ProtoBuf;
namespace proto
{
  //退出公会
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_leave_tos")]
  [Serializable]
  public class m_guild_leave_tos : IExtensible
  {
    public m_guild_leave_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
