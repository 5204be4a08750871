/*
 * Holds three required integers for protobuf-net: result, id and is_del under tags 1 to 3. All
 * three are written on every serialization.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_mail_read_toc")]
  [Serializable]
  public class m_mail_read_toc : IExtensible
  {
    public m_mail_read_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// id sits at tag 2 after result, the same order m_mail_get_attachment_toc uses for its first
    /// two fields.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Here is_del is tag 3, while m_mail_get_attachment_toc puts is_del at tag 5, so a shared name
    /// does not mean a shared position.
    /// </summary>
    private int _is_del;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"is_del", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int is_del
    {
      get { return _is_del; }
      set { _is_del = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
