/*
 * Carries required result and battle_result ints and a repeated t_robpit_pit_state list in field 3
 * as a protobuf-net message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_robpit_challenge_result_toc")]
  [Serializable]
  public class m_robpit_challenge_result_toc : IExtensible
  {
    public m_robpit_challenge_result_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Held as an int; this class gives no meaning to particular values and does not check them.
    /// </summary>
    private int _battle_result;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"battle_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battle_result
    {
      get { return _battle_result; }
      set { _battle_result = value; }
    }
    /// <summary>
    /// Readonly and never null. Decoding adds one t_robpit_pit_state for each tag-3 record, so an
    /// instance reused for a second read accumulates entries.
    /// </summary>
    private readonly List<t_robpit_pit_state> _pit_state_list = new List<t_robpit_pit_state>();
    [global::ProtoBuf.ProtoMember(3, Name=@"pit_state_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_robpit_pit_state> pit_state_list
    {
      get { return _pit_state_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
