using System;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 玩家状态类的序列类处理器。
	/// 将玩家状态类的序列类转换成二进制流，
	/// 和将二进制流转换成玩家状态类的序列类。
	/// </summary>
	public sealed class PLAYERSTATUSSEQUENCE_PACKER
	{
		/// <summary>
		/// 转换玩家状态类的序列类到二进制流。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <returns>转换后的二进制流。</returns>
		public static InputStream Pack( PackageType pkgType, PlayerStatusSequence v )
		{
			InputStream stream = new InputStream();

			if( v.Count >= 0 )
			{
				// Count goes first, then each item, which is length-prefixed unless the package
				// type is Default.
				stream.WriteInt32( v.Count, pkgType == PackageType.WebSocket );

				foreach( PlayerStatus item in v )
				{
					stream.WriteStream( GameDouDiZhu3.Client.PLAYERSTATUS_PACKER.Pack( pkgType, item ), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
				}
			}

			return stream;
		}

		/// <summary>
		/// 转换二进制流成为玩家状态类的序列类。
		/// </summary>
		/// <param name="pkgType">封包类型。</param>
		/// <param name="stream">输出数据流。</param>
		/// <returns>转换后的玩家状态类的序列类。</returns>
		public static PlayerStatusSequence Unpack( PackageType pkgType, OutputStream stream )
		{
			// The count is read without an end-of-buffer check, so at least that integer must be
			// present even for an empty list.
			int count = stream.ReadInt32( pkgType == PackageType.WebSocket );
			PlayerStatusSequence result = new PlayerStatusSequence();

			// Stops early at end of buffer, so a count of 3 with only 2 items present returns 2
			// items.
			for( int i = 0; i < count && !stream.EOB; i++ )
			{
				if( pkgType != PackageType.Default )
				{
					// The length prefix isolates each item, letting PLAYERSTATUS_PACKER stop at
					// that item's end even with a shorter item layout.
					int streamLength = stream.ReadInt32( pkgType == PackageType.WebSocket );
					result.Add( GameDouDiZhu3.Client.PLAYERSTATUS_PACKER.Unpack( pkgType, stream.ReadStream( streamLength ) ) );
				}
				else
				{
					result.Add( GameDouDiZhu3.Client.PLAYERSTATUS_PACKER.Unpack( pkgType, stream ) );
				}
			}

			return result;
		}
	}
}
