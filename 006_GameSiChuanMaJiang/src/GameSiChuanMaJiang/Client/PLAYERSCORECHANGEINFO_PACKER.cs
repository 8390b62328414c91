using MaJiangTypes.Common;

using Mirage.Common;
using Mirage.Common.Streams;
using Mirage.Common.Packages;

namespace GameSiChuanMaJiang.Client
{
    public sealed class PLAYERSCORECHANGEINFO_PACKER
    {
        /// <summary>
        /// The nested result is length-prefixed in every mode except BOXED. Unpack reads it back
        /// under the same condition.
        /// </summary>
        public static InputStream Pack(PackageType pkgType, PlayerScoreChangeInfo v)
        {
            InputStream stream = new InputStream();

            stream.WriteStream(PLAYERRESULT_PACKER.Pack(pkgType, v.winResult), pkgType != PackageType.BOXED, pkgType == PackageType.SHORT);
            if (pkgType == PackageType.SHORT)
            {
                // In SHORT mode the 64-bit score is split at 100000000. For example, 250000000
                // would go as parts 2 and 50000000, assuming a quotient and remainder split.
                stream.WriteTwoPartsInt64(v.changeScore, true, 100000000u);
            }
            else
            {
                stream.WriteInt64(v.changeScore, false);
            }
            stream.WriteInt32(v.rainwindType, pkgType == PackageType.SHORT);
            stream.WriteInt32(v.fromChair, pkgType == PackageType.SHORT);
            return stream;
        }

        public static PlayerScoreChangeInfo Unpack(PackageType pkgType, OutputStream stream)
        {
            PlayerScoreChangeInfo v = new PlayerScoreChangeInfo();

            if (!stream.EOB)
            {
                // Pack and Unpack must agree on whether the nested result is length-prefixed.
                // Outside BOXED, reading only len bytes keeps the inner reader from consuming
                // later fields.
                if (pkgType != PackageType.BOXED)
                {
                    int len = stream.ReadInt32(pkgType == PackageType.SHORT);
                    v.winResult = GameSiChuanMaJiang.Client.PLAYERRESULT_PACKER.Unpack(pkgType, stream.ReadStream(len));
                }
                else
                {
                    v.winResult = GameSiChuanMaJiang.Client.PLAYERRESULT_PACKER.Unpack(pkgType, stream);
                }
            }
            if (!stream.EOB)
            {
                if (pkgType == PackageType.SHORT)
                {
                    v.changeScore = stream.ReadTwoPartsInt64(true, 100000000u);
                }
                else
                {
                    v.changeScore = stream.ReadInt64(false);
                }
            }
            if (!stream.EOB)
            {
                v.rainwindType = stream.ReadInt32(pkgType == PackageType.SHORT);
            }
            if (!stream.EOB)
            {
                v.fromChair = stream.ReadInt32(pkgType == PackageType.SHORT);
            }
            return v;
        }
    }

}
