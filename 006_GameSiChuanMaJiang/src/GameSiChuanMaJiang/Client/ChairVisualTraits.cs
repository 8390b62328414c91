/*
 * Data contract for one chair's visible state, put on the wire in a fixed order by
 * CHAIRVISUALTRAITS_PACKER. The list members start as empty instances, so a default-constructed or
 * partly unpacked object has non-null lists. The int and bool members default to 0 and false.
 */
using System;
using System.Runtime.Serialization;

using MaJiangTypes.Common;

namespace GameSiChuanMaJiang.Client
{
    [Serializable]
    [DataContract]
    public class ChairVisualTraits
    {
	/// initialize
	public ChairVisualTraits()
	{
	}

	/// Member Variables

	[DataMember]
	public int chair;
	[DataMember]
	public int tilesNum;
	[DataMember]
	public bool hasNewTile;
	[DataMember]
	public bool hasWin;
	[DataMember]
	public bool isDead;
	[DataMember]
	public MaJiangTypes.Common.TileList discards = new MaJiangTypes.Common.TileList();
	[DataMember]
	public MaJiangTypes.Common.TileList winTiles = new MaJiangTypes.Common.TileList();
	[DataMember]
	public MaJiangTypes.Common.FrozenChoiceList frozenSuits = new MaJiangTypes.Common.FrozenChoiceList();
	[DataMember]
	public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList();
	[DataMember]
	public int newTile;
	[DataMember]
	public int decideType;
	[DataMember]
	public MaJiangTypes.Common.FrozenChoiceList choiceList = new MaJiangTypes.Common.FrozenChoiceList();
	[DataMember]
	public GameSiChuanMaJiang.Client.PlayerScoreChangeInfos scoreChangeInfos = new GameSiChuanMaJiang.Client.PlayerScoreChangeInfos();

    }

}
