/*
 * Carries only a t_section_charge_state in field 1 as a protobuf-net message; this is the same
 * type that m_player_section_charge_acc_get_award_toc carries in field 2.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_section_charge_acc_toc")]
  [Serializable]
  public class m_player_section_charge_acc_toc : IExtensible
  {
    public m_player_section_charge_acc_toc() {}
    
    /// <summary>
    /// Null until it is assigned or decoded, so code that reads it from an instance that was never
    /// filled gets null.
    /// </summary>
    private t_section_charge_state _sec_charge_state = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"sec_charge_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public t_section_charge_state sec_charge_state
    {
      get { return _sec_charge_state; }
      set { _sec_charge_state = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
