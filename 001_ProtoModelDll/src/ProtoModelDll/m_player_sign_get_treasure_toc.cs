/*
 * Defines a protobuf-net message with a required result int, repeated lists of p_player and
 * t_player_sign_state, and a required treasure_id int in field 4.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_sign_get_treasure_toc")]
  [Serializable]
  public class m_player_sign_get_treasure_toc : IExtensible
  {
    public m_player_sign_get_treasure_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// A getter-only property over a readonly list. Deserialization adds entries rather than
    /// replacing the list, so a reused instance should be cleared first.
    /// </summary>
    private readonly List<p_player> _player_change = new List<p_player>();
    [global::ProtoBuf.ProtoMember(2, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
  
    /// <summary>
    /// Repeated sub-messages: two t_player_sign_state entries are written as two tag-3 records,
    /// each with its own length prefix.
    /// </summary>
    private readonly List<t_player_sign_state> _sign_state = new List<t_player_sign_state>();
    [global::ProtoBuf.ProtoMember(3, Name=@"sign_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_player_sign_state> sign_state
    {
      get { return _sign_state; }
    }
  
    /// <summary>
    /// Tag 4 comes after the two lists. Because it is required, a treasure_id of 0 is still
    /// written.
    /// </summary>
    private int _treasure_id;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"treasure_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int treasure_id
    {
      get { return _treasure_id; }
      set { _treasure_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
