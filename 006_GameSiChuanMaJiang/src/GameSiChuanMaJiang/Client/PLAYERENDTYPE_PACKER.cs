/*
 * Stores a PlayerEndType as one signed byte in every mode. Values outside -128..127 cannot
 * round-trip, and Unpack casts whatever byte it reads without checking that it names a member.
 */
using MaJiangTypes.Common;

using Mirage.Common;
using Mirage.Common.Streams;
using Mirage.Common.Packages;

namespace GameSiChuanMaJiang.Client
{
    public sealed class PLAYERENDTYPE_PACKER
    {
        public static InputStream Pack(PackageType pkgType, PlayerEndType v)
        {
            InputStream stream = new InputStream();
            stream.WriteSByte((sbyte)v);
            return stream;
        }

        public static PlayerEndType Unpack(PackageType pkgType, OutputStream stream)
        {
            sbyte b = stream.ReadSByte();
            return ((PlayerEndType)b);
        }
    }

}
