/*
 * Subclass of CircularBuffer whose constructors mirror the base ones and whose + operator returns
 * a ByteStream instead of a CircularBuffer. Each constructor here first runs the parameterless
 * base constructor, then assigns the capacity before Reset, so FreeSize starts equal to the
 * capacity.
 */
namespace MyNet
{
    public class ByteStream : CircularBuffer
    {
        public ByteStream()
        {
            Reset();
        }

        public ByteStream(int capacity)
        {
            _capacity = capacity;
            Reset();

            _data = new byte[_capacity];
        }

        public ByteStream(byte[] bytes)
        {
            _capacity = bytes.Length;
            Reset();

            _data = new byte[_capacity];
            Write(bytes, bytes.Length);
        }

        public ByteStream(byte[] bytes, int length)
        {
            _capacity = length;
            Reset();

            _data = new byte[_capacity];
            Write(bytes, length);
        }


        /// <summary>
        /// Joins the two full backing arrays, Capacity bytes each, ignoring HeadPos, TailPos and
        /// Size.
        /// </summary>
        public static ByteStream operator +(ByteStream op1, ByteStream op2)
        {
            ByteStream Ret = new ByteStream(op1.Capacity + op2.Capacity);
            Ret.Write(op1.Data, op1.Capacity);
            Ret.Write(op2.Data, op2.Capacity);
            return Ret;
        }
    }
}
