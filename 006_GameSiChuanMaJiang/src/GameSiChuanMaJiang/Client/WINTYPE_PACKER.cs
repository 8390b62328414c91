/*
 * Stores a WinType as one signed byte regardless of mode. Values outside -128..127 cannot
 * round-trip, and Unpack casts any byte without validating it.
 */
using MaJiangTypes.Common;

using Mirage.Common;
using Mirage.Common.Streams;
using Mirage.Common.Packages;

namespace GameSiChuanMaJiang.Client
{
    public sealed class WINTYPE_PACKER
    {
        public static InputStream Pack(PackageType pkgType, WinType v)
        {
            InputStream stream = new InputStream();
            stream.WriteSByte((sbyte)v);
            return stream;
        }

        public static WinType Unpack(PackageType pkgType, OutputStream stream)
        {
            sbyte b = stream.ReadSByte();
            return ((WinType)b);
        }
    }

}
