/*
 * Outer four-byte header for every network package. Default packages store the body length as a
 * big-endian 32-bit integer. Any other valid type stores a two-byte length, then 0xFF, then the
 * type byte, and GetPackageType tells the two layouts apart by whether the third byte is 0xFF.
 * DoRead and DoWrite apply these layouts, and callers can also use the static helpers on a raw
 * header.
 */
using System;
using Mirage.Common.Base;
using Mirage.Common.Packages;

namespace Mirage.Common.Packets
{
    // <summary>
    // 外层包装的头，适用于所有的网络消息
    // 
    // 头协议
    // 此协议不加密, 为减少长度采用
    // BodyLength:	2个字节
    //
    // BYTE 3 是否有特殊包标识。
    // 即：
    // 在后面两字节，从第 3 个字节开始扫描，直到遇到第一个不是 0xFF 的字节，
    // 这个字节记录了是否是非默认的包类型。
    // 特别的，如果记录了 BodyLength 后，长度刚好有这个字。需要做特殊处理。
    //
    // </summary>
    public class PacketHeader : BaseHeader
    {
        /// <summary>
        /// 2 + 1 + 1 = 4 bytes in both layouts.
        /// </summary>
        public const int HeaderLength = sizeof(ushort) + sizeof(byte) + sizeof(byte);

        private PackageType _packageType = PackageType.Unknown;

        public PacketHeader() { }

        public PacketHeader(PackageType pkgType, int bodyLength) : base(bodyLength)
        {
            _packageType = pkgType;
        }

        // <summary>
        // 读取包类型
        // </summary>
        // <param name="buffer"></param>
        public static PackageType GetPackageType(byte[] buffer, int offset)
        {
            PackageType pkgType = PackageType.Default;
            // Only a 0xFF third byte makes the fourth byte a type; otherwise the type is Default.
            if (buffer[offset + 2] == 0xFF)
            {
                pkgType = (PackageType)buffer[offset + 3];
            }
            // Any value from Unknown upward throws, so whenever the third byte is 0xFF the fourth
            // must hold a known type.
            if (pkgType < 0 || pkgType >= PackageType.Unknown)
            {
                throw new Exception(String.Format("package type {0} is invalid", pkgType));
            }

            return pkgType;
        }

        public static int GetBodyLength(byte[] header, int offset, PackageType pkgType)
        {
            int bodyLength = 0;
            if (pkgType == PackageType.Default)
            {
                // Big-endian: bytes 00 00 01 2C give 300. The buffer is reversed in place and then
                // restored.
                Array.Reverse(header, offset, sizeof(int));
                bodyLength = BitConverter.ToInt32(header, offset);
                Array.Reverse(header, offset, sizeof(int));
            }
            // WebSocket 特殊处理
            else if (pkgType == PackageType.WebSocket)
            {
                // WebSocket lengths are big-endian (01 2C is 300); the remaining types use native
                // order.
                Array.Reverse(header, offset, sizeof(Int16));
                bodyLength = BitConverter.ToUInt16(header, offset);
                Array.Reverse(header, offset, sizeof(Int16));
            }
            else
            {
                bodyLength = BitConverter.ToUInt16(header, offset);
            }
            // Only a Default length, which is read as a signed 32-bit value, can fail these
            // checks; two-byte lengths always fit.
            if (bodyLength < 0)
            {
                throw new Exception(String.Format("{0} package body length {1} is invalid", pkgType, bodyLength));
            }
            if (bodyLength > ushort.MaxValue)
            {
                throw new Exception(String.Format("{0} package body length {1} exceed max {2}", pkgType, bodyLength, ushort.MaxValue));
            }

            return bodyLength;
        }

        // <summary>
        // 头长度
        // </summary>
        public override int Length { get { return HeaderLength; } }
        
        protected override int DoRead(byte[] source, int offset)
        {
            _packageType = GetPackageType(source, offset);
            // Replaces the BodyLength that BaseHeader.Read derived from the package length, so the
            // header bytes decide the body size.
            BodyLength = GetBodyLength(source, offset, PackageType);            
          
            return offset + HeaderLength;
        }

        protected override int DoWrite(byte[] dest, int offset)
        {
            // Types strictly between Default and Unknown take the short form. For Simple on a
            // little-endian machine, length 300 writes 2C 01 FF and then the type byte; WebSocket
            // writes 01 2C FF and then the type byte.
            if (PackageType > PackageType.Default && PackageType < PackageType.Unknown)
            {
                byte[] bodyLengthBytes = BitConverter.GetBytes((ushort)BodyLength);
                // WebSocket 要用特别的方式设置包体长度
                if (PackageType == PackageType.WebSocket)
                {
                    Array.Reverse(bodyLengthBytes);
                }
                Buffer.BlockCopy(bodyLengthBytes, 0, dest, offset, sizeof(UInt16));
                Buffer.SetByte(dest, offset + sizeof(UInt16), 0xFF);
                Buffer.SetByte(dest, offset + sizeof(UInt16) + sizeof(byte), (byte)PackageType);
            }
            else if (PackageType == PackageType.Default)
            {
                // Default fills all four bytes with the big-endian length, for example 00 00 01 2C
                // for 300.
                byte[] bodyLengthBytes = BitConverter.GetBytes(BodyLength);
                Array.Reverse(bodyLengthBytes);
                Buffer.BlockCopy(bodyLengthBytes, 0, dest, offset, sizeof(Int32));
            }
            else
            {
                // Unknown and any other out-of-range type cannot be written.
                throw new ApplicationException(String.Format("非法包类型: {0}", PackageType));
            }

            return offset + HeaderLength;
        }

        // <summary>
        // 特征头ID
        //     [2字节, 0xFF, 包类型]  
        // </summary>
        public override PackageType PackageType { get { return _packageType; } }
    }
}
