/*
 * Fixed-size ring buffer of bytes: Write appends at TailPos and Read consumes from HeadPos, and
 * each splits its copy in two when it crosses the array end, then wraps the index to 0. Size and
 * FreeSize move in opposite directions by the same amount, so after Reset their sum stays equal to
 * Capacity. ReadOnly copies the same bytes as Read without moving HeadPos or changing Size.
 * Rejected requests are signalled through negative return codes: -1 for too little stored data or
 * free space, -2 for a destination array that is too small.
 */
using System;

namespace MyNet
{
    public class CircularBuffer
    {
        /// <summary>
        /// 容量
        /// </summary>
        protected int _capacity;
        /// <summary>
        /// 实际数据
        /// </summary>
        protected byte[] _data;
        /// <summary>
        /// 可用空间
        /// </summary>
        protected int _freeSize;
        /// <summary>
        /// 头部位置
        /// </summary>
        protected int _headPos;
        /// <summary>
        /// 数据大小
        /// </summary>
        protected int _size;
        /// <summary>
        /// 尾部位置
        /// </summary>
        protected int _tailPos;

        /// <summary>
        /// Leaves Capacity at 0 and _data unassigned, so FreeSize is 0 and any Write of non-zero
        /// length returns -1.
        /// </summary>
        public CircularBuffer()
        {
            Reset();
        }

        public CircularBuffer(int capacity)
        {
            // Capacity must be set before Reset, because Reset copies Capacity into _freeSize.
            _capacity = capacity;
            Reset();

            _data = new byte[_capacity];
        }

        public CircularBuffer(byte[] bytes)
        {
            _capacity = bytes.Length;
            Reset();

            _data = new byte[_capacity];
            // The whole array is written, which fills the buffer: TailPos wraps back to 0, Size
            // equals Capacity and FreeSize is 0.
            Write(bytes, bytes.Length);
        }

        public CircularBuffer(byte[] bytes, int length)
        {
            _capacity = length;
            Reset();

            _data = new byte[_capacity];
            // Only the first length bytes are copied; a length larger than bytes.Length makes
            // Array.Copy throw.
            Write(bytes, length);
        }

        /// <summary>
        /// 读取
        /// </summary>
        public byte[] Read(int bytes)
        {
            // The array has exactly bytes slots, so the -2 check in the overload cannot fire; its
            // return value is discarded.
            byte[] read_bytes = new byte[bytes];

            Read(read_bytes, bytes);

            return read_bytes;
        }

        /// <summary>
        /// Consumes bytes from HeadPos into byte_stream starting at index 0 and returns the count;
        /// a zero count returns 0, and a destination shorter than bytes returns -2 without changing
        /// any state.
        /// </summary>
        public int Read(byte[] byte_stream, int bytes)
        {
            if (0 == bytes)
            {
                return 0;
            }
            else if (byte_stream.Length < bytes)
            {
                return -2;
            }
            else if (bytes <= Capacity - HeadPos)
            {
                Array.Copy(_data, HeadPos, byte_stream, 0, bytes);
                _headPos = _headPos + bytes;

                // Reaching the array end exactly wraps HeadPos to 0, keeping it in the range 0 to
                // Capacity-1.
                if (Capacity == HeadPos)
                {
                    _headPos = 0;
                }
            }
            else
            {
                // Wrapping case, e.g. Capacity 8, HeadPos 6, bytes 4: indexes 6-7 go to
                // destination 0-1, indexes 0-1 go to destination 2-3, and HeadPos becomes 2.
                int tmp_bytes = Capacity - HeadPos;
                Array.Copy(_data, HeadPos, byte_stream, 0, tmp_bytes);

                int left_bytes = bytes - tmp_bytes;
                Array.Copy(_data, 0, byte_stream, tmp_bytes, left_bytes);

                _headPos = left_bytes;
            }

            // Keeps Size + FreeSize equal to Capacity.
            _size = _size - bytes;
            _freeSize = _freeSize + bytes;

            return bytes;
        }

