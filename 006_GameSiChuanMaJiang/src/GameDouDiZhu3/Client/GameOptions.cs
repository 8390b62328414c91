using System;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using System.Runtime.Serialization;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 游戏选项管理。
	/// </summary>
	[Serializable]
	[DataContract]
	public class GameOptions
	{
		//当前局中所有玩家的最大胜利比率
		[DataMember]
		public int MaxWinRate = 0;
	}
}
