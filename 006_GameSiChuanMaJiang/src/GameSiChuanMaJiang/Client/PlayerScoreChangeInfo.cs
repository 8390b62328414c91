/*
 * One score change: a nested PlayerResult, a 64-bit changeScore and two ints. winResult starts as
 * a new PlayerResult, so it is non-null even if never unpacked.
 */
using System;
using System.Runtime.Serialization;

using MaJiangTypes.Common;

namespace GameSiChuanMaJiang.Client
{
    [Serializable]
    [DataContract]
    public class PlayerScoreChangeInfo
    {
	/// initialize
	public PlayerScoreChangeInfo()
	{
	}

	/// Member Variables

	[DataMember]
	public PlayerResult winResult = new PlayerResult();
	[DataMember]
	public long changeScore;
	[DataMember]
	public int rainwindType;
	[DataMember]
	public int fromChair;

    }

}
