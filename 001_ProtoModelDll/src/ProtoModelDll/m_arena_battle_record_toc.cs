/*
 * Defines the protobuf-net contract m_arena_battle_record_toc: a required int result on field 1
 * and a repeated p_battle_record list on field 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_arena_battle_record_toc")]
  [Serializable]
  public class m_arena_battle_record_toc : IExtensible
  {
    public m_arena_battle_record_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Not marked required: with zero records nothing is written for field 2, and a reader sees an
    /// empty list rather than null because the list is created with the object.
    /// </summary>
    private readonly List<p_battle_record> _battle_record = new List<p_battle_record>();
    [global::ProtoBuf.ProtoMember(2, Name=@"battle_record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_battle_record> battle_record
    {
      get { return _battle_record; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
