/*
 * Wraps a single repeated t_dungeon_state list on field 1 for the m_dungeon_state_toc contract,
 * the same element type that m_dungeon_farm_toc and m_dungeon_finish_toc carry on fields 6 and 7.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_dungeon_state_toc")]
  [Serializable]
  public class m_dungeon_state_toc : IExtensible
  {
    public m_dungeon_state_toc() {}
    
    private readonly List<t_dungeon_state> _dungeon_state = new List<t_dungeon_state>();
    [global::ProtoBuf.ProtoMember(1, Name=@"dungeon_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_dungeon_state> dungeon_state
    {
      get { return _dungeon_state; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
