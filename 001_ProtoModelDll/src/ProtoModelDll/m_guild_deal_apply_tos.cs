/*
 * Protobuf-net message with two required ints: player_id as field 1 and deal_res as field 2.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_deal_apply_tos")]
  [Serializable]
  public class m_guild_deal_apply_tos : IExtensible
  {
    public m_guild_deal_apply_tos() {}
    
    private int _player_id;
    /// <summary>
    /// Key 08, then the varint; player_id = 7 gives 08 07.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private int _deal_res;
    /// <summary>
    /// Key 10; with player_id = 7 and deal_res = 1, the full message is 08 07 10 01.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"deal_res", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int deal_res
    {
      get { return _deal_res; }
      set { _deal_res = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
