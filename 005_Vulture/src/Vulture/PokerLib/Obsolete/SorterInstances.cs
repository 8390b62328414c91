/*
 * Three ICardSorter implementations that turn an array of card ids into an ordered CardIdList.
 * Each looks up every id through Deck.Instance.GetCard, puts it into buckets by suit or by point,
 * sorts within each bucket, joins the buckets, and reverses the whole result when upOrder is
 * false. The two point-based sorters share one bucket layout: 3 through K, then A, then 2. Both
 * jokers are held aside and appended last, small before big, and cards of one point are ordered by
 * suit through PokerCard.DefaultSuitComparer.
 */
using System;
using System.Collections.Generic;
using PokerTypes.Common;

namespace Vulture.PokerLib.Obsolete
{
    internal sealed class SuitSorter : ICardSorter
    {
        /// <summary>
        /// Buckets are indexed by the numeric CardSuit value, so the joined output runs diamond,
        /// club, heart, spade, small joker, big joker.
        /// </summary>
        public CardIdList Sort(Byte[] cards, bool upOrder)
        {
            //第0个数组存放方块、第1个数组存放梅花、第2个数组存放红桃、第3个数组存放黑桃、第4个小王、第5个大王
            CardIdList[] arrRusults = new CardIdList[(int)(CardSuit.CS_MAX)];

            for (int i = 0; i < (int)(CardSuit.CS_MAX); i++)
            {
                arrRusults[i] = new CardIdList();
            }

            //对于得到的每一张牌
            for (int i = 0; i < cards.Length; i++)
            {
                PokerCard card = Deck.Instance.GetCard(cards[i]);

                //按照Suit插入数组对应的位置
                arrRusults[(int)(card.Suit)].Add(cards[i]);
            }

            //定义一个新的list
            CardIdList listForRusult = new CardIdList();

            for (int i = 0; i < (int)(CardSuit.CS_MAX); i++)
            {
                // Inside a suit bucket the ids are sorted by their raw byte value, not by point
                // weight.
                arrRusults[i].Sort();
            }

            //把6个List连接起来返回
            for (int i = 0; i < (int)(CardSuit.CS_MAX); i++)
            {
                listForRusult.AddRange(arrRusults[i]);
            }
            
            if (! upOrder)
            {
                // Reversing after the join flips both the suit order and the order inside each
                // suit.
                listForRusult.Reverse();
            }

            return listForRusult;
        }
    }

    internal sealed class PointSorter : ICardSorter
    {
        public CardIdList Sort(Byte[] cards, bool upOrder)
        {
            //第0个数组存放小王、第1个数组存放大王
            CardIdList[] arrSuits = new CardIdList[] { new CardIdList(), new CardIdList() };

            //第0个数组存放3(1)、第1个数组存放4(2)
            CardIdList[] arrPoints = new CardIdList[13];

            for (int i = 0; i < 13; i++)
            {
                arrPoints[i] = new CardIdList();
            }

            //对于得到的每一张牌
            for (int i = 0; i < cards.Length; i++)
            {
                // Points 3 through K map to buckets 0 to 10 by subtracting 3 from the enum value;
                // for example, CP_7 (value 7) goes to bucket 4. A goes to bucket 11 and 2 to
                // bucket 12, so the bucket order matches the point-weight order the comparers use.
                PokerCard card = Deck.Instance.GetCard(cards[i]);

                if (card.Suit == CardSuit.CS_SMALL_JOKER)
                {
                    arrSuits[0].Add(cards[i]);

                    // The continue skips point bucketing, so a joker's Point is never read.
                    continue;
                }
                else if (card.Suit == CardSuit.CS_BIG_JOKER)
                {
                    arrSuits[1].Add(cards[i]);

                    continue;
                }
                else if (card.Point == CardPoint.CP_ACE)
                {
                    //A和2是后两个元素
                    arrPoints[11].Add(cards[i]);
                }
                else if (card.Point == CardPoint.CP_2)
                {
                    //A和2是后两个元素
                    arrPoints[12].Add(cards[i]);
                }
                else
                {
                    //按照Point顺序插入数组对应的位置
                    //3和4分别是第一、二个元素
                    arrPoints[(int)(card.Point) - 3].Add(cards[i]);
                }
            }

            //定义一个新的list
            CardIdList newList = new CardIdList();

            PokerCard.DefaultSuitComparer suitComparer = new PokerCard.DefaultSuitComparer();

            //以花色排序
            for (int i = 0; i < 13; i++)
            {
                // Cards of equal point are ordered by suit, diamond first, with one deck lookup
                // per comparison.
                arrPoints[i].Sort(suitComparer);

                newList.AddRange(arrPoints[i]);
            }

            //大王小王最后
            newList.AddRange(arrSuits[0]);
            // Jokers are appended unsorted after the last point bucket, the small-joker bucket
            // ahead of the big-joker bucket.
            newList.AddRange(arrSuits[1]);

            if (! upOrder)
            {

                newList.Reverse();
            }

            return newList;
        }
    }

