/*
 * Carries one required integer, buff_id, under tag 1, which protobuf-net always writes. Fields
 * from a newer schema survive a read-then-write round trip through extensionObject.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_war_attacker_buff_buy_tos")]
  [Serializable]
  public class m_guild_war_attacker_buff_buy_tos : IExtensible
  {
    public m_guild_war_attacker_buff_buy_tos() {}
    
    /// <summary>
    /// A default-constructed instance sends buff_id as 0, because required fields are written even
    /// at their default.
    /// </summary>
    private int _buff_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buff_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buff_id
    {
      get { return _buff_id; }
      set { _buff_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
