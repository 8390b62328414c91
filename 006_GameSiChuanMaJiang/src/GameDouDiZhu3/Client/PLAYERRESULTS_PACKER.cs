using System;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 玩家结果类的序列类处理器。
	/// 将玩家结果类的序列类转换成二进制流，
	/// 和将二进制流转换成玩家结果类的序列类。
	/// </summary>
	public sealed class PLAYERRESULTS_PACKER
	{
		/// <summary>
		/// 转换玩家结果类的序列类到二进制流。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <returns>转换后的二进制流。</returns>
		public static InputStream Pack( PackageType pkgType, PlayerResults v )
		{
			InputStream stream = new InputStream();

			if( v.Count >= 0 )
			{
				// Layout is the count, then each PlayerResult, length-prefixed except for
				// Default; this must match Unpack.
				stream.WriteInt32( v.Count, pkgType == PackageType.WebSocket );

				foreach( PlayerResult item in v )
				{
					stream.WriteStream( GameDouDiZhu3.Client.PLAYERRESULT_PACKER.Pack( pkgType, item ), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
				}
			}

			return stream;
		}

		/// <summary>
		/// 转换二进制流成为玩家结果类的序列类。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <param name="stream">输出数据流。</param>
		/// <returns>转换后的玩家结果类的序列类。</returns>
		public static PlayerResults Unpack( PackageType pkgType, OutputStream stream )
		{
			// The count is read unconditionally, so the stream must hold at least this integer.
			int count = stream.ReadInt32( pkgType == PackageType.WebSocket );
			PlayerResults result = new PlayerResults();

			// A count larger than the items actually present is cut short at end of buffer instead
			// of failing.
			for( int i = 0; i < count && !stream.EOB; i++ )
			{
				if( pkgType != PackageType.Default )
				{
					// Each item's byte length comes before it, so a reader with fewer PlayerResult
					// fields still stays aligned.
					int streamLength = stream.ReadInt32( pkgType == PackageType.WebSocket );
					result.Add( GameDouDiZhu3.Client.PLAYERRESULT_PACKER.Unpack( pkgType, stream.ReadStream( streamLength ) ) );
				}
				else
				{
					result.Add( GameDouDiZhu3.Client.PLAYERRESULT_PACKER.Unpack( pkgType, stream ) );
				}
			}

			return result;
		}
	}
}
