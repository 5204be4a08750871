/*
 * Combines three required integers, result, compose_id and goods_id, with a repeated p_player
 * list. goods_id is declared after the list but carries tag 4 while the list carries tag 3. The
 * tags, not the order of declaration, fix what each field means on the wire.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_compose_toc")]
  [Serializable]
  public class m_goods_compose_toc : IExtensible
  {
    public m_goods_compose_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _compose_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int compose_id
    {
      get { return _compose_id; }
      set { _compose_id = value; }
    }
    /// <summary>
    /// This list starts empty and is never replaced. Deserializing into an existing instance adds
    /// entries to whatever the list already holds.
    /// </summary>
    private readonly List<p_player> _player_change = new List<p_player>();
    [global::ProtoBuf.ProtoMember(3, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
  
    /// <summary>
    /// Tag 4 must not change, because any peer that encodes this contract relies on the number and
    /// not on the field name.
    /// </summary>
    private int _goods_id;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
