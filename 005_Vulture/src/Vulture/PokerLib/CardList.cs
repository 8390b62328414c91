/*
 * A plain list of PokerCard objects with the standard List constructors. Unlike the id lists it
 * has no packer, so it is not written to streams here.
 */
using System.Collections.Generic;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using PokerTypes.Common;

namespace Vulture.PokerLib
{
    /// <summary>
    /// PokerLib中表示Card的一维列表
    /// </summary>
    public class CardList : List<PokerCard>
    {
        public CardList()
            : base()
        {
        }

        public CardList(int capacity)
            : base(capacity)
        {
        }

        public CardList(IEnumerable<PokerCard> cards)
            : base(cards)
        {
        }
    }
}
