using System;
using System.Runtime.Serialization;
using MaJiangTypes.Common;

namespace GameShangHaiMaJiang.Client
{
	/// <summary>
	/// Member order here matches the packer's wire order; a new member must be appended to both the
	/// packer's Pack and Unpack.
	/// </summary>
	[Serializable]
	[DataContract]
	public class PlayerResult
	{
					/// <summary>
			/// 玩家座位号
			/// </summary>
		[DataMember]
		public int chair;
					/// <summary>
			/// 胡牌方式
			/// </summary>
		[DataMember]
		public WinType winType = WinType.Undefined;
					/// <summary>
			/// 总翻数
			/// </summary>
		[DataMember]
		public int times;
					/// <summary>
			/// 有无冻结牌组
			/// </summary>
		[DataMember]
		public bool noFrozenSuit;
					/// <summary>
			/// 有无荒翻
			/// </summary>
		[DataMember]
		public bool raid;
					/// <summary>
			/// 花牌数
			/// </summary>
		[DataMember]
		public int flower;
					/// <summary>
			/// 有无风牌刻子
			/// </summary>
		[DataMember]
		public bool windTriplet;
					/// <summary>
			/// 有无箭牌刻子
			/// </summary>
		[DataMember]
		public bool dragonTriplet;
					/// <summary>
			/// 有无光槓
			/// </summary>
		[DataMember]
		public bool lightQuadruplet;
					/// <summary>
			/// 有无暗槓
			/// </summary>
		[DataMember]
		public bool darkQuadruplet;
					/// <summary>
			/// 有无三家吃飞
			/// </summary>
		[DataMember]
		public bool threeEat;
					/// <summary>
			/// 总花数
			/// </summary>
		[DataMember]
		public int totalFlowers;
		[DataMember]
		public int score;
		[DataMember]
		public bool quadwin;
		[DataMember]
		public bool mixwin;
		[DataMember]
		public bool tripletwin;
			}
}
