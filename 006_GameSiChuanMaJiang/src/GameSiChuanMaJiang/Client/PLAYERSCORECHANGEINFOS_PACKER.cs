/*
 * Serializes the score-change list, delegating each entry to PLAYERSCORECHANGEINFO_PACKER.
 * CHAIRVISUALTRAITS_PACKER appends this whole list unprefixed. Its reader therefore depends on the
 * leading count to know how many entries follow.
 */
using System;
using MaJiangTypes.Common;

using Mirage.Common;
using Mirage.Common.Streams;
using Mirage.Common.Packages;

namespace GameSiChuanMaJiang.Client
{
    public sealed class PLAYERSCORECHANGEINFOS_PACKER
    {
        /// <summary>
        /// Writes a count, then the entries. Outside Default mode each entry is length-prefixed, and
        /// this must match the reader's condition.
        /// </summary>
        public static InputStream Pack(PackageType pkgType, PlayerScoreChangeInfos v)
        {
            InputStream stream = new InputStream();

            if (v.Count >= (int)0)
            {
                stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
                foreach (PlayerScoreChangeInfo it in v)
                {
                    stream.WriteStream(GameSiChuanMaJiang.Client.PLAYERSCORECHANGEINFO_PACKER.Pack(pkgType, it), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
                }
            }

            return stream;
        }

        public static PlayerScoreChangeInfos Unpack(PackageType pkgType, OutputStream stream)
        {
            // Unconditional count read. If the count is 0 or negative, no entries are read and an
            // empty list is returned.
            int c = stream.ReadInt32(pkgType == PackageType.WebSocket);
            PlayerScoreChangeInfos v = new PlayerScoreChangeInfos();
            for (int i = 0; i < c; ++i)
            {

                if (pkgType != PackageType.Default)
                {
                    int len = stream.ReadInt32(pkgType == PackageType.WebSocket);
                    // Reading exactly len bytes into a sub-stream keeps an entry's EOB guards from
                    // running into the following entry or into fields after the list.
                    v.Add(GameSiChuanMaJiang.Client.PLAYERSCORECHANGEINFO_PACKER.Unpack(pkgType, stream.ReadStream(len)));
                }
                else
                {
                    // In Default mode the entry reads directly from the shared stream. Nothing
                    // marks where the entry ends.
                    v.Add(GameSiChuanMaJiang.Client.PLAYERSCORECHANGEINFO_PACKER.Unpack(pkgType, stream));
                }
            }

            return v;
        }
    }
}
