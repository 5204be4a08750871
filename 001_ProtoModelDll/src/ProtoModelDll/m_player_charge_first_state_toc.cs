/*
 * Carries one required integer, state, under tag 1, which protobuf-net writes even when it is 0.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_charge_first_state_toc")]
  [Serializable]
  public class m_player_charge_first_state_toc : IExtensible
  {
    public m_player_charge_first_state_toc() {}
    
    /// <summary>
    /// Any int value round-trips, because this class defines no allowed set of states.
    /// </summary>
    private int _state;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
