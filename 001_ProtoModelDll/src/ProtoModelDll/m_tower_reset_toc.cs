/*
 * Protobuf-net message returning a required result code and a repeated list of m_tower_info_toc
 * messages under tag 2. Each nested element carries that class's own stage, state, reset_times and
 * hero and monster lists.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_tower_reset_toc")]
  [Serializable]
  public class m_tower_reset_toc : IExtensible
  {
    public m_tower_reset_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Never null; an empty list adds nothing after the result field.
    /// </summary>
    private readonly List<m_tower_info_toc> _tower_info = new List<m_tower_info_toc>();
    [global::ProtoBuf.ProtoMember(2, Name=@"tower_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<m_tower_info_toc> tower_info
    {
      get { return _tower_info; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
