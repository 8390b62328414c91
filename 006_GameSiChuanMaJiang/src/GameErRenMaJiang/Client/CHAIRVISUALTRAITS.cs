/*
 * Carries one seat's visible state and converts it to and from the binary stream format. Pack
 * writes the fields in a fixed order, and Unpack reads them back in that same order from a stream
 * it shares with the caller, so any reordering must be made on both sides. The nested tile and
 * choice lists are written inline with no size prefix, and each is led by its own count.
 */
using System;
using System.Runtime.Serialization;
using MaJiangTypes.Common;
using Mirage.Common.Streams;
using Mirage.Common.Base;
using Mirage.Common.Packages;

namespace GameErRenMaJiang.Client
{
	[Serializable()]
	[DataContract()]
	public class ChairVisualTraits
	{
		[DataMember()]
		public int chair;
		[DataMember()]
		public int tilesNum;
		/// <summary>
		/// The list fields start as empty lists, so a value read from a short stream still has
		/// non-null collections.
		/// </summary>
		[DataMember()]
		public TileList flowers = new TileList();
		[DataMember()]
		public bool hasNewTile;
		[DataMember()]
		public bool isListen;
		[DataMember()]
		public TileList discards = new TileList();
		[DataMember()]
		public FrozenChoiceList frozenSuits = new FrozenChoiceList();
		[DataMember()]
		public TileList tiles = new TileList();
		[DataMember()]
		public int newTile;
		[DataMember()]
		public FrozenChoiceList choiceList = new FrozenChoiceList();
	}

	public sealed class CHAIRVISUALTRAITS_PACKER
	{
		public static InputStream Pack(PackageType pkgType , ChairVisualTraits v)
		{
			InputStream stream = new InputStream();
			// The Int32 flag is true only for WebSocket packages, so the reader must be given the
			// same package type as the writer.
			stream.WriteInt32(v.chair , pkgType == PackageType.WebSocket);
			stream.WriteInt32(v.tilesNum , pkgType == PackageType.WebSocket);
			stream.WriteStream(TILELIST_PACKER.Pack(pkgType , v.flowers) , false , false);
			stream.WriteBool(v.hasNewTile);
			stream.WriteBool(v.isListen);
			stream.WriteStream(TILELIST_PACKER.Pack(pkgType , v.discards) , false , false);
			stream.WriteStream(FROZENCHOICELIST_PACKER.Pack(pkgType , v.frozenSuits) , false , false);
			stream.WriteStream(TILELIST_PACKER.Pack(pkgType , v.tiles) , false , false);
			stream.WriteInt32(v.newTile , pkgType == PackageType.WebSocket);
			stream.WriteStream(FROZENCHOICELIST_PACKER.Pack(pkgType , v.choiceList) , false , false);
			return stream;
		}

		public static ChairVisualTraits Unpack(PackageType pkgType , OutputStream stream)
		{
			ChairVisualTraits v = new ChairVisualTraits();
			// Each read is skipped once the stream is exhausted. A truncated body therefore leaves
			// the remaining fields at 0, false or an empty list instead of failing.
			if(!stream.EOB)
			{
				v.chair = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.tilesNum = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.flowers = TILELIST_PACKER.Unpack(pkgType , stream);
			}
			if(!stream.EOB)
			{
				v.hasNewTile = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.isListen = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.discards = TILELIST_PACKER.Unpack(pkgType , stream);
			}
			if(!stream.EOB)
			{
				v.frozenSuits = FROZENCHOICELIST_PACKER.Unpack(pkgType , stream);
			}
			if(!stream.EOB)
			{
				v.tiles = TILELIST_PACKER.Unpack(pkgType , stream);
			}
			if(!stream.EOB)
			{
				v.newTile = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.choiceList = FROZENCHOICELIST_PACKER.Unpack(pkgType , stream);
			}
			return v;
		}
	}
}
