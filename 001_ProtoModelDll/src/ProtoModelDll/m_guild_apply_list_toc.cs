/*
 * Pairs a required integer result with a repeated t_guild_apply_list_one list at tag 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_apply_list_toc")]
  [Serializable]
  public class m_guild_apply_list_toc : IExtensible
  {
    public m_guild_apply_list_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// This list is readonly and never null. Its elements are encoded in list order as
    /// length-delimited entries.
    /// </summary>
    private readonly List<t_guild_apply_list_one> _apply_list = new List<t_guild_apply_list_one>();
    [global::ProtoBuf.ProtoMember(2, Name=@"apply_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_guild_apply_list_one> apply_list
    {
      get { return _apply_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
