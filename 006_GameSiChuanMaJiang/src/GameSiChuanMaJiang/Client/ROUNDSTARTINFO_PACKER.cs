/*
 * Converts round-start data to and from a stream in a fixed order: two dice, master chair, table
 * tiles, first tile and last tile. The table tiles are delegated to TILELIST_PACKER and appended
 * without a length prefix. The int fields pass true for their flag only in WebSocket mode.
 */
using MaJiangTypes.Common;

using Mirage.Common;
using Mirage.Common.Streams;
using Mirage.Common.Packages;

namespace GameSiChuanMaJiang.Client
{
    public sealed class ROUNDSTARTINFO_PACKER
    {
        public static InputStream Pack(PackageType pkgType, RoundStartInfo v)
        {
            InputStream stream = new InputStream();

            stream.WriteInt32(v.Dice1, pkgType == PackageType.WebSocket);
            stream.WriteInt32(v.Dice2, pkgType == PackageType.WebSocket);
            stream.WriteInt32(v.MasterChair, pkgType == PackageType.WebSocket);
            stream.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, v.TableTiles), false, false);
            stream.WriteInt32(v.FirstTile, pkgType == PackageType.WebSocket);
            stream.WriteInt32(v.LastTile, pkgType == PackageType.WebSocket);
            return stream;
        }

        public static RoundStartInfo Unpack(PackageType pkgType, OutputStream stream)
        {
            // Each field is read only while the stream has data, in Pack's order. If the payload
            // ends after MasterChair, TableTiles stays the empty list the class creates and
            // FirstTile and LastTile stay 0.
            RoundStartInfo v = new RoundStartInfo();

            if (!stream.EOB)
            {
                v.Dice1 = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.Dice2 = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.MasterChair = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                // The tile list reader works on the shared stream. FirstTile and LastTile are read
                // from wherever that reader stops, so its byte count must match what
                // TILELIST_PACKER wrote.
                v.TableTiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkgType, stream);
            }
            if (!stream.EOB)
            {
                v.FirstTile = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.LastTile = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            return v;
        }
    }

}
