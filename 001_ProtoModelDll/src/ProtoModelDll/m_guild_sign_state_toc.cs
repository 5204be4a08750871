/*
 * Protobuf-net message holding one required int, sign_state, as field 1.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_sign_state_toc")]
  [Serializable]
  public class m_guild_sign_state_toc : IExtensible
  {
    public m_guild_sign_state_toc() {}
    
    private int _sign_state;
    /// <summary>
    /// Varint; sign_state = 1 is written as 08 01, and it is written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sign_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sign_state
    {
      get { return _sign_state; }
      set { _sign_state = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
