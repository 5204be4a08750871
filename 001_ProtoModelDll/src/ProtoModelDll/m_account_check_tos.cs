/*
 * Defines the protobuf-net contract m_account_check_tos: strings accid, timestamp and safecode on
 * fields 1 to 3 and ints reconnect and server_id on fields 4 and 5, all required, plus an
 * extension slot for undeclared fields.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_account_check_tos")]
  [Serializable]
  public class m_account_check_tos : IExtensible
  {
    public m_account_check_tos() {}
    
    private string _accid = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"accid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string accid
    {
      get { return _accid; }
      set { _accid = value; }
    }
    private string _timestamp = null;
    /// <summary>
    /// timestamp is a string here, as in m_account_auth_toc, while m_arena_challenge_toc carries
    /// its timestamp as an int, so values cannot be copied across without conversion.
    /// </summary>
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
    private int _reconnect;
    /// <summary>
    /// Written even when 0 because of IsRequired, so the encoded message always contains field 4.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"reconnect", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int reconnect
    {
      get { return _reconnect; }
      set { _reconnect = value; }
    }
    private int _server_id;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int server_id
    {
      get { return _server_id; }
      set { _server_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
