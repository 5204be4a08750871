/*
 * Reports a required result and id, a repeated p_player list under tag 3, and a required is_del
 * value under tag 5. No member uses tag 4, so a tag-4 field arriving from the peer is stored in
 * extensionObject instead of a property.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_mail_get_attachment_toc")]
  [Serializable]
  public class m_mail_get_attachment_toc : IExtensible
  {
    public m_mail_get_attachment_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The list is getter-only, so decoding appends one entry per tag-3 record and leaves it empty
    /// when none arrive.
    /// </summary>
    private readonly List<p_player> _player = new List<p_player>();
    [global::ProtoBuf.ProtoMember(3, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player
    {
      get { return _player; }
    }
  
    /// <summary>
    /// Stored as an int, not a bool, so the class accepts any value and enforces no 0-or-1 rule.
    /// </summary>
    private int _is_del;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"is_del", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int is_del
    {
      get { return _is_del; }
      set { _is_del = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