    public sealed class SameCardSorter : ICardSorter
    {
        /// <summary>
        /// Uses the same point buckets as PointSorter but emits them grouped by how many cards each
        /// holds. All singles come first, then pairs, then triples and so on, and groups of equal
        /// size stay in 3-to-2 point order.
        /// </summary>
        public CardIdList Sort(Byte[] cards, bool upOrder)
        {
            //第0个数组存放小王、第1个数组存放大王
            CardIdList[] arrSuits = new CardIdList[] { new CardIdList(), new CardIdList() };

            //第0个数组存放3(1)、第1个数组存放4(2)
            CardIdGroup arrPoints = new CardIdGroup(13);

            // The constructor argument is only a capacity; these 13 Adds create the buckets that
            // the indexing below relies on.
            for (int i = 0; i < 13; i++)
            {
                arrPoints.Add(new CardIdList());
            }

            //对于得到的每一张牌
            for (int i = 0; i < cards.Length; i++)
            {
                PokerCard card = Deck.Instance.GetCard(cards[i]);

                if (card.Suit == CardSuit.CS_SMALL_JOKER)
                {
                    arrSuits[0].Add(cards[i]);

                    continue;
                }
                else if (card.Suit == CardSuit.CS_BIG_JOKER)
                {
                    arrSuits[1].Add(cards[i]);

                    continue;
                }
                else if (card.Point == CardPoint.CP_ACE)
                {
                    //A和2是后两个元素
                    arrPoints[11].Add(cards[i]);
                }
                else if (card.Point == CardPoint.CP_2)
                {
                    //A和2是后两个元素
                    arrPoints[12].Add(cards[i]);
                }
                else
                {
                    //按照Point顺序插入数组对应的位置
                    //3和4分别是第一、二个元素
                    arrPoints[(int)(card.Point) - 3].Add(cards[i]);
                }
            }

            //定义一个新的list
            CardIdList newList = new CardIdList();

            PokerCard.DefaultSuitComparer suitComparer = new PokerCard.DefaultSuitComparer();

            //以相同张数排序
            int searchBase = 1;
            int currentIndex = 0;
            // Each pass walks the remaining buckets and removes those whose size equals searchBase
            // or that are empty, then raises searchBase by one. Every non-empty bucket is matched
            // eventually, so the list empties and the loop ends. For example, with one K and a
            // pair of 5s, the first pass emits the K and the second emits the two 5s.
            while (arrPoints.Count != 0)
            {
                if (currentIndex == arrPoints.Count)
                {
                    //if we have reached the last list in arrPoints,
                    //then we get it back to the first list and increase the searchBase
                    //by 1
                    searchBase++;
                    currentIndex = 0;
                    continue;
                }

                CardIdList tmpList = arrPoints[currentIndex];
                if (tmpList.Count == searchBase)
                {
                    tmpList.Sort(suitComparer);
                    newList.AddRange(tmpList);
                    arrPoints.RemoveAt(currentIndex);
                    //the next best list will move to this position
                    //so we don't use currentIndex++ here.
                }
                else if (tmpList.Count == 0)
                {
                    arrPoints.RemoveAt(currentIndex);
                    //the next best list will move to this position
                    //so we don't use currentIndex++ here.
                }
                else
                {
                    currentIndex++;
                }
            }

            //大王小王最后
            newList.AddRange(arrSuits[0]);
            // Jokers stay outside the size grouping, so two small jokers do not count as a pair
            // here.
            newList.AddRange(arrSuits[1]);

            if (! upOrder)
            {
                newList.Reverse();
            }

            return newList;
        }
    }
}
