/*
 * A list of byte card ids, with a binary packer. Pack writes the count as a 32-bit integer, with
 * its flag set when the package type is WebSocket, then one byte per id. Unpack reads the count
 * with the same flag and then that many single bytes.
 */
using System.Collections.Generic;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using System.Runtime.Serialization;
using Mirage.Common.Json;

namespace PokerTypes.Common
{
    /// <summary>
    /// 表示一个纸牌ID List
    /// 实现了IList接口
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class CardIdList : List<byte>
    {
        public CardIdList()
            : base()
        {
        }

        public CardIdList(int capacity)
            : base(capacity)
        {
        }

        public CardIdList(IEnumerable<byte> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Fills the list with count copies of initVal; for example, (3, 54) gives [54, 54, 54].
        /// </summary>
        public CardIdList(int count, byte initVal)
            : base(count)
        {
            for (int i = 0; i < count; i++)
            {
                this.Add(initVal);
            }
        }
    }

    public sealed class CARDIDLIST_PACKER
    {
        public static InputStream Pack(PackageType pkgType, CardIdList v)
        {
            InputStream stream = new InputStream();
            if (v.Count >= 0)
            {
                stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
                foreach (byte value in v)
                {
                    stream.WriteByte(value);
                }
            }
            return stream;
        }

        public static CardIdList Unpack(PackageType pkgType, OutputStream stream)
        {
            // A count of zero or less leaves the returned list empty.
            int count = stream.ReadInt32(pkgType == PackageType.WebSocket);
            CardIdList v = new CardIdList();
            for (int i = 0; i < count; i++)
            {
                v.Add(stream.ReadByte());
            }
            return v;
        }
    }
}
