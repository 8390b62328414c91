/*
 * Eight-byte header for the Default package type: two version bytes, a two-byte client identifier
 * and the four-byte message ID. DoWrite and DoRead handle these fields in that order, and each
 * step returns the next offset.
 */
using System;
using System.Text;

using Mirage.Common.Base;

namespace Mirage.Common.Packages
{
    // 包流说明
    // 包头共占用8个字节。
    // 第0-1个字节，版本号，保留扩展用。
    // 第2-3个字节，客户端标识。
    // 第4-7个字节，协议号，用于协议解析。
    //
    // 头协议结构： | 版本号(宽度2字节) | 客户端标识(宽度2字节) | 协议ID(宽度4字节)

    public class DefaultHeader : PackageHeader
    {
        /// <summary>
        /// 2 + 2 + 4 = 8 bytes. BaseHeader.Read uses this value, through Length, to decide
        /// completeness and to subtract from the package length.
        /// </summary>
        public const int HeaderLength = sizeof(ushort)  // 版本号，保留扩展用
                                      + sizeof(ushort)  // 客户端标识
                                      + sizeof(uint);

        private const Byte MajorVersion = 0x00;           // 版本号，保留扩展用
        private const Byte MinorVersion = 0x01;           // 版本号，保留扩展用

        public DefaultHeader() : this(0, 0) { }

        public DefaultHeader(uint msgID, int bodyLength) : base(bodyLength)
        {
            MessageID = msgID;
        }

        public override PackageType PackageType { get { return PackageType.Default; } }

        public override int Length { get { return HeaderLength; } }
        
        protected override int DoRead(Byte[] source, int offset)
        {
            offset = ReadVersion(source, offset);
            offset = ReadClientID(source, offset);
            offset = ReadMessageID(source, offset);
            return offset;
        }

        protected override int DoWrite(Byte[] dest, int offset)
        {
            offset = WriteVersion(dest, offset);
            offset = WriteClientID(dest, offset);
            offset = WriteMessageID(dest, offset);
            return offset;
        }

        /// <summary>
        /// Skips the two version bytes; their values are neither stored nor checked.
        /// </summary>
        private int ReadVersion(Byte[] source, int offset)
        {
            Buffer.GetByte(source, offset);
            Buffer.GetByte(source, offset + 1);
            return offset + sizeof(UInt16); // 返回
        }

        private int WriteVersion(Byte[] dest, int offset)
        {
            // The version bytes come from the shared Random. The first byte keeps only a random
            // low nibble (0x00 to 0x0F). The second keeps a random high nibble with its low nibble
            // forced to 1, so a draw of 0xA7 gives 0xA1.
            Byte MinorVersion = (Byte)random.Next();
            MinorVersion &= 0x0F;
            Byte MajorVersion = (Byte)random.Next();
            MajorVersion = (Byte)((MajorVersion & 0xF0) | 0x01);
            Buffer.SetByte(dest, offset, MinorVersion);
            Buffer.SetByte(dest, offset + 1, MajorVersion);
            return offset + sizeof(UInt16); // 指示下一个流传递过来的字节数据
        }

        public ushort ClientID { get; private set; } // 客户端标识

        private int ReadClientID(Byte[] source, int offset)
        {
            // Read in BitConverter's native byte order, the same order WriteClientID uses. Only
            // this method sets ClientID, so a header built by a constructor writes 0.
            ClientID = BitConverter.ToUInt16(source, offset);
            return offset + sizeof(ushort);
        }

        private int WriteClientID(Byte[] dest, int offset)
        {
            Byte[] buffer = BitConverter.GetBytes(ClientID);
            Buffer.BlockCopy(buffer, 0, dest, offset, sizeof(ushort));

            return offset + sizeof(ushort);
        }

        /// <summary>
        /// Shared by all instances; used only for the version bytes.
        /// </summary>
        private static Random random = new Random();
    }
}
