using System.Collections.Generic;

namespace CardLib
{
    /// <summary>
    /// 出现牌的信息
    /// </summary>
    public class ReportInfo
    {
        /// <summary>
        /// 哪几张牌有几个,有几分几
        /// </summary>
        public Dictionary<int, int> ReportCardDic;

        /// <summary>
        /// 已经对应的牌的索引
        /// </summary>
        public List<int> IdxList = new List<int>();

        /// <summary>
        /// 是否是单张（3带2里面用到）
        /// </summary>
        public bool IsSingleReport = false;
    }

    /// <summary>
    /// 提示牌的信息
    /// </summary>
    public class HintCardsInfo
    {
        /// <summary>
        /// 提示出来的牌的集合
        /// </summary>
        public List<Card> HintCards;

        /// <summary>
        /// 提示的牌是否是炸弹
        /// </summary>
        public bool IsBomb = false;
    }
}
