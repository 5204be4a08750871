/*
 * Defines the protobuf-net contract m_dungeon_farm_tos: required ints dungeon_id on field 1 and
 * times on field 2.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_dungeon_farm_tos")]
  [Serializable]
  public class m_dungeon_farm_tos : IExtensible
  {
    public m_dungeon_farm_tos() {}
    
    private int _dungeon_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    private int _times;
    /// <summary>
    /// Written even at 0; times = 10 encodes as tag 0x10 then 0x0A, and a negative value is
    /// sign-extended to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
