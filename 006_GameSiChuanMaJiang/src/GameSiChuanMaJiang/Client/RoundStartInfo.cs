/*
 * Round-start data for ROUNDSTARTINFO_PACKER. TableTiles starts as an empty TileList, so it is
 * non-null even when the stream ends before it is read.
 */
using System;
using System.Runtime.Serialization;

using MaJiangTypes.Common;

namespace GameSiChuanMaJiang.Client
{
    [Serializable]
    [DataContract]
    public class RoundStartInfo
    {
	/// initialize
	public RoundStartInfo()
	{
	}

	/// Member Variables

	[DataMember]
	public int Dice1;
	[DataMember]
	public int Dice2;
	[DataMember]
	public int MasterChair;
	[DataMember]
	public MaJiangTypes.Common.TileList TableTiles = new MaJiangTypes.Common.TileList();
	[DataMember]
	public int FirstTile;
	[DataMember]
	public int LastTile;

    }

}
