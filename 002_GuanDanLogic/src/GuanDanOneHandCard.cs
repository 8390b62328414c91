/*
 * Models one played hand: a base class holds the hand's key card, card count and wild card, and
 * subclasses decide through Init whether a card list forms their shape. Init first separates wild
 * cards with RemoveBDCards, which fills _cardsWithoutBaida and _baidaCount for the checking
 * helpers, so BaidaCard must be set before Init runs. The single, pair and triple hands share
 * RepeatCard's same-point check, while TripleDouble sorts points into a triple group and a pair
 * group. Hands of one type are ranked by CompareTo, which compares key cards with GuanDanComparer.
 */
using System;
using Vulture.PokerLib;
using PokerTypes.Common;
using Vulture.PokerLib.Obsolete;

namespace GuanDanLogic
{
    public class GuanDanOneHandCard
    {
       
        /// <summary>
        /// The card that stands for the hand's rank; the base CompareTo looks at nothing else, so
        /// Init must set it.
        /// </summary>
        PokerCard _keyCard = new PokerCard();
        public PokerCard KeyCard
        {
            get { return _keyCard; }
            set { _keyCard = value; }
        }

        int _cardCount = 0;
        public int CardCount
        {
            get { return _cardCount; }
            set { _cardCount = value; }
        }

        /// <summary>
        /// RemoveBDCards treats a card as wild only when it equals this card, and the comparer
        /// ranks every card of its point as 15.
        /// </summary>
        PokerCard _baidaCard = new PokerCard();
        public PokerCard BaidaCard
        {
            get { return _baidaCard; }
            set { _baidaCard = value; }
        }

        /// <summary>
        /// Rebuilt by RemoveBDCards on every call: the input minus wild cards in input order, the
        /// input list itself, and the number of wilds removed.
        /// </summary>
        protected CardIdList _cardsWithoutBaida = new CardIdList();
        protected CardIdList _cards = new CardIdList();
        protected int _baidaCount = 0;

        protected int CountCompareValue(int l, int r)
        {
            if(l>r)
                return 1;
            else if(r>l)
                return -1;
            return 0;
        }
        /// <summary>
        /// Counts changes of point between neighbours rather than distinct points, so it matches
        /// the distinct count only when equal points sit together; points 5,5,7,5 give 3. An empty
        /// list gives 0.
        /// </summary>
        protected int GetDifferentCount(CardIdList cards) {
            if (cards.Count == 0)
                return 0;
            int diffCount = 1;
            PokerCard card = Deck.Instance.GetCard(cards[0]);
            for (int i = 1; i < cards.Count; ++i) {
                PokerCard card2 = Deck.Instance.GetCard(cards[i]);
                if (card2.Point != card.Point) {
                    card = card2;
                    diffCount++;
                }
            }
            return diffCount;
        }

        /// <summary>
        /// Resets the fields before counting, so repeated Init calls do not accumulate. Matching
        /// uses PokerCard.Equals against BaidaCard rather than the point alone.
        /// </summary>
        protected void RemoveBDCards(CardIdList cards) {
            _cards = cards;
            _cardsWithoutBaida.Clear();
            _baidaCount = 0;
            for (int i = 0; i < cards.Count; ++i) {
                PokerCard card = Deck.Instance.GetCard(cards[i]);
                //白搭
                if (card.Equals(_baidaCard))
                    _baidaCount++;
                else
                    _cardsWithoutBaida.Add(cards[i]);
            }
        }
        public virtual OneHandType GetOneHandType()
        {
            return OneHandType.HT_NONE;
        }
        public virtual Boolean Init(CardIdList cards)
        {
            return false;
        }
        /// <summary>
        /// A null opponent counts as beaten. Both key cards are ranked with this hand's wild point.
        /// </summary>
        public virtual int CompareTo(GuanDanOneHandCard pHand)
        {
            if(pHand == null)
		        return 1;
	        GuanDanComparer comparer = new GuanDanComparer(BaidaCard);
	        return comparer.Compare(KeyCard, pHand.KeyCard);
        }

