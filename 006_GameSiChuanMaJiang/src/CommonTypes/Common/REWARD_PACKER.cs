/*
 * Packs a reward as its type, its subtype string and its quantity, and unpacks them in that order.
 * The type is decoded by its own unpacker from the shared stream.
 */
using System;

using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;


namespace CommonTypes.Common
{
	[Serializable, DataContract]
	public class Reward
	{
		[DataMember] public RewardType	Type = RewardType.Undefined;
		[DataMember] public string		SubType = string.Empty;
		[DataMember] public int			Quantity = 0;
	}



	public sealed class REWARD_PACKER
	{
		public static InputStream Pack(PackageType pkgType, Reward v)
		{
			InputStream o = new InputStream();

			o.WriteStream(REWARDTYPE_PACKER.Pack(pkgType, v.Type));
			o.WriteString(v.SubType, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.Quantity, pkgType == PackageType.WebSocket);

			return o;
		}

		public static Reward Unpack(PackageType pkgType, OutputStream stream)
		{
			Reward v = new Reward();

			// A stream that ends early leaves the later fields at their initial values. For
			// example, a reward that carries only its type keeps Quantity at 0.
			if (!stream.EOB)
				v.Type = REWARDTYPE_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				v.SubType = stream.ReadString(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Quantity = stream.ReadInt32(pkgType == PackageType.WebSocket);

			return v;
		}
	}
}
