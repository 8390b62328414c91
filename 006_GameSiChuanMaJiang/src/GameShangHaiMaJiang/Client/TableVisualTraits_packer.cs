/*
 * Serializes the whole table view: six ints for the dice, dealer chair, round and tile range,
 * followed by every chair's traits through CHAIRVISUALTRAITSLIST_PACKER. Unpack mirrors Pack field
 * for field. The chair list is the last item written, and the nested packers define its inner
 * layout.
 */
using System;
using Mirage.Common;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using MaJiangTypes.Common;

namespace GameShangHaiMaJiang.Client
{
    public sealed class TABLEVISUALTRAITS_PACKER
    {
        #region Explicit Type Support

        public static InputStream Pack(PackageType pkgType, TableVisualTraits v)
        {
			InputStream stream = new InputStream();
				stream.WriteInt32((v.dice1), (pkgType == PackageType.WebSocket));

				stream.WriteInt32((v.dice2), (pkgType == PackageType.WebSocket));

				stream.WriteInt32((v.masterChair), (pkgType == PackageType.WebSocket));

				stream.WriteInt32((v.round), (pkgType == PackageType.WebSocket));

				stream.WriteInt32((v.tileStart), (pkgType == PackageType.WebSocket));

				stream.WriteInt32((v.tileEnd), (pkgType == PackageType.WebSocket));
			// The chairs list is nested as one stream. CHAIRVISUALTRAITSLIST_PACKER writes its
			// count and items, and calls CHAIRVISUALTRAITS_PACKER for each chair.
			stream.WriteStream(CHAIRVISUALTRAITSLIST_PACKER.Pack(pkgType, v.chairs));

			return stream;
        }
        #endregion


		#region Unpack Supports
		public static TableVisualTraits Unpack(PackageType pkgType, OutputStream stream)
		{
			TableVisualTraits v = new TableVisualTraits();
			if (!stream.EOB)
			{
				v.dice1 = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
				v.dice2 = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
				v.masterChair = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
				v.round = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
				v.tileStart = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
				v.tileEnd = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				// If the buffer ends before the chair list, chairs stays the empty list that
				// TableVisualTraits creates instead of becoming null.
				if (!stream.EOB)
				{
				v.chairs = CHAIRVISUALTRAITSLIST_PACKER.Unpack(pkgType, stream);
				}

			return v;
		}
		#endregion

	}
}
