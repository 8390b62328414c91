/*
 * PhaseData has no fields: Pack returns an InputStream with nothing written, and Unpack leaves the
 * stream position untouched and returns a new PhaseData.
 */
using System;
using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace CombatProtocol.Client {
	[Serializable]
	[DataContract]
	public class PhaseData {
	}
	public sealed class PHASEDATA_PACKER {
		public static InputStream Pack(PackageType pkgType, PhaseData v) {
			var s = new InputStream();
			return s;
		}
		public static PhaseData Unpack(PackageType pkgType, OutputStream stream) {
			var v = new PhaseData();
			return v;
		}
	}
}
