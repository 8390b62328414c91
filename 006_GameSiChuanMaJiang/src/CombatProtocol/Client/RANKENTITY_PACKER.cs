/*
 * RankEntity carries no data, so its packer writes and reads zero bytes; Unpack returns a new
 * RankEntity, and pkgType is never consulted.
 */
using System;
using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace CombatProtocol.Client {
	[Serializable]
	[DataContract]
	public class RankEntity {
	}
	public sealed class RANKENTITY_PACKER {
		public static InputStream Pack(PackageType pkgType, RankEntity v) {
			var s = new InputStream();
			return s;
		}
		public static RankEntity Unpack(PackageType pkgType, OutputStream stream) {
			var v = new RankEntity();
			return v;
		}
	}
}
