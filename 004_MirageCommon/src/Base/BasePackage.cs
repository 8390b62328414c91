/*
 * Generic base for a package made of a header and a body: subclasses set header and Body, and
 * Envelope joins them into one array.
 */
using System;

namespace Mirage.Common.Base
{    
    // <summary>
    // 网络包基类
    // </summary>
    public abstract class BasePackage<THeader> : IBasePackage where THeader : BaseHeader, new()
    {
        protected THeader header = default(THeader);

        // <summary>
        // 消息头及消息体的总长度
        // </summary>
        public int Length { get { return header.Length + header.BodyLength; } }

        // <summary>
        // 封包的消息体数据
        // </summary>
        public byte[] Body { get; protected set; }

        // <summary>
        // 封包的消息头及消息体数据
        // </summary>
        public byte[] Envelope
        {
            get
            {
                // Sized as header length plus BodyLength. The header is written first, and the
                // offset it returns marks where the body bytes start.
                byte[] buffer = new byte[Length];
                int offset = header.Write(buffer, 0);
                Buffer.BlockCopy(Body, 0, buffer, offset, Body.Length);
                return buffer;
            }
        }
    }
}
