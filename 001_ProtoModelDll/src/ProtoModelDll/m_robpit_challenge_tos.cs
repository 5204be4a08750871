/*
 * Defines a protobuf-net message that carries required tree_id and pit_id ints plus a repeated
 * hero_ids int list. These are the same fields that m_robpit_challenge_toc carries at tags 2 to 4.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_robpit_challenge_tos")]
  [Serializable]
  public class m_robpit_challenge_tos : IExtensible
  {
    public m_robpit_challenge_tos() {}
    
    private int _tree_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"tree_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tree_id
    {
      get { return _tree_id; }
      set { _tree_id = value; }
    }
    private int _pit_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"pit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pit_id
    {
      get { return _pit_id; }
      set { _pit_id = value; }
    }
    /// <summary>
    /// Starts empty and cannot be replaced, so callers Add ids before serializing. An empty list
    /// writes nothing, and duplicate ids are written as given.
    /// </summary>
    private readonly List<int> _hero_ids = new List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"hero_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> hero_ids
    {
      get { return _hero_ids; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
