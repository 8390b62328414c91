/*
 * Final per-chair result packed by PLAYERFINALRESULT_PACKER. EndType starts as
 * PlayerEndType.Undefined and keeps that value if the stream ends before it. The ints default to
 * 0.
 */
using System;
using System.Runtime.Serialization;

using MaJiangTypes.Common;

namespace GameSiChuanMaJiang.Client
{
    [Serializable]
    [DataContract]
    public class PlayerFinalResult
    {
	/// initialize
	public PlayerFinalResult()
	{
	}

	/// Member Variables

	[DataMember]
	public int Chair;
	[DataMember]
	public PlayerEndType EndType = PlayerEndType.Undefined;
	[DataMember]
	public int ChaJiaoScore;
	[DataMember]
	public int TuiShuiScore;
	[DataMember]
	public int Score;

    }

}
