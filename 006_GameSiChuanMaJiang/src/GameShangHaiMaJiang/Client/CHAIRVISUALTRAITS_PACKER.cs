/*
 * Writes one chair's visual state to a stream and reads it back, passing the nested tile lists to
 * TILELIST_PACKER and the frozen-choice lists to FROZENCHOICELIST_PACKER. Unpack reads the fields
 * in exactly the order Pack writes them, so adding or moving a field means changing both methods
 * together.
 */
using System;
using Mirage.Common;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using MaJiangTypes.Common;

namespace GameShangHaiMaJiang.Client
{
    public sealed class CHAIRVISUALTRAITS_PACKER
    {
        #region Explicit Type Support

        public static InputStream Pack(PackageType pkgType, ChairVisualTraits v)
        {
			InputStream stream = new InputStream();
				// The wire order is chair, tilesNum, flowersNum, hasNewTile, discards,
				// frozenSuits, tiles, newTile, choiceList. This is not the order the class
				// declares its fields; the packer, not the class, fixes the layout.
				stream.WriteInt32((v.chair), (pkgType == PackageType.WebSocket));

				stream.WriteInt32((v.tilesNum), (pkgType == PackageType.WebSocket));

				stream.WriteInt32((v.flowersNum), (pkgType == PackageType.WebSocket));

			stream.WriteBool((v.hasNewTile));
			stream.WriteStream(TILELIST_PACKER.Pack(pkgType, v.discards));
			stream.WriteStream(FROZENCHOICELIST_PACKER.Pack(pkgType, v.frozenSuits));
			stream.WriteStream(TILELIST_PACKER.Pack(pkgType, v.tiles));

				stream.WriteInt32((v.newTile), (pkgType == PackageType.WebSocket));
			stream.WriteStream(FROZENCHOICELIST_PACKER.Pack(pkgType, v.choiceList));

			return stream;
        }
        #endregion


		#region Unpack Supports
		public static ChairVisualTraits Unpack(PackageType pkgType, OutputStream stream)
		{
			ChairVisualTraits v = new ChairVisualTraits();
			// Each read is guarded by EOB, so a truncated buffer leaves the remaining fields at
			// their defaults: zero, false, or the empty lists the class creates.
			if (!stream.EOB)
			{
				v.chair = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
				v.tilesNum = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
				v.flowersNum = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
			v.hasNewTile = stream.ReadBool();
				}
				if (!stream.EOB)
				{
				v.discards = TILELIST_PACKER.Unpack(pkgType, stream);
				}
				if (!stream.EOB)
				{
				v.frozenSuits = FROZENCHOICELIST_PACKER.Unpack(pkgType, stream);
				}
				if (!stream.EOB)
				{
				v.tiles = TILELIST_PACKER.Unpack(pkgType, stream);
				}
				if (!stream.EOB)
				{
				v.newTile = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
				v.choiceList = FROZENCHOICELIST_PACKER.Unpack(pkgType, stream);
				}

			return v;
		}
		#endregion

	}
}
