/*
 * Serializes a GameResult field by field into a new InputStream and reads it back in the same
 * fixed order. Integers use WriteInt32/ReadInt32 with the WebSocket flag, and the card list and
 * player list go through their own packers inline, with no outer length prefix. Unpack finds
 * fields by position, not by name, so any change to the order in Pack needs the same change in
 * Unpack.
 */
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 游戏结果处理器。
	/// 将游戏结果转换成二进制流，
	/// 和将二进制流转换成游戏结果。
	/// </summary>
	public sealed class GAMERESULT_PACKER
	{
		/// <summary>
		/// 转换游戏结果到二进制流。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <returns>转换后的二进制流。</returns>
		public static InputStream Pack( PackageType pkgType, GameResult v )
		{
			InputStream stream = new InputStream();
			stream.WriteInt32( v.Desc, pkgType == PackageType.WebSocket );
			stream.WriteStream( PokerTypes.Common.CARDIDLIST_PACKER.Pack( pkgType, v.BaseCards ), false, false );
			stream.WriteBool( v.IsLandholderWin );
			stream.WriteInt32( v.BaseCardRate, pkgType == PackageType.WebSocket );
			stream.WriteInt32( v.BaseRate, pkgType == PackageType.WebSocket );
			stream.WriteInt32( v.RobRate, pkgType == PackageType.WebSocket );
			stream.WriteInt32( v.BombsRate, pkgType == PackageType.WebSocket );
			stream.WriteInt32( v.ShowCardRate, pkgType == PackageType.WebSocket );
			stream.WriteBool( v.HasRocket );
			stream.WriteBool( v.IsChunTian );
			// Players goes last here even though GameResult declares it third; the order on the
			// wire follows Pack, not the order the fields are declared in.
			stream.WriteStream( GameDouDiZhu3.Client.PLAYERRESULTS_PACKER.Pack( pkgType, v.Players ), false, false );
			return stream;
		}

		/// <summary>
		/// 转换二进制流成为游戏结果。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <param name="stream">输出数据流。</param>
		/// <returns>转换后的游戏结果。</returns>
		public static GameResult Unpack( PackageType pkgType, OutputStream stream )
		{
			// Each read below is guarded by EOB, so a short stream leaves the remaining fields at
			// their defaults. For example, if it ends after IsLandholderWin, every rate is 0,
			// HasRocket and IsChunTian are false, and Players stays an empty list.
			GameResult val = new GameResult();

			if( !stream.EOB )
			{
				val.Desc = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.BaseCards = PokerTypes.Common.CARDIDLIST_PACKER.Unpack( pkgType, stream );
			}

			if( !stream.EOB )
			{
				val.IsLandholderWin = stream.ReadBool();
			}

			if( !stream.EOB )
			{
				val.BaseCardRate = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.BaseRate = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.RobRate = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.BombsRate = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.ShowCardRate = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			if( !stream.EOB )
			{
				val.HasRocket = stream.ReadBool();
			}

			if( !stream.EOB )
			{
				val.IsChunTian = stream.ReadBool();
			}

			if( !stream.EOB )
			{
				val.Players = GameDouDiZhu3.Client.PLAYERRESULTS_PACKER.Unpack( pkgType, stream );
			}

			return val;
		}
	}
}
