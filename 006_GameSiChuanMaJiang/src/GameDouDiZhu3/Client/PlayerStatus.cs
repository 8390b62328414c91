using System;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using System.Runtime.Serialization;
using PokerTypes.Common;

namespace GameDouDiZhu3.Client
{
	/// <summary>
	/// 玩家信息类。
	/// </summary>
	[Serializable]
	[DataContract]
	public class PlayerStatus
	{
		/// <summary>
		/// 时至当前,玩家已经累计叫床的次数
		/// </summary>
		[DataMember]
		public int multipleCalled = 0;

		/// <summary>
		/// 玩家是否为地主
		/// </summary>
		[DataMember]
		public bool isLandholder = false;

		/// <summary>
		/// 玩家已经累计出炸弹的次数
		/// </summary>
		[DataMember]
		public int bombHandOutCount = 0;

		/// <summary>
		/// 玩家在上一次手牌中选择了弃牌
		/// </summary>
		[DataMember]
		public bool lastHandOutPass = false;

		/// <summary>
		/// 当前玩家最近一次打出的牌,弃牌时本集合长度为0
		/// </summary>
		[DataMember]
		public CardIdList handOutCards = new CardIdList();

		/// <summary>
		/// 当前玩家的手牌,无论如何都要填满
		/// </summary>
		[DataMember]
		public CardIdList handCards = new CardIdList();

		/// <summary>
		/// 当前玩家手牌的张数
		/// </summary>
		[DataMember]
		public int handCardCount = 0;

		/// <summary>
		/// 当前玩家是否暗炸
		/// </summary>
		[DataMember]
		public bool isDouble = false;

		/// <summary>
		/// 是抢庄还是叫庄。1=叫庄；2=不叫；3=抢庄；4=放弃；0=未操作；
		/// </summary>
		[DataMember]
		public int isRob = 0;

		/// <summary>
		/// 是否启用记牌器
		/// </summary>
		[DataMember]
		public bool usedCardCounter = false;
	}
}
