/*
 * Converts a GameStatus to and from a byte stream, writing twelve fields in a fixed sequence that
 * Unpack reads back in the same sequence. Integers go through WriteInt32/ReadInt32 with the
 * WebSocket flag, and the three card lists are nested inline through CARDIDLIST_PACKER with no
 * length prefix. If the stream runs out early on read, the remaining fields keep the values
 * GameStatus initializes them to.
 */
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 游戏运行状态处理器。
	/// 将游戏运行状态转换成二进制流，
	/// 和将二进制流转换成游戏运行状态。
	/// </summary>
	public sealed class GAMESTATUS_PACKER
	{
		/// <summary>
		/// 转换游戏运行状态到二进制流。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <returns>转换后的二进制流。</returns>
		public static InputStream Pack( PackageType pkgType, GameStatus v )
		{
			InputStream stream = new InputStream();
			stream.WriteInt32( v.actingPlayer, pkgType == PackageType.WebSocket );
			stream.WriteInt32( v.gamePhase, pkgType == PackageType.WebSocket );
			// Card lists carry no outer length, so Unpack relies on CARDIDLIST_PACKER reading back
			// exactly what it wrote before the next field is read.
			stream.WriteStream( PokerTypes.Common.CARDIDLIST_PACKER.Pack( pkgType, v.baseCards ), false, false );
			stream.WriteStream( PokerTypes.Common.CARDIDLIST_PACKER.Pack( pkgType, v.lastOneHandCardIDs ), false, false );
			// markCardID is written as a single byte, unlike the Int32 fields around it; it must
			// stay paired with ReadByte in Unpack or every later field is misaligned.
			stream.WriteByte( v.markCardID );
			stream.WriteInt32( v.landholderIndex, pkgType == PackageType.WebSocket );
			stream.WriteInt32( v.markCardOwnerIndex, pkgType == PackageType.WebSocket );
			stream.WriteInt32( v.finalMultiple, pkgType == PackageType.WebSocket );
			stream.WriteInt32( v.currentTimeCount, pkgType == PackageType.WebSocket );
			stream.WriteInt32( v.currentRate, pkgType == PackageType.WebSocket );
			stream.WriteBool( v.robMasterMode );
			stream.WriteStream( PokerTypes.Common.CARDIDLIST_PACKER.Pack( pkgType, v.remainCardsCount ), false, false );
			return stream;
		}

		/// <summary>
		/// 转换二进制流成为游戏运行状态。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <param name="stream">输出数据流。</param>
		/// <returns>转换后的游戏运行状态。</returns>
		public static GameStatus Unpack( PackageType pkgType, OutputStream stream )
		{
			GameStatus val = new GameStatus();

			if( !stream.EOB )
			{
				val.actingPlayer = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.gamePhase = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.baseCards = PokerTypes.Common.CARDIDLIST_PACKER.Unpack( pkgType, stream );
			}

			if( !stream.EOB )
			{
				val.lastOneHandCardIDs = PokerTypes.Common.CARDIDLIST_PACKER.Unpack( pkgType, stream );
			}

			if( !stream.EOB )
			{
				// Example: a stream that ends after gamePhase leaves baseCards, lastOneHandCardIDs
				// and remainCardsCount as the empty lists GameStatus creates, with markCardID 0
				// and robMasterMode false.
				val.markCardID = stream.ReadByte();
			}

			if( !stream.EOB )
			{
				val.landholderIndex = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.markCardOwnerIndex = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.finalMultiple = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.currentTimeCount = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.currentRate = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.robMasterMode = stream.ReadBool();
			}

			if( !stream.EOB )
			{
				val.remainCardsCount = PokerTypes.Common.CARDIDLIST_PACKER.Unpack( pkgType, stream );
			}

			return val;
		}
	}
}
