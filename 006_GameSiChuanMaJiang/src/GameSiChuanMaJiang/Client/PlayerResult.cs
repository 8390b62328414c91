/*
 * Per-chair win result with counts and flags, written field by field by PLAYERRESULT_PACKER. Type
 * begins as WinType.Undefined and remains so if the stream runs out before it is read.
 */
using System;
using System.Runtime.Serialization;

using MaJiangTypes.Common;

namespace GameSiChuanMaJiang.Client
{
    [Serializable]
    [DataContract]
    public class PlayerResult
    {
	/// initialize
	public PlayerResult()
	{
	}

	/// Member Variables

	[DataMember]
	public int Chair;
	[DataMember]
	public WinType Type = WinType.Undefined;
	[DataMember]
	public int Times;
	[DataMember]
	public bool Quadwin;
	[DataMember]
	public int Score;
	[DataMember]
	public bool Raid;
	[DataMember]
	public int GenCount;
	[DataMember]
	public bool Quadlose;
	[DataMember]
	public bool Selfwin;
	[DataMember]
	public bool Lastone;

    }

}
