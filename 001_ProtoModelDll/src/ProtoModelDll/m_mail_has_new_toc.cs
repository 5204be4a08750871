/*
 * Carries one required nested t_mail_one under tag 1, which protobuf-net writes with
 * DataFormat.Default.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_mail_has_new_toc")]
  [Serializable]
  public class m_mail_has_new_toc : IExtensible
  {
    public m_mail_has_new_toc() {}
    
    /// <summary>
    /// Starts as null, and nothing in this class creates a t_mail_one, so a caller must assign one
    /// before serializing.
    /// </summary>
    private t_mail_one _mail = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public t_mail_one mail
    {
      get { return _mail; }
      set { _mail = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
