/*
 * Holds a single required award_id int in field 1 as a protobuf-net message.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_rank_activity_get_rank_award_tos")]
  [Serializable]
  public class m_rank_activity_get_rank_award_tos : IExtensible
  {
    public m_rank_activity_get_rank_award_tos() {}
    
    /// <summary>
    /// Written as a varint even when it is 0, because IsRequired stops protobuf-net from skipping
    /// default values.
    /// </summary>
    private int _award_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"award_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int award_id
    {
      get { return _award_id; }
      set { _award_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
