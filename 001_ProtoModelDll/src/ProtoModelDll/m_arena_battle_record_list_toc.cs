/*
 * Wraps a single repeated field of t_arena_battle_record entries on field number 1 for the
 * m_arena_battle_record_list_toc contract.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_arena_battle_record_list_toc")]
  [Serializable]
  public class m_arena_battle_record_list_toc : IExtensible
  {
    public m_arena_battle_record_list_toc() {}
    
    /// <summary>
    /// Readonly and getter-only, so deserialization appends into this list; each entry is written
    /// as its own length-prefixed field 1, and an empty list writes nothing.
    /// </summary>
    private readonly List<t_arena_battle_record> _battle_records = new List<t_arena_battle_record>();
    [global::ProtoBuf.ProtoMember(1, Name=@"battle_records", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_arena_battle_record> battle_records
    {
      get { return _battle_records; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