        /// <summary>
        /// Checks that the list splits into groups of iSkip equal points, with adjacent groups
        /// differing. An Undefined head ends the check early as a pass.
        /// </summary>
        protected Boolean CheckCardGroupDiffer(CardIdList cardIDs, int iSkip) {
            // Rejects an empty list, a zero or oversized group size, and a length that is not a
            // multiple of the group size. Example with points 9,9,8,8 and iSkip 2: the second 9
            // matches its head, the next head 8 differs, and the tail check finds the last 8
            // matching, so the list passes.
            if (cardIDs.Count == 0 || iSkip == 0 || iSkip > cardIDs.Count || cardIDs.Count % iSkip != 0)
                return false;
            //头
            int skip = iSkip;
            PokerCard headCard = Deck.Instance.GetCard(cardIDs[0]);
            for (; skip < cardIDs.Count; skip += iSkip) {
                for (int i = skip - iSkip + 1; i < skip; ++i) {
                    PokerCard groupCard = Deck.Instance.GetCard(cardIDs[i]);
                    if (headCard.Point != groupCard.Point)
                        return false;
                }
                PokerCard card1 = Deck.Instance.GetCard(cardIDs[skip]);
                if (headCard.Point == CardPoint.Undefined)//如果是没有扑克牌
                    return true;
                if (headCard.Point == card1.Point)
                    return false;
                headCard = card1;
            }
            //尾
            for (int i = 1; i < iSkip; ++i) {
                // After the loop skip equals the list length, so skip - iSkip + i walks the
                // members of the last group.
                PokerCard card1 = Deck.Instance.GetCard(cardIDs[skip - iSkip + i]);
                if (headCard.Point != CardPoint.Undefined && headCard.Point != card1.Point)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Accepts lists whose cards all share the first card's point; when that point is
        /// Undefined, suits are compared instead. A card the deck cannot resolve fails the check.
        /// </summary>
        protected Boolean CheckCardsEqual(CardIdList cards)
        {
            PokerCard pCard = Deck.Instance.GetCard(cards[0]);
            if (pCard == null)
                return false;
            for (int i=1; i<cards.Count; i++)
            {
                PokerCard card = Deck.Instance.GetCard(cards[i]);
                if (card == null)
                    return false;
                if (pCard.Point == CardPoint.Undefined)
                {
                    if (pCard.Suit != card.Suit)
                        return false;
                }
                else
                {
                    if (pCard.Point != card.Point)
                        return false;
                }
            }
            return true;
        }
        //检查是否穿墙
        protected Boolean CheckCardGroupStraight(CardIdList cardIDs, int iSkip, out int baidaCount) {
            // Starts from the wild count left by RemoveBDCards, so that must run first; each
            // filled gap spends wilds, and the remainder is returned through baidaCount. The
            // length test adds the wilds because they complete groups.
            baidaCount = _baidaCount;
            if (cardIDs.Count == 0 || iSkip == 0 || iSkip > cardIDs.Count || (cardIDs.Count + baidaCount) % iSkip != 0)
                return false;
            //头
            int skip = iSkip;
            PokerCard headCard = Deck.Instance.GetCard(cardIDs[0]);
            for (; skip < cardIDs.Count; skip += iSkip) {
                for (int i = skip - iSkip + 1; i < skip; ++i) {
                    PokerCard groupCard = Deck.Instance.GetCard(cardIDs[i]);
                    if (headCard.Point != groupCard.Point) {
                        baidaCount = baidaCount - 1;
                        if (baidaCount < 0)
                            return false;
                    }
                }

                PokerCard card1 = Deck.Instance.GetCard(cardIDs[skip]);
                // Groups must descend: a difference of 1 means the next point, 2 means one whole
                // group is missing and iSkip wilds fill it, and anything else fails. Example with
                // iSkip 2, points 9,9,7,7 and two wilds: the step from 9 to 7 gives 2 and spends
                // both wilds, leaving 0.
                int iDiff = (int)headCard.Point - (int)card1.Point;
                if (iDiff > 2)
                    return false;
                if (iDiff <= 0)
                    return false;
                if (iDiff == 2) {
                    baidaCount = baidaCount - iSkip;
                    if (baidaCount < 0)
                        return false;
                }
                headCard = card1;
            }

            //尾
            // Positions past the real cards are the wild cards that complete the last group.
            for (int i = 1; i < iSkip && skip - iSkip + i < cardIDs.Count; ++i) {
                PokerCard card1 = Deck.Instance.GetCard(cardIDs[skip - iSkip + i]);
                if (headCard.Point != CardPoint.Undefined && headCard.Point != card1.Point) {
                    baidaCount = baidaCount - 1;
                    if (baidaCount < 0)
                        return false;
                }
            }
            return true;
        }
    }

    ///
    // RepeatCard
    // 可重复牌型 -- 没有王的
    ///
    public class RepeatCard : GuanDanOneHandCard
    {
       
        ///
        // Init
        // 初始化牌型      
        //  cards         
        // 返回值 是否初始化成功   
        ///
        public override Boolean Init(CardIdList cards)
        {
            this.CardCount = cards.Count;
            if (this.CardCount <= 0) 
                return false;

            RemoveBDCards(cards);
            // A hand made only of wilds is allowed, with the first input card as key. Otherwise
            // the first non-wild card is the key and every non-wild card must pass
            // CheckCardsEqual; for example, wild,7,7 gives key 7.
            if (_cardsWithoutBaida.Count > 0) {
                this.KeyCard = Deck.Instance.GetCard(_cardsWithoutBaida[0]);
                return CheckCardsEqual(_cardsWithoutBaida);
            }
            else {
                this.KeyCard = Deck.Instance.GetCard(cards[0]);
                return true;
            }
        }
    }


    ///
    // SingleCard
    // 单张牌型 -- 没有王的
    ///
    public class SingleCard : RepeatCard
    {
        
        ///
        // GetOneHandType
        // 取得手牌类型
        // 返回值 手牌类型
        ///
        public override OneHandType GetOneHandType()
        {
            return OneHandType.HT_SINGLE;
        }

        ///
        // Init
        // 初始化牌型      
        //  cards         
        // 返回值 是否初始化成功   
        ///
        public override Boolean Init(CardIdList cards)
        {
            if (cards.Count != 1)
                return false;

            return base.Init(cards);
        }
    }

    ///
    // DoubleCard
    // 双牌类型 -- 没有王的
    ///
    public class DoubleCard : RepeatCard
    {
       

        ///
        // GetOneHandType
        // 取得手牌类型
        // 返回值 手牌类型
        ///
        public override OneHandType GetOneHandType()
        {
            return OneHandType.HT_DOUBLE;
        }

        ///
        // Init
        // 初始化牌型      
        //  cards         
        // 返回值 是否初始化成功   
        ///
        public override Boolean Init(CardIdList cards)
        {
            if(cards.Count != 2)
		        return false;
            if(base.Init(cards))
		    {
			    // A wild cannot be matched with a joker. Checking only the first non-wild card is
			    // enough, because the base check has already made all non-wild cards alike.
			    if(_baidaCount>0 && _cardsWithoutBaida.Count>0)
			    {
				    PokerCard card = Deck.Instance.GetCard(_cardsWithoutBaida[0]);
				    if(card.IsJoker())
					    return false;
			    }
			    return true;
		    }
		    return false;
        }
    }

    ///
    // TripleCard
    // 三张牌类型 -- 没有王的
    ///
    public class TripleCard : RepeatCard
    {
        
        ///
        // GetOneHandType
        // 取得手牌类型
        // 返回值 手牌类型
        ///
        public override OneHandType GetOneHandType()
        {
            return OneHandType.HT_TRIPLE;
        }

        ///
        // Init
        // 初始化牌型      
        //  cards         
        // 返回值 是否初始化成功   
        ///
        public override Boolean Init(CardIdList cards)
        {
            if(cards.Count != 3)
		        return false;

            if(base.Init(cards))
		    {
			    // The same rule as for pairs applies here: a wild may not join a joker.
			    if(_baidaCount>0 && _cardsWithoutBaida.Count>0)
			    {
				    PokerCard card = Deck.Instance.GetCard(_cardsWithoutBaida[0]);
				    if(card.IsJoker())
					    return false;
			    }
			    return true;
		    }
		    return false;
        }
    }

    ///
    // TripetDouble
    // 三张带对 -- 没有王的
    ///
    public class TripleDouble : GuanDanOneHandCard
    {

        
        ///
        // GetOneHandType
        // 取得手牌类型
        // 返回值 手牌类型
        ///
        public override OneHandType GetOneHandType()
        {
            return OneHandType.HT_TRIPLE_WITH_DOUBLE;
        }

        ///
        // Init
        // 初始化牌型      
        //  cards         
        // 返回值 是否初始化成功   
        ///
        public override Boolean Init(CardIdList cards)
        {
            CardCount = cards.Count;
            if(CardCount != 5)
		        return false;
            RemoveBDCards(cards);
            CardIdList cardIDs = new CardIdList();
            CardIdList jokerIDs = new CardIdList();
            for(int i=0; i<_cardsWithoutBaida.Count; i++)
	        {
		        PokerCard pCard = Deck.Instance.GetCard(_cardsWithoutBaida[i]);
		        if(pCard == null)
			        return false;
		        if(pCard.IsJoker())
		        {
			        jokerIDs.Add(_cardsWithoutBaida[i]);
			        continue;
		        }
		        cardIDs.Add(_cardsWithoutBaida[i]);
	        }
            // With exactly two jokers, both the jokers and the remaining cards must pass
            // CheckCardsEqual, and the first remaining card becomes the key. One joker, or more
            // than two, fails.
            if(jokerIDs.Count > 2)
		        return false;
            else if(jokerIDs.Count == 2)
            {
		        if(!CheckCardsEqual(jokerIDs))
			        return false;
		        if(!CheckCardsEqual(cardIDs))
			        return false;
		        KeyCard = Deck.Instance.GetCard(cardIDs[0]);
		        return true;
	        }
	        else if(jokerIDs.Count == 1)
	        {
		        return false;
	        }
	        else
	        {
		        // card1 counts the cards that share the first card's point and card2 counts those
		        // of a single other point; a third point fails. Wilds are not placed in either
		        // group, so a group may hold fewer than three or two cards.
		        CardList card1 = new CardList();
		        CardList card2 = new CardList();

		        PokerCard pCard1 = Deck.Instance.GetCard(cardIDs[0]);
		        card1.Add(pCard1);
		        for(int i=1; i<cardIDs.Count; i++)
		        {
			        PokerCard pCard2 = Deck.Instance.GetCard(cardIDs[i]);
			        if(pCard2.Point == pCard1.Point)
			        {
				        card1.Add(pCard1);
				        continue;
			        }
			        if(card2.Count == 0)
				        card2.Add(pCard2);
			        else
			        {
				        PokerCard pCard3 = card2[0];
				        if(pCard3.Point == pCard2.Point)
					        card2.Add(pCard2);
				        else
					        return false;
			        }
		        }
		        // A group larger than three fails. A group of exactly three gives the key;
		        // otherwise the key is the higher of the two groups according to GuanDanComparer.
		        // Example: points 8,8,5,5 plus a wild make two pairs and key 8.
		        if(card1.Count>3 || card2.Count>3)
			        return false;
		        if(card1.Count == 3)
		        {
			        KeyCard = pCard1;
			        return true;
		        }
		        PokerCard pCard22 = card2[0];
		        if(card2.Count == 3)
		        {
			        KeyCard = pCard22;
			        return true;
		        }
		        KeyCard = pCard1;
		        if(card2.Count > 0)
		        {
			        GuanDanComparer pComparer = new GuanDanComparer(this.BaidaCard);
			        int iResult = pComparer.Compare(pCard22, pCard1);
			        if(iResult > 0)
				        KeyCard = pCard22;
		        }
		        return true;
	        }
        }
    }
}
