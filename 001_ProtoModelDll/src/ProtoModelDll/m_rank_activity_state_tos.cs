/*
 * Carries one required int, activity_id, in field 1 as a protobuf-net message.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_rank_activity_state_tos")]
  [Serializable]
  public class m_rank_activity_state_tos : IExtensible
  {
    public m_rank_activity_state_tos() {}
    
    /// <summary>
    /// Shares its name with field 2 of m_rank_activity_state_toc, but the tags differ, so each
    /// message decodes only its own layout.
    /// </summary>
    private int _activity_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int activity_id
    {
      get { return _activity_id; }
      set { _activity_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
