/*
 * Defines one player's entry in a game result and converts it to and from the stream format chosen
 * by PackageType. Pack writes UID, seat, outcome, platform, credits and four scores in a fixed
 * order. Unpack reads that order from the shared stream and stops filling fields once EOB is
 * reached, so missing trailing fields keep their initial values.
 */
using System;

using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;


namespace CommonTypes.Common
{
	[Serializable, DataContract]
	public class ResultEntry
	{
		[DataMember] public long	UID = 0;
		[DataMember] public int		Seat = 0;
		[DataMember] public WinLose	Type = WinLose.Undefined;
		[DataMember] public int		Platform = 0;
		[DataMember] public long	Credits = 0;
		[DataMember] public int		Score = 0;
		[DataMember] public int		TaxBase = 0;
		[DataMember] public int		Grade = 0;
		[DataMember] public int		SeasonScore = 0;
	}


	public sealed class RESULTENTRY_PACKER
	{
		public static InputStream Pack(PackageType pkgType, ResultEntry v)
		{
			InputStream o = new InputStream();

			// WebSocket writes 64-bit values with the two-part encoding split at 100000000; every other
			// version writes a plain Int64, and Unpack must take the same branch.
			if (pkgType == PackageType.WebSocket)
				o.WriteTwoPartsInt64(v.UID, true, 100000000u);
			else
				o.WriteInt64(v.UID);

			o.WriteInt32(v.Seat, pkgType == PackageType.WebSocket);
			// Type is encoded by the outcome packer and sits between Seat and Platform. Pack and
			// Unpack must both keep it in that slot.
			o.WriteStream(WINLOSE_PACKER.Pack(pkgType, v.Type));
			o.WriteInt32(v.Platform, pkgType == PackageType.WebSocket);
			
			// Credits is the second 64-bit field and follows the same branch as UID.
			if (pkgType == PackageType.WebSocket)
				o.WriteTwoPartsInt64(v.Credits, true, 100000000u);
			else
				o.WriteInt64(v.Credits);

			// The four trailing integers all use the WebSocket flag, so their written form changes
			// together with the version.
			o.WriteInt32(v.Score, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.TaxBase, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.Grade, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.SeasonScore, pkgType == PackageType.WebSocket);

			return o;
		}

		public static ResultEntry Unpack(PackageType pkgType, OutputStream stream)
		{
			ResultEntry v = new ResultEntry();

			// The EOB check wraps the whole branch, so the version test only runs when at least
			// one byte remains.
			if (!stream.EOB)
			{
				if (pkgType == PackageType.WebSocket)
					v.UID = stream.ReadTwoPartsInt64(true, 100000000u);
				else
					v.UID = stream.ReadInt64();
			}
			if (!stream.EOB)
				v.Seat = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Type = WINLOSE_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				v.Platform = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
			{
				if (pkgType == PackageType.WebSocket)
					v.Credits = stream.ReadTwoPartsInt64(true, 100000000u);
				else
					v.Credits = stream.ReadInt64();
			}
			if (!stream.EOB)
				v.Score = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.TaxBase = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Grade = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.SeasonScore = stream.ReadInt32(pkgType == PackageType.WebSocket);

			return v;
		}
	}
}
