using System;
using System.Runtime.Serialization;
using Mirage.Common.Json;

namespace Vulture.PokerLib.Presets
{
    /// <summary>
    /// 公共的摆牌规格定义
    /// </summary>
    [DataContract]
    public class PresetSpec : JsonObject<PresetSpec>
    {
        /// <summary>
        /// 游戏名称
        /// </summary>
        [DataMember]
        public string GameName { get; set; }
        /// <summary>
        /// 牌盒数
        /// </summary>
        [DataMember]
        public int DeckCount { get; set; }
        /// <summary>
        /// 是否有大小王
        /// </summary>
        [DataMember]
        public bool WithJokers { get; set; }
        /// <summary>
        /// 机顶张数
        /// </summary>
        [DataMember]
        public int ReservedCardCount { get; set; }
        /// <summary>
        /// 玩家人数
        /// </summary>
        [DataMember]
        public int PlayerCount { get; set; }
        /// <summary>
        /// 是否有特殊卡牌
        /// </summary>
        [DataMember]
        public bool HasSpecialCard { get; set; }
        /// <summary>
        /// 获得玩家最少持牌
        /// </summary>
        public int MinPlayerCardCount { get { return (int)Math.Floor((double)(this.PlayerCardsTotal) / (double)(this.PlayerCount)); } }
        /// <summary>
        /// 获得玩家最多持牌
        /// </summary>
        public int MaxPlayerCardCount { get { return (int)Math.Ceiling((double)(this.PlayerCardsTotal) / (double)(this.PlayerCount)); } }
        /// <summary>
        /// 总牌数
        /// </summary>
        public int TotalCardCount { get { return (this.WithJokers) ? (this.DeckCount * 54) : (this.DeckCount * 52); } }
        /// <summary>
        /// 获得玩家总共持牌数
        /// </summary>
        public int PlayerCardsTotal { get { return this.TotalCardCount - this.ReservedCardCount; } }
    }
}
