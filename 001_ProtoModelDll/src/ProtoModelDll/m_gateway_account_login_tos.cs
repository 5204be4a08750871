/*
 * Holds two required strings, accid at tag 1 and password at tag 2. Neither setter validates its
 * value.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_gateway_account_login_tos")]
  [Serializable]
  public class m_gateway_account_login_tos : IExtensible
  {
    public m_gateway_account_login_tos() {}
    
    private string _accid = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"accid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string accid
    {
      get { return _accid; }
      set { _accid = value; }
    }
    /// <summary>
    /// This field is null until the caller assigns it. The property reads and writes this field
    /// directly and adds no logic.
    /// </summary>
    private string _password = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string password
    {
      get { return _password; }
      set { _password = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
