/*
 * Declares no fields, so serializing it produces zero bytes apart from any captured extension
 * fields, and the type itself is the message.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_lucky_wheel_turn_tos")]
  [Serializable]
  public class m_lucky_wheel_turn_tos : IExtensible
  {
    public m_lucky_wheel_turn_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
