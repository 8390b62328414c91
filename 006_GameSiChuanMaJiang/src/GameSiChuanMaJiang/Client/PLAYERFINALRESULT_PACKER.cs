/*
 * Converts one PlayerFinalResult to and from a stream in the order Chair, EndType, ChaJiaoScore,
 * TuiShuiScore, Score. EndType is delegated to PLAYERENDTYPE_PACKER and appended unprefixed as a
 * single byte. Each int passes the WebSocket flag.
 */
using MaJiangTypes.Common;

using Mirage.Common;
using Mirage.Common.Streams;
using Mirage.Common.Packages;

namespace GameSiChuanMaJiang.Client
{
    public sealed class PLAYERFINALRESULT_PACKER
    {
        public static InputStream Pack(PackageType pkgType, PlayerFinalResult v)
        {
            InputStream stream = new InputStream();

            stream.WriteInt32(v.Chair, pkgType == PackageType.WebSocket);
            stream.WriteStream(PLAYERENDTYPE_PACKER.Pack(pkgType, v.EndType), false, false);
            stream.WriteInt32(v.ChaJiaoScore, pkgType == PackageType.WebSocket);
            stream.WriteInt32(v.TuiShuiScore, pkgType == PackageType.WebSocket);
            stream.WriteInt32(v.Score, pkgType == PackageType.WebSocket);
            return stream;
        }

        public static PlayerFinalResult Unpack(PackageType pkgType, OutputStream stream)
        {
            // Fields are read only while data remains. For example, a payload ending after Chair
            // leaves EndType at Undefined and all three scores at 0. Inside a non-Default list the
            // data ends at the entry's own block.
            PlayerFinalResult v = new PlayerFinalResult();

            if (!stream.EOB)
            {
                v.Chair = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.EndType = GameSiChuanMaJiang.Client.PLAYERENDTYPE_PACKER.Unpack(pkgType, stream);
            }
            if (!stream.EOB)
            {
                v.ChaJiaoScore = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.TuiShuiScore = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.Score = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            return v;
        }
    }

}
