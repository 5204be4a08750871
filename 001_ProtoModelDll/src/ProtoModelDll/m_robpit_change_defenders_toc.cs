/*
 * Protobuf-net message pairing a required result code under tag 1 with a repeated list of hero ids
 * under tag 2. Both use plain varint encoding, so a result of 300 takes two bytes while any
 * negative value takes ten.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_robpit_change_defenders_toc")]
  [Serializable]
  public class m_robpit_change_defenders_toc : IExtensible
  {
    public m_robpit_change_defenders_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Read-only and created with the object, so the list is never null. Deserialization adds to
    /// it, so merging into a used instance appends rather than replaces.
    /// </summary>
    private readonly List<int> _hero_ids = new List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"hero_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> hero_ids
    {
      get { return _hero_ids; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
