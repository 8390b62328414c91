using System;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using System.Runtime.Serialization;
using PokerTypes.Common;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 游戏运行状态类。
	/// </summary>
	[Serializable]
	[DataContract]
	public class GameStatus
	{
		/// <summary>
		/// 这是服务器端状态机使用的值,用于存储当前玩家的座位号
		/// </summary>
		[DataMember]
		public int actingPlayer = 0;

		/// <summary>
		/// 游戏当前状态。1=桌主准备 ;2=桌主开始;3=等待发牌;4=发牌完成;5=地主/叫分;6=出牌阶段;7=明牌阶段;8=加倍阶段;9=叫分完成;10=等待准备;0=游戏结束;
		/// </summary>
		[DataMember]
		public int gamePhase = 0;

		/// <summary>
		/// 底牌,最长6张牌
		/// </summary>
		[DataMember]
		public CardIdList baseCards = new CardIdList();

		/// <summary>
		/// 当前回合中玩家最后一轮出的牌
		/// </summary>
		[DataMember]
		public CardIdList lastOneHandCardIDs = new CardIdList();

		/// <summary>
		/// 地主牌ID
		/// </summary>
		[DataMember]
		public byte markCardID = 0;

		/// <summary>
		/// 当前地主座位号
		/// </summary>
		[DataMember]
		public int landholderIndex = 0;

		/// <summary>
		/// 确定地主时地主牌的拿牌人CreatorIndex
		/// </summary>
		[DataMember]
		public int markCardOwnerIndex = 0;

		/// <summary>
		/// 最终的倍数(牌局结束时才能确定)
		/// </summary>
		[DataMember]
		public int finalMultiple = 0;

		/// <summary>
		/// 服务器端状态机使用的值,用于存储玩家是否断线、等待、被托管、暂离
		/// </summary>
		[DataMember]
		public int currentTimeCount = 0;

		/// <summary>
		/// 服务器端状态机使用的值,用于存储当前玩家的完成比率
		/// </summary>
		[DataMember]
		public int currentRate = 0;

		/// <summary>
		/// 抢分模式指定修改
		/// </summary>
		[DataMember]
		public bool robMasterMode = false;

		/// <summary>
		/// 存储记牌器所需数据
		/// </summary>
		[DataMember]
		public CardIdList remainCardsCount = new CardIdList();
	}
}
