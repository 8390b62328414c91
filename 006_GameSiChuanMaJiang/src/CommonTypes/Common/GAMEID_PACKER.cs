/*
 * Converts a GameID to and from one signed byte, writing into a new InputStream and reading it
 * back from an OutputStream.
 */
using System;

using Mirage.Common;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace CommonTypes.Common
{
#region Enum Packer

	public sealed class GAMEID_PACKER
	{
		public static InputStream Pack(PackageType pkgType, GameID v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static GameID Unpack(PackageType pkgType, OutputStream stream)
		{
			return (GameID)stream.ReadSByte();
		}
	}
#endregion

}
