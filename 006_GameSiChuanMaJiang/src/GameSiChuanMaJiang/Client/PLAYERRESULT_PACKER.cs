/*
 * Converts one PlayerResult to and from a stream. Pack and Unpack follow the same order: Chair,
 * Type, Times, Quadwin, Score, Raid, GenCount, Quadlose, Selfwin, Lastone. Type goes through
 * WINTYPE_PACKER as a single unprefixed byte. The ints carry the WebSocket flag and the bools
 * carry none.
 */
using System;
using MaJiangTypes.Common;

using Mirage.Common;
using Mirage.Common.Streams;
using Mirage.Common.Packages;

namespace GameSiChuanMaJiang.Client
{
    public sealed class PLAYERRESULT_PACKER
    {
        /// <summary>
        /// The field order here, not the declaration order in PlayerResult, defines the wire
        /// format. Unpack repeats it exactly.
        /// </summary>
        public static InputStream Pack(PackageType pkgType, PlayerResult v)
        {
            InputStream stream = new InputStream();

            stream.WriteInt32(v.Chair, pkgType == PackageType.WebSocket);
            // The one-byte enum payload is appended directly because its size is fixed.
            stream.WriteStream(WINTYPE_PACKER.Pack(pkgType, v.Type), false, false);
            stream.WriteInt32(v.Times, pkgType == PackageType.WebSocket);
            stream.WriteBool(v.Quadwin);
            stream.WriteInt32(v.Score, pkgType == PackageType.WebSocket);
            stream.WriteBool(v.Raid);
            stream.WriteInt32(v.GenCount, pkgType == PackageType.WebSocket);
            stream.WriteBool(v.Quadlose);
            stream.WriteBool(v.Selfwin);
            stream.WriteBool(v.Lastone);
            return stream;
        }

        public static PlayerResult Unpack(PackageType pkgType, OutputStream stream)
        {
            // Every field read is guarded by EOB. A stream that ends after Times, for example,
            // leaves Quadwin and the later flags false and Score and GenCount at 0. When called
            // from a list or PlayerScoreChangeInfo in non-Default mode, the stream is the entry's
            // own length-bounded block.
            PlayerResult v = new PlayerResult();

            if (!stream.EOB)
            {
                v.Chair = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.Type = GameSiChuanMaJiang.Client.WINTYPE_PACKER.Unpack(pkgType, stream);
            }
            if (!stream.EOB)
            {
                v.Times = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.Quadwin = stream.ReadBool();
            }
            if (!stream.EOB)
            {
                v.Score = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.Raid = stream.ReadBool();
            }
            if (!stream.EOB)
            {
                v.GenCount = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.Quadlose = stream.ReadBool();
            }
            if (!stream.EOB)
            {
                v.Selfwin = stream.ReadBool();
            }
            if (!stream.EOB)
            {
                v.Lastone = stream.ReadBool();
            }
            return v;
        }
    }

}
