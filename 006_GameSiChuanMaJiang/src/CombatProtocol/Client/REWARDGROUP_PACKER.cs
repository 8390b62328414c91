/*
 * RewardGroup has no members to serialize, so Pack returns an empty stream and Unpack returns a
 * new RewardGroup without reading; pkgType is unused.
 */
using System;
using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace CombatProtocol.Client {
	[Serializable]
	[DataContract]
	public class RewardGroup {
	}
	public sealed class REWARDGROUP_PACKER {
		public static InputStream Pack(PackageType pkgType, RewardGroup v) {
			var s = new InputStream();
			return s;
		}
		public static RewardGroup Unpack(PackageType pkgType, OutputStream stream) {
			var v = new RewardGroup();
			return v;
		}
	}
}
