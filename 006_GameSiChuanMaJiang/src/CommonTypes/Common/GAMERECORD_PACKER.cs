/*
 * Defines a game record and converts it to and from the stream format chosen by PackageType. Pack
 * appends the fields in a fixed order. Unpack reads them back in the same order from one shared
 * stream, and hands that stream to nested unpackers so each one reads its own part in place. Every
 * read is guarded by EOB, so a stream that ends early gives a record whose remaining fields keep
 * their initial values.
 */
using System;

using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;


namespace CommonTypes.Common
{
	[Serializable, DataContract]
	public class GameRecord
	{
		[DataMember] public GameID			Game = GameID.Undefined;
		[DataMember] public long			UID = 0;
		[DataMember] public int				Win = 0;
		[DataMember] public int				Lose = 0;
		[DataMember] public int				Draw = 0;
		[DataMember] public long			Time = 0;
		[DataMember] public int				Grade = 0;
		[DataMember] public int				SeasonScore = 0;
		/// <summary>
		/// DistrictID is declared before HighestRank but is written after it, and Unpack must
		/// follow the order Pack writes, not the declaration order.
		/// </summary>
		[DataMember] public int				DistrictID = 0;
		[DataMember] public RankMatchRank	HighestRank = new RankMatchRank();
	}



	/// <summary>
	/// HighestRank is the only nested record written with a length prefix, and only when the
	/// version is not Default.
	/// </summary>
	public sealed class GAMERECORD_PACKER
	{
		public static InputStream Pack(PackageType pkgType, GameRecord v)
		{
			InputStream o = new InputStream();

			o.WriteStream(GAMEID_PACKER.Pack(pkgType, v.Game));

			// UID and Time are the two 64-bit fields. Both take the same WebSocket branch with the
			// constant 100000000u, and Unpack repeats that branch exactly.
			if (pkgType == PackageType.WebSocket)
				o.WriteTwoPartsInt64(v.UID, true, 100000000u);
			else
				o.WriteInt64(v.UID);

			o.WriteInt32(v.Win, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.Lose, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.Draw, pkgType == PackageType.WebSocket);
			
			if (pkgType == PackageType.WebSocket)
                o.WriteTwoPartsInt64(v.Time, true, 100000000u);
			else
				o.WriteInt64(v.Time);

			o.WriteInt32(v.Grade, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.SeasonScore, pkgType == PackageType.WebSocket);
			// Default writes the rank inline with no size; other versions prefix its byte count,
			// written compactly for WebSocket. Unpack must use the same rule or every later field is
			// misread.
			o.WriteStream(RANKMATCHRANK_PACKER.Pack(pkgType, v.HighestRank), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.DistrictID, pkgType == PackageType.WebSocket);

			return o;
		}

		public static GameRecord Unpack(PackageType pkgType, OutputStream stream)
		{
			GameRecord v = new GameRecord();

			if (!stream.EOB)
				v.Game = GAMEID_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
			{
				if (pkgType == PackageType.WebSocket)
					v.UID = stream.ReadTwoPartsInt64(true, 100000000u);
				else
					v.UID = stream.ReadInt64();
			}
			if (!stream.EOB)
				v.Win = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Lose = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Draw = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
			{
				if (pkgType == PackageType.WebSocket)
                    v.Time = stream.ReadTwoPartsInt64(true, 100000000u);
				else
					v.Time = stream.ReadInt64();
			}
			if (!stream.EOB)
				v.Grade = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.SeasonScore = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
			{
				// This mirrors the Pack rule. For any version other than Default, a size is read
				// first and the rank is decoded from the stream that ReadStream(size) returns. For
				// Default, the rank is decoded straight from the main stream.
				if (pkgType != PackageType.Default)
				{
					int size = stream.ReadInt32(pkgType == PackageType.WebSocket);

					v.HighestRank = RANKMATCHRANK_PACKER.Unpack(pkgType, stream.ReadStream(size));
				}
				else
					v.HighestRank = RANKMATCHRANK_PACKER.Unpack(pkgType, stream);
			}
			// This check comes after the rank, so a record that ends right after HighestRank keeps
			// DistrictID at 0.
			if (!stream.EOB)
				v.DistrictID = stream.ReadInt32(pkgType == PackageType.WebSocket);

			return v;
		}
	}
}
