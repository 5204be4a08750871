/*
 * Packs and unpacks the four header bytes, low byte first; Serialize replaces the caller's stream
 * with one holding only the header.
 */
using System;
using MyNet;

namespace mypacket
{
    /// <summary>
    /// 包头: type(UInt16) + body_size(UInt16, 整个包的长度, 含包头), 小端
    /// </summary>
    public class PacketBase
    {
        public const int HEADER_SIZE = 4;

        public UInt16 type;
        public UInt16 body_size;

        public void Serialize(ref ByteStream bs)
        {
            bs = new ByteStream(new byte[] { (byte)type, (byte)(type >> 8), (byte)body_size, (byte)(body_size >> 8) });
        }

        public void Deserialize(byte[] data)
        {
            // Example: bytes 12 27 give type 0x2712 = 10002; fewer than four bytes throws.
            type = (UInt16)(data[0] | data[1] << 8);
            body_size = (UInt16)(data[2] | data[3] << 8);
        }
    }
}
