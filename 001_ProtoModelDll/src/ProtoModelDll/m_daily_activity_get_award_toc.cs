/*
 * Returns a required result at tag 1, a repeated t_daily_activity_state list at tag 2 and a
 * repeated integer list award_id_list at tag 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_daily_activity_get_award_toc")]
    public class m_daily_activity_get_award_toc : IExtensible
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
        /// Key 0x12 precedes each length-delimited state record.
        /// </summary>
        private readonly global::System.Collections.Generic.List<t_daily_activity_state> _daily_activity_state = new global::System.Collections.Generic.List<t_daily_activity_state>();
        [ProtoMember(2, Name=@"daily_activity_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<t_daily_activity_state> daily_activity_state
        {
            get { return _daily_activity_state; }
        }

        /// <summary>
        /// The list is not packed, so each integer carries its own key: {5, 7} encodes as 18 05 18
        /// 07, and duplicates stay as separate entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _award_id_list = new global::System.Collections.Generic.List<int>();
        [ProtoMember(3, Name=@"award_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> award_id_list
        {
            get { return _award_id_list; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
