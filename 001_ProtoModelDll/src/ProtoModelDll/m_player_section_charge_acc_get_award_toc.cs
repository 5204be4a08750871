/*
 * Defines a protobuf-net message that returns a required int result in field 1 and a required
 * t_section_charge_state sub-message in field 2.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_section_charge_acc_get_award_toc")]
  [Serializable]
  public class m_player_section_charge_acc_get_award_toc : IExtensible
  {
    public m_player_section_charge_acc_get_award_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Null until set. The t_section_charge_state is encoded as a nested length-prefixed message,
    /// so its own fields and tags are defined in that class and not here.
    /// </summary>
    private t_section_charge_state _sec_charge_state = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"sec_charge_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
