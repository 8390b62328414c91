using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Common.Json;

namespace PokerTypes.Common
{
    /// <summary>
    /// 表示一张纸牌的花色
    /// </summary>
    public enum CardSuit
    {
        /// <summary>
        /// 方块
        /// </summary>
        CS_DIAMOND,
        /// <summary>
        /// 梅花
        /// </summary>
        CS_CLUB,
        /// <summary>
        /// 红桃
        /// </summary>
        CS_HEART,
        /// <summary>
        /// 黑桃
        /// </summary>
        CS_SPADE,
        /// <summary>
        /// 小王
        /// </summary>
        CS_SMALL_JOKER,
        /// <summary>
        /// 大王
        /// </summary>
        CS_BIG_JOKER,
        /// <summary>
        /// 纸牌花色总数
        /// </summary>
        CS_MAX,
        /// <summary>
        /// 未定义
        /// </summary>
        Undefined = sbyte.MinValue + 1
    };

    /// <summary>
    /// Encodes a suit as one signed byte, which is enough because every value fits in an sbyte.
    /// </summary>
    public sealed class CARDSUIT_PACKER
    {
        public static InputStream Pack(PackageType pkgType, CardSuit v)
        {
            InputStream stream = new InputStream();
            stream.WriteSByte((sbyte)v);
            return stream;
        }

        public static CardSuit Unpack(PackageType pkgType, OutputStream stream)
        {
            // Values read are not checked, so an out-of-range byte becomes an undefined enum
            // value.
            return (CardSuit)stream.ReadSByte();
        }
    }
}
