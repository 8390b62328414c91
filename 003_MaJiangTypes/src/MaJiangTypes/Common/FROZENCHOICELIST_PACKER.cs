namespace MaJiangTypes.Common { using Mirage.Common.Packages;
using Mirage.Common.Streams;


public sealed class FROZENCHOICELIST_PACKER {
	public static InputStream Pack(PackageType pkgType, FrozenChoiceList v) {
		InputStream NewStream = new InputStream();
		if (v.Count >= 0) { NewStream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
			// Outside Default each choice carries its own length prefix, so Unpack can cut out
			// exactly that many bytes per choice.
			foreach (FrozenChoice fc in v) 
				NewStream.WriteStream(FROZENCHOICE_PACKER.Pack(pkgType, fc), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
			}

		return (NewStream);
		}

	public static FrozenChoiceList Unpack(PackageType pkgType, OutputStream stream) {
		int Len = stream.ReadInt32(pkgType == PackageType.WebSocket);
		FrozenChoiceList v = new FrozenChoiceList();
		for (int i = 0; i < Len && !stream.EOB; ++i) 
			if (pkgType != PackageType.Default) { int CurLen = stream.ReadInt32(pkgType == PackageType.WebSocket);
				v.Add(FROZENCHOICE_PACKER.Unpack(pkgType, stream.ReadStream(CurLen)));
				}
			else v.Add(FROZENCHOICE_PACKER.Unpack(pkgType, stream));

		return (v);
		}
	}
} // end namespace MaJiangTypes.Common
