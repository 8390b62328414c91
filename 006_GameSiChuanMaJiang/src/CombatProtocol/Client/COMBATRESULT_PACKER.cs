/*
 * CombatResult declares no members, so Pack yields an empty InputStream and Unpack reads no bytes,
 * just returning a fresh instance; pkgType goes unused.
 */
using System;
using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace CombatProtocol.Client {
	[Serializable]
	[DataContract]
	public class CombatResult {
	}
	public sealed class COMBATRESULT_PACKER {
		public static InputStream Pack(PackageType pkgType, CombatResult v) {
			var s = new InputStream();
			return s;
		}
		public static CombatResult Unpack(PackageType pkgType, OutputStream stream) {
			var v = new CombatResult();
			return v;
		}
	}
}
