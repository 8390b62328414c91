/*
 * Zero-byte encoding for the memberless RankReward: Pack gives back an empty InputStream, and
 * Unpack returns a new instance without touching the stream.
 */
using System;
using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace CombatProtocol.Client {
	[Serializable]
	[DataContract]
	public class RankReward {
	}
	public sealed class RANKREWARD_PACKER {
		public static InputStream Pack(PackageType pkgType, RankReward v) {
			var s = new InputStream();
			return s;
		}
		public static RankReward Unpack(PackageType pkgType, OutputStream stream) {
			var v = new RankReward();
			return v;
		}
	}
}
