/*
 * Protobuf-net message carrying just a required stage number under tag 1. It is always written, so
 * even stage 0 produces a two-byte payload: one tag byte and one value byte.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_tower_team_tos")]
  [Serializable]
  public class m_tower_team_tos : IExtensible
  {
    public m_tower_team_tos() {}
    
    private int _stage;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage
    {
      get { return _stage; }
      set { _stage = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
