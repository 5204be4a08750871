/*
 * Defines the protobuf-net contract m_account_auth_toc: an int result, four strings (timestamp,
 * safecode, accid, uuid) and an int zone_id on field numbers 1 to 6, with fields the contract does
 * not declare kept in an extension object.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_account_auth_toc")]
  [Serializable]
  public class m_account_auth_toc : IExtensible
  {
    public m_account_auth_toc() {}
    
    private int _result;
    /// <summary>
    /// IsRequired makes protobuf-net write this varint even when it is 0; result 1 goes out as tag
    /// byte 0x08 then 0x01, while a negative value is sign-extended and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Null until assigned or read from the stream; strings travel length-prefixed, here under tag
    /// byte 0x12.
    /// </summary>
    private string _timestamp = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private string _safecode = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"safecode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string safecode
    {
      get { return _safecode; }
      set { _safecode = value; }
    }
    private string _accid = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"accid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string accid
    {
      get { return _accid; }
      set { _accid = value; }
    }
    private string _uuid = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string uuid
    {
      get { return _uuid; }
      set { _uuid = value; }
    }
    private int _zone_id;
    /// <summary>
    /// Field 6 gets tag byte 0x30, that is (6 &lt;&lt; 3) | 0 for a varint; peers match on this
    /// number, not on the property name.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"zone_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int zone_id
    {
      get { return _zone_id; }
      set { _zone_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
