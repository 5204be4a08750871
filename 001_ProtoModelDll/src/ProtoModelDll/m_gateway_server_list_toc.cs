/*
 * Wraps a repeated list of t_gateway_server messages at tag 1. Each entry is written as its own
 * length-delimited embedded message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_gateway_server_list_toc")]
  [Serializable]
  public class m_gateway_server_list_toc : IExtensible
  {
    public m_gateway_server_list_toc() {}
    
    /// <summary>
    /// The getter returns the live list, so callers fill it with Add rather than by assigning a new
    /// list.
    /// </summary>
    private readonly List<t_gateway_server> _server_list = new List<t_gateway_server>();
    [global::ProtoBuf.ProtoMember(1, Name=@"server_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_gateway_server> server_list
    {
      get { return _server_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
