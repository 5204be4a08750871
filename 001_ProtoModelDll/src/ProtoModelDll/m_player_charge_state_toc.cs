/*
 * Carries one required nested t_charge_state under tag 1; m_player_charge_cont_award_toc carries
 * the same type as a list.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_charge_state_toc")]
  [Serializable]
  public class m_player_charge_state_toc : IExtensible
  {
    public m_player_charge_state_toc() {}
    
    /// <summary>
    /// Starts as null and is filled only by a caller or by deserialization, because nothing in this
    /// class creates a default instance.
    /// </summary>
    private t_charge_state _charge_state = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"charge_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public t_charge_state charge_state
    {
      get { return _charge_state; }
      set { _charge_state = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
