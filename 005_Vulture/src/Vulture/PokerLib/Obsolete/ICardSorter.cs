/*
 * Contract for ordering an array of card ids into a new CardIdList.
 */
using System;
using PokerTypes.Common;

namespace Vulture.PokerLib.Obsolete
{
    public interface ICardSorter
    {
        CardIdList Sort(Byte[] cards, bool upOrder);
    }
}
