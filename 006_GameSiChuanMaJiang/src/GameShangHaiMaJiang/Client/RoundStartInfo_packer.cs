/*
 * Packs a RoundStartInfo as three ints, then the table tile list, then two more ints, and unpacks
 * them in that same order. The tile list goes through TILELIST_PACKER in both directions, so its
 * inner layout is defined there.
 */
using System;
using Mirage.Common;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using MaJiangTypes.Common;

namespace GameShangHaiMaJiang.Client
{
    public sealed class ROUNDSTARTINFO_PACKER
    {
        #region Explicit Type Support

        public static InputStream Pack(PackageType pkgType, RoundStartInfo v)
        {
			InputStream stream = new InputStream();
				stream.WriteInt32((v.dice1), (pkgType == PackageType.WebSocket));

				stream.WriteInt32((v.dice2), (pkgType == PackageType.WebSocket));

				stream.WriteInt32((v.masterChair), (pkgType == PackageType.WebSocket));
			// On the wire tableTiles sits between masterChair and firstTile, even though the class
			// declares it last, so Unpack must read it fourth.
			stream.WriteStream(TILELIST_PACKER.Pack(pkgType, v.tableTiles));

				stream.WriteInt32((v.firstTile), (pkgType == PackageType.WebSocket));

				stream.WriteInt32((v.lastTile), (pkgType == PackageType.WebSocket));

			return stream;
        }
        #endregion


		#region Unpack Supports
		public static RoundStartInfo Unpack(PackageType pkgType, OutputStream stream)
		{
			RoundStartInfo v = new RoundStartInfo();
			// A buffer that ends early leaves the later ints at zero and tableTiles as the empty
			// list created with the object.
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
				v.tableTiles = TILELIST_PACKER.Unpack(pkgType, stream);
				}
				if (!stream.EOB)
				{
				v.firstTile = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
				v.lastTile = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}

			return v;
		}
		#endregion

	}
}
