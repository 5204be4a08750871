/*
 * Sends a single required id under tag 1. Because it is required, an id of 0 is still written
 * rather than left out.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_mail_get_attachment_tos")]
  [Serializable]
  public class m_mail_get_attachment_tos : IExtensible
  {
    public m_mail_get_attachment_tos() {}
    
    /// <summary>
    /// The id is encoded as a varint, so small positive ids are compact: 100 fits in one value byte
    /// after the one-byte tag.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
