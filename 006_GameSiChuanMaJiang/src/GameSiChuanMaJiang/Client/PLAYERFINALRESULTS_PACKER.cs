/*
 * Turns the list of final results into a stream and back, delegating each entry to
 * PLAYERFINALRESULT_PACKER. Pack and Unpack must use the same per-entry framing for a given mode.
 */
using System;
using MaJiangTypes.Common;

using Mirage.Common;
using Mirage.Common.Streams;
using Mirage.Common.Packages;

namespace GameSiChuanMaJiang.Client
{
    public sealed class PLAYERFINALRESULTS_PACKER
    {
        /// <summary>
        /// Writes a count, then the final results. Outside Default mode each result is
        /// length-prefixed, which the reader requires.
        /// </summary>
        public static InputStream Pack(PackageType pkgType, PlayerFinalResults v)
        {
            InputStream stream = new InputStream();

            if (v.Count >= (int)0)
            {
                stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
                foreach (PlayerFinalResult it in v)
                {
                    stream.WriteStream(GameSiChuanMaJiang.Client.PLAYERFINALRESULT_PACKER.Pack(pkgType, it), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
                }
            }

            return stream;
        }

        public static PlayerFinalResults Unpack(PackageType pkgType, OutputStream stream)
        {
            // The count is read unconditionally, with no EOB check. A count of 0 or below returns
            // an empty list.
            int c = stream.ReadInt32(pkgType == PackageType.WebSocket);
            PlayerFinalResults v = new PlayerFinalResults();
            for (int i = 0; i < c; ++i)
            {

                if (pkgType != PackageType.Default)
                {
                    int len = stream.ReadInt32(pkgType == PackageType.WebSocket);
                    // ReadStream(len) gives the entry reader only that entry's bytes. Its EOB
                    // guards then stop at the entry boundary, so missing trailing fields take
                    // defaults without eating into the next entry.
                    v.Add(GameSiChuanMaJiang.Client.PLAYERFINALRESULT_PACKER.Unpack(pkgType, stream.ReadStream(len)));
                }
                else
                {
                    // In Default mode the entry reader shares the whole stream. Its EOB guards
                    // only see the end of the entire payload, so each entry must carry every
                    // field.
                    v.Add(GameSiChuanMaJiang.Client.PLAYERFINALRESULT_PACKER.Unpack(pkgType, stream));
                }
            }

            return v;
        }
    }
}
