/*
 * Serializes a ChairVisualTraitsList as an item count followed by each item packed by
 * CHAIRVISUALTRAITS_PACKER, and reads it back the same way. Both sides must use the same pkgType,
 * because it sets both the int flag and whether each item carries a length prefix.
 */
using System;
using Mirage.Common;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameShangHaiMaJiang.Client
{
	public sealed class CHAIRVISUALTRAITSLIST_PACKER
	{
		public static InputStream Pack(PackageType pkgType, ChairVisualTraitsList v)
		{
			InputStream stream = new InputStream();
			if (v.Count >= 0)
			{
				stream.WriteInt32((v.Count), (pkgType == PackageType.WebSocket));
				foreach(ChairVisualTraits item in v)
				
				{
					stream.WriteStream(CHAIRVISUALTRAITS_PACKER.Pack(pkgType, item), (pkgType != PackageType.Default), pkgType == PackageType.WebSocket);
				}
			}
			return stream;
		}

		public static ChairVisualTraitsList Unpack(PackageType pkgType, OutputStream stream)
		{
			int count = stream.ReadInt32((pkgType == PackageType.WebSocket));
			ChairVisualTraitsList v = new ChairVisualTraitsList();
			
			// Reading stops at the end of the buffer, so a truncated stream yields fewer items
			// than count. A zero or negative count yields an empty list.
			for(int i = 0; i < count && !stream.EOB; i++)
				if (pkgType != PackageType.Default)
				{
					int len = stream.ReadInt32((pkgType == PackageType.WebSocket));
					v.Add(CHAIRVISUALTRAITS_PACKER.Unpack(pkgType, stream.ReadStream(len)));
				}
				else
					v.Add(CHAIRVISUALTRAITS_PACKER.Unpack(pkgType, stream));
			return v;
		}
	}
}
