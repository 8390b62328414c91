using System;
using System.Runtime.Serialization;
using MaJiangTypes.Common;

namespace GameShangHaiMaJiang.Client
{
	/// <summary>
	/// The field order here differs from the wire order; ROUNDSTARTINFO_PACKER sends tableTiles
	/// before firstTile and lastTile.
	/// </summary>
	[Serializable]
	[DataContract]
	public class RoundStartInfo
	{
					/// <summary>
			/// 骰子1点数
			/// </summary>
		[DataMember]
		public int dice1;
					/// <summary>
			/// 此轮开始前骰子2点数
			/// </summary>
		[DataMember]
		public int dice2;
					/// <summary>
			/// 庄家座位号
			/// </summary>
		[DataMember]
		public int masterChair;
					/// <summary>
			/// 第一张补牌的ID
			/// </summary>
		[DataMember]
		public int firstTile;
					/// <summary>
			/// 最后一张摸牌的ID
			/// </summary>
		[DataMember]
		public int lastTile;
					/// <summary>
			/// 牌桌上的牌列表
			/// </summary>
		[DataMember]
		public TileList tableTiles = new TileList();
			}
}
