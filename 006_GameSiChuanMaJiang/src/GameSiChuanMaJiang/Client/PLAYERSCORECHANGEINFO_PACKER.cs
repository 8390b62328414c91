using MaJiangTypes.Common;

using Mirage.Common;
using Mirage.Common.Streams;
using Mirage.Common.Packages;

namespace GameSiChuanMaJiang.Client
{
    public sealed class PLAYERSCORECHANGEINFO_PACKER
    {
        /// <summary>
        /// The nested result is length-prefixed in every mode except Default. Unpack reads it back
        /// under the same condition.
        /// </summary>
        public static InputStream Pack(PackageType pkgType, PlayerScoreChangeInfo v)
        {
            InputStream stream = new InputStream();

            stream.WriteStream(PLAYERRESULT_PACKER.Pack(pkgType, v.winResult), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
            if (pkgType == PackageType.WebSocket)
            {
                // In WebSocket mode the 64-bit score is split at 100000000. For example, 250000000
                // would go as parts 2 and 50000000, assuming a quotient and remainder split.
                stream.WriteTwoPartsInt64(v.changeScore, true, 100000000u);
            }
            else
            {
                stream.WriteInt64(v.changeScore, false);
            }
            stream.WriteInt32(v.rainwindType, pkgType == PackageType.WebSocket);
            stream.WriteInt32(v.fromChair, pkgType == PackageType.WebSocket);
            return stream;
        }

        public static PlayerScoreChangeInfo Unpack(PackageType pkgType, OutputStream stream)
        {
            PlayerScoreChangeInfo v = new PlayerScoreChangeInfo();

            if (!stream.EOB)
            {
                // Pack and Unpack must agree on whether the nested result is length-prefixed.
                // Outside Default, reading only len bytes keeps the inner reader from consuming
                // later fields.
                if (pkgType != PackageType.Default)
                {
                    int len = stream.ReadInt32(pkgType == PackageType.WebSocket);
                    v.winResult = GameSiChuanMaJiang.Client.PLAYERRESULT_PACKER.Unpack(pkgType, stream.ReadStream(len));
                }
                else
                {
                    v.winResult = GameSiChuanMaJiang.Client.PLAYERRESULT_PACKER.Unpack(pkgType, stream);
                }
            }
            if (!stream.EOB)
            {
                if (pkgType == PackageType.WebSocket)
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
                v.rainwindType = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.fromChair = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            return v;
        }
    }

}
