/*
 * Holds three required integers, result, defend_id and forbid_attack, as tags 1 to 3. Protobuf-net
 * writes all three on every serialization, zeros included, and keeps unrecognised tags in
 * extensionObject.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_war_forbid_attack_toc")]
  [Serializable]
  public class m_guild_war_forbid_attack_toc : IExtensible
  {
    public m_guild_war_forbid_attack_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Here defend_id uses tag 2, while m_guild_war_break_tos puts the same name at tag 1. Tags
    /// belong to each message, so a shared name does not mean a shared layout.
    /// </summary>
    private int _defend_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"defend_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defend_id
    {
      get { return _defend_id; }
      set { _defend_id = value; }
    }
    /// <summary>
    /// The value is stored as a plain int rather than a bool, so any 32-bit value round-trips, and
    /// this class places no range on it.
    /// </summary>
    private int _forbid_attack;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"forbid_attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int forbid_attack
    {
      get { return _forbid_attack; }
      set { _forbid_attack = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
