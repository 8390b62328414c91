/*
 * Holds one shared set of card sorters and hands out the one that matches a CardSorter.Type.
 * Deck.Sort gets its sorter through Instance and GetSorter. The Set methods let callers swap in
 * other ICardSorter implementations, which later GetSorter calls then return.
 */
using System;

namespace Vulture.PokerLib.Obsolete
{
    public sealed class CardSorter
    {
        public enum Type
        {
            ST_NONE = -1,
            ST_BY_SUIT = 0,
            ST_BY_POINT = 1,
            ST_BY_SAMECARD = 2,
            ST_DEFAULT = 3
        }

        /// <summary>
        /// Created on the first read of Instance and reused after that.
        /// </summary>
        private static CardSorter _instance;

        // 按照花色排序
        private ICardSorter _suitSorter = new SuitSorter();

        // 按照点数排序
        private ICardSorter _pointSorter = new PointSorter();

        // 按照相同点数排序
        private ICardSorter _sameCardSorter = new SameCardSorter();

        private CardSorter()
        {
        }

        public static CardSorter Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CardSorter();
                }
                return _instance;
            }
        }


        /// <summary>
        /// ST_NONE, ST_DEFAULT and any value outside the enum all fall back to the suit sorter.
        /// </summary>
        public ICardSorter GetSorter(Type t)
        {
            switch (t)
            {
                case Type.ST_BY_SUIT:
                    return _suitSorter;

                case Type.ST_BY_POINT:
                    return _pointSorter;

                case Type.ST_BY_SAMECARD:
                    return _sameCardSorter;

                default:
                    return _suitSorter;
            }
        }

        /// <summary>
        /// Null arguments are ignored, so the three sorter fields stay non-null and GetSorter never
        /// returns null.
        /// </summary>
        public void SetSuitSorter(ICardSorter sorter)
        {
            if (sorter != null)
            {
                _suitSorter = sorter;
            }
        }

        public void SetPointSorter(ICardSorter sorter)
        {
            if (sorter != null)
            {
                _pointSorter = sorter;
            }
        }

        public void SetSameCardSorter(ICardSorter sorter)
        {
            if (sorter != null)
            {
                _sameCardSorter = sorter;
            }
        }
    }
}
