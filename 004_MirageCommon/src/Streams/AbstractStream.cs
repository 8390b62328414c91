/*
 * Shared base for byte-buffer streams: subclasses own _buffer, advance _pointer and report Size,
 * and this class provides the end test and copies of the buffer. It also defines the exceptions
 * for bad string lengths and for going past the buffer.
 */
using System;
using System.Text;

namespace Mirage.Common.Streams
{
    public abstract class AbstractStream
    {
        public static Encoding encoding = Encoding.UTF8;

        public static int MAX_STRING_SIZE = 4096;

        // <summary>
        // 流缓冲区
        // </summary>
        protected Byte[] _buffer;

        // <summary>
        // 当前读取到的位置
        // </summary>
        protected int _pointer = 0;

        // <summary>
        // 流可承载的最大字节数
        // </summary>
        public abstract int Size { get; }

        // <summary>
        // 判断当前流（输入/输出）当前位置是否已经超出其可承载的最大边界
        // </summary>
        public Boolean EOB { get { return _pointer == Size; } }

        // <summary>
        // 读取全部流缓存信息
        // 流内容的缓冲区拷贝。流读取完数据之后，需要复制出一份以便生成包。
        // </summary>
        public Byte[] CloneBuffer()
        {
            return CopyBuffer(0);
        }

        // <summary>
        // 读取可读流缓存信息
        // 开辟新的缓冲区，将未读取的字节复制过去
        // </summary>
        public Byte[] CopyBuffer(int offset)
        {
            // Copies Size - offset bytes starting at offset, so Size 10 with offset 4 gives 6
            // bytes. While _pointer is still 0 nothing is copied and the result stays all zeros.
            int len = Size - offset;
            Byte[] buffer = new Byte[len];
            if (_pointer > 0)
            {
                Buffer.BlockCopy(_buffer, offset, buffer, 0, len);
            }

            return buffer;
        }        
    }

    public class InvalidStringException : Exception
    {
        public InvalidStringException(String s) : base("invalid string length[" + s + "]") { }
    }

    public class OutOfBoundException : Exception
    {
        public OutOfBoundException() : base("Exceeds the size of the buf") { }
    }
}
