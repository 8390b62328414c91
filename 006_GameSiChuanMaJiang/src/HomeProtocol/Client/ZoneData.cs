/*
 * Serializes zone descriptions to and from streams: Pack writes the ID, then type, game and
 * category list through their own packers appended without length prefixes, and Unpack reads them
 * back in that same order from the shared stream.
 */
using System;
using System.Runtime.Serialization;
using Mirage.Common.Streams;
using Mirage.Common.Packages;
using CoreTypes.Common;

namespace HomeProtocol.Client
{
[Serializable]
[DataContract]
public class ZoneData
{
	[DataMember] public int ID;
	[DataMember] public CommonTypes.Common.ZoneType Type = CommonTypes.Common.ZoneType.Undefined;
	[DataMember] public CommonTypes.Common.GameID Game = CommonTypes.Common.GameID.Undefined;
	/// <summary>
	/// Starts as an empty list, so a zone whose stream ends before the categories still has a
	/// non-null list.
	/// </summary>
	[DataMember] public CoreTypes.Common.CategoryList Categories = new CoreTypes.Common.CategoryList();
}

public sealed class ZONEDATA_PACKER
{
	public static InputStream Pack(PackageType pkgType, ZoneData v)
	{
		InputStream stream = new InputStream();
		stream.WriteInt32(v.ID, pkgType == PackageType.WebSocket);
		stream.WriteStream(CommonTypes.Common.ZONETYPE_PACKER.Pack(pkgType, v.Type), false, false);
		stream.WriteStream(CommonTypes.Common.GAMEID_PACKER.Pack(pkgType, v.Game), false, false);
		stream.WriteStream(CoreTypes.Common.CATEGORYLIST_PACKER.Pack(pkgType, v.Categories), false, false);

		return stream;
	}

	public static ZoneData Unpack(PackageType pkgType, OutputStream stream)
	{
		ZoneData v = new ZoneData();
		// Reads stop at end of stream, leaving later fields at their defaults.
		if (!stream.EOB) v.ID = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.Type = CommonTypes.Common.ZONETYPE_PACKER.Unpack(pkgType, stream);
		if (!stream.EOB) v.Game = CommonTypes.Common.GAMEID_PACKER.Unpack(pkgType, stream);
		if (!stream.EOB) v.Categories = CoreTypes.Common.CATEGORYLIST_PACKER.Unpack(pkgType, stream);

		return v;
	}
}

}
