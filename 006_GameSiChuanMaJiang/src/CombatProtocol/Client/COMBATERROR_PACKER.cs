/*
 * Sends a CombatError as one signed byte and reads it back the same way; pkgType plays no part in
 * either direction.
 */
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace CombatProtocol.Client {
	public sealed class COMBATERROR_PACKER {
		public static InputStream Pack(PackageType pkgType, CombatError v) {
			var s = new InputStream();
			s.WriteSByte((sbyte)v);
			return s;
		}
		public static CombatError Unpack(PackageType pkgType, OutputStream stream) {
			return (CombatError)stream.ReadSByte();
		}
	}
}
