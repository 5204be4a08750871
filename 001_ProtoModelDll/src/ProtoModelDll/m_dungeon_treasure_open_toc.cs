/*
 * Defines the protobuf-net contract m_dungeon_treasure_open_toc: required ints result and
 * treasure_id on fields 1 and 2, a repeated p_player list on field 3 and a repeated int list,
 * treasure_id_got, on field 4.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_dungeon_treasure_open_toc")]
  [Serializable]
  public class m_dungeon_treasure_open_toc : IExtensible
  {
    public m_dungeon_treasure_open_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _treasure_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"treasure_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int treasure_id
    {
      get { return _treasure_id; }
      set { _treasure_id = value; }
    }
    private readonly List<p_player> _player = new List<p_player>();
    [global::ProtoBuf.ProtoMember(3, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player
    {
      get { return _player; }
    }
  
    /// <summary>
    /// Not packed, so each id is written as tag byte 0x20 followed by its varint; ids [1, 2] encode
    /// as 0x20 0x01 0x20 0x02, and an empty list writes nothing.
    /// </summary>
    private readonly List<int> _treasure_id_got = new List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"treasure_id_got", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> treasure_id_got
    {
      get { return _treasure_id_got; }
    }
  
    /// <summary>
    /// Holds undeclared fields so they survive a read and re-serialize.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
