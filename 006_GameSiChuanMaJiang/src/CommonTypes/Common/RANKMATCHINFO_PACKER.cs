/*
 * Describes one ranked-match season for a game and converts it to and from the stream format. The
 * three times are carried as strings, not as parsed values.
 */
using System;

using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;


namespace CommonTypes.Common
{
	[Serializable, DataContract]
	public class RankMatchInfo
	{
		[DataMember] public GameID  Game = GameID.Undefined;
		[DataMember] public int		Season = 0;
		[DataMember] public string	StartTime = string.Empty;
		[DataMember] public string	FinishTime = string.Empty;
		[DataMember] public string	LotteryTime = string.Empty;
		[DataMember] public bool	WithDistrictMatch = false;
	}



	/// <summary>
	/// The field order must match Unpack exactly. Only the integer and string fields switch to the
	/// compact form for WebSocket; the bool uses the same write in every version.
	/// </summary>
	public sealed class RANKMATCHINFO_PACKER
	{
		public static InputStream Pack(PackageType pkgType, RankMatchInfo v)
		{
			InputStream o = new InputStream();

			// Game is encoded by its own packer before Season. Unpack decodes it from the main
			// stream, so Season is read from the bytes that follow.
			o.WriteStream(GAMEID_PACKER.Pack(pkgType, v.Game));
			o.WriteInt32(v.Season, pkgType == PackageType.WebSocket);
			o.WriteString(v.StartTime, pkgType == PackageType.WebSocket);
			o.WriteString(v.FinishTime, pkgType == PackageType.WebSocket);
			o.WriteString(v.LotteryTime, pkgType == PackageType.WebSocket);
			o.WriteBool(v.WithDistrictMatch);

			return o;
		}

		/// <summary>
		/// Each field is read only while the stream has bytes left. Input that ends after
		/// LotteryTime leaves WithDistrictMatch false, and input that ends earlier also leaves the
		/// remaining strings empty.
		/// </summary>
		public static RankMatchInfo Unpack(PackageType pkgType, OutputStream stream)
		{
			RankMatchInfo v = new RankMatchInfo();

			if (!stream.EOB)
				v.Game = GAMEID_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				v.Season = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.StartTime = stream.ReadString(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.FinishTime = stream.ReadString(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.LotteryTime = stream.ReadString(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.WithDistrictMatch = stream.ReadBool();

			return v;
		}
	}
}
