/*
 * Holds the table-wide state (dice1, dice2, masterChair, round, tileStart, tileEnd) plus a list of
 * per-seat ChairVisualTraits, and converts it to and from the stream. Pack writes the six Int32
 * values and then the seat list inline, and Unpack reads them in the same order. The seat list
 * packer calls the per-seat packer, which in turn calls the tile and choice list packers, so one
 * stream carries the whole nested table.
 */
using System;
using System.Runtime.Serialization;
using Mirage.Common.Streams;
using Mirage.Common.Base;
using Mirage.Common.Packages;

namespace GameErRenMaJiang.Client
{
	[Serializable()]
	[DataContract()]
	public class TableVisualTraits
	{
		[DataMember()]
		public int dice1;
		[DataMember()]
		public int dice2;
		[DataMember()]
		public int masterChair;
		[DataMember()]
		public int round;
		[DataMember()]
		public int tileStart;
		[DataMember()]
		public int tileEnd;
		[DataMember()]
		public ChairVisualTraitsList chairs = new ChairVisualTraitsList();
	}

	public sealed class TABLEVISUALTRAITS_PACKER
	{
		public static InputStream Pack(PackageType pkgType , TableVisualTraits v)
		{
			InputStream stream = new InputStream();
			stream.WriteInt32(v.dice1 , pkgType == PackageType.WebSocket);
			stream.WriteInt32(v.dice2 , pkgType == PackageType.WebSocket);
			stream.WriteInt32(v.masterChair , pkgType == PackageType.WebSocket);
			stream.WriteInt32(v.round , pkgType == PackageType.WebSocket);
			stream.WriteInt32(v.tileStart , pkgType == PackageType.WebSocket);
			stream.WriteInt32(v.tileEnd , pkgType == PackageType.WebSocket);
			// The seat list gets no outer size prefix; its count and per-seat framing come from
			// its own packer.
			stream.WriteStream(CHAIRVISUALTRAITSLIST_PACKER.Pack(pkgType , v.chairs) , false , false);
			return stream;
		}

		public static TableVisualTraits Unpack(PackageType pkgType , OutputStream stream)
		{
			TableVisualTraits v = new TableVisualTraits();
			if(!stream.EOB)
			{
				v.dice1 = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.dice2 = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.masterChair = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.round = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.tileStart = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.tileEnd = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			// This is reached only if all six Int32 values were present; a shorter stream leaves
			// chairs as an empty list.
			if(!stream.EOB)
			{
				v.chairs = CHAIRVISUALTRAITSLIST_PACKER.Unpack(pkgType , stream);
			}
			return v;
		}
	}
}
