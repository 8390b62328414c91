/*
 * Serializes a list of per-chair results, with PLAYERRESULT_PACKER handling each entry. The
 * framing choice made in Pack for a mode decides how Unpack must read every entry.
 */
using System;
using MaJiangTypes.Common;

using Mirage.Common;
using Mirage.Common.Streams;
using Mirage.Common.Packages;

namespace GameSiChuanMaJiang.Client
{
    public sealed class PLAYERRESULTS_PACKER
    {
        /// <summary>
        /// Writes a count, then each result. Outside Default mode each result gets its own length
        /// prefix, and Unpack relies on that.
        /// </summary>
        public static InputStream Pack(PackageType pkgType, PlayerResults v)
        {
            InputStream stream = new InputStream();

            if (v.Count >= (int)0)
            {
                stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
                foreach (PlayerResult it in v)
                {
                    stream.WriteStream(GameSiChuanMaJiang.Client.PLAYERRESULT_PACKER.Pack(pkgType, it), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
                }
            }

            return stream;
        }

        public static PlayerResults Unpack(PackageType pkgType, OutputStream stream)
        {
            // The count is read with no EOB check. A zero or negative count returns an empty list.
            int c = stream.ReadInt32(pkgType == PackageType.WebSocket);
            PlayerResults v = new PlayerResults();
            for (int i = 0; i < c; ++i)
            {

                if (pkgType != PackageType.Default)
                {
                    int len = stream.ReadInt32(pkgType == PackageType.WebSocket);
                    // The entry reader sees only len bytes. So if an entry holds fewer fields than
                    // PLAYERRESULT_PACKER writes, its EOB checks leave the rest at defaults
                    // instead of reading the next entry.
                    v.Add(GameSiChuanMaJiang.Client.PLAYERRESULT_PACKER.Unpack(pkgType, stream.ReadStream(len)));
                }
                else
                {
                    // Default mode has no per-entry length, so the entry reader consumes straight
                    // from the shared stream. It must read exactly what was written.
                    v.Add(GameSiChuanMaJiang.Client.PLAYERRESULT_PACKER.Unpack(pkgType, stream));
                }
            }

            return v;
        }
    }
}
