using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 底牌类型处理器。
	/// 将底牌类型转换成二进制流，
	/// 和将二进制流转换成底牌类型。
	/// </summary>
	public sealed class BASECARDTYPE_PACKER
	{
		/// <summary>
		/// 转换底牌类型到二进制流。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <returns>转换后的二进制流。</returns>
		public static InputStream Pack( PackageType pkgType, BaseCardType v )
		{
			InputStream stream = new InputStream();
			// One signed byte per value; BaseCardType members outside -128..127 would wrap here
			// and not match on Unpack.
			stream.WriteSByte( (sbyte)v );
			return stream;
		}

		/// <summary>
		/// 转换二进制流成为底牌类型。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <param name="stream">输出数据流。</param>
		/// <returns>转换后的底牌类型。</returns>
		public static BaseCardType Unpack( PackageType pkgType, OutputStream stream )
		{
			// Must stay the same width as Pack, since callers read following fields right after
			// this byte.
			return (BaseCardType)stream.ReadSByte();
		}
	}
}
