/*
 * Holds one seat's scoring outcome and converts it to and from the stream format: chair, the
 * inline win-type list, then four Int32 values. Pack and Unpack walk the fields in the same order,
 * and every Int32 uses the WebSocket flag taken from the package type.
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
	public class PlayerResult
	{
		[DataMember()]
		public int chair;
		[DataMember()]
		public WinTypeList typeList = new WinTypeList();
		[DataMember()]
		public int times;
		[DataMember()]
		public int totalFlowers;
		[DataMember()]
		public int flowerCount;
		[DataMember()]
		public int score;
	}

	public sealed class PLAYERRESULT_PACKER
	{
		public static InputStream Pack(PackageType pkgType , PlayerResult v)
		{
			InputStream stream = new InputStream();
			stream.WriteInt32(v.chair , pkgType == PackageType.WebSocket);
			// The win-type list sits between chair and times with no size prefix, so the reader
			// reaches times only after it has consumed the list's count and entries.
			stream.WriteStream(WINTYPELIST_PACKER.Pack(pkgType , v.typeList) , false , false);
			stream.WriteInt32(v.times , pkgType == PackageType.WebSocket);
			stream.WriteInt32(v.totalFlowers , pkgType == PackageType.WebSocket);
			stream.WriteInt32(v.flowerCount , pkgType == PackageType.WebSocket);
			stream.WriteInt32(v.score , pkgType == PackageType.WebSocket);
			return stream;
		}

		public static PlayerResult Unpack(PackageType pkgType , OutputStream stream)
		{
			PlayerResult v = new PlayerResult();
			// Reading stops field by field at the end of the buffer, and any missing trailing
			// values keep their default of 0.
			if(!stream.EOB)
			{
				v.chair = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.typeList = WINTYPELIST_PACKER.Unpack(pkgType , stream);
			}
			if(!stream.EOB)
			{
				v.times = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.totalFlowers = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.flowerCount = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.score = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			return v;
		}
	}
}
