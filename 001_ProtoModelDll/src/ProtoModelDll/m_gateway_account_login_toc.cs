/*
 * Holds an integer result, an integer timestamp and a string safecode, all required, at tags 1 to
 * 3. The integers use standard varint encoding, and the string is written as length-prefixed
 * UTF-8.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_gateway_account_login_toc")]
  [Serializable]
  public class m_gateway_account_login_toc : IExtensible
  {
    public m_gateway_account_login_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// This is a signed 32-bit field, so any value above Int32.MaxValue cannot be held here without
    /// overflowing.
    /// </summary>
    private int _timestamp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    /// <summary>
    /// This field is null until it is assigned. The setter does no checking, so callers decide what
    /// a null or empty value means.
    /// </summary>
    private string _safecode = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"safecode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string safecode
    {
      get { return _safecode; }
      set { _safecode = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
