/*
 * Holds one required integer, treasure_id, as field 1 of a protobuf-net contract. Fields on the
 * wire that the contract does not declare are kept in extensionObject, so they survive a round
 * trip.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_dungeon_treasure_open_tos")]
  [Serializable]
  public class m_dungeon_treasure_open_tos : IExtensible
  {
    public m_dungeon_treasure_open_tos() {}
    
    private int _treasure_id;
    /// <summary>
    /// Because the member is required, it is written even when it is zero. It uses a plain varint,
    /// so a negative id would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"treasure_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int treasure_id
    {
      get { return _treasure_id; }
      set { _treasure_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
