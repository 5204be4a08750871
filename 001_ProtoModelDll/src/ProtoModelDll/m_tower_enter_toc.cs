/*
 * Protobuf-net message with three required integers, result, dungeon_id and battle_type, under
 * tags 1 to 3. Each one is written on every serialization, even when zero, using plain varint
 * encoding. Small non-negative values take two bytes each with their tag, so a message holding 0,
 * 5 and 1 is six bytes long.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_tower_enter_toc")]
  [Serializable]
  public class m_tower_enter_toc : IExtensible
  {
    public m_tower_enter_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _dungeon_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    private int _battle_type;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battle_type
    {
      get { return _battle_type; }
      set { _battle_type = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
