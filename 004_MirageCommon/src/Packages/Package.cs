/*
 * Concrete package that pairs a header type with a body. It is built either from a message, for
 * sending, or by parsing received bytes; Packet picks THeader from the package type.
 */
using System;
using Mirage.Common.Base;
using Mirage.Common.Interfaces;

namespace Mirage.Common.Packages
{
    public class Package<THeader> : BasePackage<THeader>, IPackage where THeader : PackageHeader, new()
    {
        private IMessage _message;

        public Package()
        {
        }

        public Package(IMessage msg)
        {
            _message = msg;

            // The header must exist first because Pack receives its PackageType. Init then records
            // the message ID and the length of the packed body.
            header = new THeader();
            Body = msg.Pack(header.PackageType); // 用于将协议结构打包后，转化成 byte[]，包体
            header.Init(msg.ID, Body.Length);
        }

        public Package(byte[] buffer, int offset, int length)
        {
            header = new THeader();
            // Read returns the offset past the header, where the body starts. If the buffer is
            // shorter than the header, Read returns 0 and BodyLength stays 0, so the body is
            // empty.
            offset = header.Read(buffer, offset, length);

            Body = new byte[header.BodyLength];
            Buffer.BlockCopy(buffer, offset, Body, 0, header.BodyLength);
        }

        public override String ToString()
        {
            return String.Format("#<Package {0}/{1}/{2}>", MessageInfo, Type, Length);
        }

        public uint MessageID { get { return header.MessageID; } }

        // <summary>
        // 方便查看，没有消息对象时显示协议号
        // </summary>
        public string MessageInfo { get { return _message != null ? _message.Name : MessageID.ToString(); } }

        public PackageType Type { get { return header.PackageType; } }
    }
}
