/*
 * Writes a PlayerStatus as ten fields in fixed order: integers with the WebSocket flag, booleans,
 * and two inline card lists. Unpack reads them back in the same order, checking for end of stream
 * before each field. PLAYERSTATUSSEQUENCE_PACKER calls both methods once per sequence item.
 */
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 玩家信息处理器。
	/// 将玩家信息转换成二进制流，
	/// 和将二进制流转换成玩家信息。
	/// </summary>
	public sealed class PLAYERSTATUS_PACKER
	{
		/// <summary>
		/// 转换玩家信息到二进制流。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <returns>转换后的二进制流。</returns>
		public static InputStream Pack( PackageType pkgType, PlayerStatus v )
		{
			InputStream stream = new InputStream();
			stream.WriteInt32( v.multipleCalled, pkgType == PackageType.WebSocket );
			stream.WriteBool( v.isLandholder );
			stream.WriteInt32( v.bombHandOutCount, pkgType == PackageType.WebSocket );
			stream.WriteBool( v.lastHandOutPass );
			stream.WriteStream( PokerTypes.Common.CARDIDLIST_PACKER.Pack( pkgType, v.handOutCards ), false, false );
			stream.WriteStream( PokerTypes.Common.CARDIDLIST_PACKER.Pack( pkgType, v.handCards ), false, false );
			// handCardCount is sent separately from handCards and is neither derived from nor
			// checked against that list here, so each value arrives exactly as the caller set it.
			stream.WriteInt32( v.handCardCount, pkgType == PackageType.WebSocket );
			stream.WriteBool( v.isDouble );
			// isRob is an Int32 on the wire, matched by ReadInt32 below; turning either side into
			// a boolean would misalign usedCardCounter.
			stream.WriteInt32( v.isRob, pkgType == PackageType.WebSocket );
			stream.WriteBool( v.usedCardCounter );
			return stream;
		}

		/// <summary>
		/// 转换二进制流成为玩家信息。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <param name="stream">输出数据流。</param>
		/// <returns>转换后的玩家信息。</returns>
		public static PlayerStatus Unpack( PackageType pkgType, OutputStream stream )
		{
			// A stream that ends early leaves later fields at these defaults. For example, one
			// that stops after handOutCards gives an empty handCards, handCardCount 0, isRob 0 and
			// usedCardCounter false.
			PlayerStatus val = new PlayerStatus();

			if( !stream.EOB )
			{
				val.multipleCalled = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.isLandholder = stream.ReadBool();
			}

			if( !stream.EOB )
			{
				val.bombHandOutCount = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.lastHandOutPass = stream.ReadBool();
			}

			if( !stream.EOB )
			{
				val.handOutCards = PokerTypes.Common.CARDIDLIST_PACKER.Unpack( pkgType, stream );
			}

			if( !stream.EOB )
			{
				val.handCards = PokerTypes.Common.CARDIDLIST_PACKER.Unpack( pkgType, stream );
			}

			if( !stream.EOB )
			{
				val.handCardCount = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.isDouble = stream.ReadBool();
			}

			if( !stream.EOB )
			{
				val.isRob = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.usedCardCounter = stream.ReadBool();
			}

			return val;
		}
	}
}
