/*
 * Wraps an inner package in an outer PacketHeader. The constructors build the inner package for
 * the chosen header type, take its Envelope as the body, and prefix a four-byte PacketHeader that
 * records the package type and the body length. On receipt, CreatePackage reads the type from the
 * outer header and parses the inner bytes into a Package with the matching header class.
 * ExtractPackage does the same for a whole envelope whose type the caller already knows.
 */
using System;
using Mirage.Common.Base;
using Mirage.Common.Packages;
using Mirage.Common.Interfaces;

namespace Mirage.Common.Packets
{
    // <summary>
    // 网络包。
    //
    // 注意，这个具体实现并不是最终的包的结构，而是一个必备的包的框架。
    // </summary>
    public class Packet : BasePackage<PacketHeader>
    {
        public Packet() { }

        public Packet(PackageType pkgType, IMessage msg)
        {
            // Example: a Simple package with a 10-byte message body has an inner envelope of 4 +
            // 10 = 14 bytes, so the outer BodyLength is 14 and the full envelope is 18 bytes. With
            // DefaultHeader the inner part is 18 bytes and the total is 22.
            Body = CreatePackage(pkgType, msg).Envelope;
            header = new PacketHeader(pkgType, Body.Length);
        }

        // <summary>
        // 主要用于验证登录后的账号合法性，验证账号合法性后再包发给逻辑服务器
        // </summary>
        public Packet(PackageType pkgType, byte[] data)
        {
            // data must already start with an inner header of pkgType. It is parsed and
            // re-encoded, so the DefaultHeader version bytes are written afresh.
            Body = CreatePackage(pkgType, data).Envelope;
            header = new PacketHeader(pkgType, Body.Length);
        }

        // <summary>
        // 将Message生成封包的数据, 前2为长度, 及后面的内容
        // </summary>
        public static byte[] Pack(PackageType pkgType, IMessage msg)
        {
            // Only Pack maps Unknown to Default; the constructors and CreatePackage throw
            // ArgumentException for Unknown.
            if (pkgType != PackageType.Unknown)
            {
                return new Packet(pkgType, msg).Envelope;
            }
            else
            {
                return new Packet(PackageType.Default, msg).Envelope;
            }
        }

        // <summary>
        // 将对象直接生成封包的数据, 前2为长度, 及后面的内容
        // </summary>
        public static byte[] Pack(PackageType pkgType, byte[] data)
        {
            if (pkgType != PackageType.Unknown)
            {
                return new Packet(pkgType, data).Envelope;
            }
            else
            {
                return new Packet(PackageType.Default, data).Envelope;
            }
        }

        // <summary>
        // 将byte[] 去掉前4个字节，生成对象Message
        // </summary>
        public static IPackage ExtractPackage(PackageType pkgType, byte[] envelope)
        {
            // Skips the four outer header bytes and treats the rest as the inner package, without
            // reading the length stored in the outer header.
            return CreatePackage(pkgType, envelope, PacketHeader.HeaderLength, envelope.Length - PacketHeader.HeaderLength);
        }

        // <summary>
        // 用于接收数据
        // </summary>
        public static IPackage CreatePackage(byte[] header, byte[] body, int offset, int length)
        {
            PackageType pkgType = PacketHeader.GetPackageType(header, 0);
            return CreatePackage(pkgType, body, offset, length);
        }

        // <summary>
        // 用于发送数据打包
        // </summary>
        public static IPackage CreatePackage(PackageType pkgType, byte[] body)
        {
            return CreatePackage(pkgType, body, 0, body.Length);
        }

        // <summary>
        // 用于发送数据打包
        // </summary>
        public static IPackage CreatePackage(PackageType pkgType, IMessage msg)
        {
            switch (pkgType)
            {
                case PackageType.Simple:
                    return new Package<SimpleHeader>(msg);
                case PackageType.WebSocket:
                    return new Package<WebSocketHeader>(msg);
                case PackageType.Default:
                    return new Package<DefaultHeader>(msg);
                default:
                    throw new ArgumentException(String.Format("未知的包类型{0}", pkgType));
            }
        }

        public static IPackage CreatePackage(PackageType pkgType, byte[] body, int offset, int length)
        {
            switch (pkgType)
            {
                case PackageType.Simple:
                    return new Package<SimpleHeader>(body, offset, length);
                case PackageType.WebSocket:
                    return new Package<WebSocketHeader>(body, offset, length);
                case PackageType.Default:
                    return new Package<DefaultHeader>(body, offset, length);
                default:
                    throw new ArgumentException(String.Format("未知的包类型{0}", pkgType));
            }
        }
    }
}
