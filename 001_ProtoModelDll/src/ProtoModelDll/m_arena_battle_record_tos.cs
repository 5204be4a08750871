/*
 * Carries one required int, record_id, as a varint on field 1 for the m_arena_battle_record_tos
 * contract, plus an extension slot for undeclared fields.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_arena_battle_record_tos")]
  [Serializable]
  public class m_arena_battle_record_tos : IExtensible
  {
    public m_arena_battle_record_tos() {}
    
    private int _record_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"record_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int record_id
    {
      get { return _record_id; }
      set { _record_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
