/*
 * Protobuf-net message holding one required string, notice, as field 1.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_change_notice_tos")]
  [Serializable]
  public class m_guild_change_notice_tos : IExtensible
  {
    public m_guild_change_notice_tos() {}
    
    private string _notice;
    /// <summary>
    /// Encoded as key 0A, then a varint byte length, then the UTF-8 bytes; "hi" becomes 0A 02 68
    /// 69.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string notice
    {
      get { return _notice; }
      set { _notice = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
