/*
 * A list of int indices, with a binary packer. Unlike CardIdList, every element is written and
 * read as a 32-bit integer, not only the count. The WebSocket flag is passed to each of those
 * calls, so a list of n indices takes n + 1 integers in the stream.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Common.Json;

namespace PokerTypes.Common
{
    /// <summary>
    /// 表示一个选择ID List
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class IndexList : List<int>
    {
        public IndexList()
            : base()
        {
        }

        public IndexList(int capacity)
            : base(capacity)
        {
        }

        public IndexList(IEnumerable<int> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Fills the list with count copies of initVal; for example, (2, -1) gives [-1, -1].
        /// </summary>
        public IndexList(int count, int initVal)
            : base(count)
        {
            for (int i = 0; i < count; i++)
            {
                this.Add(initVal);
            }
        }
    }

    public sealed class INDEXLIST_PACKER
    {
        public static InputStream Pack(PackageType pkgType, IndexList v)
        {
            InputStream stream = new InputStream();
            if (v.Count >= 0)
            {
                stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
                foreach (int value in v)
                {
                    stream.WriteInt32(value, pkgType == PackageType.WebSocket);
                }
            }
            return stream;
        }

        public static IndexList Unpack(PackageType pkgType, OutputStream stream)
        {
            // Must be read with the same PackageType that Pack used, since it decides the flag for
            // the count and for every element.
            int count = stream.ReadInt32(pkgType == PackageType.WebSocket);
            IndexList v = new IndexList();
            for (int i = 0; i < count; i++)
            {
                v.Add(stream.ReadInt32(pkgType == PackageType.WebSocket));
            }
            return v;
        }
    }
}
