/*
 * Returns a required result at tag 1 and a repeated p_player list at tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_day_login_get_gift_toc")]
    public class m_day_login_get_gift_toc : IExtensible
    { 
        private int _result;
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Each p_player record is written with key 0x12; with no entries only the result remains,
        /// which for result = 0 is just 08 00.
        /// </summary>
        private readonly global::System.Collections.Generic.List<p_player> _player_change = new global::System.Collections.Generic.List<p_player>();
        [ProtoMember(2, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<p_player> player_change
        {
            get { return _player_change; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
