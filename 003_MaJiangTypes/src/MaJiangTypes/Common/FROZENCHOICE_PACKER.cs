/*
 * Serializes one FrozenChoice as its type byte followed by Tile1 to Tile4 and Special as Int32
 * values, and reads them back in that same order. The flag passed to each Int32 read or write is
 * true only for WebSocket packages, so Pack and Unpack must be given the same package type.
 */
namespace MaJiangTypes.Common { using Mirage.Common.Packages;
using Mirage.Common.Streams;


public sealed class FROZENCHOICE_PACKER {
	public static InputStream Pack(PackageType pkgType, FrozenChoice v) {
		InputStream NewStream = new InputStream();
		// The type sub-stream is appended with no length prefix because Unpack reads it as a
		// single sbyte straight from the shared stream.
		NewStream.WriteStream(FROZENTYPE_PACKER.Pack(pkgType, v.Type), false, false);
		NewStream.WriteInt32(v.Tile1, pkgType == PackageType.WebSocket);
		NewStream.WriteInt32(v.Tile2, pkgType == PackageType.WebSocket);
		NewStream.WriteInt32(v.Tile3, pkgType == PackageType.WebSocket);
		NewStream.WriteInt32(v.Tile4, pkgType == PackageType.WebSocket);
		NewStream.WriteInt32(v.Special, pkgType == PackageType.WebSocket);

		return (NewStream);
		}

	public static FrozenChoice Unpack(PackageType pkgType, OutputStream stream) {
		FrozenChoice v = new FrozenChoice();
		// Each field is read only while data remains, so a truncated stream leaves the rest at
		// their defaults: Undefined for Type and 0 for the ints.
		if (!stream.EOB) v.Type = FROZENTYPE_PACKER.Unpack(pkgType, stream);
		if (!stream.EOB) v.Tile1 = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.Tile2 = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.Tile3 = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.Tile4 = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.Special = stream.ReadInt32(pkgType == PackageType.WebSocket);

		return (v);
		}
	}
} // end namespace MaJiangTypes.Common
