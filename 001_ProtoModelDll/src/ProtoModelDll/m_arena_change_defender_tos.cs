/*
 * Wraps a repeated int list, hero_ids, on field 1 for the m_arena_change_defender_tos contract.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_arena_change_defender_tos")]
  [Serializable]
  public class m_arena_change_defender_tos : IExtensible
  {
    public m_arena_change_defender_tos() {}
    
    /// <summary>
    /// Not packed, so each id is written as tag byte 0x08 followed by its varint; three ids of 0 to
    /// 127 cost six bytes.
    /// </summary>
    private readonly List<int> _hero_ids = new List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"hero_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> hero_ids
    {
      get { return _hero_ids; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
