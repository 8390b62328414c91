/*
 * Serializes one PlayerResult as a seat, a result entry, three card lists, two flags and a rate,
 * and reads them back in that order with an EOB check before each field. PLAYERRESULTS_PACKER
 * calls it once per list item, passing Unpack either a length-bounded sub-stream or the shared
 * stream depending on the package type.
 */
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 玩家结果处理器。
	/// 将玩家结果转换成二进制流，
	/// 和将二进制流转换成玩家结果。
	/// </summary>
	public sealed class PLAYERRESULT_PACKER
	{
		/// <summary>
		/// 转换玩家结果到二进制流。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <returns>转换后的二进制流。</returns>
		public static InputStream Pack( PackageType pkgType, PlayerResult v )
		{
			InputStream stream = new InputStream();
			stream.WriteInt32( v.Seat, pkgType == PackageType.WebSocket );
			// Only this nested entry gets a length prefix, and only when the package type is not
			// Default; Unpack checks the same condition to decide whether to read that
			// length.
			stream.WriteStream( CommonTypes.Common.RESULTENTRY_PACKER.Pack( pkgType, v.Result ), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
			stream.WriteStream( PokerTypes.Common.CARDIDLIST_PACKER.Pack( pkgType, v.DealedCards ), false, false );
			stream.WriteStream( PokerTypes.Common.CARDIDLIST_PACKER.Pack( pkgType, v.RemainedCards ), false, false );
			stream.WriteStream( PokerTypes.Common.CARDIDLIST_PACKER.Pack( pkgType, v.LastHandOut ), false, false );
			stream.WriteBool( v.LastHandPass );
			stream.WriteBool( v.HasDouble );
			stream.WriteInt32( v.ResultRate, pkgType == PackageType.WebSocket );
			return stream;
		}

		/// <summary>
		/// 转换二进制流成为玩家结果。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <param name="stream">输出数据流。</param>
		/// <returns>转换后的玩家结果。</returns>
		public static PlayerResult Unpack( PackageType pkgType, OutputStream stream )
		{
			// Trailing fields that are missing keep the defaults set here. A stream holding only
			// Seat yields the constructor's empty ResultEntry, empty card lists, both flags false
			// and ResultRate 0.
			PlayerResult val = new PlayerResult();

			if( !stream.EOB )
			{
				val.Seat = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				if( pkgType != PackageType.Default )
				{
					// Reading exactly streamLength bytes into a separate stream keeps
					// RESULTENTRY_PACKER within the entry's own bytes, so its EOB checks see the
					// end of the entry rather than the rest of the player's data.
					int streamLength = stream.ReadInt32( pkgType == PackageType.WebSocket );
					val.Result = CommonTypes.Common.RESULTENTRY_PACKER.Unpack( pkgType, stream.ReadStream( streamLength ) );
				}
				else
				{
					// Default carries no length, so the entry is read straight from the shared
					// stream, and its unpacker must stop at the right place on its own.
					val.Result = CommonTypes.Common.RESULTENTRY_PACKER.Unpack( pkgType, stream );
				}
			}

			if( !stream.EOB )
			{
				val.DealedCards = PokerTypes.Common.CARDIDLIST_PACKER.Unpack( pkgType, stream );
			}

			if( !stream.EOB )
			{
				val.RemainedCards = PokerTypes.Common.CARDIDLIST_PACKER.Unpack( pkgType, stream );
			}

			if( !stream.EOB )
			{
				val.LastHandOut = PokerTypes.Common.CARDIDLIST_PACKER.Unpack( pkgType, stream );
			}

			if( !stream.EOB )
			{
				val.LastHandPass = stream.ReadBool();
			}

			if( !stream.EOB )
			{
				val.HasDouble = stream.ReadBool();
			}

			if( !stream.EOB )
			{
				val.ResultRate = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			return val;
		}
	}
}
