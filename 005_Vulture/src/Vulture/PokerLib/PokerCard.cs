/*
 * A single card identified by a byte id plus a suit and a point, with value equality on suit and
 * point, a readable name, and nested comparers. The comparers share one weight table in
 * CardComparer: 3 through K rank by their enum values, then A is 14, 2 is 15, the small joker 16
 * and the big joker 17. The concrete comparers differ in whether they rank by that weight, by
 * suit, or by one and then the other. Each returns 1 when an InvalidCastException occurs during a
 * comparison.
 */
using PokerTypes.Common;
using System;
using System.Collections.Generic;

namespace Vulture.PokerLib
{
    public sealed class PokerCard
    {
        public byte ID { get; private set; }
        public CardSuit Suit { get; private set; }
        public CardPoint Point { get; private set; }

        /// <summary>
        /// Id set by the parameterless constructor, and used by PresetData as the no-special-card
        /// value.
        /// </summary>
        public static byte InvalidID = 54;

        public PokerCard()
        {
            this.ID = PokerCard.InvalidID;
            this.Suit = CardSuit.Undefined;
            this.Point = CardPoint.Undefined;
        }

        /// <summary>
        /// Point defaults to Undefined when omitted; the id is stored without being checked against
        /// suit and point.
        /// </summary>
        public PokerCard(byte id, CardSuit suit, CardPoint point = CardPoint.Undefined)
        {
            this.Suit = suit;
            this.Point = point;
            this.ID = id;
        }

        public override string ToString()
        {
            string szPoint;

            switch (Point)
            {
                case CardPoint.CP_ACE:
                    szPoint = "A";
                    break;
                case CardPoint.CP_JACK:
                    szPoint = "J";
                    break;
                case CardPoint.CP_QUEEN:
                    szPoint = "Q";
                    break;
                case CardPoint.CP_KING:
                    szPoint = "K";
                    break;
                default:
                    // Non-face points print their enum value, so CP_7 gives "7" and CP_10 gives
                    // "10"; an Undefined point prints as a negative number.
                    szPoint = ((int)Point).ToString();
                    break;
            }

            switch (Suit)
            {
                case CardSuit.CS_DIAMOND:
                    return "方块" + szPoint;
                case CardSuit.CS_CLUB:
                    return "梅花" + szPoint;
                case CardSuit.CS_HEART:
                    return "红桃" + szPoint;
                case CardSuit.CS_SPADE:
                    return "黑桃" + szPoint;
                case CardSuit.CS_SMALL_JOKER:
                    // Jokers ignore the point text entirely.
                    return "小王";
                case CardSuit.CS_BIG_JOKER:
                    return "大王";
                default:
                    return "未定义";
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this.GetType() != obj.GetType())
                return false;

            PokerCard card = (PokerCard)obj;

            // The ID is not compared, so two cards from different decks with the same suit and
            // point are equal; the first test is reference equality.
            return ((this == card) || ((card.Suit == this.Suit) && (card.Point == this.Point)));
        }

        public override int GetHashCode()
        {
            // Uses only Suit and Point, matching Equals; for example, CS_HEART (2) with CP_5 (5)
            // gives 2 ^ 5 = 7.
            return (int)Suit ^ (int)Point;
        }

        public bool IsJoker()
        {
            if (Suit == CardSuit.CS_BIG_JOKER ||
                Suit == CardSuit.CS_SMALL_JOKER)
            {
                return true;
            }

            return false;
        }

        public bool IsSmallJoker()
        {
            if (Suit == CardSuit.CS_SMALL_JOKER)
            {
                return true;
            }

            return false;
        }

