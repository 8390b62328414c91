/*
 * Converts one win type to a single signed byte and back, so only underlying values from -128 to
 * 127 survive the round trip.
 */
using System;
using Mirage.Common.Interfaces;
using Mirage.Common.Streams;
using Mirage.Common.Base;
using Mirage.Common.Packages;

namespace GameErRenMaJiang.Client
{
	/// <summary>
	/// Enum WINTYPE是基本类型
	/// </summary>
	public sealed class WINTYPE_PACKER
	{
		public static InputStream Pack(PackageType pkgType , WinType v)
		{
			InputStream stream = new InputStream();
			stream.WriteSByte((sbyte)v);
			return stream;
		}

		public static WinType Unpack(PackageType pkgType , OutputStream stream)
		{
			return (WinType)stream.ReadSByte();
		}
	}
}
