using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Common.Json;

namespace PokerTypes.Common
{
    /// <summary>
    /// 表示一张纸牌的点数
    /// </summary>
    public enum CardPoint
    {
        /// <summary>
        /// 无
        /// </summary>
        CP_NONE,
        /// <summary>
        /// 一点
        /// </summary>
        CP_ACE,
        /// <summary>
        /// 两点
        /// </summary>
        CP_2,
        /// <summary>
        /// 三点
        /// </summary>
        CP_3,
        /// <summary>
        /// 四点
        /// </summary>
        CP_4,
        /// <summary>
        /// 五点
        /// </summary>
        CP_5,
        /// <summary>
        /// 六点
        /// </summary>
        CP_6,
        /// <summary>
        /// 七点
        /// </summary>
        CP_7,
        /// <summary>
        /// 八点
        /// </summary>
        CP_8,
        /// <summary>
        /// 九点
        /// </summary>
        CP_9,
        /// <summary>
        /// 十点
        /// </summary>
        CP_10,
        /// <summary>
        /// J
        /// </summary>
        CP_JACK,
        /// <summary>
        /// Q
        /// </summary>
        CP_QUEEN,
        /// <summary>
        /// K
        /// </summary>
        CP_KING,
        /// <summary>
        /// 纸牌点数总数
        /// </summary>
        CP_MAX,
        /// <summary>
        /// 未定义
        /// </summary>
        Undefined = sbyte.MinValue + 1
    }

    //创建一个编码/解码的静态类
    public sealed class CARDPOINT_PACKER
    {
        /// <summary>
        /// Encodes a point as one signed byte.
        /// </summary>
        public static InputStream Pack(PackageType pkgType, CardPoint v)
        {
            InputStream stream = new InputStream();
            stream.WriteSByte((sbyte)v);
            return stream;
        }

        public static CardPoint Unpack(PackageType pkgType, OutputStream stream)
        {
            // The byte is cast without checking that it is in range.
            return (CardPoint)stream.ReadSByte();
        }
    }
}