        public bool IsBigJoker()
        {
            if (Suit == CardSuit.CS_BIG_JOKER)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 纸牌大小比较器
        /// </summary>
        public abstract class CardComparer<T> : IComparer<T>
        {
            /// <summary>
            /// 泛型接口
            /// 比较两张纸牌的大小
            /// </summary>
            /// <param name="x">牌对象x</param>
            /// <param name="y">牌对象y</param>
            /// <returns>CompareTo Value Meaning
            /// Less than zero	x优于y
            /// Zero            x等于y
            /// Greater than zero x劣于y
            /// </returns>
            public abstract int Compare(T x, T y);

            /// <summary>
            /// 计算一张纸牌的权重值
            /// </summary>
            protected virtual int GetCardWeight(PokerCard card)
            {
                // Joker suits are checked first, so a joker's Point is ignored.
                if (card.Suit == CardSuit.CS_SMALL_JOKER)
                {
                    return 16;
                }
                if (card.Suit == CardSuit.CS_BIG_JOKER)
                {
                    return 17;
                }

                return GetCardWeight(card.Point);
            }

            /// <summary>
            /// 计算纸牌点数的权重值
            /// </summary>
            protected virtual int GetCardWeight(CardPoint point)
            {
                // Only A and 2 are remapped; every other point keeps its enum value. So K is 13, A
                // is 14 and 2 is 15, while CP_NONE and Undefined keep their low values.
                if (point == CardPoint.CP_ACE)
                {
                    return 14;	//A在最大
                }
                if (point == CardPoint.CP_2)
                {
                    return 15;	//2次之
                }

                return (int)point;
            }
        }


        /// <summary>
        /// 缺省的CardComparer比较器
        /// 从小到大排序，规定大小王>2>A>K>...>4>3
        /// </summary>
        public class DefaultComparer : CardComparer<PokerCard>
        {
            /// <summary>
            /// Orders by full card weight, so a sort with this comparer runs 3, 4, ..., K, A, 2,
            /// small joker, big joker; cards of the same point compare as equal whatever their
            /// suits.
            /// </summary>
            public override int Compare(PokerCard x, PokerCard y)
            {
                try
                {

                    int weightX = GetCardWeight(x);
                    int weightY = GetCardWeight(y);    //把纸牌2与A按照新权重表，映射成特定的权重值
                    return weightX.CompareTo(weightY);	//根据新权重值比较
                }
                catch (System.InvalidCastException)
                {
                    return 1;
                }
            }
        }


        /// <summary>
        /// 缺省的花色值比较器，用于按点排序的洗牌
        /// </summary>
        public class DefaultSuitComparer : CardComparer<byte>
        {
            /// <summary>
            /// Compares card ids rather than cards. It fetches each card from Obsolete.Deck and
            /// compares the suit enum values, giving diamond &lt; club &lt; heart &lt; spade &lt;
            /// small joker &lt; big joker; point is ignored.
            /// </summary>
            public override int Compare(byte x, byte y)
            {
                try
                {
                    PokerCard cardX = Obsolete.Deck.Instance.GetCard(x);
                    PokerCard cardY = Obsolete.Deck.Instance.GetCard(y);
                    return cardX.Suit.CompareTo(cardY.Suit);
                }
                catch (System.InvalidCastException)
                {
                    return 1;
                }
            }
        }


        /// <summary>
        /// 缺省的点数值比较器
        /// </summary>
        public class DefaultPointComparer : CardComparer<CardPoint>
        {
            /// <summary>
            /// Applies the point weight directly; for example, CP_ACE (14) against CP_KING (13)
            /// gives a positive result.
            /// </summary>
            public override int Compare(CardPoint x, CardPoint y)
            {
                try
                {
                    int weightX = GetCardWeight(x);
                    int weightY = GetCardWeight(y);    //把纸牌2与A按照新权重表，映射成特定的权重值
                    return weightX.CompareTo(weightY);	//根据新权重值比较
                }
                catch (System.InvalidCastException)
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// 缺省的PointFirstCard比较器，用于按点排序的洗牌
        /// </summary>
        public class DefaultPointFirstComparer : CardComparer<PokerCard>
        {
            /// <summary>
            /// Compares point weights, but falls back to suit whenever either card is a joker or
            /// the points tie. For example, heart 5 against spade 5 ties on weight 5, and heart (2)
            /// then sorts before spade (3). A plain-suited card against a joker is decided by suit,
            /// which places the joker after it.
            /// </summary>
            public override int Compare(PokerCard x, PokerCard y)
            {
                try
                {
                    int weightX = GetCardWeight(x.Point);
                    int weightY = GetCardWeight(y.Point);    
                    int result = weightX.CompareTo(weightY);	//根据新权重值比较
                    //If Joker, then compare their suit
                    if((x.Suit > CardSuit.CS_SPADE) || 
                        (y.Suit > CardSuit.CS_SPADE) || 
                        (result == 0))
                    {
                        result = x.Suit.CompareTo(y.Suit);
                    }
                    return result;
                }
                catch (System.InvalidCastException)
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// 缺省的SuitFirstCard比较器，用于按花色排序的洗牌
        /// </summary>
        public class DefaultSuitFirstComparer : CardComparer<PokerCard>
        {
            public override int Compare(PokerCard x, PokerCard y)
            {
                try
                {
                    // Suit decides first. Points are compared only when the suits match and are
                    // one of the four plain suits (values below 4), so two small jokers stay equal
                    // regardless of point.
                    int result = x.Suit.CompareTo(y.Suit);
                    //If both of x and y are cards, then compare their point
                    if(result == 0 && (int)x.Suit < 4 && (int)y.Suit < 4)
                    {
                        int weightX = GetCardWeight(x.Point);
                        int weightY = GetCardWeight(y.Point);    //把纸牌2与A按照新权重表，映射成特定的权重值
                        result = weightX.CompareTo(weightY);	//根据新权重值比较
                    }
                    return result;
                }
                catch (System.InvalidCastException)
                {
                    return 1;
                }
            }
        }

    }
}
