/*
 * SpecCombatResult has nothing to encode: Pack creates an InputStream and writes nothing, and
 * Unpack ignores both the stream and pkgType and returns a new instance.
 */
using System;
using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace CombatProtocol.Client {
	[Serializable]
	[DataContract]
	public class SpecCombatResult {
	}
	public sealed class SPECCOMBATRESULT_PACKER {
		public static InputStream Pack(PackageType pkgType, SpecCombatResult v) {
			var s = new InputStream();
			return s;
		}
		public static SpecCombatResult Unpack(PackageType pkgType, OutputStream stream) {
			var v = new SpecCombatResult();
			return v;
		}
	}
}
