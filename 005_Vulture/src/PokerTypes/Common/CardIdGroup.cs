/*
 * A list of card-id lists, with a binary packer. Pack writes the element count and then each inner
 * list as packed by CARDIDLIST_PACKER. Unpack reads them back in the same order. Both sides must
 * use the same PackageType, because it selects the flag passed to the integer read and write.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Common.Json;

namespace PokerTypes.Common
{
    /// <summary>
    /// 表示二维卡牌ID的列表
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class CardIdGroup : List<CardIdList>
    {
        public CardIdGroup()
            : base()
        {
        }

        public CardIdGroup(int capacity)
            : base(capacity)
        {
        }

        public CardIdGroup(IEnumerable<CardIdList> collection)
            : base(collection)
        {
        }

        /// <summary>
        /// Adds initVal count times, so every slot refers to the same CardIdList instance. A card
        /// added through one slot shows up in all of them.
        /// </summary>
        public CardIdGroup(int count, CardIdList initVal)
            : base(count)
        {
            for (int i = 0; i < count; i++)
            {
                this.Add(initVal);
            }
        }
    }

    public sealed class CARDIDGROUP_PACKER
    {
        public static InputStream Pack(PackageType pkgType, CardIdGroup v)
        {
            InputStream stream = new InputStream();
            if (v.Count >= 0)
            {
                stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
                foreach (CardIdList list in v)
                {
                    stream.WriteStream(CARDIDLIST_PACKER.Pack(pkgType, list), false, false);
                }
            }
            return stream;
        }

        public static CardIdGroup Unpack(PackageType pkgType, OutputStream stream)
        {
            // Reads exactly count nested lists; a count of zero or less yields an empty group.
            int count = stream.ReadInt32(pkgType == PackageType.WebSocket);
            CardIdGroup v = new CardIdGroup();
            for (int i = 0; i < count; i++)
            {
                v.Add(CARDIDLIST_PACKER.Unpack(pkgType, stream));
            }
            return v;
        }
    }
}
