/*
 * Reads values back in sequence from one byte array: each Read method takes its bytes through get,
 * which checks bounds, copies the next slice and moves _pointer past it. Reads must follow the
 * write order and the same reverse flags, because the bytes carry no type or width markers.
 */
using System;

namespace Mirage.Common.Streams
{
    // <summary>
    // 读取流，按 InputStream 写入的格式逐字节读回
    // </summary>
    public sealed class OutputStream : AbstractStream
    {
        /// <summary>
        /// The caller's array is kept, not copied, so later changes to it show up in reads.
        /// </summary>
        public OutputStream(Byte[] buffer)
        {
            _buffer = buffer;
            _pointer = 0;
        }

        public override Int32 Size
        {
            get
            {
                return _buffer.Length;
            }
        }

        public Boolean ReadBool() { return BitConverter.ToBoolean(get(1), 0); }

        public Byte ReadByte() { return get(1)[0]; }

        public SByte ReadSByte() { return (SByte)get(1)[0]; }

        /// <summary>
        /// reverse flips the four bytes before BitConverter, which decodes in the machine's byte
        /// order.
        /// </summary>
        public Int32 ReadInt32(Boolean reverse) { return BitConverter.ToInt32(get(4, reverse), 0); }

        public Int64 ReadInt64(Boolean reverse = false) { return BitConverter.ToInt64(get(8, reverse), 0); }

        // <summary>
        // 先读商再读余数，与 InputStream.WriteTwoPartsInt64 对应
        // </summary>
        public Int64 ReadTwoPartsInt64(Boolean reverse, UInt32 divisor = 100000000)
        {
            // Example with the default divisor: parts 12 and 34567890 give 1234567890.
            Int32 m = ReadInt32(reverse);
            Int32 l = ReadInt32(reverse);
            return m * (Int64)divisor + l;
        }

        public Single ReadFloat32() { return BitConverter.ToSingle(get(4), 0); }

        public String ReadString(Boolean reverse)
        {
            // A rejected length has already moved the pointer past its four bytes.
            Int32 len = ReadInt32(reverse);
            if (len < 0 || len > MAX_STRING_SIZE)
            {
                throw new InvalidStringException("Read string length : " + len);
            }
            return encoding.GetString(get(len));
        }

        // <summary>
        // 把接下来的 size 个字节作为一个新的读取流
        // </summary>
        public OutputStream ReadStream(Int32 size) { return new OutputStream(get(size)); }

        private Byte[] get(Int32 size, Boolean reverse = false)
        {
            // A failed check throws before _pointer moves; size 0 yields an empty array.
            if (size < 0 || _pointer + size > Size)
            {
                throw new OutOfBoundException();
            }
            Byte[] part = new Byte[size];
            Buffer.BlockCopy(_buffer, _pointer, part, 0, size);
            _pointer += size;
            if (reverse)
            {
                Array.Reverse(part);
            }
            return part;
        }
    }
}
