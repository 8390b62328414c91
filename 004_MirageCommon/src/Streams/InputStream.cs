/*
 * Serialises values into a growable in-memory byte buffer that the stream owns, keeping the next
 * write offset in _pointer. Every Write method turns its value into bytes and hands them to put,
 * which checks the 64000-byte limit and then calls expand before copying. Multi-byte numbers can
 * have BitConverter's byte order flipped with the reverse flag.
 */
using System;

namespace Mirage.Common.Streams
{
    public sealed class InputStream : AbstractStream
    {
        /// <summary>
        /// Hard ceiling on total bytes written, set to 64000 in the constructor and checked by both
        /// put overloads.
        /// </summary>
        private int _limitsize;

        /// <summary>
        /// Allocated length of _buffer; it starts at 32 and only grows in expand.
        /// </summary>
        private int _capacity;

        public InputStream()
        {
            _pointer = 0;
            _limitsize = 64000;
            _capacity = 32;
            _buffer = new Byte[_capacity];
        }

        /// <summary>
        /// Counts bytes written so far, not the allocated capacity.
        /// </summary>
        public override Int32 Size
        {
            get
            {
                return _pointer;
            }
        }
        /// <summary>
        /// BitConverter gives a one-byte array for a bool, so exactly one byte (1 or 0) is written.
        /// </summary>
        public void WriteBool(Boolean v) { put(BitConverter.GetBytes(v)[0]); }

        /// <summary>
        /// The cast keeps only the low 8 bits of the char.
        /// </summary>
        public void WriteChar(Char v) { put((Byte)v); }

        /// <summary>
        /// Writes an Int32 byte-count prefix, in the same order as reverse, followed by the encoded
        /// bytes; the prefix is the encoded length, not the character count.
        /// </summary>
        public void WriteString(String v, Boolean reverse = false)
        {
            Byte[] reparr = encoding.GetBytes(v);
            if (reparr.Length > MAX_STRING_SIZE)
            {
                throw new InvalidStringException("Write string : \"" + v + "\"");
            }
            WriteInt32(reparr.Length, reverse);
            put(reparr);
        }

        public void WriteUByte(Byte v) { put(BitConverter.GetBytes((UInt16)v)[0]); }

        public void WriteUInt16(UInt16 v, Boolean reverse)
        {
            Byte[] part = BitConverter.GetBytes(v);
            if (reverse)
            {
                Array.Reverse(part);
            }
            put(part, 2);
        }

        public void WriteUInt32(UInt32 v, Boolean reverse)
        {
            Byte[] part = BitConverter.GetBytes(v);
            if (reverse)
            {
                Array.Reverse(part);
            }
            put(part, 4);
        }

        public void WriteUInt64(UInt64 v, Boolean reverse)
        {
            Byte[] part = BitConverter.GetBytes(v);
            if (reverse)
            {
                Array.Reverse(part);
            }
            put(part, 8);
        }

        /// <summary>
        /// Splits v into quotient and remainder by divisor and writes each as a UInt32. For
        /// example, 1234567890123 with the default divisor writes 12345 and then 67890123.
        /// </summary>
        public void WriteTwoPartsUInt64(UInt64 v, Boolean reverse, UInt32 divisor = 100000000)
        {
            UInt32 m = (UInt32)(v / divisor);
            UInt32 l = (UInt32)(v - (m * divisor));
            WriteUInt32(m, reverse);
            WriteUInt32(l, reverse);
        }

        public void WriteSByte(SByte v) { put(BitConverter.GetBytes((Int16)v)[0]); }

        public void WriteByte(Byte v) { put(BitConverter.GetBytes((Int16)v)[0]); }

        public void WriteInt16(Int16 v, Boolean reverse)
        {
            Byte[] part = BitConverter.GetBytes(v);
            if (reverse)
            {
                Array.Reverse(part);
            }
            put(part, 2);
        }

        public void WriteInt32(Int32 v, Boolean reverse)
        {
            Byte[] part = BitConverter.GetBytes(v);
            if (reverse)
            {
                Array.Reverse(part);
            }
            put(part, 4);
        }

        public void WriteInt64(Int64 v, Boolean reverse = false)
        {
            Byte[] part = BitConverter.GetBytes(v);
            if (reverse)
            {
                Array.Reverse(part);
            }
            put(part, 8);
        }

        /// <summary>
        /// Signed counterpart of WriteTwoPartsUInt64: the quotient and the remainder are each
        /// written as an Int32.
        /// </summary>
        public void WriteTwoPartsInt64(Int64 v, Boolean reverse, UInt32 divisor = 100000000)
        {
            Int32 m = (Int32)(v / divisor);
            Int32 l = (Int32)(v - (m * divisor));
            WriteInt32(m, reverse);
            WriteInt32(l, reverse);
        }

        public void WriteFloat32(Single v) { put(BitConverter.GetBytes(v), 4); }
        public void WriteFloat64(Double v) { put(BitConverter.GetBytes(v), 8); }

        public void WriteBytes(Byte[] v, Int32 size) { put(v, size); }
        public void WriteBytes(Byte[] v) { WriteBytes(v, v.Length); }

        /// <summary>
        /// Copies only the source's first Size bytes, optionally preceded by that count as an
        /// Int32.
        /// </summary>
        public void WriteStream(InputStream inStream, Boolean insertSize = false, Boolean reverse = false)
        {
            if (insertSize)
            {
                WriteInt32(inStream.Size, reverse);
            }
            WriteBytes(inStream.CloneBuffer(), inStream.Size);
        }

        private void put(Byte b)
        {
            // The limit is checked before expand, so a rejected write leaves both the buffer and
            // _pointer unchanged.
            if (_pointer + 1 > _limitsize)
            {
                throw new OutOfBoundException();
            }
            expand(1);
            Buffer.SetByte(_buffer, _pointer, b);
            _pointer++;
        }

        private void put(Byte[] arr) { put(arr, arr.Length); }

        private void put(Byte[] arr, Int32 size)
        {
            if (_pointer + size > _limitsize)
            {
                throw new OutOfBoundException();
            }
            expand(size);
            Buffer.BlockCopy(arr, 0, _buffer, _pointer, size);
            _pointer += size;
        }

        /// <summary>
        /// Grows only when the write would pass _capacity: it doubles below 1024, then adds 1024,
        /// and never ends below the needed size. For example, capacity 1024 needing 3000 becomes
        /// 2048, then 3000.
        /// </summary>
        private void expand(Int32 size)
        {
            Int32 value = _pointer + size;
            if (value > _capacity)
            {
                if (_capacity < 1024)
					_capacity += _capacity;
				else
					_capacity += 1024;
                if (_capacity < value)
                {
                    _capacity = value;
                }
                Byte[] buf = new Byte[_capacity];
                // Copies just the written prefix into the new array; bytes past _pointer are not
                // kept.
                if (_pointer > 0)
                {
                    Buffer.BlockCopy(_buffer, 0, buf, 0, _pointer);
                }
                _buffer = buf;
            }
        }
    }
}
