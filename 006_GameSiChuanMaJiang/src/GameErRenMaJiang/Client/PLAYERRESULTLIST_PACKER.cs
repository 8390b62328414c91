/*
 * Packs a list of player results as an Int32 count followed by the items in order, and rebuilds
 * the list from that layout.
 */
using System;
using Mirage.Common.Interfaces;
using Mirage.Common.Streams;
using Mirage.Common.Base;
using Mirage.Common.Packages;

namespace GameErRenMaJiang.Client
{
	/// <summary>
	/// 器PlayerResultList类型解释类
	/// </summary>
	public sealed class PLAYERRESULTLIST_PACKER
	{
		public static InputStream Pack(PackageType pkgType , PlayerResultList v)
		{
			InputStream stream = new InputStream();
			if (v.Count >= 0)
			{
				// length
				stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
				// data
				foreach (PlayerResult ele in v)
				{
					// Except with Default, each result is framed with its size so the
					// reader can slice it out exactly.
					stream.WriteStream(PLAYERRESULT_PACKER.Pack(pkgType, ele), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				}
			}
			return stream;
		}

		public static PlayerResultList Unpack(PackageType pkgType , OutputStream stream)
		{
			int length = stream.ReadInt32(pkgType == PackageType.WebSocket);
			PlayerResultList v = new PlayerResultList();
			for (int i = 0; i < length && !stream.EOB; i++)
			{
				if (pkgType != PackageType.Default)
				{
					int len = stream.ReadInt32(pkgType == PackageType.WebSocket);
					// ReadStream(len) hands the item packer only this item's bytes. An item that
					// reads fewer fields than were written therefore cannot shift where the next
					// item starts.
					v.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream.ReadStream(len)));
				}else
				{
					// With Default there is no size, so each item is read straight from the shared
					// stream and must consume exactly what was written for it.
					v.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream));
				}
			}
			return v;
		}
	}
}
