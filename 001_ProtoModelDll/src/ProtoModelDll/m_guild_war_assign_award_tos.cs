/*
 * Sends two required integers, player_id and award_id, as protobuf-net tags 1 and 2. Both are
 * always written because of IsRequired, so a zero value still appears on the wire.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_war_assign_award_tos")]
  [Serializable]
  public class m_guild_war_assign_award_tos : IExtensible
  {
    public m_guild_war_assign_award_tos() {}
    
    private int _player_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// Tag 2 identifies this field on the wire. Renaming the property has no effect on the wire,
    /// but changing the number breaks compatibility with the peer's schema.
    /// </summary>
    private int _award_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"award_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int award_id
    {
      get { return _award_id; }
      set { _award_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
