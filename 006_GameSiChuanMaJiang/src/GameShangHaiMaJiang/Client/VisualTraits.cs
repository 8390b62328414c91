using System;
using System.Runtime.Serialization;
using MaJiangTypes.Common;

namespace GameShangHaiMaJiang.Client
{
    [Serializable]
    [DataContract]
    public class ChairVisualTraits
    {
	    [DataMember]
	    public int chair;
	    /// <summary>
	    /// Holds a count, so other chairs' hands can be drawn without sending their tile IDs.
	    /// </summary>
	    [DataMember]
	    public int tilesNum;		// placeholders when there are no tiles visible
	    [DataMember]
	    public int flowersNum;
	    [DataMember]
	    public TileList discards = new TileList();
	    [DataMember]
	    public FrozenChoiceList frozenSuits = new FrozenChoiceList();
	    [DataMember]
	    public TileList tiles = new TileList();
	    [DataMember]
	    public bool hasNewTile;				// is this chair the one who just get a new one
	    [DataMember]
	    public int newTile;					// -1 if not newTile
	    /// <summary>
	    /// Each entry is a pair of flags as described below.
	    /// </summary>
	    [DataMember]
	    public FrozenChoiceList choiceList = new FrozenChoiceList();
	    // (0,0) means no action for this chair
	    // (1,0) means choice1 of the next action
	    // (0,1) means choice2 of the next action
	    // (1,1) means choice1 and choice2 of the next action
    }

    [Serializable]
    [DataContract]
    public class TableVisualTraits
    {
	    [DataMember]
	    public int dice1;
	    [DataMember]
	    public int dice2;
	    [DataMember]
	    public int masterChair;
	    [DataMember]
	    public int round;
	    [DataMember]
	    public int tileStart;
	    [DataMember]
	    public int tileEnd;
	    [DataMember]
	    public ChairVisualTraitsList chairs = new ChairVisualTraitsList();
    }
}
