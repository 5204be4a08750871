/*
 * Wraps a single t_player_sign_state in field 1 as a protobuf-net message.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_sign_state_toc")]
  [Serializable]
  public class m_player_sign_state_toc : IExtensible
  {
    public m_player_sign_state_toc() {}
    
    /// <summary>
    /// A single sub-message here, where the sign messages above carry lists of t_player_sign_state.
    /// It is null until set or decoded.
    /// </summary>
    private t_player_sign_state _sign_state = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"sign_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public t_player_sign_state sign_state
    {
      get { return _sign_state; }
      set { _sign_state = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
