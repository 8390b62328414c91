/*
 * Serializes one chair's visible state to a stream and rebuilds it, with Pack and Unpack sharing
 * one fixed field order: chair, tile count, three flags, discards, win tiles, frozen suits, hand
 * tiles, new tile, decide type, choice list and score changes. Each nested list is produced by its
 * own packer and appended in place. Unpack therefore hands the same stream to each nested reader
 * in turn. Any change to the order or set of fields must be made in both methods together, or
 * every later field is read from the wrong bytes.
 */
using MaJiangTypes.Common;

using Mirage.Common;
using Mirage.Common.Streams;
using Mirage.Common.Packages;

namespace GameSiChuanMaJiang.Client
{
    public sealed class CHAIRVISUALTRAITS_PACKER
    {
        /// <summary>
        /// Builds a fresh stream on each call. Every Int32 passes true for its flag only in
        /// WebSocket mode, and the bools take no mode flag.
        /// </summary>
        public static InputStream Pack(PackageType pkgType, ChairVisualTraits v)
        {
            InputStream stream = new InputStream();

            stream.WriteInt32(v.chair, pkgType == PackageType.WebSocket);
            stream.WriteInt32(v.tilesNum, pkgType == PackageType.WebSocket);
            stream.WriteBool(v.hasNewTile);
            stream.WriteBool(v.hasWin);
            stream.WriteBool(v.isDead);
            // The two false arguments append the nested bytes with no length prefix, unlike the
            // non-Default entries in the list packers. The nested reader must find its own end.
            stream.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, v.discards), false, false);
            stream.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, v.winTiles), false, false);
            stream.WriteStream(MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Pack(pkgType, v.frozenSuits), false, false);
            stream.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, v.tiles), false, false);
            stream.WriteInt32(v.newTile, pkgType == PackageType.WebSocket);
            stream.WriteInt32(v.decideType, pkgType == PackageType.WebSocket);
            stream.WriteStream(MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Pack(pkgType, v.choiceList), false, false);
            stream.WriteStream(GameSiChuanMaJiang.Client.PLAYERSCORECHANGEINFOS_PACKER.Pack(pkgType, v.scoreChangeInfos), false, false);
            return stream;
        }

        /// <summary>
        /// Reads fields back in Pack's order. Each read is skipped once the stream reports EOB, so
        /// a shorter payload leaves the rest at their defaults: 0, false, or the empty lists the
        /// class creates.
        /// </summary>
        public static ChairVisualTraits Unpack(PackageType pkgType, OutputStream stream)
        {
            ChairVisualTraits v = new ChairVisualTraits();

            if (!stream.EOB)
            {
                v.chair = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.tilesNum = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.hasNewTile = stream.ReadBool();
            }
            if (!stream.EOB)
            {
                v.hasWin = stream.ReadBool();
            }
            if (!stream.EOB)
            {
                v.isDead = stream.ReadBool();
            }
            if (!stream.EOB)
            {
                // Nested readers consume from this same stream. A list reader that takes more or
                // fewer bytes than its packer wrote shifts every field after it.
                v.discards = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkgType, stream);
            }
            if (!stream.EOB)
            {
                v.winTiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkgType, stream);
            }
            if (!stream.EOB)
            {
                v.frozenSuits = MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Unpack(pkgType, stream);
            }
            if (!stream.EOB)
            {
                v.tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkgType, stream);
            }
            if (!stream.EOB)
            {
                v.newTile = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.decideType = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.choiceList = MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Unpack(pkgType, stream);
            }
            if (!stream.EOB)
            {
                v.scoreChangeInfos = GameSiChuanMaJiang.Client.PLAYERSCORECHANGEINFOS_PACKER.Unpack(pkgType, stream);
            }
            return v;
        }
    }

}
