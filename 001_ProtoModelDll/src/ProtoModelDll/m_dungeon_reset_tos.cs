/*
 * Carries one required int, dungeon_id, on field 1 for the m_dungeon_reset_tos contract; a
 * dungeon_id of 5 encodes as the two bytes 0x08 0x05.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_dungeon_reset_tos")]
  [Serializable]
  public class m_dungeon_reset_tos : IExtensible
  {
    public m_dungeon_reset_tos() {}
    
    private int _dungeon_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