        /// <summary>
        /// Copies the bytes Read would return but leaves HeadPos, Size and FreeSize unchanged;
        /// returns -1 when fewer than bytes are stored.
        /// </summary>
        public int ReadOnly(byte[] byte_stream, int bytes)
        {
            if (0 == bytes)
            {
                return 0;
            }
            else if (Size < bytes)
            {
                return -1;
            }
            else if (byte_stream.Length < bytes)
            {
                return -2;
            }
            else
            {
                if (bytes <= Capacity - HeadPos)
                {
                    Array.Copy(_data, HeadPos, byte_stream, 0, bytes);
                }
                else
                {
                    int tmp_bytes = Capacity - HeadPos;
                    Array.Copy(_data, HeadPos, byte_stream, 0, tmp_bytes);

                    int left_bytes = bytes - tmp_bytes;
                    Array.Copy(_data, 0, byte_stream, tmp_bytes, left_bytes);
                }
            }

            return bytes;
        }

        /// <summary>
        /// Empties the buffer logically without clearing _data, so old bytes remain in the array.
        /// </summary>
        public void Reset()
        {
            _freeSize = Capacity;
            _headPos = 0;
            _tailPos = 0;
            _size = 0;

        }


        /// <summary>
        /// Appends bytes from the start of byte_stream at TailPos; returns 0 for a zero count, -1
        /// without writing anything when FreeSize is smaller than bytes, otherwise bytes.
        /// </summary>
        public int Write(byte[] byte_stream, int bytes)
        {
            if (bytes == 0)
            {
                return 0;
            }
            else if (FreeSize < bytes)
            {
                return -1;
            }
            else
            {
                if (bytes <= Capacity - TailPos)
                {
                    Array.Copy(byte_stream, 0, _data, TailPos, bytes);
                    _tailPos = _tailPos + bytes;

                    if (TailPos == Capacity)
                    {
                        _tailPos = 0;
                    }
                }
                else
                {
                    // Wrapping case, e.g. Capacity 8, TailPos 6, bytes 5: source 0-1 fill indexes
                    // 6-7, source 2-4 fill indexes 0-2, and TailPos becomes 3.
                    int tmp_bytes = Capacity - TailPos;
                    Array.Copy(byte_stream, 0, _data, TailPos, tmp_bytes);

                    int left_bytes = bytes - tmp_bytes;
                    Array.Copy(byte_stream, tmp_bytes, _data, 0, left_bytes);

                    _tailPos = left_bytes;
                }

                _size = _size + bytes;
                _freeSize = _freeSize - bytes;

                return bytes;
            }
        }

        /// <summary>
        /// 容量
        /// </summary>
        public int Capacity
        {
            get { return _capacity; }
        }
        /// <summary>
        /// 数据
        /// </summary>
        public byte[] Data
        {
            // Returns the backing array itself, not a copy, in raw slot order regardless of
            // HeadPos.
            get { return _data; }
        }
        /// <summary>
        /// 可用空间
        /// </summary>
        public int FreeSize
        {
            get { return _freeSize; }
        }
        /// <summary>
        /// 头部位置
        /// </summary>
        public int HeadPos
        {
            get { return _headPos; }
        }
        /// <summary>
        /// 数据大小
        /// </summary>
        public int Size
        {
            get { return _size; }
        }
        /// <summary>
        /// 尾部位置
        /// </summary>
        public int TailPos
        {
            get { return _tailPos; }
        }

        /// <summary>
        /// Concatenates both backing arrays in full, Capacity bytes each, regardless of HeadPos or
        /// Size; when both capacities are non-zero the result is full, with TailPos back at 0.
        /// </summary>
        public static CircularBuffer operator +(CircularBuffer op1, CircularBuffer op2)
        {
            CircularBuffer Ret = new CircularBuffer(op1.Capacity + op2.Capacity);
            Ret.Write(op1.Data, op1.Capacity);
            Ret.Write(op2.Data, op2.Capacity);
            return Ret;
        }
    }
}
