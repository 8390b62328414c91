/*
 * Ranks single cards by a point value and compares two cards by it. Jokers score 16 (small) or 17
 * (big), cards sharing the wild card's point score 15, an ace scores 14, and other cards score
 * their CardPoint value; Compare turns the two scores into 1, -1 or 0.
 */
using Vulture.PokerLib;
using PokerTypes.Common;

namespace GuanDanLogic
{
    public class GuanDanComparer
    {
        PokerCard _baidaCard = new PokerCard();

        public GuanDanComparer(PokerCard baidaCard)
        {
            _baidaCard = baidaCard;
        }
        public int Compare(PokerCard pFirst, PokerCard pSecond)
        {
            int iValue1 = GetCardPoint(pFirst);
            int iValue2 = GetCardPoint(pSecond);

            if (iValue1 > iValue2)
                return 1;
            else if (iValue1 < iValue2)
                return -1;
            else
                return 0;
        }
        int GetCardPoint(PokerCard pCard) {
            if (pCard.IsSmallJoker())
                return 16;
            else if (pCard.IsBigJoker())
                return 17;
            else
                return GetCardPoint(pCard.Point);
        }
        /// <summary>
        /// Only Point is matched against the wild card, so every suit of that point ranks 15.
        /// </summary>
        int GetCardPoint(CardPoint point) {
            if (point == CardPoint.CP_ACE)
                return 14;
            else if (point == _baidaCard.Point)
                return 15;
            else
                return (int)point;
        }
    }
}
