/*
 * Sends one required integer, day, at tag 1 as a plain varint.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_day_login_get_gift_tos")]
    public class m_day_login_get_gift_tos : IExtensible
    { 
        private int _day;
        /// <summary>
        /// day = 3 encodes as 08 03, and zero is still written because the field is required.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int day
        {
            get { return _day; }
            set { _day = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
