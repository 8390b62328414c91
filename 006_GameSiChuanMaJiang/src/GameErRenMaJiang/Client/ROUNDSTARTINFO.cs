/*
 * Describes how a round begins with dice1, dice2, masterChair, tableTiles, firstTile and lastTile,
 * and packs or unpacks them in that order. The tile list is written inline between masterChair and
 * firstTile and is led by its own count. Unpack must therefore read the list before it reads the
 * two trailing Int32 values.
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
	public class RoundStartInfo
	{
		[DataMember()]
		public int dice1;
		[DataMember()]
		public int dice2;
		[DataMember()]
		public int masterChair;
		[DataMember()]
		public TileList tableTiles = new TileList();
		[DataMember()]
		public int firstTile;
		[DataMember()]
		public int lastTile;
	}

	public sealed class ROUNDSTARTINFO_PACKER
	{
		public static InputStream Pack(PackageType pkgType , RoundStartInfo v)
		{
			InputStream stream = new InputStream();
			// Every Int32 here passes true only for WebSocket packages. The writer and the reader
			// must agree on the package type, or the values are read with a different setting from
			// the one they were written with.
			stream.WriteInt32(v.dice1 , pkgType == PackageType.WebSocket);
			stream.WriteInt32(v.dice2 , pkgType == PackageType.WebSocket);
			stream.WriteInt32(v.masterChair , pkgType == PackageType.WebSocket);
			stream.WriteStream(TILELIST_PACKER.Pack(pkgType , v.tableTiles) , false , false);
			stream.WriteInt32(v.firstTile , pkgType == PackageType.WebSocket);
			stream.WriteInt32(v.lastTile , pkgType == PackageType.WebSocket);
			return stream;
		}

		public static RoundStartInfo Unpack(PackageType pkgType , OutputStream stream)
		{
			RoundStartInfo v = new RoundStartInfo();
			// If the stream ends early, the fields not yet reached keep 0 or the empty tile list.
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
				v.tableTiles = TILELIST_PACKER.Unpack(pkgType , stream);
			}
			if(!stream.EOB)
			{
				v.firstTile = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.lastTile = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			return v;
		}
	}
}
