/*
 * Writes a list of 64-bit integers as a count followed by each value, and reads it back. In
 * WebSocket mode values go through the two-part Int64 calls with the 100000000 divisor. In other
 * modes they use WriteInt64/ReadInt64 with false. Pack and Unpack must take the same branch for a
 * given mode.
 */
using System;
using MaJiangTypes.Common;

using Mirage.Common;
using Mirage.Common.Streams;
using Mirage.Common.Packages;

namespace GameSiChuanMaJiang.Client
{
    public sealed class LONGLIST_PACKER
    {
        public static InputStream Pack(PackageType pkgType, LongList v)
        {
            InputStream stream = new InputStream();

            if (v.Count >= (int)0)
            {
                stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
                foreach (long it in v)
                {
                    if (pkgType == PackageType.WebSocket)
                    {
                        // WebSocket mode uses the same two-part split at 100000000 as changeScore.
                        stream.WriteTwoPartsInt64(it, true, 100000000u);
                    }
                    else
                    {
                        stream.WriteInt64(it, false);
                    }
                }
            }

            return stream;
        }

        public static LongList Unpack(PackageType pkgType, OutputStream stream)
        {
            // The count is read without an EOB check. A count of 0 or below skips the loop and
            // yields an empty list.
            int c = stream.ReadInt32(pkgType == PackageType.WebSocket);
            LongList v = new LongList();
            for (int i = 0; i < c; ++i)
            {
                if (pkgType == PackageType.WebSocket)
                {
                    v.Add(stream.ReadTwoPartsInt64(true, 100000000u));
                }
                else
                {
                    v.Add(stream.ReadInt64(false));
                }
            }

            return v;
        }
    }
}
