/*
 * Writes a FrozenType as one signed byte and reads it back by casting that byte; the package type
 * is ignored both ways.
 */
namespace MaJiangTypes.Common { using Mirage.Common.Packages;
using Mirage.Common.Streams;


public sealed class FROZENTYPE_PACKER {
	public static InputStream Pack(PackageType pkgType, FrozenType v) {
		var NewStream = new InputStream();
		NewStream.WriteSByte((sbyte)v);

		return (NewStream);
		}

	public static FrozenType Unpack(PackageType pkgType, OutputStream stream) {
		return ((FrozenType)stream.ReadSByte());
		}
	}
} // end namespace MaJiangTypes.Common
