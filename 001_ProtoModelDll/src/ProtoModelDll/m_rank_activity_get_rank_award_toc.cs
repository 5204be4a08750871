/*
 * Defines a protobuf-net message that carries required result and award_id ints and a repeated
 * p_player list in field 3.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_rank_activity_get_rank_award_toc")]
  [Serializable]
  public class m_rank_activity_get_rank_award_toc : IExtensible
  {
    public m_rank_activity_get_rank_award_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Has the same name as field 1 of m_rank_activity_get_rank_award_tos, but uses tag 2 here.
    /// </summary>
    private int _award_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"award_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int award_id
    {
      get { return _award_id; }
      set { _award_id = value; }
    }
    /// <summary>
    /// A readonly list exposed without a setter. Decoded entries are appended, and an empty list
    /// produces no bytes.
    /// </summary>
    private readonly List<p_player> _player_change = new List<p_player>();
    [global::ProtoBuf.ProtoMember(3, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
