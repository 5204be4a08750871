/*
 * Defines the protobuf-net contract m_dungeon_finish_tos: required ints battle_result, dungeon_id
 * and star on fields 1, 2 and 4, and a required nested p_dungeon_battle_info on field 3.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_dungeon_finish_tos")]
  [Serializable]
  public class m_dungeon_finish_tos : IExtensible
  {
    public m_dungeon_finish_tos() {}
    
    private int _battle_result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"battle_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battle_result
    {
      get { return _battle_result; }
      set { _battle_result = value; }
    }
    private int _dungeon_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    /// <summary>
    /// Null until assigned; once set, it is written as a length-prefixed sub-message under tag byte
    /// 0x1A, that is (3 &lt;&lt; 3) | 2, after the varints of fields 1 and 2.
    /// </summary>
    private p_dungeon_battle_info _dungeon_battle_info = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"dungeon_battle_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public p_dungeon_battle_info dungeon_battle_info
    {
      get { return _dungeon_battle_info; }
      set { _dungeon_battle_info = value; }
    }
    /// <summary>
    /// Field 4 as a varint gets tag byte 0x20 and follows the nested block in the encoding.
    /// </summary>
    private int _star;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int star
    {
      get { return _star; }
      set { _star = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
