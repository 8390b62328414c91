using System;
using System.Linq;
using PokerTypes;
using PokerTypes.Common;

namespace Vulture.PokerLib.Obsolete
{
    /// <summary>
    /// 牌包类
    /// </summary>
    public sealed class Deck
    {
        private static Deck _instance;

        // 整副牌的牌数组 0-53 共54张（52张+2张鬼牌）
        private static PokerCard[] _cards;

        /// <summary>
        /// Ids are handed out in build order. Each suit from CS_CLUB to CS_SPADE takes 13
        /// consecutive ids (3 to K, then A, then 2), and the two jokers take the last slots, 52 and
        /// 53.
        /// </summary>
        private Deck()
        {
            // The array is static and allocated once, and this constructor refills it.
            if (_cards == null)
            {
                _cards = new PokerCard[54];
            }

            // 扑克ID是随着生成牌而递增
            byte id = 0;
            for (var suit = CardSuit.CS_CLUB; suit <= CardSuit.CS_SPADE; suit++)
            {
                // 3 -- K
                for (var point = CardPoint.CP_3; point <= CardPoint.CP_KING; point++)
                {
                    _cards[id] = new PokerCard(id, suit, point);
                    id++;
                }

                // A
                _cards[id] = new PokerCard(id, suit, CardPoint.CP_ACE);
                id++;

                // 2
                _cards[id] = new PokerCard(id, suit, CardPoint.CP_2);
                id++;
            }

            // 小王
            _cards[id] = new PokerCard(id, CardSuit.CS_SMALL_JOKER, CardPoint.Undefined);
            id++;
            // 大王
            _cards[id] = new PokerCard(id, CardSuit.CS_BIG_JOKER, CardPoint.Undefined);
        }

        public static Deck Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Deck();
                }
                return _instance;
            }
        }


        public PokerCard GetCard(byte id)
        {
            return IsValidID(id) ? _cards[id] : null;
        }

        public PokerCard GetCard(CardSuit suit, CardPoint point)
        {
            return _cards.FirstOrDefault(c => c.Suit == suit && c.Point == point);
        }

        public bool IsValidID(byte id)
        {
            return id >= 0 && id < _cards.Length;
        }


        /// <summary>
        /// 54 is the "no such card" result. It equals the array length, so IsValidID rejects it and
        /// GetCard returns null.
        /// </summary>
        public byte GetCardId(CardSuit suit, int point)
        {
            switch (suit)
            {
                // 大小王
                case CardSuit.CS_SMALL_JOKER:
                    return 52;

                case CardSuit.CS_BIG_JOKER:
                    return 53;

                case CardSuit.CS_MAX:
                    return 54;

                default:
                    {
                        if (point < 0)
                        {
                            return 54;
                        }

                        // Follows the constructor layout, taking the suit's numeric value as its
                        // position in the build loop. Point 3 gives offset 0 and K gives offset 10
                        // within the suit.
                        var id = (byte)(13 * (int) suit + point - 3);
                        // 是2或A就需特别处理
                        if (point == 1 || point == 2)
                        {
                            id += 13;
                        }
                        return id < _cards.Length ? id : (byte)54;
                    }
            }
        }

        /// <summary>
        /// 得到一副完整游戏牌
        /// </summary>
        /// <param name="packCount">副数</param>
        /// <param name="excludedCards">被去掉的牌</param>
        /// <returns></returns>
        public CardIdList GetGameCards(int packCount, CardList excludedCards)
        {
            return GetGameCards(packCount, excludedCards, _cards.Length);
        }

        /// <summary>
        /// 得到一副没有大小王的游戏牌
        /// </summary>
        /// <param name="packCount"></param>
        /// <param name="excludedCards"></param>
        /// <returns></returns>
        public CardIdList GetGameCardsNoJokers(int packCount, CardList excludedCards)
        {
            // The jokers hold the last two ids, so stopping at 52 leaves them out.
            return GetGameCards(packCount, excludedCards, 52);
        }

        public CardIdList Sort(CardIdList cards, CardSorter.Type t, bool upOrder)
        {
            if (cards == null)
            {
                return null;
            }

            // Both a null list and an InvalidCastException give null rather than a sorted list.
            try
            {
                var castCards = cards.ToArray();
                return CardSorter.Instance.GetSorter(t).Sort(castCards, upOrder);
            }
            catch (InvalidCastException)
            {
                return null;
            }
        }

        public void PrintCards(CardIdList cards, CardSorter.Type sortType, bool upOrder)
        {
            if (cards == null)
            {
                return;
            }

            try
            {
                var i = 0;
                var sorted = Sort(cards, sortType, upOrder);
                for (; i < sorted.Count; i++)
                {
                    Console.Write(GetCard(sorted[i]).ToString() + " ");
                }
                Console.WriteLine();
                Console.WriteLine($"共{sorted.Count}张");
            }
            catch (InvalidCastException)
            {
                return;
            }
        }

        public void PrintCards()
        {
            for (var i = 0; i < _cards.Length; i++)
            {
                // Starts a new line every 13 cards, so each suit prints on its own row and the
                // jokers share the last one.
                if (i % 13 == 0)
                {
                    Console.WriteLine();
                }
                Console.Write(_cards[i].ToString() + " ");
            }
            Console.WriteLine();
            Console.WriteLine($"共{_cards.Length}张");
        }

        /// <summary>
        /// 实际产生游戏牌的函数
        /// </summary>
        /// <param name="packCount">牌副数</param>
        /// <param name="excludedCards">被去掉的牌</param>
        /// <param name="length">组成牌包的牌数</param>
        /// <returns></returns>
        private CardIdList GetGameCards(int packCount, CardList excludedCards, int length)
        {
            var cardCollection = new CardIdList();
            byte i;
            for (i = 0; i < length; i++)
            {
                // Exclusion is applied once, before copying, so an excluded card is missing from
                // every pack.
                if (excludedCards == null || !excludedCards.Contains(_cards[i]))
                {
                    cardCollection.Add(i);
                }
            }

            // A packCount of zero or less makes the loop below return an empty list.
            if (packCount == 1)
            {
                return cardCollection;
            }

            var collection = new CardIdList();
            // Packs are appended whole: with 2 packs, the kept ids appear in full and then again
            // in the same order.
            for (var j = 0; j < packCount; j++)
            {
                collection.AddRange(cardCollection);
            }
            return collection;
        }
    }
}
