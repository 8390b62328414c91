using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 游戏结束类型处理器。
	/// 将游戏结束类型转换成二进制流，
	/// 和将二进制流转换成游戏结束类型。
	/// </summary>
	public sealed class GAMEOVERTYPE_PACKER
	{
		/// <summary>
		/// 转换游戏结束类型到二进制流。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <returns>转换后的二进制流。</returns>
		public static InputStream Pack( PackageType pkgType, GameOverType v )
		{
			InputStream stream = new InputStream();
			// The value is written as one signed byte, so GameOverType values must fit in
			// -128..127 or they wrap when cast.
			stream.WriteSByte( (sbyte)v );
			return stream;
		}

		/// <summary>
		/// 转换二进制流成为游戏结束类型。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <param name="stream">输出数据流。</param>
		/// <returns>转换后的游戏结束类型。</returns>
		public static GameOverType Unpack( PackageType pkgType, OutputStream stream )
		{
			// Read back with the same one-byte width as Pack; a value outside the enum's named
			// members is returned as is.
			return (GameOverType)stream.ReadSByte();
		}
	}
}
