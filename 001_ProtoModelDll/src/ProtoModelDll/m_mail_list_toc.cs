/*
 * Wraps a repeated list of t_mail_one entries under tag 1; m_mail_has_new_toc carries the same
 * element type as a single value.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_mail_list_toc")]
  [Serializable]
  public class m_mail_list_toc : IExtensible
  {
    public m_mail_list_toc() {}
    
    /// <summary>
    /// The field is not required, so an empty list encodes as zero bytes and decodes back to an
    /// empty, non-null list.
    /// </summary>
    private readonly List<t_mail_one> _mail_list = new List<t_mail_one>();
    [global::ProtoBuf.ProtoMember(1, Name=@"mail_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_mail_one> mail_list
    {
      get { return _mail_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
