/*
 * Protobuf-net message holding only a result code under tag 1. Because it is marked required, it
 * is written even when it is zero, so the serialized payload is never empty.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_robpit_giveup_toc")]
  [Serializable]
  public class m_robpit_giveup_toc : IExtensible
  {
    public m_robpit_giveup_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
