/*
 * Serializes one player's round result as a flat sequence of ints, booleans and a WinType, and
 * rebuilds it in the same order. The winType field goes through WINTYPE_PACKER, which reads
 * directly from the shared stream. The wire order follows the class declaration, so adding a field
 * means changing Pack and Unpack together.
 */
using System;
using Mirage.Common;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using MaJiangTypes.Common;

namespace GameShangHaiMaJiang.Client
{
    public sealed class PLAYERRESULT_PACKER
    {
        #region Explicit Type Support

        public static InputStream Pack(PackageType pkgType, PlayerResult v)
        {
			InputStream stream = new InputStream();
				stream.WriteInt32((v.chair), (pkgType == PackageType.WebSocket));
			// winType is written as a nested stream from WINTYPE_PACKER, and it is read back at
			// the same position by WINTYPE_PACKER.Unpack on the shared stream.
			stream.WriteStream(WINTYPE_PACKER.Pack(pkgType, v.winType));

				stream.WriteInt32((v.times), (pkgType == PackageType.WebSocket));

			stream.WriteBool((v.noFrozenSuit));

			stream.WriteBool((v.raid));

				stream.WriteInt32((v.flower), (pkgType == PackageType.WebSocket));

			stream.WriteBool((v.windTriplet));

			stream.WriteBool((v.dragonTriplet));

			stream.WriteBool((v.lightQuadruplet));

			stream.WriteBool((v.darkQuadruplet));

			stream.WriteBool((v.threeEat));

				stream.WriteInt32((v.totalFlowers), (pkgType == PackageType.WebSocket));

				stream.WriteInt32((v.score), (pkgType == PackageType.WebSocket));

			stream.WriteBool((v.quadwin));

			stream.WriteBool((v.mixwin));

			stream.WriteBool((v.tripletwin));

			return stream;
        }
        #endregion


		#region Unpack Supports
		public static PlayerResult Unpack(PackageType pkgType, OutputStream stream)
		{
			PlayerResult v = new PlayerResult();
			// Every field is read only while data remains, so a short body leaves the later fields
			// at their defaults. For example, winType stays WinType.Undefined if the buffer ends
			// right after chair.
			if (!stream.EOB)
			{
				v.chair = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
				// WINTYPE_PACKER.Unpack makes no EOB check of its own, so this guard is the only
				// thing stopping that read from running past the end.
				v.winType = WINTYPE_PACKER.Unpack(pkgType, stream);
				}
				if (!stream.EOB)
				{
				v.times = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
			v.noFrozenSuit = stream.ReadBool();
				}
				if (!stream.EOB)
				{
			v.raid = stream.ReadBool();
				}
				if (!stream.EOB)
				{
				v.flower = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
			v.windTriplet = stream.ReadBool();
				}
				if (!stream.EOB)
				{
			v.dragonTriplet = stream.ReadBool();
				}
				if (!stream.EOB)
				{
			v.lightQuadruplet = stream.ReadBool();
				}
				if (!stream.EOB)
				{
			v.darkQuadruplet = stream.ReadBool();
				}
				if (!stream.EOB)
				{
			v.threeEat = stream.ReadBool();
				}
				if (!stream.EOB)
				{
				v.totalFlowers = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
				v.score = stream.ReadInt32((pkgType == PackageType.WebSocket));
				}
				if (!stream.EOB)
				{
			v.quadwin = stream.ReadBool();
				}
				if (!stream.EOB)
				{
			v.mixwin = stream.ReadBool();
				}
				if (!stream.EOB)
				{
			v.tripletwin = stream.ReadBool();
				}

			return v;
		}
		#endregion

	}
}
