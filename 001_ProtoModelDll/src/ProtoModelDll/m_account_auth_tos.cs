/*
 * Defines the protobuf-net contract m_account_auth_tos: strings auth_info, os, mac and imei plus
 * an int pid on field numbers 1 to 5, each marked required.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_account_auth_tos")]
  [Serializable]
  public class m_account_auth_tos : IExtensible
  {
    public m_account_auth_tos() {}
    
    private string _auth_info = null;
    /// <summary>
    /// A string is written with wire type 2, so field 1 gets tag byte 0x0A, then the UTF-8 byte
    /// length, then the bytes; a set empty string still writes 0x0A 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"auth_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string auth_info
    {
      get { return _auth_info; }
      set { _auth_info = value; }
    }
    private string _os = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string os
    {
      get { return _os; }
      set { _os = value; }
    }
    private int _pid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"pid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pid
    {
      get { return _pid; }
      set { _pid = value; }
    }
    private string _mac = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"mac", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string mac
    {
      get { return _mac; }
      set { _mac = value; }
    }
    private string _imei = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"imei", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string imei
    {
      get { return _imei; }
      set { _imei = value; }
    }
    /// <summary>
    /// Holds fields read from the stream that this contract does not declare, so the serializer
    /// writes them back out on the next serialize instead of dropping them.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
