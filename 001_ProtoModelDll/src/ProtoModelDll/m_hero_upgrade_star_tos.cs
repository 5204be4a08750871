/*
 * Sends a required hero_id together with a repeated list of p_goods_list entries under tag 2
 * through protobuf-net.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_hero_upgrade_star_tos")]
  [Serializable]
  public class m_hero_upgrade_star_tos : IExtensible
  {
    public m_hero_upgrade_star_tos() {}
    
    private int _hero_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    /// <summary>
    /// The property has no setter, so callers fill it by adding to the existing list. Each element
    /// becomes a separate tag-2 record, and an empty list sends only hero_id.
    /// </summary>
    private readonly List<p_goods_list> _goods_list = new List<p_goods_list>();
    [global::ProtoBuf.ProtoMember(2, Name=@"goods_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_goods_list> goods_list
    {
      get { return _goods_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
