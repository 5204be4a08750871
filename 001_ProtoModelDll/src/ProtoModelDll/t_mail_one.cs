/*
 * Defines the protobuf-net message t_mail_one. It has required scalar fields under tags 1 to 6 and
 * 8 to 11, plus a repeated list of t_mail_goods_one under tag 7. protobuf-net sets the scalars
 * through their setters and fills the list in place. Unknown tags are kept in the extension object
 * so they survive a round trip. The type carries no logic, and its wire layout depends only on the
 * tag numbers.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_mail_one")]
  [Serializable]
  public class t_mail_one : IExtensible
  {
    public t_mail_one() {}
    
    private int _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The three strings start as null, while the ints start at 0; set the strings before
    /// serializing.
    /// </summary>
    private string _from = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string from
    {
      get { return _from; }
      set { _from = value; }
    }
    private string _title = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    private string _content = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    private int _gold;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gold
    {
      get { return _gold; }
      set { _gold = value; }
    }
    private int _coin;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int coin
    {
      get { return _coin; }
      set { _coin = value; }
    }
    /// <summary>
    /// The list is readonly and has no setter, so it always exists, possibly empty. Deserializing
    /// adds decoded items to this same instance, so reusing a t_mail_one for a second decode
    /// appends to the items already there. Clear the list first if that is not wanted.
    /// </summary>
    private readonly List<t_mail_goods_one> _mail_goods = new List<t_mail_goods_one>();
    /// <summary>
    /// Not marked required. An empty list writes nothing for tag 7, and each element is written as
    /// its own tag-7 entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"mail_goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_mail_goods_one> mail_goods
    {
      get { return _mail_goods; }
    }
  
    private int _is_read;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"is_read", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int is_read
    {
      get { return _is_read; }
      set { _is_read = value; }
    }
    private int _expire_time;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"expire_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expire_time
    {
      get { return _expire_time; }
      set { _expire_time = value; }
    }
    private int _send_time;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = true, Name=@"send_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int send_time
    {
      get { return _send_time; }
      set { _send_time = value; }
    }
    private int _mail_type;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = true, Name=@"mail_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mail_type
    {
      get { return _mail_type; }
      set { _mail_type = value; }
    }
    /// <summary>
    /// Filled by Extensible.GetExtensionObject on demand with tags this class does not declare.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
