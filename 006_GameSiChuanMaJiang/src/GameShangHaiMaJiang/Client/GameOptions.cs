using System;
using System.Runtime.Serialization;

namespace GameShangHaiMaJiang.Client
{
	[Serializable]
	[DataContract]
	public class GameOptions
	{
					/// <summary>
			/// 特殊花数
			/// </summary>
		[DataMember]
		public int BaseFlowerCount;
					/// <summary>
			/// 转圈翻倍花
			/// </summary>
		[DataMember]
		public int LeziFlowerCount;
					/// <summary>
			/// 允许荒翻
			/// </summary>
		[DataMember]
		public bool CanHuangFan;
		/// <summary>
		/// Packed fourth, right after CanHuangFan; any new member must be added to
		/// GAMEOPTIONS_PACKER in a matching position.
		/// </summary>
		[DataMember]
		public bool DiceHuangFan;
					/// <summary>
			/// 碰飞
			/// </summary>
		[DataMember]
		public bool HasFly;
					/// <summary>
			/// 三家吃飞
			/// </summary>
		[DataMember]
		public int ThreeEatCount;
			}
}
