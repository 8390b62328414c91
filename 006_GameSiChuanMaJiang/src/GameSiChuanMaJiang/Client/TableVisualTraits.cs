/*
 * Table-wide visible state for TABLEVISUALTRAITS_PACKER. chairs starts as an empty list. Member
 * order here differs from the wire order, which only the packer defines.
 */
using System;
using System.Runtime.Serialization;

using MaJiangTypes.Common;

namespace GameSiChuanMaJiang.Client
{
    [Serializable]
    [DataContract]
    public class TableVisualTraits
    {
	/// initialize
	public TableVisualTraits()
	{
	}

	/// Member Variables

	[DataMember]
	public int dice1;
	[DataMember]
	public int dice2;
	[DataMember]
	public int masterChair;
	[DataMember]
	public GameSiChuanMaJiang.Client.ChairVisualTraitsList chairs = new GameSiChuanMaJiang.Client.ChairVisualTraitsList();
	[DataMember]
	public int round;
	[DataMember]
	public int tileStart;
	[DataMember]
	public int tileEnd;

    }

}
