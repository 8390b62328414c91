namespace MaJiangTypes.Common { using Mirage.Common.Packages;
using Mirage.Common.Streams;


public sealed class FROZENCHOICELIST_PACKER {
	public static InputStream Pack(PackageType pkgType, FrozenChoiceList v) {
		InputStream NewStream = new InputStream();
		if (v.Count >= 0) { NewStream.WriteInt32(v.Count, pkgType == PackageType.Readable);
			// Outside Debug each choice carries its own length prefix, so Unpack can cut out
			// exactly that many bytes per choice.
			foreach (FrozenChoice fc in v) 
				NewStream.WriteStream(FROZENCHOICE_PACKER.Pack(pkgType, fc), pkgType != PackageType.Debug, pkgType == PackageType.Readable);
			}

		return (NewStream);
		}

	public static FrozenChoiceList Unpack(PackageType pkgType, OutputStream stream) {
		int Len = stream.ReadInt32(pkgType == PackageType.Readable);
		FrozenChoiceList v = new FrozenChoiceList();
		for (int i = 0; i < Len && !stream.EOB; ++i) 
			if (pkgType != PackageType.Debug) { int CurLen = stream.ReadInt32(pkgType == PackageType.Readable);
				v.Add(FROZENCHOICE_PACKER.Unpack(pkgType, stream.ReadStream(CurLen)));
				}
			else v.Add(FROZENCHOICE_PACKER.Unpack(pkgType, stream));

		return (v);
		}
	}
} // end namespace MaJiangTypes.Common
