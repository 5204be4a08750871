/*
 * Wraps a single repeated t_arena_rank_player list on field 1 for the m_arena_rank_list_toc
 * contract; an empty list writes no bytes for that field.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_arena_rank_list_toc")]
  [Serializable]
  public class m_arena_rank_list_toc : IExtensible
  {
    public m_arena_rank_list_toc() {}
    
    private readonly List<t_arena_rank_player> _rank_players = new List<t_arena_rank_player>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rank_players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_arena_rank_player> rank_players
    {
      get { return _rank_players; }
    }
  
    /// <summary>
    /// Keeps fields the contract does not declare so they are written back on the next serialize.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
