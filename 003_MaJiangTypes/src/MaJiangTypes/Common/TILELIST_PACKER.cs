/*
 * Serializes a TileList as an Int32 count followed by each tile as an Int32, passing the
 * WebSocket-only flag on every read and write.
 */
namespace MaJiangTypes.Common { using Mirage.Common.Packages;
using Mirage.Common.Streams;


public sealed class TILELIST_PACKER {
	public static InputStream Pack(PackageType pkgType, TileList v) {
		InputStream NewStream = new InputStream();
		if (v.Count >= 0) { NewStream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
			foreach (int i in v) NewStream.WriteInt32(i, pkgType == PackageType.WebSocket);
			}

		return (NewStream);
		}

	public static TileList Unpack(PackageType pkgType, OutputStream stream) {
		int Len = stream.ReadInt32(pkgType == PackageType.WebSocket);
		TileList v = new TileList();
		// The loop stops at Len items or at end of buffer, whichever comes first, so a short
		// stream gives a shorter list and a negative count gives an empty one.
		for (int i = 0; i < Len && !stream.EOB; ++i) 
			v.Add(stream.ReadInt32(pkgType == PackageType.WebSocket));

		return (v);
		}
	}
} // end namespace MaJiangTypes.Common
