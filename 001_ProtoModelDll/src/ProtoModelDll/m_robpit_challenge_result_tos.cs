/*
 * Holds two required ints as a protobuf-net message, battle_result in field 1 and check_sum in
 * field 2.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_robpit_challenge_result_tos")]
  [Serializable]
  public class m_robpit_challenge_result_tos : IExtensible
  {
    public m_robpit_challenge_result_tos() {}
    
    private int _battle_result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"battle_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battle_result
    {
      get { return _battle_result; }
      set { _battle_result = value; }
    }
    /// <summary>
    /// Only stored and serialized here; nothing in this class computes or verifies it. As a signed
    /// int written as a plain varint, a negative value takes ten bytes.
    /// </summary>
    private int _check_sum;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"check_sum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int check_sum
    {
      get { return _check_sum; }
      set { _check_sum = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
