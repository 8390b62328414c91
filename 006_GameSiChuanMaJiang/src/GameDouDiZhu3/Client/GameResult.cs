using System;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using System.Runtime.Serialization;
using PokerTypes.Common;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 游戏结果。
	/// </summary>
	[Serializable]
	[DataContract]
	public class GameResult
	{
		/// <summary>
		/// 游戏结果描述
		/// </summary>
		[DataMember]
		public int Desc = 0;

		/// <summary>
		/// 地主底牌
		/// </summary>
		[DataMember]
		public CardIdList BaseCards = new CardIdList();

		/// <summary>
		/// 玩家信息(持久)
		/// </summary>
		[DataMember]
		public PlayerResults Players = new PlayerResults();

		/// <summary>
		/// 是否地主赢
		/// </summary>
		[DataMember]
		public bool IsLandholderWin = false;

		/// <summary>
		/// 底牌积分
		/// </summary>
		[DataMember]
		public int BaseCardRate = 0;

		/// <summary>
		/// 基础积分
		/// </summary>
		[DataMember]
		public int BaseRate = 0;

		/// <summary>
		/// 抢分积分
		/// </summary>
		[DataMember]
		public int RobRate = 0;

		/// <summary>
		/// 炸弹积分
		/// </summary>
		[DataMember]
		public int BombsRate = 0;

		/// <summary>
		/// 亮牌积分
		/// </summary>
		[DataMember]
		public int ShowCardRate = 0;

		/// <summary>
		/// 是否有王炸
		/// </summary>
		[DataMember]
		public bool HasRocket = false;

		/// <summary>
		/// 是否春天或反春天
		/// </summary>
		[DataMember]
		public bool IsChunTian = false;
	}
}
