/*
 * Base for fixed-length package headers. Subclasses supply Length, PackageType and the byte layout
 * through DoRead and DoWrite. Read checks the buffer, derives BodyLength and then hands off to
 * DoRead, while Write passes straight to DoWrite. Both return the offset just past the header, so
 * the caller continues with the body from there.
 */
using System;
using Mirage.Common.Packages;

namespace Mirage.Common.Base
{
    // <summary>
    // 包头基类
    // </summary>
    public abstract class BaseHeader
    {
        public BaseHeader() : this(0)
        {
        }

        public BaseHeader(int bodyLength)
        {
            BodyLength = bodyLength;

            // The check runs after the assignment, so a length such as 70000 is stored and then
            // rejected with a plain Exception.
            if (BodyLength > ushort.MaxValue)
            {
                throw new Exception(string.Format("body length {0} exceed max {1}", bodyLength, ushort.MaxValue));
            }
        }

        // <summary>
        // 包体大小
        // </summary>
        public int BodyLength { get; protected set; }

        // <summary>
        // 包头长度
        // </summary>
        public abstract int Length { get; }

        public bool IsComplete { get; protected set; }

        /// <summary>
        /// Returns 0 with IsComplete false when fewer than Length bytes remain after offset.
        /// Otherwise pkgLength must cover at least the header and fit in the remaining bytes, or
        /// ArgumentOutOfRangeException is thrown.
        /// </summary>
        public int Read(byte[] source, int offset, int pkgLength)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            IsComplete = source.Length - offset >= Length;
            if (!IsComplete)
            {
                return 0;
            }

            if (pkgLength < Length || pkgLength > source.Length - offset)
            {
                throw new ArgumentOutOfRangeException("pkgLength", string.Format("package length {0} is out of range", pkgLength));
            }

            // The body size is whatever the package length leaves after the header: pkgLength 18
            // with a 4-byte header gives 14. DoRead may overwrite this from the header bytes.
            BodyLength = pkgLength - Length;

            return DoRead(source, offset);
        }

        public int Write(byte[] dest, int offset)
        {
            return DoWrite(dest, offset);
        }

        protected abstract int DoRead(byte[] source, int offset);
        protected abstract int DoWrite(byte[] dest, int offset);

        // <summary>
        // 包的类型
        // </summary>
        public abstract PackageType PackageType { get; }
    }
}
