/*
 * Packs the six GameOptions fields into a stream and unpacks them in the same order:
 * BaseFlowerCount, LeziFlowerCount, CanHuangFan, DiceHuangFan, HasFly, ThreeEatCount. Integers get
 * a flag that is true only for WebSocket packages, while booleans are written without any
 * package-dependent flag.
 */
using System;
using Mirage.Common;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using MaJiangTypes.Common;

namespace GameShangHaiMaJiang.Client
{
    public sealed class GAMEOPTIONS_PACKER
    {
        #region Explicit Type Support

        public static InputStream Pack(PackageType pkgType, GameOptions v)
        {
			InputStream stream = new InputStream();
				stream.WriteInt32((v.BaseFlowerCount), (pkgType == PackageType.WebSocket));

				stream.WriteInt32((v.LeziFlowerCount), (pkgType == PackageType.WebSocket));

			stream.WriteBool((v.CanHuangFan));

			stream.WriteBool((v.DiceHuangFan));

			stream.WriteBool((v.HasFly));

				stream.WriteInt32((v.ThreeEatCount), (pkgType == PackageType.WebSocket));

			return stream;
        }
        #endregion


		#region Unpack Supports
		public static GameOptions Unpack(PackageType pkgType, OutputStream stream)
		{
			GameOptions v = new GameOptions();
			// If the buffer ends early, the options not yet read keep their defaults of zero or
			// false and no error is raised.
			if (!stream.EOB)
			{
				v.BaseFlowerCount = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
				v.LeziFlowerCount = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
			v.CanHuangFan = stream.ReadBool();
				}
				if (!stream.EOB)
				{
			v.DiceHuangFan = stream.ReadBool();
				}
				if (!stream.EOB)
				{
			v.HasFly = stream.ReadBool();
				}
				if (!stream.EOB)
				{
				v.ThreeEatCount = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}

			return v;
		}
		#endregion

	}
}
