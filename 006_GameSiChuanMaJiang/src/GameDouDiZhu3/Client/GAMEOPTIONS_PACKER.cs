using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 游戏选项处理器。
	/// 将游戏选项转换成二进制流，
	/// 和将二进制流转换成游戏选项。
	/// </summary>
	public sealed class GAMEOPTIONS_PACKER
	{
		/// <summary>
		/// 转换游戏选项到二进制流。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <returns>转换后的二进制流。</returns>
		public static InputStream Pack( PackageType pkgType, GameOptions v )
		{
			InputStream stream = new InputStream();
			// The TCP flag is passed to WriteInt32 for WebSocket only; Unpack must pass the same
			// flag or the integer reads back differently.
			stream.WriteInt32( v.MaxWinRate, pkgType == PackageType.WebSocket );
			return stream;
		}

		/// <summary>
		/// 转换二进制流成为游戏选项。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <param name="stream">输出数据流。</param>
		/// <returns>转换后的游戏选项。</returns>
		public static GameOptions Unpack( PackageType pkgType, OutputStream stream )
		{
			GameOptions val = new GameOptions();

			// An empty stream yields a GameOptions with MaxWinRate left at 0.
			if( !stream.EOB )
			{
				val.MaxWinRate = stream.ReadInt32( pkgType == PackageType.WebSocket );
			}

			return val;
		}
	}
}
