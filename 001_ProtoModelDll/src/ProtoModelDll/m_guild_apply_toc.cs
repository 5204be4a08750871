/*
 * Carries a protobuf-net message that pairs a required integer result with a list of t_guild_info
 * entries. The serializer fills result through its setter and adds entries to the list through the
 * getter, and the extension slot keeps any fields the class does not declare.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_apply_toc")]
  [Serializable]
  public class m_guild_apply_toc : IExtensible
  {
    public m_guild_apply_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// The list is created once and never replaced, so decoding appends into it and callers never
    /// see null. An empty list writes nothing for tag 2.
    /// </summary>
    private readonly List<t_guild_info> _guild_info = new List<t_guild_info>();
    [global::ProtoBuf.ProtoMember(2, Name=@"guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_guild_info> guild_info
    {
      get { return _guild_info; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
