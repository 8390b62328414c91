/*
 * Classifies a played list of cards into a hand object and orders two hands. GetOneHandCard
 * rejects empty lists and lists with more than two wild cards. It then builds two orderings of the
 * same cards, one grouped by how many copies of a point appear and one by descending point, and
 * tries candidate hand classes in a fixed order for each card count. Each candidate receives the
 * wild card before Init, and the first one that accepts wins. Compare ranks hands of different
 * types by type rules and hands of the same type through CompareTo.
 */
using System;
using System.Collections.Generic;
using Vulture.PokerLib;
using PokerTypes.Common;
using Vulture.PokerLib.Obsolete;

namespace GuanDanLogic
{
    public class GuanDanRule
    {

        /// <summary>
        /// Must be set before GetOneHandCard; it is passed to every candidate hand, whose Init uses
        /// it to find wild cards.
        /// </summary>
        PokerCard _baidaCard = new PokerCard();
        public PokerCard BaidaCard
        {
            get { return _baidaCard; }
            set { _baidaCard = value; }
        }

        /// <summary>
        /// Appends to sortCards in this order: big jokers, then small jokers, then points ordered
        /// by how many copies the input holds (eight down to one), and among equal counts from
        /// bucket 12 down to bucket 0. Example: points 9,5,5 come out as 5,5,9.
        /// </summary>
        void SortBySameCard(CardIdList cards, CardIdList sortCards) {
            List<PokerCard> cardList = new List<PokerCard>();
            for (int i = 0; i < cards.Count; ++i) {
                byte id = cards[i];
                PokerCard card = Deck.Instance.GetCard(id);
                cardList.Add(card);
            }

            List<PokerCard> jokerList = new List<PokerCard>();
            List<PokerCard> bigjokerList = new List<PokerCard>();
            List<List<PokerCard>> sortList = new List<List<PokerCard>>();
            for (int i = 0; i < 13; ++i) {//A, 2, 3, 4, 5, 6, 7, 8, 9, 10, J, Q, K
                List<PokerCard> list = new List<PokerCard>();
                sortList.Add(list);
            }
            for (int i = 0; i < cardList.Count; ++i) {
                PokerCard card = cardList[i];
                if (card.IsBigJoker())
                    bigjokerList.Add(card);
                else if (card.IsSmallJoker())
                    jokerList.Add(card);
                else if (card.Point == CardPoint.CP_ACE)
                    sortList[12].Add(card);
                else {
                    // Non-ace points go to bucket point value minus 2 and aces go to bucket 12; a
                    // card whose index falls outside 0 to 12 is left out of the output.
                    int index = (int)card.Point - 2;
                    if (index >= 0 && index < 13) {
                        sortList[index].Add(card);
                    }
                }
            }

            cardList.Clear();
            for(int i = 0; i < bigjokerList.Count; ++i)
            {
                PokerCard card = bigjokerList[i];
                cardList.Add(card);
            }
            for (int i = 0; i < jokerList.Count; ++i) {
                PokerCard card = jokerList[i];
                cardList.Add(card);
            }
            
            // Buckets holding more than eight cards are never written out.
            for (int sameCardCount = 8; sameCardCount > 0; --sameCardCount) {
                for (int currentIndex = 12; currentIndex >= 0; --currentIndex) {
                    if (sortList[currentIndex].Count == sameCardCount) {
                        for (int k = 0; k < sameCardCount; ++k) {
                            PokerCard card = sortList[currentIndex][k];
                            cardList.Add(card);
                        }
                    }
                }
            }

            for (int i = 0; i < cardList.Count; ++i) {
                PokerCard card = cardList[i];
                byte id = card.ID;
                sortCards.Add(id);
            }
        }
        /// <summary>
        /// Uses the same buckets as SortBySameCard but writes jokers first and then every bucket
        /// from 12 down to 0, so aces lead and the other points follow in descending enum value.
        /// </summary>
        public void SortByPoint(CardIdList cards, CardIdList sortCards) {

            List<PokerCard> cardList = new List<PokerCard>();
            for (int i = 0; i < cards.Count; ++i) {
                byte id = cards[i];
                PokerCard card = Deck.Instance.GetCard(id);
                cardList.Add(card);
            }

            List<PokerCard> jokerList = new List<PokerCard>();
            List<PokerCard> bigjokerList = new List<PokerCard>();
            List<List<PokerCard>> sortList = new List<List<PokerCard>>();
            for (int i = 0; i < 13; ++i) {//A, 2, 3, 4, 5, 6, 7, 8, 9, 10, J, Q, K
                List<PokerCard> list = new List<PokerCard>();
                sortList.Add(list);
            }
            for (int i = 0; i < cardList.Count; ++i) {
                PokerCard card = cardList[i];
                if (card.IsBigJoker())
                    bigjokerList.Add(card);
                else if (card.IsSmallJoker())
                    jokerList.Add(card);
                else if (card.Point == CardPoint.CP_ACE)
                    sortList[12].Add(card);
                else {
                    int index = (int)card.Point - 2;
                    if (index >= 0 && index < 13) {
                        sortList[index].Add(card);
                    }
                }
            }

            cardList.Clear();
            for(int i = 0; i < bigjokerList.Count; ++i)
            {
                PokerCard card = bigjokerList[i];
                cardList.Add(card);
            }
            for (int i = 0; i < jokerList.Count; ++i) {
                PokerCard card = jokerList[i];
                cardList.Add(card);
            }
            for (int pointIndex = 12; pointIndex >= 0; --pointIndex) {
                for (int i = 0; i < sortList[pointIndex].Count; ++i) {
                    PokerCard card = sortList[pointIndex][i];
                    cardList.Add(card);
                }
            }

            for (int i = 0; i < cardList.Count; ++i) {
                PokerCard card = cardList[i];
                byte id = card.ID;
                sortCards.Add(id);
            }
        }

