/*
 * Reports one outcome through two required integers, result at tag 1 and activity_id at tag 2, and
 * three repeated lists: p_player at tag 3, t_daily_activity at tag 4 and t_daily_activity_state at
 * tag 5. The integers are written every time, while each list contributes records only when it has
 * entries. The lists have no setters, so code that fills or reads the message works on the
 * instances created with it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_daily_activity_finish_toc")]
    public class m_daily_activity_finish_toc : IExtensible
    { 
        private int _result;
        /// <summary>
        /// TwosComplement means a plain varint: result = 1 encodes as 08 01, but a negative result
        /// takes ten bytes after the key.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private int _activity_id;
        [ProtoMember(2, IsRequired = true, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Each p_player entry is written as a length-delimited record with key 0x1A.
        /// </summary>
        private readonly global::System.Collections.Generic.List<p_player> _player_change = new global::System.Collections.Generic.List<p_player>();
        [ProtoMember(3, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<p_player> player_change
        {
            get { return _player_change; }
        }

        /// <summary>
        /// Record key 0x22 precedes each t_daily_activity, and an empty list adds no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<t_daily_activity> _daily_activity_list = new global::System.Collections.Generic.List<t_daily_activity>();
        [ProtoMember(4, Name=@"daily_activity_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<t_daily_activity> daily_activity_list
        {
            get { return _daily_activity_list; }
        }

        /// <summary>
        /// Record key 0x2A, which is (5 &lt;&lt; 3) | 2, precedes each state entry, and entries go
        /// on the wire in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<t_daily_activity_state> _daily_activity_state = new global::System.Collections.Generic.List<t_daily_activity_state>();
        [ProtoMember(5, Name=@"daily_activity_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<t_daily_activity_state> daily_activity_state
        {
            get { return _daily_activity_state; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
