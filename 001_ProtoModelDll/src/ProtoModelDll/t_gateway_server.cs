/*
 * Describes one gateway server: an int id, an IP string, an int port and a name string under tags
 * 1 to 4. The strings go on the wire as length-prefixed UTF-8 and the ints as varints.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_gateway_server")]
  [Serializable]
  public class t_gateway_server : IExtensible
  {
    public t_gateway_server() {}
    
    private int _server_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int server_id
    {
      get { return _server_id; }
      set { _server_id = value; }
    }
    /// <summary>
    /// Starts as null and keeps that value until it is set or filled from a message.
    /// </summary>
    private string _server_ip = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"server_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string server_ip
    {
      get { return _server_ip; }
      set { _server_ip = value; }
    }
    /// <summary>
    /// Any int passes through unchanged, including values outside 0 to 65535, because nothing here
    /// checks the range.
    /// </summary>
    private int _port;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int port
    {
      get { return _port; }
      set { _port = value; }
    }
    private string _server_name = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"server_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string server_name
    {
      get { return _server_name; }
      set { _server_name = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