        /// <summary>
        /// doubleStraight only decides whether DoubleStraight or TripleStraight is tried first for
        /// six or more cards. Returns null for an empty list, for more than two wild cards, or for
        /// a list that no candidate accepts.
        /// </summary>
        public GuanDanOneHandCard GetOneHandCard(CardIdList cards, Boolean doubleStraight) {
            if (cards.Count == 0)
                return null;

            //检验无效扑克牌
            int iBDCount = 0;
            // Wilds are counted with PokerCard.Equals against BaidaCard, the same test the hands
            // use, and the scan stops as soon as a third wild is seen.
            for (int i = 0; i < cards.Count; ++i) {
                PokerCard card = Deck.Instance.GetCard(cards[i]);
                if (card.Equals(_baidaCard))
                    iBDCount ++;
                if (iBDCount > 2)
                    return null;
            }

            // 管丹游戏新逻辑只做扑克牌的基本规则判断
            // 返还一个扑克牌牌型，具体是什么类型，具体的操作由相关需要，根据情况来进行使用
            // 注2我的代码没有改造彻底，还是使用到了两中类型的算法，但是扑克牌的排列算法已经完全修改
            // 根据这两种排列算法的不同，所判断的牌型也是，有些牌型并不能判断，但是没有关系，因为具体相关牌型
            // 的判断是在外面根据使用场合进行判断的

            //相同牌型
            CardIdList allCards = new CardIdList();
            // Both orderings hold the same cards; candidates for same-point shapes receive
            // allCards and straight candidates receive sortCards.
            SortBySameCard(cards, allCards);

            //按大小顺序排序
            CardIdList sortCards = new CardIdList();
            SortByPoint(cards, sortCards);

            //算法1 基本的牌型判断
            GuanDanOneHandCard pHand = null;
            // Each candidate gets BaidaCard before Init, because RemoveBDCards inside Init
            // compares against it. Within a case the first Init that succeeds decides the type, so
            // changing the order of attempts changes the result for lists that more than one class
            // would accept.
            switch (cards.Count) {
                case 1://单张
                {
                    SingleCard card = new SingleCard();
                    card.BaidaCard = _baidaCard;
                    if (card.Init(allCards))
                        pHand = card;
                    else
                        return null;
                }
                    break;

                case 2://2张牌
                {
                    DoubleCard card = new DoubleCard();
                    card.BaidaCard = _baidaCard;
                    if (card.Init(allCards))
                        pHand = card;
                    else
                        return null;
                }
                    break;

                case 3://3张牌
                {
                    TripleCard card = new TripleCard();
                    card.BaidaCard = _baidaCard;
                    if (card.Init(allCards))
                        pHand = card;
                    else
                        return null;
                }
                    break;

                case 4://4张牌
                {
                    // For four cards Rocket is tried before Bomb; a list that neither accepts is
                    // rejected, since no other four-card shape is tried.
                    Rocket card = new Rocket();
                    card.BaidaCard = _baidaCard;
                    if (card.Init(allCards))
                        pHand = card;
                    else {
                        Bomb bomb = new Bomb();
                        bomb.BaidaCard = _baidaCard;
                        if (bomb.Init(allCards))
                            pHand = bomb;
                        else
                            return null;
                    }
                }
                    break;

                case 5://5张牌
                {
                    // Five cards try Bomb, then TripleDouble, then SCStraight, then Straight;
                    // because Bomb comes first, a five-card list that is both a bomb and another
                    // shape is reported as a bomb.
                    Bomb bomb = new Bomb();
                    bomb.BaidaCard = _baidaCard;
                    if (bomb.Init(allCards)) {
                        pHand = bomb;
                        break;
                    }

                    TripleDouble tripledouble = new TripleDouble();
                    tripledouble.BaidaCard = _baidaCard;
                    if (tripledouble.Init(allCards)) {
                        pHand = tripledouble;
                        break;
                    }

                    SCStraight scstraight = new SCStraight();
                    scstraight.BaidaCard = _baidaCard;
                    if (scstraight.Init(sortCards)) {
                        pHand = scstraight;
                        break;
                    }

                    Straight straight = new Straight();
                    straight.BaidaCard = _baidaCard;
                    if (straight.Init(sortCards)) {
                        pHand = straight;
                        break;
                    }
                    return null;
                }

                default://5张以上牌
                {
                    Bomb bomb = new Bomb();
                    bomb.BaidaCard = _baidaCard;
                    if (bomb.Init(allCards)) {
                        pHand = bomb;
                        break;
                    }

                    if (doubleStraight) {
                        DoubleStraight doublestraight = new DoubleStraight();
                        doublestraight.BaidaCard = _baidaCard;
                        if (doublestraight.Init(sortCards)) {
                            pHand = doublestraight;
                            break;
                        }

                        TripleStraight ts = new TripleStraight();
                        ts.BaidaCard = _baidaCard;
                        if (ts.Init(sortCards)) {
                            pHand = ts;
                            break;
                        }
                    }
                    else {
                        TripleStraight ts = new TripleStraight();
                        ts.BaidaCard = _baidaCard;
                        if (ts.Init(sortCards)) {
                            pHand = ts;
                            break;
                        }

                        DoubleStraight doublestraight = new DoubleStraight();
                        doublestraight.BaidaCard = _baidaCard;
                        if (doublestraight.Init(sortCards)) {
                            pHand = doublestraight;
                            break;
                        }
                    }
                    return null;
                }

            }
            return pHand;
        }

