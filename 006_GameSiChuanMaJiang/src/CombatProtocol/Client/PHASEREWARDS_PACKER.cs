/*
 * Because PhaseRewards is empty, it travels as zero bytes: Pack writes nothing, and Unpack reads
 * nothing and returns a new instance, whatever pkgType says.
 */
using System;
using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace CombatProtocol.Client {
	[Serializable]
	[DataContract]
	public class PhaseRewards {
	}
	public sealed class PHASEREWARDS_PACKER {
		public static InputStream Pack(PackageType pkgType, PhaseRewards v) {
			var s = new InputStream();
			return s;
		}
		public static PhaseRewards Unpack(PackageType pkgType, OutputStream stream) {
			var v = new PhaseRewards();
			return v;
		}
	}
}
