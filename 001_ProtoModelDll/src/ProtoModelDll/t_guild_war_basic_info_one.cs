/*
 * Four required ints under tags 1 to 4: defend_id, buff_id, max_player and buff_id2.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_guild_war_basic_info_one")]
  [Serializable]
  public class t_guild_war_basic_info_one : IExtensible
  {
    public t_guild_war_basic_info_one() {}
    
    private int _defend_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"defend_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defend_id
    {
      get { return _defend_id; }
      set { _defend_id = value; }
    }
    private int _buff_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"buff_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buff_id
    {
      get { return _buff_id; }
      set { _buff_id = value; }
    }
    private int _max_player;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"max_player", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_player
    {
      get { return _max_player; }
      set { _max_player = value; }
    }
    /// <summary>
    /// buff_id2 is a separate tag-4 field with no link to buff_id; protobuf-net writes fields in
    /// tag order, so buff_id2 follows max_player on the wire.
    /// </summary>
    private int _buff_id2;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"buff_id2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buff_id2
    {
      get { return _buff_id2; }
      set { _buff_id2 = value; }
    }
    /// <summary>
    /// Keeps unknown tags for the next write.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
