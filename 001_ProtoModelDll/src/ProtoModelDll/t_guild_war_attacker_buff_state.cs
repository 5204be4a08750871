/*
 * Pairs a buff id under tag 1 with an int rest_time under tag 2, both required and written as
 * varints.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_guild_war_attacker_buff_state")]
  [Serializable]
  public class t_guild_war_attacker_buff_state : IExtensible
  {
    public t_guild_war_attacker_buff_state() {}
    
    private int _buff_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buff_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buff_id
    {
      get { return _buff_id; }
      set { _buff_id = value; }
    }
    /// <summary>
    /// Signed, so a negative value is carried as is and takes ten bytes on the wire.
    /// </summary>
    private int _rest_time;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"rest_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rest_time
    {
      get { return _rest_time; }
      set { _rest_time = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
