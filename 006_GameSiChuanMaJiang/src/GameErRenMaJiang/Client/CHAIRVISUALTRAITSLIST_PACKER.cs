/*
 * Serialises a list of seat states as an Int32 count followed by each packed item, and reads that
 * layout back.
 */
using System;
using Mirage.Common.Interfaces;
using Mirage.Common.Streams;
using Mirage.Common.Base;
using Mirage.Common.Packages;

namespace GameErRenMaJiang.Client
{
	/// <summary>
	/// 器ChairVisualTraitsList类型解释类
	/// </summary>
	public sealed class CHAIRVISUALTRAITSLIST_PACKER
	{
		public static InputStream Pack(PackageType pkgType , ChairVisualTraitsList v)
		{
			InputStream stream = new InputStream();
			if (v.Count >= 0)
			{
				// length
				stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
				// data
				foreach (ChairVisualTraits ele in v)
				{
					// Items carry a size prefix unless the type is Default, so readers
					// must use the same package type.
					stream.WriteStream(CHAIRVISUALTRAITS_PACKER.Pack(pkgType, ele), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				}
			}
			return stream;
		}

		public static ChairVisualTraitsList Unpack(PackageType pkgType , OutputStream stream)
		{
			// For example, two seats under WebSocket arrive as count 2, then the size and bytes of
			// seat one, then the size and bytes of seat two. A zero or negative count yields an
			// empty list, and the loop stops early if the stream runs out.
			int length = stream.ReadInt32(pkgType == PackageType.WebSocket);
			ChairVisualTraitsList v = new ChairVisualTraitsList();
			for (int i = 0; i < length && !stream.EOB; i++)
			{
				if (pkgType != PackageType.Default)
				{
					int len = stream.ReadInt32(pkgType == PackageType.WebSocket);
					v.Add(CHAIRVISUALTRAITS_PACKER.Unpack(pkgType, stream.ReadStream(len)));
				}else
				{
					v.Add(CHAIRVISUALTRAITS_PACKER.Unpack(pkgType, stream));
				}
			}
			return v;
		}
	}
}
