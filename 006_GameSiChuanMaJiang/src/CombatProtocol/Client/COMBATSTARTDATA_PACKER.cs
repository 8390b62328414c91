/*
 * With no members in CombatStartData, packing writes nothing and unpacking consumes nothing from
 * the stream, returning a new object; pkgType is ignored both ways.
 */
using System;
using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace CombatProtocol.Client {
	[Serializable]
	[DataContract]
	public class CombatStartData {
	}
	public sealed class COMBATSTARTDATA_PACKER {
		public static InputStream Pack(PackageType pkgType, CombatStartData v) {
			var s = new InputStream();
			return s;
		}
		public static CombatStartData Unpack(PackageType pkgType, OutputStream stream) {
			var v = new CombatStartData();
			return v;
		}
	}
}
