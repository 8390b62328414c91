/*
 * Packs a list of win types as an Int32 count followed by one packed value per entry, and reads
 * that layout back.
 */
using System;
using Mirage.Common.Interfaces;
using Mirage.Common.Streams;
using Mirage.Common.Base;
using Mirage.Common.Packages;

namespace GameErRenMaJiang.Client
{
	/// <summary>
	/// 器WinTypeList类型解释类
	/// </summary>
	public sealed class WINTYPELIST_PACKER
	{
		public static InputStream Pack(PackageType pkgType , WinTypeList v)
		{
			InputStream stream = new InputStream();
			if (v.Count >= 0)
			{
				// length
				stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
				// data
				foreach (WinType ele in v)
				{
					// Entries are unframed whatever the package type. For example, three win types
					// under WebSocket give an Int32 count followed by three single bytes.
					stream.WriteStream(WINTYPE_PACKER.Pack(pkgType, ele), false, false);
				}
			}
			return stream;
		}

		public static WinTypeList Unpack(PackageType pkgType , OutputStream stream)
		{
			int length = stream.ReadInt32(pkgType == PackageType.WebSocket);
			WinTypeList v = new WinTypeList();
			for (int i = 0; i < length && !stream.EOB; i++)
			{
				v.Add(WINTYPE_PACKER.Unpack(pkgType, stream));
			}
			return v;
		}
	}
}
