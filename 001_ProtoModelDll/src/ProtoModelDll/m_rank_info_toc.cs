/*
 * Declares a protobuf-net message with required result and rank_id ints, a single t_rank_info in
 * field 3 and a repeated t_rank_info list in field 4.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_rank_info_toc")]
  [Serializable]
  public class m_rank_info_toc : IExtensible
  {
    public m_rank_info_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _rank_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"rank_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank_id
    {
      get { return _rank_id; }
      set { _rank_id = value; }
    }
    /// <summary>
    /// A lone entry kept apart from the list. It starts null and is neither linked to nor checked
    /// against the rank_info entries.
    /// </summary>
    private t_rank_info _player_rank_info = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"player_rank_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public t_rank_info player_rank_info
    {
      get { return _player_rank_info; }
      set { _player_rank_info = value; }
    }
    /// <summary>
    /// Repeated t_rank_info entries, each a length-prefixed nested message. The list keeps the
    /// order in which entries were added or decoded.
    /// </summary>
    private readonly List<t_rank_info> _rank_info = new List<t_rank_info>();
    [global::ProtoBuf.ProtoMember(4, Name=@"rank_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_rank_info> rank_info
    {
      get { return _rank_info; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
