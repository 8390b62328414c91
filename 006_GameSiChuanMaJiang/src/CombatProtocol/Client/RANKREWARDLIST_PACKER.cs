using CombatProtocol.Client;

using System;
using System.Collections.Generic;

using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace CombatProtocol.Client {
	/// <summary>
	/// Packer for list type RankRewardList, generated automatically.
	/// Please DONOT change anything manually.
	/// Generated date/time : 2015/12/02 12:53:30
	/// </summary>
	public sealed class RANKREWARDLIST_PACKER {
		/// <summary> Packs a List<RankReward> into InputStream.</summary>
		/// <param name="pkgType">The type of package which will be packed into.</param>
		/// <param name="v">The List<RankReward>.</param>
		/// <returns>A struct of InputStream.</returns>
		public static InputStream Pack(PackageType pkgType, RankRewardList v) {
			var s = new InputStream();
			// Count is never negative, so the count is always written, and an empty list goes out
			// as a count of 0. A null list throws here.
			if (v.Count >= 0) {
				s.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
				foreach (var x in v) {
					// Except for Default, each element gets its own length prefix, so Unpack can cut
					// out exactly that element's bytes.
					s.WriteStream(RANKREWARD_PACKER.Pack(pkgType, x), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				}
			}
			return s;
		}
		/// <summary>Unpacks a list of RankReward from Mirage.Common.Streams.OutputStream.</summary>
		/// <param name="pkgType">The type of package which will be packed into.</param>
		/// <param name="stream">The OutputStream.</param>
		/// <returns>A list of RankReward.</returns>
		public static RankRewardList Unpack(PackageType pkgType, OutputStream stream) {
			// The count is taken from the stream as is. Zero or a negative value yields an empty
			// list.
			var len = (int)stream.ReadInt32(pkgType == PackageType.WebSocket);
			var l = new RankRewardList();
			for (Int32 i = 0; i < len; i++) {
				// Must mirror Pack. Non-Default reads a length and unpacks from a sub-stream, while
				// Default unpacks straight from the shared stream.
				if(pkgType != PackageType.Default) {
					var subLen = stream.ReadInt32(pkgType == PackageType.WebSocket);
					l.Add(RANKREWARD_PACKER.Unpack(pkgType, stream.ReadStream(subLen)));
				} else {
					l.Add(RANKREWARD_PACKER.Unpack(pkgType, stream));
				}
			}
			return l;
		}
	}
}
