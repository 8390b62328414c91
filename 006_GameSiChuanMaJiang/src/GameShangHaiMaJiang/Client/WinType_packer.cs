/*
 * Encodes a WinType as one signed byte and decodes it by casting the byte back, with no length
 * prefix and no EOB check.
 */
using System;
using Mirage.Common;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using MaJiangTypes.Common;

namespace GameShangHaiMaJiang.Client
{
    public sealed class WINTYPE_PACKER
    {
        #region Explicit Type Support

        public static InputStream Pack(PackageType pkgType, WinType v)
        {
			InputStream stream = new InputStream();
            // The cast keeps only the low eight bits, so enum values outside -128..127 do not
            // survive the round trip.
            stream.WriteSByte((sbyte)v);
			return stream;
        }
        #endregion


		#region Unpack Supports
		public static WinType Unpack(PackageType pkgType, OutputStream stream)
		{
			return (WinType)stream.ReadSByte();
		}
		#endregion

	}
}
