/*
 * Holds a result code, a dungeon type and a repeated list of integer ids in one protobuf-net
 * contract. The two scalar fields are required, so they are written even at zero. The list repeats
 * field 3 once for each entry.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_dungeon_treasure_state_toc")]
  [Serializable]
  public class m_dungeon_treasure_state_toc : IExtensible
  {
    public m_dungeon_treasure_state_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _dungeon_type;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"dungeon_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dungeon_type
    {
      get { return _dungeon_type; }
      set { _dungeon_type = value; }
    }
    /// <summary>
    /// This field is readonly and never null, and the deserializer adds decoded ids to this same
    /// list. An empty list writes nothing, so a receiver cannot tell an empty list from a missing
    /// one.
    /// </summary>
    private readonly List<int> _treasure_id_got = new List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"treasure_id_got", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> treasure_id_got
    {
      get { return _treasure_id_got; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
