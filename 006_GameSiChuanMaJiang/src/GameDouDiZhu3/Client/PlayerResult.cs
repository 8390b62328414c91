using System;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using System.Runtime.Serialization;
using CommonTypes.Common;
using PokerTypes.Common;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 玩家结果。
	/// </summary>
	[Serializable]
	[DataContract]
	public class PlayerResult
	{
		/// <summary>
		///在游戏中的位置（1为地主，2为地主上家，3为地主下家）
		/// </summary>
		[DataMember]
		public int Seat = 0;

		/// <summary>
		/// 最后一次出的牌列表
		/// </summary>
		[DataMember]
		public ResultEntry Result = new ResultEntry();

		/// <summary>
		/// 游戏开始时的牌
		/// </summary>
		[DataMember]
		public CardIdList DealedCards = new CardIdList();

		/// <summary>
		/// 游戏结束后的牌
		/// </summary>
		[DataMember]
		public CardIdList RemainedCards = new CardIdList();

		/// <summary>
		/// 最后一轮出的牌
		/// </summary>
		[DataMember]
		public CardIdList LastHandOut = new CardIdList();

		/// <summary>
		/// 最后一次出牌中决定不出牌
		/// </summary>
		[DataMember]
		public bool LastHandPass = false;

		/// <summary>
		/// 是否暗炸
		/// </summary>
		[DataMember]
		public bool HasDouble = false;

		/// <summary>
		/// 跑胜局或者输局积分
		/// </summary>
		[DataMember]
		public int ResultRate = 0;
	}
}
