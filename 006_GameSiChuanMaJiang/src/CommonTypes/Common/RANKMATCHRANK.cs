/*
 * Holds a ranking class and a level and converts the pair to and from the stream format. The class
 * is read through its own unpacker and the level as an integer.
 */
using System;

using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;


namespace CommonTypes.Common
{
	[Serializable, DataContract]
	public class RankMatchRank
	{
		/// <summary>
		/// Class has no initializer, so it starts at the enum's zero value and stays there when
		/// Unpack finds the stream already at its end.
		/// </summary>
		[DataMember] public RankingClasses	Class;
		[DataMember] public int				Level = 0;
	}



	/// <summary>
	/// Packs the class first and then the level; WebSocket uses the compact integer form.
	/// </summary>
	public sealed class RANKMATCHRANK_PACKER
	{
		public static InputStream Pack(PackageType pkgType, RankMatchRank v)
		{
			InputStream o = new InputStream();

			o.WriteStream(RANKINGCLASSES_PACKER.Pack(pkgType, v.Class));
			o.WriteInt32(v.Level, pkgType == PackageType.WebSocket);

			return o;
		}

		public static RankMatchRank Unpack(PackageType pkgType, OutputStream stream)
		{
			RankMatchRank v = new RankMatchRank();

			if (!stream.EOB)
				v.Class = RANKINGCLASSES_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				v.Level = stream.ReadInt32(pkgType == PackageType.WebSocket);

			return v;
		}
	}
}
