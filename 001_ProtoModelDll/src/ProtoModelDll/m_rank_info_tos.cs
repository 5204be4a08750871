/*
 * Defines a protobuf-net message with one required int, rank_id, in field 1.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_rank_info_tos")]
  [Serializable]
  public class m_rank_info_tos : IExtensible
  {
    public m_rank_info_tos() {}
    
    /// <summary>
    /// Tag 1 here but tag 2 in m_rank_info_toc, because each message numbers its own fields.
    /// </summary>
    private int _rank_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"rank_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank_id
    {
      get { return _rank_id; }
      set { _rank_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
