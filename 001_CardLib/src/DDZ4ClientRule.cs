/*
 * Classifies a set of cards into a hand type with a comparison key, compares two classified hands,
 * and proposes candidate plays. Most routines first group cards by CardValue and work on (value,
 * count) pairs. GetOneHandCardInfo feeds the private Is* checks, and the run checks all end in
 * IsStraight, where key 13 sorts as 0 and key 12 may sit at either end of a run. GetHintCards
 * picks a generator from the last hand's type and CompareKey, then appends bomb candidates.
 * GetMaxLengthAvailableCards runs every GetMaxLength_* helper on one grouping and keeps the
 * longest result, and GentAllReportInfos builds report combinations and indexes each into a shared
 * slot list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CardLib
{
    /// <summary>
    /// Every member is static and works only on its arguments, so calls need no setup and no order
    /// between them.
    /// </summary>
    public class DDZ4ClientRule
    {
        /// <summary>
        /// Decides whether (key, count) pairs form one unbroken run and reports its top key. Counts
        /// above one are allowed only for key 12, which the run can use once above 11 and once
        /// below 13; callers checking pairs or triples divide their counts down to one before
        /// calling.
        /// </summary>
        public static StraightJudgeResult IsStraight(List<KeyValuePair<int, int>> sortedDic)
        {
            // This result is returned unchanged on every rejection path, so callers see IsStraight
            // unset and KeyValue at its initial value.
            StraightJudgeResult ret = new StraightJudgeResult();
            // Fewer than two distinct keys never make a run. This also keeps temp below non-empty,
            // because at most one entry can carry key 12.
            if (sortedDic.Count <= 1)
            {
                return ret;
            }
            // Keys above 13 never take part in a run.
            if (sortedDic.Any(pair => pair.Key > 13))
            {
                return ret;
            }
            // Key 12 is pulled out and placed afterwards, because its count decides whether it
            // fills the top end, the bottom end or both.
            int keyTwelveCount = 0;
            // FirstOrDefault returns a zero pair when 12 is absent, which is why the key is
            // checked before its count is used.
            var pair2 = sortedDic.FirstOrDefault(pair => pair.Key == 12);
            if (pair2.Key == 12)
            {
                keyTwelveCount = pair2.Value;
            }
            // Ordering by key % 13 moves 13 to position 0, ahead of 1, so 13,1,2,3 reads as
            // contiguous while 12 ends up outside the list.
            var temp = sortedDic.Where(pair => pair.Key != 12).OrderBy(pair => pair.Key % 13).ToList();
            // Each remaining key must occur once, checked against CardUtil.GetCardsCount over the
            // same pairs.
            if (temp.Count != CardUtil.GetCardsCount(temp))
            {
                return ret;
            }
            // The keys are distinct and sorted, so a span of exactly Count - 1 proves there is no
            // gap. Example: 13,1,2,3 gives 3 - 0 = 3 = 4 - 1, while 3,4,6 gives 3, not 2.
            if (temp.Last().Key % 13 - temp.First().Key % 13 != temp.Count - 1)
            {
                return ret;
            }
            // Without 12 the top of the sorted list is the run's key.
            if (keyTwelveCount == 0)
            {
                ret.IsStraight = true;
                ret.KeyValue = temp.Last().Key;
            }
            else if (keyTwelveCount == 1)
            {
                // A single 12 directly above 11 tops the run, so 12 becomes the key.
                if (temp.Last().Key == 11)
                {
                    ret.IsStraight = true;
                    ret.KeyValue = 12;
                }
                else
                {
                    // Otherwise 12 must sit below 13, as in 12,13,1,2,3. That run keeps 3 as its
                    // key; anything else, such as 12 with 3,4,5, is rejected.
                    if (temp.First().Key != 13)
                    {
                        return ret;
                    }
                    ret.IsStraight = true;
                    ret.KeyValue = temp.Last().Key;
                }
            }
            else if (keyTwelveCount == 2)
            {
                // Two 12s pass only when the other keys run from 13 up to 11, which uses every
                // other key once, so 12 fills both ends and becomes the key.
                if (temp.Last().Key == 11)
                {
                    if (temp.First().Key == 13)
                    {
                        ret.IsStraight = true;
                        ret.KeyValue = 12;

                        return ret;
                    }
                }
                return ret;
            }

            return ret;
        }
        /// <summary>
        /// The single, double and triple checks each need exactly one distinct key whose count
        /// matches the shape.
        /// </summary>
        private static bool IsSingleCard(List<KeyValuePair<int, int>> sortedDic)
        {
            if (sortedDic.Count == 1)
            {
                return sortedDic[0].Value == 1;
            }
            return false;
        }
        private static bool IsDoubleCard(List<KeyValuePair<int, int>> sortedDic)
        {
            if (sortedDic.Count == 1)
            {
                return sortedDic[0].Value == 2;
            }
            return false;
        }
        private static bool IsTripleCard(List<KeyValuePair<int, int>> sortedDic)
        {
            if (sortedDic.Count == 1)
            {
                return sortedDic[0].Value == 3;
            }
            return false;
        }
        /// <summary>
        /// Accepts either two 15s with two 14s, reported with key 15, or one key held four or more
        /// times. The two-key test reads index 0 as 15 and index 1 as 14, which depends on the
        /// caller ordering by count and then by key, both descending.
        /// </summary>
        private static bool IsBomb(List<KeyValuePair<int, int>> sortedDic, out int KeyValue)
        {
            KeyValue = 0;
            if (sortedDic.Count == 2)
            {
                if ((sortedDic[0].Value == 2) && (sortedDic[0].Key == 15))
                {
                    if ((sortedDic[1].Value == 2) && (sortedDic[1].Key == 14))
                    {
                        KeyValue = 15;

                        return true;
                    }
                }
            }
            if (sortedDic.Count == 1)
            {
                if (sortedDic[0].Value >= 4)
                {
                    KeyValue = sortedDic[0].Key;

                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Under the caller's count-descending order the triple comes first, so this checks a
        /// 3-then-2 split of exactly two keys.
        /// </summary>
        private static bool IsTripleWithDouble(List<KeyValuePair<int, int>> sortedDic)
        {
            if (sortedDic.Count == 2)
            {
                if (sortedDic[0].Value == 3)
                {
                    return sortedDic[1].Value == 2;
                }
            }
            return false;
        }
        /// <summary>
        /// Needs at least five cards. The run check then rejects any repeated key other than 12.
        /// </summary>
        private static bool IsSingleStraight(List<KeyValuePair<int, int>> sortedDic, out int KeyValue)
        {
            KeyValue = 0;
            if (CardUtil.GetCardsCount(sortedDic) < 5)
            {
                return false;
            }
            var straight = IsStraight(sortedDic);
            KeyValue = straight.KeyValue;

            return straight.IsStraight;
        }
        /// <summary>
        /// Every key must occur an even number of times; halving the counts turns the pairs into a
        /// single run for IsStraight. includeTwoPairs removes the six-card minimum. Example:
        /// 3,3,4,4,5,5 halves to 3,4,5 and returns key 5.
        /// </summary>
        private static bool IsDoubleStraight(List<KeyValuePair<int, int>> sortedDic, out int KeyValue, bool includeTwoPairs = false)
        {
            KeyValue = 0;
            // Without includeTwoPairs, fewer than six cards is rejected before the counts are
            // inspected.
            if (CardUtil.GetCardsCount(sortedDic) < 6 && !includeTwoPairs)
            {
                return false;
            }
            List<KeyValuePair<int, int>> compareList = new List<KeyValuePair<int, int>>();
            foreach (var pair in sortedDic)
            {
                if (pair.Value % 2 != 0)
                {
                    return false;
                }
                compareList.Add(new KeyValuePair<int, int>(pair.Key, pair.Value / 2));
            }
            var straight = IsStraight(compareList);
            KeyValue = straight.KeyValue;

            return straight.IsStraight;
        }
        /// <summary>
        /// The same reduction as IsDoubleStraight, with counts divided by three. At least six cards
        /// means at least two triple keys.
        /// </summary>
        private static bool IsTripleStraight(List<KeyValuePair<int, int>> sortedDic, out int KeyValue)
        {
            KeyValue = 0;
            if (CardUtil.GetCardsCount(sortedDic) < 6)
            {
                return false;
            }
            List<KeyValuePair<int, int>> compareList = new List<KeyValuePair<int, int>>();
            foreach (var pair in sortedDic)
            {
                if (pair.Value % 3 != 0)
                {
                    return false;
                }
                compareList.Add(new KeyValuePair<int, int>(pair.Key, pair.Value / 3));
            }
            var straight = IsStraight(compareList);
            KeyValue = straight.KeyValue;
            // For exactly the keys 12 and 13, IsStraight accepts 12 below 13 and returns key 13.
            // That key is reset to 0, so this run ranks below every other two-key triple run, and
            // GetHintCards_Straight then searches from top key 1 upward.
            if (straight.IsStraight && sortedDic.Count == 2)
            {
                if((sortedDic[0].Key == 13 && sortedDic[1].Key == 12)|| (sortedDic[0].Key == 12 && sortedDic[1].Key == 13))
                {
                    KeyValue = 0;
                }
            }

            return straight.IsStraight;
        }
        /// <summary>
        /// Requires ten or more cards made only of triples and pairs, with as many pair keys as
        /// triple keys. The triple keys must form a run and so do the pair keys. Example:
        /// 3,3,3,4,4,4,7,7,8,8 passes with key 4, while 3,3,3,4,4,4,7,7,9,9 fails on the pairs.
        /// </summary>
        private static bool IsPlaneWithWingsDouble(List<KeyValuePair<int, int>> sortedDic, out int KeyValue)
        {
            KeyValue = 0;
            if (CardUtil.GetCardsCount(sortedDic) < 10)
            {
                return false;
            }
            List<KeyValuePair<int, int>> tripleList = (from pair in sortedDic
                                                       where pair.Value == 3
                                                       orderby pair.Key
                                                       select pair).ToList<KeyValuePair<int, int>>();
            List<KeyValuePair<int, int>> doubleList = (from pair in sortedDic
                                                       where pair.Value == 2
                                                       orderby pair.Key
                                                       select pair).ToList<KeyValuePair<int, int>>();
            int tripleCount = tripleList.Count;
            int doubleCount = doubleList.Count;
            // The sum test rejects any key held once or four or more times, because those keys are
            // in neither list.
            if (tripleCount == 0 || doubleCount == 0 || doubleCount != tripleCount || tripleCount + doubleCount != sortedDic.Count)
            {
                return false;
            }
            // KeyValue comes from the triple run. The pair run only has to be valid, and it is
            // evaluated even when the triple check has already failed.
            bool isTripleStraight = IsTripleStraight(tripleList, out KeyValue);
            List<KeyValuePair<int, int>> halvedDoubles = new List<KeyValuePair<int, int>>();
            foreach (KeyValuePair<int, int> doublePair in doubleList)
            {
                halvedDoubles.Add(new KeyValuePair<int, int>(doublePair.Key, doublePair.Value / 2));
            }
            bool isStraight = IsStraight(halvedDoubles).IsStraight;
            return isTripleStraight && isStraight;
        }
        /// <summary>
        /// Returns true when hand A beats hand B.
        /// </summary>
        public static bool IsFormerBigger(OneHandCardInfo infoA, OneHandCardInfo infoB)
        {
            if (infoA.Type == infoB.Type)
            {
                // Hands of the same type but different size only compare as bombs. The 15-key bomb
                // wins; otherwise the bomb with more cards wins. Example: a five-card bomb of 3
                // beats a four-card bomb of 13, and two 15s with two 14s beat both.
                if (infoA.CardsCount != infoB.CardsCount)
                {
                    if (infoA.Type != OneHandType.HT_BOMB)
                    {
                        return false;
                    }
                    if (infoA.CompareKey == 15)
                    {
                        return true;
                    }
                    if (infoB.CompareKey == 15)
                    {
                        return false;
                    }
                    return infoA.CardsCount > infoB.CardsCount;
                }
                else
                {
                    // At equal size the higher key wins. This also settles two bombs with the same
                    // card count, and a tie gives false.
                    return infoA.CompareKey > infoB.CompareKey;
                }
            }
            else
            {
                // Different types: a bomb beats any other type, and any hand beats B when B is
                // HT_NONE. In every other case A does not win.
                if (infoA.Type == OneHandType.HT_BOMB)
                {
                    return true;
                }
                if (infoB.Type == OneHandType.HT_NONE)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Card count chooses which shapes are tried, and the order inside each branch settles
        /// overlaps; bombs are tested before straights, so six equal cards count as a bomb. A hand
        /// that matches nothing keeps the type set by OneHandCardInfo's constructor.
        /// </summary>
        public static OneHandCardInfo GetOneHandCardInfo(List<Card> cards)
        {
            OneHandCardInfo result = new OneHandCardInfo();
            // With no cards, CardsCount and Type stay at their initial values.
            if (cards.Count == 0)
            {
                return result;
            }
            result.CardsCount = cards.Count;
            Dictionary<int, int> dictionary = new Dictionary<int, int>();
            foreach (Card card in cards)
            {
                if (!dictionary.ContainsKey(card.CardValue))
                {
                    dictionary.Add(card.CardValue, 1);
                }
                else
                {
                    dictionary[card.CardValue]++;
                }
            }
            // Count descending, then key descending. IsBomb and IsTripleWithDouble read positions
            // 0 and 1 relying on this order, and the 338 case uses index 0 as the triple.
            List<KeyValuePair<int, int>> sortedDic = (from pair in dictionary
                                                      orderby pair.Value descending, pair.Key descending
                                                      select pair).ToList();
            int compareKey = 0;
            switch (cards.Count)
            {
                case 1:
                    {
                        if (IsSingleCard(sortedDic))
                        {
                            result.Type = OneHandType.HT_SINGLE;
                            // In the one-, two- and three-card cases the check has proved that
                            // every card shares one value, so cards[0] supplies the key.
                            result.CompareKey = cards[0].CardValue;
                        }
                        break;
                    }
                case 2:
                    {
                        if (IsDoubleCard(sortedDic))
                        {
                            result.Type = OneHandType.HT_DOUBLE;
                            result.CompareKey = cards[0].CardValue;
                        }
                        break;
                    }
                case 3:
                    {
                        if (IsTripleCard(sortedDic))
                        {
                            result.Type = OneHandType.HT_TRIPLE;
                            result.CompareKey = cards[0].CardValue;
                        }
                        break;
                    }
                case 4:
                    {
                        // Four cards can only form a bomb here, either four of one key or two 15s
                        // with two 14s. Two pairs or a triple with one extra card stay
                        // unclassified.
                        if (IsBomb(sortedDic, out compareKey))
                        {
                            result.Type = OneHandType.HT_BOMB;
                            result.CompareKey = compareKey;
                        }
                        break;
                    }
                case 5:
                    {
                        if (IsBomb(sortedDic, out compareKey))
                        {
                            result.Type = OneHandType.HT_BOMB;
                            result.CompareKey = compareKey;
                        }
                        else if (IsTripleWithDouble(sortedDic))
                        {
                            result.Type = OneHandType.HT_TRIPLE_WITH_DOUBLE;
                            // sortedDic[0] is the triple under the count-descending order, so the
                            // triple's key is compared and the pair is ignored.
                            result.CompareKey = sortedDic[0].Key;
                        }
                        else if (IsSingleStraight(sortedDic, out compareKey))
                        {
                            result.Type = OneHandType.HT_STRAIGHT;
                            result.CompareKey = compareKey;
                        }
                        break;
                    }
                default:
                    {
                        // For six or more cards the order runs bomb, straight, double straight,
                        // triple straight, then plane; the first match sets the type and key.
                        if (IsBomb(sortedDic, out compareKey))
                        {
                            result.Type = OneHandType.HT_BOMB;
                            result.CompareKey = compareKey;
                        }
                        else if (IsSingleStraight(sortedDic, out compareKey))
                        {
                            result.Type = OneHandType.HT_STRAIGHT;
                            result.CompareKey = compareKey;
                        }
                        else if (IsDoubleStraight(sortedDic, out compareKey, false))
                        {
                            result.Type = OneHandType.HT_DOUBLE_STRAIGHT;
                            result.CompareKey = compareKey;
                        }
                        else if (IsTripleStraight(sortedDic, out compareKey))
                        {
                            result.Type = OneHandType.HT_TRIPLE_STRAIGHT;
                            result.CompareKey = compareKey;
                        }
                        else if (IsPlaneWithWingsDouble(sortedDic, out compareKey))
                        {
                            result.Type = OneHandType.HT_PLANE_WINGS_DOUBLE;
                            result.CompareKey = compareKey;
                        }
                        break;
                    }
            }

            return result;
        }
        /// <summary>
        /// Returns candidate plays from srcCards that beat lastHandInfo: ordinary candidates first,
        /// then bomb candidates, each tagged by IsBomb. canHandOutBomb is also passed on as
        /// stripBomb, so when bombs are offered separately, groups of four or more are not split
        /// into ordinary plays.
        /// </summary>
        public static List<HintCardsInfo> GetHintCards(OneHandCardInfo lastHandInfo, List<Card> srcCards, bool canHandOutBomb = true)
        {
            List<HintCardsInfo> results = new List<HintCardsInfo>();
            // HT_BOMB and any other unlisted type skip the ordinary generators and reach only the
            // bomb step.
            switch (lastHandInfo.Type)
            {
                case OneHandType.HT_SINGLE:
                case OneHandType.HT_DOUBLE:
                case OneHandType.HT_TRIPLE:
                    GetHintCards_Repeat(lastHandInfo, srcCards, canHandOutBomb).ForEach(hintCards => results.Add(new HintCardsInfo()
                    {
                        HintCards = hintCards,
                        IsBomb = false,
                    }));
                    break;
                case OneHandType.HT_TRIPLE_WITH_DOUBLE:
                    GetHintCards_TripleWithDouble(lastHandInfo, srcCards, canHandOutBomb).ForEach(hintCards => results.Add(new HintCardsInfo()
                    {
                        HintCards = hintCards,
                        IsBomb = false,
                    }));
                    break;
                case OneHandType.HT_STRAIGHT:
                case OneHandType.HT_DOUBLE_STRAIGHT:
                case OneHandType.HT_TRIPLE_STRAIGHT:
                    GetHintCards_Straight(lastHandInfo, srcCards).ForEach(hintCards => results.Add(new HintCardsInfo()
                    {
                        HintCards = hintCards,
                        IsBomb = false,
                    }));
                    break;
                case OneHandType.HT_PLANE_WINGS_DOUBLE:
                    GetHintCards_PlaneWing_Double(lastHandInfo, srcCards).ForEach(hintCards => results.Add(new HintCardsInfo()
                    {
                        HintCards = hintCards,
                        IsBomb = false,
                    }));
                    break;
                // With no typed last hand, the empty list is returned before bombs are considered.
                case OneHandType.HT_NONE:
                    return results;
            }
            // Bombs are appended after the ordinary candidates, so callers see them last.
            if (canHandOutBomb)
            {
                GetHintCards_Bomb(lastHandInfo, srcCards).ForEach(hintCards => results.Add(new HintCardsInfo()
                {
                    HintCards = hintCards,
                    IsBomb = true,
                }));
            }

            return results;
        }
        /// <summary>
        /// Offers the reported cards as one bomb candidate when they form a bomb that beats
        /// lastHandInfo. A report that is not a bomb, or that does not win, yields an empty list.
        /// </summary>
        public static List<HintCardsInfo> GetHintFromReportCards(OneHandCardInfo lastHandInfo, List<Card> srcReportCards)
        {
            List<HintCardsInfo> results = new List<HintCardsInfo>();
            if (lastHandInfo.Type == OneHandType.HT_NONE)
            {
                return results;
            }
            OneHandCardInfo oneHandCardInfo = DDZ4ClientRule.GetOneHandCardInfo(srcReportCards);
            if (oneHandCardInfo.Type == OneHandType.HT_BOMB)
            {
                // Any bomb beats a hand that is not a bomb, so the report is offered without
                // comparing keys.
                if (lastHandInfo.Type != OneHandType.HT_BOMB)
                {
                    results.Add(new HintCardsInfo()
                    {
                        HintCards = srcReportCards,
                        IsBomb = true,
                    });
                }
                else if (lastHandInfo.CompareKey <= 13)
                {
                    // This point is reached only when the last bomb's key is at most 13, so a last
                    // 15-key bomb is never beaten. The report wins if it has key 15, more cards,
                    // or the same count with a higher key. Example: after four 9s, four 10s are
                    // offered and four 8s are not.
                    if (oneHandCardInfo.CompareKey == 15 || oneHandCardInfo.CardsCount > lastHandInfo.CardsCount || (oneHandCardInfo.CardsCount == lastHandInfo.CardsCount && oneHandCardInfo.CompareKey > lastHandInfo.CompareKey))
                    {
                        results.Add(new HintCardsInfo()
                        {
                            HintCards = srcReportCards,
                            IsBomb = true,
                        });
                    }
                }
            }

            return results;
        }
        /// <summary>
        /// Builds one candidate per card value that beats CompareKey, taking that value's first
        /// MinUnitCount cards. MinUnitCount comes from the OneHandTypeAttribute on the last hand's
        /// enum member, and the result lists the candidates in the group order below.
        /// </summary>
        private static List<List<Card>> GetHintCards_Repeat(OneHandCardInfo lastHandInfo, List<Card> srcCards, bool stripBomb = true)
        {
            OneHandType type = lastHandInfo.Type;
            // Looks up the enum field named by type and reads its OneHandTypeAttribute, which
            // supplies the unit size used for the group filter and the card count taken.
            OneHandTypeAttribute attr = System.Attribute.GetCustomAttribute(type.GetType().GetField(type.ToString()), typeof(OneHandTypeAttribute)) as OneHandTypeAttribute;
            List<List<Card>> results = new List<List<Card>>();


            // Groups are ordered by size, then by value, so values held the fewest times come
            // first and larger groups are split later. Example: against a single 5, a lone 8 is
            // suggested before one card of a pair of 6.
            var cardGroup = from card in srcCards
                            group card by card.CardValue into g
                            orderby g.Count(), g.Key
                            select g;

            // True only when exactly four cards carry value 14 or 15 between them.
            bool hasJokers = (from card in srcCards
                              where card.CardValue == 14 || card.CardValue == 15
                              select card).ToList().Count == 4;

            foreach (var group in cardGroup)
            {
                if (stripBomb)
                {
                    // Groups of four or more are skipped so they stay whole as bombs. When
                    // hasJokers holds, the 14 and 15 groups are skipped as well, since together
                    // they make the 15-key bomb.
                    if (group.Key > lastHandInfo.CompareKey && group.Count() >= attr.MinUnitCount && group.Count() < 4 && (!hasJokers || (group.ElementAt(0).CardValue != 14 && group.ElementAt(0).CardValue != 15)))
                    {
                        List<Card> hintCards = new List<Card>();
                        for (int i = 0; i < attr.MinUnitCount; i++)
                        {
                            hintCards.Add(group.ElementAt(i));
                        }
                        results.Add(hintCards);
                    }
                }
                else
                {
                    // Without stripBomb any group with enough cards qualifies, bombs included.
                    if (group.Key > lastHandInfo.CompareKey && group.Count() >= attr.MinUnitCount)
                    {
                        List<Card> hintCards = new List<Card>();
                        for (int i = 0; i < attr.MinUnitCount; i++)
                        {
                            hintCards.Add(group.ElementAt(i));
                        }
                        results.Add(hintCards);
                    }
                }
            }

            return results;
        }
        /// <summary>
        /// Pairs every triple value above CompareKey with every other value that can give two
        /// cards, so output grows as triples times partners. Example: triples of 7 and 9 over key 6
        /// plus a pair of 4 give 7+4, 7+9, 9+4, 9+7.
        /// </summary>
        private static List<List<Card>> GetHintCards_TripleWithDouble(OneHandCardInfo lastHandInfo, List<Card> srcCards, bool stripBomb = true)
        {
            List<List<Card>> results = new List<List<Card>>();
            var cardGroup = from card in srcCards
                            group card by card.CardValue into g
                            orderby g.ElementAt(0).CardValue
                            select g;

            IEnumerable<IGrouping<int, Card>> targetGroup;
            if (!stripBomb)
            {
                // With stripBomb false, groups of four or more may give up three cards as the
                // triple.
                targetGroup = cardGroup.Where(group => group.Count() >= 3);
            }
            else
            {
                targetGroup = cardGroup.Where(group => group.Count() == 3);
            }


            // Partner groups: two or three cards when bombs are protected, any size of two or more
            // otherwise. A triple group can also act as a partner for a different triple.
            IEnumerable<IGrouping<int, Card>> subGroup = stripBomb ? cardGroup.Where(group => group.Count() <= 3 && group.Count() >= 2) : cardGroup.Where(group => group.Count() >= 2);

            foreach (var group in targetGroup)
            {
                if (group.Key > lastHandInfo.CompareKey)
                {
                    List<Card> tripleCards = new List<Card>();
                    // Only the first three cards of the group are used, even when it holds more.
                    tripleCards.Add(group.ElementAt(0));
                    tripleCards.Add(group.ElementAt(1));
                    tripleCards.Add(group.ElementAt(2));
                    foreach (var sgroup in subGroup)
                    {
                        if (group.Key != sgroup.Key)
                        {
                            List<Card> hintCards = new List<Card>();
                            hintCards.AddRange(tripleCards);
                            hintCards.Add(sgroup.ElementAt(0));
                            hintCards.Add(sgroup.ElementAt(1));

                            results.Add(hintCards);
                        }
                    }
                }
            }

            return results;
        }
        /// <summary>
        /// Tries each top key above the last hand's CompareKey up to 12, and yields one candidate
        /// for every top key that srcCards can fill. keyCount, the last hand's card count divided
        /// by MinUnitCount, keeps each candidate the same length as the last hand.
        /// </summary>
        private static List<List<Card>> GetHintCards_Straight(OneHandCardInfo lastHandInfo, List<Card> srcCards)
        {
            OneHandType type = lastHandInfo.Type;
            OneHandTypeAttribute attr = System.Attribute.GetCustomAttribute(type.GetType().GetField(type.ToString()), typeof(OneHandTypeAttribute)) as OneHandTypeAttribute;
            List<List<Card>> results = new List<List<Card>>();

            var cardGroup = from card in srcCards
                            group card by card.CardValue into g
                            orderby g.Count() descending, g.Key descending
                            select g;

            // maxCompareKey is the number of higher tops available. A last run already topped at
            // 12 cannot be beaten by these shapes.
            int maxCompareKey = 12 - lastHandInfo.CompareKey;
            int keyCount = lastHandInfo.CardsCount / attr.MinUnitCount;
            if (maxCompareKey <= 0)
            {
                return results;
            }
            for (int i = 1; i <= maxCompareKey; i++)
            {
                List<int> keyList = new List<int>();
                int topKey = lastHandInfo.CompareKey + i;
                for (int j = 0; j < keyCount; j++)
                {
                    // Keys are walked down from the top and wrapped modulo 13, with 0 mapped to 13
                    // to match IsStraight's order. Example: after 12,13,1,2,3 (key 3), i = 1 tries
                    // 4,3,2,1,13; after the reset 12/13 triple run (key 0), i = 1 tries 1 and 13.
                    int key = (topKey - j) % 13;
                    if (key == 0)
                    {
                        key = 13;
                    }
                    keyList.Add(key);
                }
                List<IGrouping<int, Card>> matchedGroups = new List<IGrouping<int, Card>>();
                foreach (int key in keyList)
                {
                    // Any group holding at least MinUnitCount cards of the key qualifies, bombs
                    // included. A missing key stops the scan, so the length check below fails for
                    // this top.
                    List<IGrouping<int, Card>> candidates = (from @group in cardGroup
                                                             where @group.Key == key && @group.Count() >= attr.MinUnitCount
                                                             select @group).ToList();
                    if (candidates.Count == 0)
                    {
                        break;
                    }
                    matchedGroups.Add(candidates[0]);
                }
                if (matchedGroups.Count == keyCount)
                {
                    var singleResult = new List<Card>();
                    // Cards are laid out unit by unit: the first card of every key from the top
                    // down, then the second card of each, and so on. Example: a double run 7,6,5
                    // yields 7,6,5,7,6,5.
                    for (int index = 0; index < attr.MinUnitCount; index++)
                    {
                        matchedGroups.ForEach(group => singleResult.Add(group.ElementAt(index)));
                    }
                    results.Add(singleResult);
                }
            }

            return results;
        }
        /// <summary>
        /// Finds triple runs the same way GetHintCards_Straight does, then joins each run with
        /// every consecutive run of pair values of the same length taken from values outside the
        /// triples. Cards for which IsJoker returns true are left out before grouping.
        /// </summary>
        private static List<List<Card>> GetHintCards_PlaneWing_Double(OneHandCardInfo lastHandInfo, List<Card> srcCards)
        {
            OneHandType type = lastHandInfo.Type;
            OneHandTypeAttribute attr = System.Attribute.GetCustomAttribute(type.GetType().GetField(type.ToString()), typeof(OneHandTypeAttribute)) as OneHandTypeAttribute;
            List<List<Card>> results = new List<List<Card>>();

            var cardGroup = from card in srcCards
                            where !card.IsJoker()
                            group card by card.CardValue into g
                            orderby g.Key
                            select g;

            // Each key has one group, so this ordering does not change which group matches a key.
            var tripleCardGroup = (from @group in cardGroup
                                   orderby @group.Count() descending, @group.Key descending
                                   select @group);
            int maxCompareKey = 12 - lastHandInfo.CompareKey;
            // keyCount is the number of triple keys in the last hand, and therefore also the
            // number of pair keys each wing set needs.
            int keyCount = lastHandInfo.CardsCount / attr.MinUnitCount;
            if (maxCompareKey <= 0)
            {
                return results;
            }
            for (int i = 1; i <= maxCompareKey; i++)
            {
                List<int> keyList = new List<int>();
                for (int j = 0; j < keyCount; j++)
                {
                    // Same downward walk with wrap as the straight search. Example: CompareKey 4
                    // with keyCount 2 tries 5,4 first and then 6,5.
                    int key = (lastHandInfo.CompareKey + i - j) % 13;
                    if (key == 0)
                    {
                        key = 13;
                    }
                    keyList.Add(key);
                }
                List<IGrouping<int, Card>> tripleGroup = new List<IGrouping<int, Card>>();
                foreach (int cardVal in keyList)
                {
                    List<IGrouping<int, Card>> candidates = (from @group in tripleCardGroup
                                                             where @group.Key == cardVal && @group.Count() >= 3
                                                             select @group).ToList();
                    if (candidates.Count == 0)
                    {
                        break;
                    }
                    tripleGroup.Add(candidates[0]);
                }
                if (tripleGroup.Count == keyCount)
                {
                    List<List<Card>> hintGroups = new List<List<Card>>();
                    // Groups that can give a pair, leaving out the triple keys in use and ordered
                    // by key % 13, so 13 leads as it does in the runs.
                    List<IGrouping<int, Card>> doubleCardGroup = (from @group in cardGroup
                                                                  where @group.Count() >= 2 && !keyList.Contains(@group.Key)
                                                                  orderby @group.Key % 13
                                                                  select @group).ToList();
                    // Windows are built only when at least keyCount pair keys are found.
                    if (doubleCardGroup.Count >= keyCount)
                    {
                        // Slides a window of u = keyCount entries down from the top of the list.
                        // The keys are distinct and sorted, so a span of u - 1 means the window is
                        // consecutive. Example: pair keys 4,5,6,9 with u = 2 test 6–9 (no), 5–6
                        // (yes), 4–5 (yes).
                        for (int u = keyCount, m = doubleCardGroup.Count - 1; m >= u - 1; m--)
                        {
                            int v = m, n = m + 1 - u;
                            if (doubleCardGroup[m].Key % 13 - doubleCardGroup[n].Key % 13 == u - 1)
                            {
                                List<Card> singleWingGroup = new List<Card>();
                                // Each window contributes two cards per value, starting from its
                                // highest value.
                                for (int o = v; o >= n; o--)
                                {
                                    singleWingGroup.Add(doubleCardGroup[o].ElementAt(0));
                                    singleWingGroup.Add(doubleCardGroup[o].ElementAt(1));
                                }
                                hintGroups.Add(singleWingGroup);
                            }
                        }
                    }
                    // The triple part is built once per top key and reused in front of every wing
                    // option.
                    var tripleWingGroup = new List<Card>();
                    foreach (var tgroup in tripleGroup)
                    {
                        for (int index = 0; index < 3; index++)
                        {
                            tripleWingGroup.Add(tgroup.ElementAt(index));
                        }
                    }
                    // If no pair window was found, this triple run yields no candidate.
                    foreach (var hgroup in hintGroups)
                    {
                        var fullRes = new List<Card>();
                        fullRes.AddRange(tripleWingGroup);
                        fullRes.AddRange(hgroup);

                        results.Add(fullRes);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Lists the bombs in srcCards that beat lastHandInfo, smallest first, with the 14/15
        /// combination last.
        /// </summary>
        private static List<List<Card>> GetHintCards_Bomb(OneHandCardInfo lastHandInfo, List<Card> srcCards)
        {
            List<List<Card>> results = new List<List<Card>>();

            var cardGroup = from card in srcCards
                            group card by card.CardValue into g
                            orderby g.Key
                            select g;

            // Nothing here beats the 15-key bomb, so the list stays empty.
            if (lastHandInfo.Type == OneHandType.HT_BOMB && lastHandInfo.CompareKey == 15)
            {
                return results;
            }

            if (lastHandInfo.Type != OneHandType.HT_BOMB)
            {
                // Against a hand that is not a bomb, every group of four or more qualifies and is
                // played whole.
                foreach (var cardGroup1 in cardGroup.Where(group => group.Count() >= 4))
                {
                    List<Card> singleResult = new List<Card>();
                    singleResult.AddRange(cardGroup1.ToList());

                    results.Add(singleResult);
                }
            }
            else
            {
                // Against a bomb, a group wins with more cards, or with the same count and a
                // higher key. Example: after four 9s, four 10s and five 3s qualify, and four 8s do
                // not.
                foreach (var cardGroup1 in cardGroup.Where(group => group.Count() > lastHandInfo.CardsCount || (group.Count() == lastHandInfo.CardsCount && group.Key > lastHandInfo.CompareKey)))
                {
                    List<Card> singleResult = new List<Card>();
                    singleResult.AddRange(cardGroup1.ToList());

                    results.Add(singleResult);
                }
            }
            // OrderBy is stable, so within each size the groups keep their ascending value order.
            results = results.OrderBy(bomb => bomb.Count).ToList();
            // The combination needs exactly two cards of 14 and two of 15. It is appended after
            // the sort so it stays last, and it is added in both branches because only the 15-key
            // bomb, handled above, stops it.
            var jokers = cardGroup.Where(group => group.ToList().Count == 2 && (group.Key == 14 || group.Key == 15));
            if (jokers.Count() == 2)
            {
                List<Card> singleResult = new List<Card>();
                foreach (var card in jokers)
                {
                    singleResult.AddRange(card.ToList());
                }

                results.Add(singleResult);
            }
            return results;
        }

        /// <summary>
        /// Returns the longest single play available in srcCards, or null when srcCards is null or
        /// empty.
        /// </summary>
        public static List<Card> GetMaxLengthAvailableCards(List<Card> srcCards)
        {
            if (srcCards == null || srcCards.Count == 0)
            {
                return null;
            }
            // Groups are ordered by value ascending, and each helper receives its own list built
            // from this one grouping.
            var cardGroup = from card in srcCards
                            group card by card.CardValue into g
                            orderby g.ElementAt(0).CardValue
                            select g;
            var allSingleResults = new List<List<Card>>();
            // The order of these calls breaks ties, since the descending sort below is stable: a
            // five-card straight is chosen over a five-card triple with a pair.
            allSingleResults.Add(GetMaxLength_Straight(cardGroup.ToList()));
            allSingleResults.Add(GetMaxLength_BOMB(cardGroup.ToList()));
            allSingleResults.Add(GetMaxLength_DoubleStraight(cardGroup.ToList()));
            allSingleResults.Add(GetMaxLength_TripleStraight(cardGroup.ToList()));
            allSingleResults.Add(GetMaxLength_PlaneWithDouble(cardGroup.ToList()));
            allSingleResults.Add(GetMaxLength_Triple_With_Double(cardGroup.ToList()));
            allSingleResults.Add(GetMaxLength_Triple(cardGroup.ToList()));
            allSingleResults.Add(GetMaxLength_Double(cardGroup.ToList()));
            // For non-empty input GetMaxLength_Single never returns null, so a result is always
            // available below.
            allSingleResults.Add(GetMaxLength_Single(cardGroup.ToList()));
            var availableSingleResult = from singleResult in allSingleResults
                                        where singleResult != null
                                        select singleResult;

            var sortResult = (from singleResult in availableSingleResult
                              orderby singleResult.Count descending
                              select singleResult);

            if (sortResult.Count() > 0)
            {
                return sortResult.ElementAt(0);
            }

            return null;
        }
        /// <summary>
        /// When any group holds four or more cards, returns the largest such group, with the lowest
        /// value winning ties. Only when there is no such group does it try the 14 and 15 groups,
        /// which count only if both give two cards.
        /// </summary>
        public static List<Card> GetMaxLength_BOMB(List<IGrouping<int, Card>> orderedGroup)
        {
            if (orderedGroup.Any(group => group.Count() >= 4))
            {
                int maxLength = orderedGroup.Max(group => group.Count());
                return orderedGroup.FirstOrDefault(group => group.Count() == maxLength).ToList();
            }
            else
            {
                List<Card> result = new List<Card>();
                foreach (var group in orderedGroup)
                {
                    if (group.Count() >= 2)
                    {
                        if (group.Key == 14 || group.Key == 15)
                        {
                            result.Add(group.ElementAt(0));
                            result.Add(group.ElementAt(1));
                        }
                    }
                }
                // Four cards means both values supplied a pair; with one of them alone there is no
                // bomb.
                if (result.Count == 4)
                {
                    return result;
                }
                return null;
            }
        }
        /// <summary>
        /// Finds the longest single-card run over values below 14, in key % 13 order (13 first, 12
        /// last), by trying each start and extending while values stay consecutive. Runs do not
        /// continue from 12 back to 13, except in the full case below.
        /// </summary>
        public static List<Card> GetMaxLength_Straight(List<IGrouping<int, Card>> orderedGroup)
        {
            var availableCardGroup = from @group in orderedGroup
                                     where @group.Key < 14
                                     orderby @group.Key % 13
                                     select @group;
            // The group of key 12, or null when absent; it is used only for the full-length case.
            var subGroup = availableCardGroup.ToList().FirstOrDefault(group => group.Key == 12);
            var cardGroup = availableCardGroup.ToList();

            if (cardGroup.Count >= 5)
            {
                List<Card> maxGroup = null;
                for (int i = 0; i <= cardGroup.Count - 5; i++)
                {
                    List<Card> singleResult = new List<Card>();
                    var baseValue = cardGroup[i].ElementAt(0);
                    singleResult.Add(baseValue);

                    for (int j = i + 1; j < cardGroup.Count; j++)
                    {
                        var compareValue = cardGroup[j].ElementAt(0);
                        // Keys are distinct and sorted, so the gap j - i matches only along an
                        // unbroken run, and the first mismatch ends the scan from this start.
                        if (compareValue.CardValue > 13 || compareValue.CardValue % 13 - baseValue.CardValue % 13 != j - i)
                        {
                            break;
                        }
                        else
                        {
                            singleResult.Add(compareValue);
                        }
                    }

                    // Thirteen cards means every value from 13 to 12 is used once. A second 12 is
                    // then placed before 13, as IsStraight allows, giving fourteen cards.
                    if (singleResult.Count == 13 && subGroup != null && subGroup.Count() > 1)
                    {
                        singleResult.Insert(0, subGroup.ElementAt(1));
                    }

                    if (singleResult.Count >= 5)
                    {
                        // The strict comparison keeps the earliest start when two runs have equal
                        // length.
                        if (maxGroup == null || maxGroup.Count < singleResult.Count)
                        {
                            maxGroup = singleResult;
                        }
                    }
                }

                return maxGroup;
            }
            return null;
        }
        /// <summary>
        /// Same scan with two cards per value, considering only values held at least twice and
        /// needing at least three values, so six cards.
        /// </summary>
        public static List<Card> GetMaxLength_DoubleStraight(List<IGrouping<int, Card>> orderedGroup)
        {
            var availableCardGroup = from @group in orderedGroup
                                     where @group.Key < 14 && @group.Count() >= 2
                                     orderby @group.Key % 13
                                     select @group;

            var subGroup = availableCardGroup.ToList().FirstOrDefault(group => group.Key == 12);
            var cardGroup = availableCardGroup.ToList();

            if (cardGroup.Count >= 3)
            {
                List<Card> maxGroup = null;
                for (int i = 0; i <= cardGroup.Count - 3; i++)
                {
                    List<Card> singleResult = new List<Card>();
                    var baseValue = cardGroup[i].ElementAt(0);
                    singleResult.Add(cardGroup[i].ElementAt(0));
                    singleResult.Add(cardGroup[i].ElementAt(1));

                    for (int j = i + 1; j < cardGroup.Count; j++)
                    {
                        var compareValue = cardGroup[j].ElementAt(0);
                        if (compareValue.CardValue > 13 || compareValue.CardValue % 13 - baseValue.CardValue % 13 != j - i)
                        {
                            break;
                        }
                        else
                        {
                            singleResult.Add(cardGroup[j].ElementAt(0));
                            singleResult.Add(cardGroup[j].ElementAt(1));
                        }
                    }

                    // A full 26-card run takes the third and fourth cards of 12; after both
                    // inserts they lead in that order.
                    if (singleResult.Count == 13 * 2 && subGroup != null && subGroup.Count() >= 4)
                    {
                        singleResult.Insert(0, subGroup.ElementAt(3));
                        singleResult.Insert(0, subGroup.ElementAt(2));
                    }

                    if (singleResult.Count >= 6)
                    {
                        if (maxGroup == null || maxGroup.Count < singleResult.Count)
                        {
                            maxGroup = singleResult;
                        }
                    }
                }

                return maxGroup;
            }
            return null;
        }

        /// <summary>
        /// Same scan with three cards per value, considering only values held at least three times
        /// and needing at least two values.
        /// </summary>
        public static List<Card> GetMaxLength_TripleStraight(List<IGrouping<int, Card>> orderedGroup)
        {
            var availableCardGroup = from @group in orderedGroup
                                     where @group.Key < 14 && @group.Count() >= 3
                                     orderby @group.Key % 13
                                     select @group;

            var subGroup = availableCardGroup.ToList().FirstOrDefault(group => group.Key == 12);
            var cardGroup = availableCardGroup.ToList();


            if (cardGroup.Count >= 2)
            {
                List<Card> maxGroup = null;
                // 13 sorts as 0 and 12 as 12, so their pair can never pass the gap test. This
                // branch covers them only when they are the only two triple values.
                if (cardGroup.Count == 2 && cardGroup[0].Key == 13 && cardGroup[1].Key == 12)
                {
                    maxGroup = new List<Card>() { cardGroup[0].ElementAt(0), cardGroup[0].ElementAt(1), cardGroup[0].ElementAt(2), cardGroup[1].ElementAt(0), cardGroup[1].ElementAt(1), cardGroup[1].ElementAt(2) };
                }
                else
                {
                    for (int i = 0; i <= cardGroup.Count - 2; i++)
                    {
                        List<Card> singleResult = new List<Card>();
                        var baseValue = cardGroup[i].ElementAt(0);
                        singleResult.Add(cardGroup[i].ElementAt(0));
                        singleResult.Add(cardGroup[i].ElementAt(1));
                        singleResult.Add(cardGroup[i].ElementAt(2));

                        for (int j = i + 1; j < cardGroup.Count; j++)
                        {
                            var compareValue = cardGroup[j].ElementAt(0);
                            if (compareValue.CardValue > 13 || compareValue.CardValue % 13 - baseValue.CardValue % 13 != j - i)
                            {
                                break;
                            }
                            else
                            {
                                singleResult.Add(cardGroup[j].ElementAt(0));
                                singleResult.Add(cardGroup[j].ElementAt(1));
                                singleResult.Add(cardGroup[j].ElementAt(2));
                            }
                        }

                        // A full 39-card run takes the fourth to sixth cards of 12 and puts them
                        // in front.
                        if (singleResult.Count == 13 * 3 && subGroup != null && subGroup.Count() >= 6)
                        {
                            singleResult.Insert(0, subGroup.ElementAt(5));
                            singleResult.Insert(0, subGroup.ElementAt(4));
                            singleResult.Insert(0, subGroup.ElementAt(3));
                        }

                        if (singleResult.Count >= 6)
                        {
                            if (maxGroup == null || maxGroup.Count < singleResult.Count)
                            {
                                maxGroup = singleResult;
                            }
                        }
                    }
                }

                return maxGroup;
            }
            return null;
        }
        /// <summary>
        /// Looks for the largest plane, from six triple values down to two, and returns the first
        /// match. The match is a consecutive window of triples found from the highest end, plus the
        /// highest consecutive window of the same number of pair values outside those triples.
        /// </summary>
        public static List<Card> GetMaxLength_PlaneWithDouble(List<IGrouping<int, Card>> orderedGroup)
        {
            var availableCardGroup = from @group in orderedGroup
                                     where @group.Key < 14 && @group.Count() >= 2
                                     orderby @group.Key % 13
                                     select @group;

            var tripleCardGroup = (from @group in availableCardGroup where @group.Count() >= 3 select @group).ToList();
            // doubleCardGroup also holds the groups that can make triples. The groups chosen as
            // triples are removed below, and any others may still serve as pairs.
            var doubleCardGroup = (from @group in availableCardGroup where @group.Count() >= 2 select @group).ToList();


            for (int i = 6; i >= 2; i--)
            {
                if (tripleCardGroup.Count >= i && doubleCardGroup.Count >= i)
                {
                    for (int j = tripleCardGroup.Count - 1; j >= i - 1; j--)
                    {
                        int m = j, n = j + 1 - i;
                        // With distinct sorted keys, a span of i - 1 confirms that the i triple
                        // values are consecutive.
                        if (tripleCardGroup[m].Key % 13 - tripleCardGroup[n].Key % 13 == i - 1)
                        {
                            var targetTripleGroups = new List<IGrouping<int, Card>>();
                            for (int k = m; k >= n; k--)
                            {
                                targetTripleGroups.Add(tripleCardGroup[k]);
                            }
                            // Contains compares groups by reference. This works because both lists
                            // hold the same grouping objects taken from orderedGroup.
                            var double2Compare = (from @group in doubleCardGroup where !targetTripleGroups.Contains(@group) select @group).ToList();
                            if (double2Compare.Count >= i)
                            {
                                List<IGrouping<int, Card>> targetDoubleGroups = new List<IGrouping<int, Card>>();

                                for (int k = double2Compare.Count - 1; k >= i - 1; k--)
                                {
                                    int p = k, q = k + 1 - i;
                                    // Scans pair windows from the highest end and stops at the
                                    // first consecutive one.
                                    if (double2Compare[k].Key % 13 - double2Compare[q].Key % 13 == i - 1)
                                    {
                                        for (int l = p; l >= q; l--)
                                        {
                                            targetDoubleGroups.Add(double2Compare[l]);
                                        }
                                        break;
                                    }
                                }

                                // If no pair window fits, the search goes on with lower triple
                                // windows and then with smaller plane sizes.
                                if (targetDoubleGroups.Count > 0)
                                {
                                    // Triples go from high to low value with three cards each,
                                    // then pairs with two each. Example: triples 5,6 with pairs
                                    // 9,10 give 6,6,6,5,5,5,10,10,9,9.
                                    List<Card> result = new List<Card>();
                                    foreach (var tgroup in targetTripleGroups)
                                    {
                                        for (int l = 0; l < 3; l++)
                                        {
                                            result.Add(tgroup.ElementAt(l));
                                        }
                                    }

                                    foreach (var dgroup in targetDoubleGroups)
                                    {
                                        for (int l = 0; l < 2; l++)
                                        {
                                            result.Add(dgroup.ElementAt(l));
                                        }
                                    }

                                    return result;
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the lowest triple joined with the lowest other value that has two cards. A
        /// triple is passed over only when no other group can give the pair.
        /// </summary>
        public static List<Card> GetMaxLength_Triple_With_Double(List<IGrouping<int, Card>> orderedGroup)
        {
            foreach (var triple in orderedGroup.Where(group => group.Count() >= 3))
            {
                var result = new List<Card>() { triple.ElementAt(0), triple.ElementAt(1), triple.ElementAt(2) };
                var si = orderedGroup.FirstOrDefault(doubleGroup => doubleGroup.Count() >= 2 && doubleGroup != triple);
                if (si != null)
                {
                    result.Add(si.ElementAt(0));
                    result.Add(si.ElementAt(1));

                    return result;
                }
            }

            return null;
        }
        /// <summary>
        /// The lowest value held at least three times, three cards.
        /// </summary>
        public static List<Card> GetMaxLength_Triple(List<IGrouping<int, Card>> orderedGroup)
        {
            var si = orderedGroup.FirstOrDefault(group => group.Count() >= 3);
            if (si != null)
            {
                return new List<Card>() { si.ElementAt(0), si.ElementAt(1), si.ElementAt(2) };
            }
            return null;
        }
        /// <summary>
        /// The lowest value held at least twice, two cards.
        /// </summary>
        public static List<Card> GetMaxLength_Double(List<IGrouping<int, Card>> orderedGroup)
        {
            var si = orderedGroup.FirstOrDefault(group => group.Count() >= 2);
            if (si != null)
            {
                return new List<Card>() { si.ElementAt(0), si.ElementAt(1) };
            }
            return null;
        }
        /// <summary>
        /// The first card of the lowest value. orderedGroup must not be empty.
        /// </summary>
        public static List<Card> GetMaxLength_Single(List<IGrouping<int, Card>> orderedGroup)
        {
            return new List<Card>() { orderedGroup[0].ElementAt(0) };
        }
        /// <summary>
        /// Lists every report option in srcCards and numbers each one against reportKeys, a shared
        /// list of (value, count) slots whose positions go into IdxList.
        /// </summary>
        public static List<ReportInfo> GentAllReportInfos(List<Card> srcCards)
        {
            var results = new List<ReportInfo>();
            // Only groups of 14 or 15 with exactly two cards, or of 1 to 13 with seven or more
            // cards, pass; they are ordered by value descending.
            var cardGroup = from card in srcCards
                            group card by card.CardValue into g
                            where g.Key >= 14 && g.Count() == 2 || g.Key <= 13 && g.Key >= 1 && g.Count() >= 7
                            orderby g.Key descending
                            select g;


            // Both the 14 pair and the 15 pair must be present.
            bool hasJokers = cardGroup.Any(group => group.Key == 14) && cardGroup.Any(group => group.Key == 15);
            // Only values held exactly eight times give an eight-card report, while reportKeys
            // gets a (key, 8) slot for values held eight or more times.
            var key3Report = cardGroup.Where(group => group.Count() == 8).Select(group => group.Key);
            var keyMoreThanRep = cardGroup.Where(group => group.Count() >= 7).Select(group => group.Key);
            // Slot order: (15, 4) first when hasJokers holds, then for each value from high to low
            // its (key, 8) slot if held eight or more times, followed by its (key, 7) slot.
            var reportKeys = new List<KeyValuePair<int, int>>();
            if (hasJokers)
            {
                reportKeys.Add(new KeyValuePair<int, int>(15, 4));
            }
            // The 14 and 15 groups hold two cards, so this filter leaves them out.
            foreach (var key in cardGroup.Where(group => group.Count() >= 7))
            {
                if (key.Count() >= 8)
                {
                    reportKeys.Add(new KeyValuePair<int, int>(key.Key, 8));
                }

                reportKeys.Add(new KeyValuePair<int, int>(key.Key, 7));
            }

            // The 14/15 combination alone, as a single report.
            if (hasJokers)
            {
                var jokerReport = new ReportInfo()
                {
                    ReportCardDic = new Dictionary<int, int>() { { 15, 4 } },
                    IsSingleReport = true,
                };
                results.Add(jokerReport);
            }

            // One single report of seven cards for each large value.
            foreach (var key in keyMoreThanRep)
            {
                var jokerReport = new ReportInfo()
                {
                    ReportCardDic = new Dictionary<int, int>() { { key, 7 } },
                    IsSingleReport = true,
                };
                results.Add(jokerReport);
            }

            // The 14/15 combination joined with each large value.
            if (hasJokers)
            {
                foreach (var key in keyMoreThanRep)
                {
                    var jokerReport = new ReportInfo()
                    {
                        ReportCardDic = new Dictionary<int, int>() { { 15, 4 }, { key, 7 } },
                        IsSingleReport = false,
                    };
                    results.Add(jokerReport);
                }
            }

            // Each pair of distinct large values is listed once, with the higher value as the
            // first key.
            foreach (var key in keyMoreThanRep)
            {
                foreach (var key2 in keyMoreThanRep)
                {
                    if (key2 < key)
                    {
                        var jokerReport = new ReportInfo()
                        {
                            ReportCardDic = new Dictionary<int, int>() { { key, 7 }, { key2, 7 } },
                            IsSingleReport = false,
                        };
                        results.Add(jokerReport);
                    }
                }
            }

            // Eight-card reports are marked IsSingleReport false, like the combined reports.
            foreach (var key in key3Report)
            {
                var jokerReport = new ReportInfo()
                {
                    ReportCardDic = new Dictionary<int, int>() { { key, 8 } },
                    IsSingleReport = false,
                };
                results.Add(jokerReport);
            }

            foreach (var reportInfo in results)
            {
                foreach (var pair in reportInfo.ReportCardDic)
                {
                    // FirstOrDefault yields a zero-key pair when no slot matches, which the Key >
                    // 0 test skips. Example: the 14/15 pairs with eight 5s and seven 3s give slots
                    // (15,4),(5,8),(5,7),(3,7) at 0–3, so {5:7} gets 2, {15:4, 3:7} gets 0 and 3,
                    // and {5:8} gets 1.
                    var pairObj = reportKeys.FirstOrDefault(serverPair => serverPair.Key == pair.Key && serverPair.Value == pair.Value);
                    if (pairObj.Key > 0)
                    {
                        reportInfo.IdxList.Add(reportKeys.IndexOf(pairObj));
                    }
                }
            }

            return results;
        }
    }

}