        /// <summary>
        /// Returns 1 when pFirst ranks higher and -1 when it ranks lower. A null pSecond makes
        /// pFirst win even when both are null.
        /// </summary>
        public int Compare(GuanDanOneHandCard pFirst, GuanDanOneHandCard pSecond) {
            if (pSecond == null)
                return 1;
            if (pFirst == null)
                return -1;
            // For different types this relies on the OneHandType order, treating every type below
            // HT_BOMB as plain. If pSecond is plain, pFirst wins; otherwise, if pFirst is plain,
            // it loses; a rocket beats any other type.
            if (pFirst.GetOneHandType() != pSecond.GetOneHandType()) {
                if (pSecond.GetOneHandType() < OneHandType.HT_BOMB)
                    return 1;
                if (pFirst.GetOneHandType() < OneHandType.HT_BOMB)
                    return -1;
                if (pSecond.GetOneHandType() == OneHandType.HT_ROCKET)
                    return -1;
                if (pFirst.GetOneHandType() == OneHandType.HT_ROCKET)
                    return 1;
                // Between an SCStraight and another bomb-level type, the card count decides: the
                // SCStraight beats a hand of at most five cards and loses to one of six or more.
                // Example: a six-card bomb against an SCStraight as pSecond passes both tests and
                // returns 1. If neither hand is an SCStraight, pFirst wins.
                if (pSecond.GetOneHandType() == OneHandType.HT_SCSTRAIGHT) {
                    if (pFirst.CardCount < 6)
                        return -1;
                }
                if (pFirst.GetOneHandType() == OneHandType.HT_SCSTRAIGHT) {
                    if (pSecond.CardCount > 5)
                        return -1;
                }
                return 1;
            }
            else {
                // For the same type, the result comes from pFirst's CompareTo, whose base version
                // compares only key cards.
                return pFirst.CompareTo(pSecond);
            }
        }
    }
}
