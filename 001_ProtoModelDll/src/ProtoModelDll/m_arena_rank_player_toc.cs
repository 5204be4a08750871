/*
 * Defines the protobuf-net contract m_arena_rank_player_toc: a required int result on field 1 and
 * a repeated t_arena_target list on field 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_arena_rank_player_toc")]
  [Serializable]
  public class m_arena_rank_player_toc : IExtensible
  {
    public m_arena_rank_player_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// The property is named arena_rank_player, but its element type is t_arena_target rather than
    /// the t_arena_rank_player used in m_arena_rank_list_toc, so the two lists are not
    /// interchangeable.
    /// </summary>
    private readonly List<t_arena_target> _arena_rank_player = new List<t_arena_target>();
    [global::ProtoBuf.ProtoMember(2, Name=@"arena_rank_player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_arena_target> arena_rank_player
    {
      get { return _arena_rank_player; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
