/*
 * Holds three required integers, day, charge_gold and today_end_time at tags 1 to 3, and a
 * repeated t_day_login_gift_state list at tag 4. The integers appear every time, while the list
 * appears only when it is non-empty. Being getter-only, the list is filled in place and never
 * swapped for another instance.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_day_login_state_toc")]
    public class m_day_login_state_toc : IExtensible
    { 
        private int _day;
        [ProtoMember(1, IsRequired = true, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int day
        {
            get { return _day; }
            set { _day = value; }
        }

        private int _charge_gold;
        [ProtoMember(2, IsRequired = true, Name=@"charge_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int charge_gold
        {
            get { return _charge_gold; }
            set { _charge_gold = value; }
        }

        private int _today_end_time;
        /// <summary>
        /// Stored as a 32-bit int, so a value such as 1,000,000,000 takes five varint bytes after
        /// key 0x18.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"today_end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int today_end_time
        {
            get { return _today_end_time; }
            set { _today_end_time = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Key 0x22 precedes each gift-state record, and because the list is getter-only, decoding
        /// adds to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<t_day_login_gift_state> _gift_state = new global::System.Collections.Generic.List<t_day_login_gift_state>();
        [ProtoMember(4, Name=@"gift_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<t_day_login_gift_state> gift_state
        {
            get { return _gift_state; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
