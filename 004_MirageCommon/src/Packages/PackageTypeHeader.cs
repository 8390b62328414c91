/*
 * Adds a 32-bit message ID to BaseHeader and defines two four-byte headers that hold only that ID.
 * SimpleHeader stores it in BitConverter's native byte order, and WebSocketHeader stores it
 * reversed. Body length comes from BaseHeader.Read or from Init.
 */
using System;
using Mirage.Common.Base;

namespace Mirage.Common.Packages
{
    public abstract class PackageHeader : BaseHeader
    {
        public PackageHeader() : base() { }

        public PackageHeader(int bodyLength) : base(bodyLength) { }

        /// <summary>
        /// Used when the message ID and body length are known only after construction, as in
        /// Package once the body has been packed.
        /// </summary>
        public void Init(uint msgID, int bodyLength)
        {
            MessageID = msgID;
            BodyLength = bodyLength;
        }

        // <summary>
        // 协议 ID
        // </summary>
        public uint MessageID { get; protected set; }

        /// <summary>
        /// With reverse, the four bytes are reversed in place, read and reversed back, so the
        /// caller's buffer ends unchanged. On a little-endian machine, bytes 00 00 01 2C then read
        /// as 300.
        /// </summary>
        protected int ReadMessageID(byte[] sourceBuffer, int offset, bool reverse = false)
        {
            if (reverse)
            {
                Array.Reverse(sourceBuffer, offset, sizeof(uint));
            }
            MessageID = BitConverter.ToUInt32(sourceBuffer, offset);
            if (reverse)
            {
                Array.Reverse(sourceBuffer, offset, sizeof(uint));
            }

            return offset + sizeof(uint);
        }

        protected int WriteMessageID(byte[] destBuffer, int offset, bool reverse = false)
        {
            // BitConverter.GetBytes gives native order and reverse flips it, so ID 300 is written
            // as 00 00 01 2C on a little-endian machine.
            byte[] msgIDBytes = BitConverter.GetBytes(MessageID);
            if (reverse)
            {
                Array.Reverse(msgIDBytes);
            }
            Buffer.BlockCopy(msgIDBytes, 0, destBuffer, offset, sizeof(uint));
            return offset + sizeof(uint);
        }
    }

    public class SimpleHeader : PackageHeader
    {
        public const int HeaderLength = sizeof(uint);

        public SimpleHeader() : this(0) { }

        public SimpleHeader(int bodyLength) : base(bodyLength) { }

        public override PackageType PackageType { get { return PackageType.Simple; } }

        public override int Length { get { return HeaderLength; } }

        protected override int DoRead(byte[] source, int offset)
        {
            return ReadMessageID(source, offset);
        }

        protected override int DoWrite(byte[] dest, int offset)
        {
            return WriteMessageID(dest, offset);
        }
    }

    // <summary>
    // WebSocket头协议
    // MessageID:	4个字节
    //
    // 这里针对 WebSocket 数据格式的兼容化处理，不会影响统一的包头结构，因为逻辑层还是从 Bytes 里取包头消息再通过业务层来处理这些问题
    // </summary>
    public class WebSocketHeader : PackageHeader
    {
        public const int HeaderLength = sizeof(uint);

        public WebSocketHeader() : this(0, 0) { }

        public WebSocketHeader(uint msgID, int bodyLength) : base(bodyLength)
        {
            MessageID = msgID;
        }

        public override PackageType PackageType { get { return PackageType.WebSocket; } }
        
        public override int Length { get { return HeaderLength; } }
       
        protected override int DoRead(byte[] source, int offset)
        {
            // Reversed, so the ID is stored opposite to native order, which is big-endian on
            // little-endian machines.
            return ReadMessageID(source, offset, true);
        }

        protected override int DoWrite(byte[] dest, int offset)
        {
            return WriteMessageID(dest, offset, true);
        }
    }
}
