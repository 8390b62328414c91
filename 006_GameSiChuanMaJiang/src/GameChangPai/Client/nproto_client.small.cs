using Mirage.Common.Streams;



namespace GameChangPai.Client
{
	/// <summary>
	/// Packs and unpacks a player list; the element count leads, and WebSocket packages write integers
	/// in their compact form.
	/// </summary>
	public sealed class PLAYERINFOLIST_PACKER
	{

		public static InputStream Pack (Mirage.Common.Packages.PackageType pkgType, PlayerInfoList v)
		{
			InputStream stream = new InputStream ();

			// A list count is never negative, so this guard always passes and the count is written
			// even for an empty list.
			if (v.Count >= 0) {
				stream.WriteInt32 (v.Count, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				foreach (PlayerInfo item in v) {
					// In every format except Default, each element is length-prefixed so the reader
					// can slice it out.
					stream.WriteStream (PLAYERINFO_PACKER.Pack (pkgType, item), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				}
			}
			return stream;
		}

		public static PlayerInfoList Unpack (Mirage.Common.Packages.PackageType pkgType, OutputStream stream)
		{
			int count = stream.ReadInt32 (pkgType == Mirage.Common.Packages.PackageType.WebSocket);
			PlayerInfoList v = new PlayerInfoList (0);

			// Stops early at end of buffer, so a truncated body yields a shorter list instead of
			// reading past it.
			for (int i = 0; i < count && !stream.EOB; i++) {
				if (pkgType != Mirage.Common.Packages.PackageType.Default) {
					int iSubLen = stream.ReadInt32 (pkgType == Mirage.Common.Packages.PackageType.WebSocket);
					v.Add (PLAYERINFO_PACKER.Unpack (pkgType, stream.ReadStream (iSubLen)));

				} else {
					v.Add (PLAYERINFO_PACKER.Unpack (pkgType, stream));
				}
			}
			return v;
		}
	}


}
