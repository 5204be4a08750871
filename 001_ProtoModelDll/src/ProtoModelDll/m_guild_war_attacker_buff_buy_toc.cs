/*
 * Returns an integer result plus two repeated collections for protobuf-net: p_player entries under
 * tag 2 and t_guild_war_attacker_buff_state entries under tag 3. Both collections are getter-only
 * and created with the object, so readers can iterate them without null checks even when the
 * payload carried none.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_war_attacker_buff_buy_toc")]
  [Serializable]
  public class m_guild_war_attacker_buff_buy_toc : IExtensible
  {
    public m_guild_war_attacker_buff_buy_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Each element is written as its own tag-2 record, and the order of the list follows the order
    /// on the wire.
    /// </summary>
    private readonly List<p_player> _player_change = new List<p_player>();
    [global::ProtoBuf.ProtoMember(2, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
  
    /// <summary>
    /// Follows the same pattern as player_change under tag 3. An empty list and an absent field
    /// decode to the same result.
    /// </summary>
    private readonly List<t_guild_war_attacker_buff_state> _buff_state = new List<t_guild_war_attacker_buff_state>();
    [global::ProtoBuf.ProtoMember(3, Name=@"buff_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_guild_war_attacker_buff_state> buff_state
    {
      get { return _buff_state; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
