/*
 * Classifies a set of cards into a hand type with a compare key, decides whether one classified
 * hand beats another, proposes plays from a hand that beat the last play, and picks the longest
 * single play a hand can make. GetOneHandCardInfo counts cards per CardValue, orders those counts
 * from largest to smallest with ties broken by higher value, and passes that list to the Is*
 * predicates, which read it by position and depend on that order. IsFormerBigger compares two
 * OneHandCardInfo results by type, card count and CompareKey. GetHintCards picks a GetHintCards_*
 * builder from the last hand's type and, unless that type is HT_NONE, appends bomb hints from
 * GetHintCards_Bomb. GetMaxLengthAvailableCards runs every GetMaxLength_* helper over groups
 * ordered by value and keeps the longest result; all members are static and share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CardLib
{
    /// <summary>
    /// Holds only static methods and no fields, so every call works on the lists passed in and the
    /// order of calls does not matter.
    /// </summary>
    public class DDZ3ClientRule
    {
        /// <summary>
        /// 判断是否为顺子
        /// </summary>
        /// <param name="sortedDic">按数量由大到小，数量相等时，按key由大到小 </param>
        /// <returns></returns>
        public static StraightJudgeResult IsStraight(List<KeyValuePair<int, int>> sortedDic)
        {
            // The early returns below hand back this object as it was created, with nothing set
            // here, so a caller should read IsStraight and not assume KeyValue is meaningful on
            // failure.
            StraightJudgeResult result = new StraightJudgeResult();
            // Each distinct value must occur once: the entry count can only equal the card total
            // when every entry has a count of one, assuming GetCardsCount totals the per-value
            // counts. For example {5:2, 4:1} has two entries but three cards and is rejected.
            int totalCard = CardUtil.GetCardsCount(sortedDic);
            if (sortedDic.Count != totalCard)
            {
                return result;
            }
            // With keys sorted from high to low, only the first entry is checked, because it is
            // the top of the run; a run whose highest value is 13, 14 or 15 is refused here.
            if (sortedDic[0].Key == 14 || sortedDic[0].Key == 15 || sortedDic[0].Key == 13)
            {
                return result;
            }
            // The keys come from a dictionary, so they are distinct, and they arrive in descending
            // order; a span of exactly length minus one then means there is no gap. For keys
            // 9,8,7,6,5 the span is 9-5=4, which equals 5-1; for 9,8,7,6,4 it is 5 and the test
            // fails.
            result.IsStraight = sortedDic[0].Key - sortedDic[totalCard - 1].Key == totalCard - 1;
            // KeyValue is the top key of the run and is set even when IsStraight came out false,
            // so callers must check IsStraight first.
            result.KeyValue = sortedDic[0].Key;
            return result;

        }

        /// <summary>
        /// 是否是单张
        /// </summary>
        /// <param name="sortedDic"></param>
        /// <returns></returns>
        static bool IsSingleCard(List<KeyValuePair<int, int>> sortedDic)
        {
            // A single is exactly one distinct value held once; the sorted order is not needed
            // because there is only one entry.
            if (sortedDic.Count == 1)
            {
                return sortedDic[0].Value == 1;
            }
            return false;
        }
        /// <summary>
        /// 是否是对子
        /// </summary>
        /// <param name="sortedDic"></param>
        /// <returns></returns>
        static bool IsDoubleCard(List<KeyValuePair<int, int>> sortedDic)
        {
            // A pair is exactly one distinct value held twice; two different values such as the 14
            // and 15 fall through to IsBomb in GetOneHandCardInfo.
            if (sortedDic.Count == 1)
            {
                return sortedDic[0].Value == 2;
            }
            return false;
        }
        /// <summary>
        /// 是否是三张
        /// </summary>
        /// <param name="sortedDic"></param>
        /// <returns></returns>
        static bool IsTripleCard(List<KeyValuePair<int, int>> sortedDic)
        {
            // A triple is one distinct value held three times; four of a value fails here and is
            // handled by IsBomb instead.
            if (sortedDic.Count == 1)
            {
                return sortedDic[0].Value == 3;
            }
            return false;
        }
        /// <summary>
        /// 是否为炸弹
        /// </summary>
        /// <param name="sortedDic"></param>
        /// <returns></returns>
        static bool IsBomb(List<KeyValuePair<int, int>> sortedDic,out int KeyValue)
        {
            // KeyValue stays 0 unless one of the two bomb shapes below matches.
            KeyValue = 0;
            //王炸
            if (sortedDic.Count == 2)
            {
                // The two-card bomb is matched only in the order 15 then 14, each held once; the
                // count-then-key descending sort always puts 15 before 14 when both counts are
                // one.
                if (sortedDic[0].Value == 1)
                {
                    if (sortedDic[0].Key == 15)
                    {
                        if (sortedDic[1].Value == 1)
                        {
                            if (sortedDic[1].Key == 14)
                            {
                                // This two-card bomb reports 15 as its compare key, which
                                // GetHintCards_Bomb checks to return no hints against it.
                                KeyValue = 15;
                                return true;
                            }
                        }
                    }
                }
            }
            //纯炸弹
            if (sortedDic.Count == 1)
            {
                // The other bomb is four cards of one value, and its compare key is that value, so
                // a higher four beats a lower one in IsFormerBigger.
                if (sortedDic[0].Value == 4)
                {
                    KeyValue = sortedDic[0].Key;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 是否是三带一
        /// </summary>
        /// <param name="sortedDic"></param>
        /// <returns></returns>
        static bool IsTripleWithSingle(List<KeyValuePair<int, int>> sortedDic)
        {
            // The sort places the larger count first, so a triple with one kicker reads as counts
            // 3 then 1; for 9,9,9,3 the list is [(9,3),(3,1)].
            if (sortedDic.Count == 2)
            {
                if (sortedDic[0].Value == 3)
                {
                    return sortedDic[1].Value == 1;
                }
            }
            return false;
        }
        /// <summary>
        /// 是否是三带二
        /// </summary>
        /// <param name="sortedDic"></param>
        /// <returns></returns>
        static bool IsTripleWithDouble(List<KeyValuePair<int, int>> sortedDic)
        {
            // Same shape check as the triple with one kicker, but the second entry must be a pair,
            // giving five cards such as 8,8,8,4,4.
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
        /// 是否是单顺
        /// </summary>
        /// <param name="sortedDic">按个数由大到小，数量相等时，按key由大到小 </param>
        /// <returns></returns>
        static bool IsSingleStraight(List<KeyValuePair<int, int>> sortedDic,out int KeyValue)
        {
            KeyValue = 0;
            // Fewer than five cards can never form a single straight, so the shorter lists stop
            // before the run test.
            if (CardUtil.GetCardsCount(sortedDic) < 5)
            {
                return false;
            }
            StraightJudgeResult isStraight = IsStraight(sortedDic);
            KeyValue = isStraight.KeyValue;
            return isStraight.IsStraight;
        }
        /// <summary>
        /// 是否双顺
        /// </summary>
        /// <param name="sortedDic">按个数由大到小，数量相等时，按key由大到小</param>
        /// <returns></returns>
        static bool IsDoubleStraight(List<KeyValuePair<int, int>> sortedDic, out int KeyValue,bool includeTwoPairs = false)
        {
            KeyValue = 0;
            // GetOneHandCardInfo calls this without includeTwoPairs, so at least six cards (three
            // pairs) are required there; passing true lets shorter lists through to the run test.
            if (CardUtil.GetCardsCount(sortedDic) < 6 && !includeTwoPairs)
            {
                return false;
            }
            List<KeyValuePair<int, int>> tmp = new List<KeyValuePair<int, int>>();
            foreach (KeyValuePair<int, int> pair in sortedDic)
            {
                // Every value must be held an even number of times; one odd count, such as a lone
                // card beside the pairs, rejects the whole set.
                if (pair.Value % 2 != 0)
                {
                    return false;
                }
                // Halving each count turns pairs into single entries so IsStraight can test them
                // as a plain run. For 7,7,6,6,5,5 the list becomes {7:1,6:1,5:1}, and 7-5=2 equals
                // 3-1; a value held four times becomes a count of 2 and fails IsStraight's entry
                // test.
                tmp.Add(new KeyValuePair<int, int>(pair.Key, pair.Value / 2));

            }
            StraightJudgeResult isStraight = IsStraight(tmp);
            KeyValue = isStraight.KeyValue;
            return isStraight.IsStraight;


        }

        /// <summary>
        /// 是否是三顺
        /// </summary>
        /// <param name="sortedDic">按个数由大到小，数量相等时，按key由大到小</param>
        /// <returns></returns>
        static bool IsTripleStraight(List<KeyValuePair<int, int>> sortedDic, out int KeyValue)
        {
            KeyValue = 0;
            // Six cards is the least for two triples in a row; the plane checks also call this
            // with only their triple entries.
            if (CardUtil.GetCardsCount(sortedDic) < 6)
            {
                return false;
            }
            List<KeyValuePair<int, int>> tmp = new List<KeyValuePair<int, int>>();
            foreach (KeyValuePair<int, int> pair in sortedDic)
            {
                // Every count must be a multiple of three; a count of 6 becomes 2 after dividing
                // and then fails the one-per-value test in IsStraight.
                if (pair.Value % 3 != 0)
                {
                    return false;
                }
                // Dividing by three leaves one entry per triple value, so a body such as
                // 6,6,6,7,7,7 is checked as the run 7,6.
                tmp.Add(new KeyValuePair<int, int>(pair.Key, pair.Value / 3));

            }
            StraightJudgeResult isStraight = IsStraight(tmp);
            KeyValue = isStraight.KeyValue;
            return isStraight.IsStraight;

        }
        /// <summary>
        /// 是否是三顺带二翅膀
        /// </summary>
        /// <param name="sortedDic"></param>
        /// <returns></returns>
        static bool IsPlaneWithWingsSingle(List<KeyValuePair<int, int>> sortedDic, out int KeyValue)
        {
            KeyValue = 0;
            // Two triples with two single wings make eight cards, the smallest shape this accepts.
            if (CardUtil.GetCardsCount(sortedDic) < 8)
            {
                return false;
            }
            // Only entries with exactly three or exactly one card are kept; any pair or four makes
            // the sum test below fail.
            List<KeyValuePair<int, int>> triPairs = sortedDic.Where(pair => pair.Value == 3).ToList();
            List<KeyValuePair<int, int>> singlePairs = sortedDic.Where(pair => pair.Value == 1).ToList();
            int triPairsCount = triPairs.Count;
            int singlePairsCount = singlePairs.Count;
            // The triples and singles must be equal in number and together make up every entry.
            // For 6,6,6,7,7,7,3,9 there are two triples and two singles over four entries, which
            // passes.
            if (triPairsCount == 0 || singlePairsCount == 0 || singlePairsCount != triPairsCount || triPairsCount + singlePairsCount != sortedDic.Count)
            {
                return false;
            }
            // A wing set holding both 14 and 15 is refused, so such a hand is not classified as
            // this type.
            if (singlePairs.Any(pair => pair.Key == 14) && singlePairs.Any(pair => pair.Key == 15))
            {
                return false;
            }
            int KeyValue_1 = 0;
            // triPairs keeps the descending key order of sortedDic, as IsStraight needs, and the
            // reported key is the highest triple value.
            bool isStraight = IsTripleStraight(triPairs, out KeyValue_1);
            KeyValue = KeyValue_1;
            return isStraight;
        }
        /// <summary>
        /// 是否是三顺带二翅膀
        /// </summary>
        /// <param name="sortedDic"></param>
        /// <returns></returns>
        static bool IsPlaneWithWingsDouble(List<KeyValuePair<int, int>> sortedDic, out int KeyValue)
        {
            KeyValue = 0;
            // Two triples with two pair wings make ten cards, the smallest shape this accepts.
            if (CardUtil.GetCardsCount(sortedDic) < 10)
            {
                return false;
            }
            List<KeyValuePair<int, int>> triPairs = sortedDic.Where(pair => pair.Value == 3).ToList();
            List<KeyValuePair<int, int>> doublePairs = sortedDic.Where(pair => pair.Value == 2).ToList();
            int triPairsCount = triPairs.Count;
            int doublePairsCount = doublePairs.Count;
            // The triples and pairs must match in number and be the only entries, so a four or a
            // single anywhere rejects the set.
            if (triPairsCount == 0 || doublePairsCount == 0 || doublePairsCount != triPairsCount || triPairsCount + doublePairsCount != sortedDic.Count)
            {
                return false;
            }

            // Only the triple body decides the run and the compare key; the pair wings can be any
            // other values.
            int KeyValue_1 = 0;
            bool isStraight = IsTripleStraight(triPairs, out KeyValue_1);
            KeyValue = KeyValue_1;
            return isStraight;
        }

        /// <summary>
        /// 判断是否是4带2
        /// </summary>
        /// <param name="sortedDic"></param>
        /// <returns></returns>
        static bool IsQuarticWithSingleSingle(List<KeyValuePair<int, int>> sortedDic, out int KeyValue)
        {
            // KeyValue takes the first entry's key before any test; when the test passes that
            // entry is the four, since counts sort first.
            KeyValue = sortedDic[0].Key;
            //首先数字和是6
            int sum = sortedDic.Sum(pair => pair.Value);
            // Exactly six cards are needed: four of one value plus two kickers.
            if (sum == 6)
            {
                // Three entries with the four first means the kickers are two different single
                // values; the return then refuses the kicker pair 14 and 15, whose sum is exactly
                // 29.
                if (sortedDic[0].Value == 4 && sortedDic.Count == 3)
                {
                    //再确保其中有两个牌是大王小王的话，则这个牌无法转换
                    return sortedDic[1].Key + sortedDic[2].Key < 29;
                }
            }
            return false;
        }
        static bool IsQuarticWithTwoPairs(List<KeyValuePair<int, int>> sortedDic, out int KeyValue)
        {
            // As above, KeyValue is set from the first entry before the shape is known and is only
            // meaningful when this returns true.
            KeyValue = sortedDic[0].Key;
            // The shape is counts 4, 2, 2 over three values, eight cards in all;
            // GetOneHandCardInfo tries this before the four-with-two-singles check.
            if (sortedDic.Count == 3)
            {
                if (sortedDic[0].Value == 4)
                {
                    if (sortedDic[1].Value == 2)
                    {
                        return sortedDic[2].Value == 2;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 输入的牌组是否大于服务器的牌组
        /// </summary>
        /// <param name="infoA"></param>
        /// <param name="infoB"></param>
        /// <returns></returns>
        public static bool IsFormerBigger(OneHandCardInfo infoA, OneHandCardInfo infoB)
        {
            // With matching types, a different card count loses unless the type is HT_BOMB, so a
            // 6-card straight never beats a 5-card straight.
            if (infoA.Type == infoB.Type)
            {
                if (infoA.CardsCount != infoB.CardsCount && infoA.Type != OneHandType.HT_BOMB)
                {
                    return false;
                }
                // Equal compare keys return false, so the former hand must be strictly higher; a
                // straight topped by 9 against one topped by 9 does not win.
                return infoA.CompareKey > infoB.CompareKey;
            }
            else
            {
                //王炸或者炸弹
                if (infoA.Type == OneHandType.HT_BOMB || infoB.Type == OneHandType.HT_NONE)
                {
                    return true;
                }

            }
            return false;
        }
        public static OneHandCardInfo GetOneHandCardInfo(List<Card> cards)
        {
            // The empty case returns this new object with no fields set here; for non-empty input
            // only CardsCount is always filled, and Type is set only when a predicate matches.
            OneHandCardInfo newHandInfo = new OneHandCardInfo();
            if (cards.Count == 0)
            {
                return newHandInfo;
            }
            newHandInfo.CardsCount = cards.Count;
            // Counts how many cards share each CardValue; the Card objects themselves are not kept
            // past this point.
            Dictionary<int, int> dic = new Dictionary<int, int>();
            foreach (Card card in cards)
            {
                if (!dic.ContainsKey(card.CardValue))
                {
                    dic.Add(card.CardValue, 1);
                }
                else
                {
                    dic[card.CardValue]++;
                }
            }
            // Orders by count descending, then key descending, which every Is* predicate reads by
            // position. For cards 3,9,9,9 this gives [(9,3),(3,1)], putting the triple first.
            List<KeyValuePair<int, int>> sortedDic = dic.OrderByDescending(pair => pair.Value).ThenByDescending(pair => pair.Key).ToList();
            int maxKeyValue = 0;
            // The case is chosen by total card count, and within each case the predicates are
            // tried in order so the first match decides the type.
            switch (cards.Count)
            {
                case 1:
                    {
                        if (IsSingleCard(sortedDic))
                        {
                            newHandInfo.Type = OneHandType.HT_SINGLE;
                            // For one, two or three cards of a single value, any card's value is
                            // the compare key, so cards[0] is used.
                            newHandInfo.CompareKey = cards[0].CardValue;
                        }
                        break;
                    }
                case 2:
                    {
                        // A two-card hand is a pair, or else the 14 and 15 read as a bomb with key
                        // 15 by IsBomb.
                        if (IsDoubleCard(sortedDic))
                        {
                            newHandInfo.Type = OneHandType.HT_DOUBLE;
                            newHandInfo.CompareKey = cards[0].CardValue;
                        }
                        else if (IsBomb(sortedDic, out maxKeyValue))
                        {
                            newHandInfo.Type = OneHandType.HT_BOMB;
                            newHandInfo.CompareKey = maxKeyValue;
                        }
                        break;
                    }
                case 3:
                    {
                        if (IsTripleCard(sortedDic))
                        {
                            newHandInfo.Type = OneHandType.HT_TRIPLE;
                            newHandInfo.CompareKey = cards[0].CardValue;
                        }
                        break;
                    }
                case 4:
                    {
                        // The four-card bomb is tested before the triple with one kicker; the two
                        // shapes cannot both match, so the order only sets which check runs first.
                        if (IsBomb(sortedDic, out maxKeyValue))
                        {
                            newHandInfo.Type = OneHandType.HT_BOMB;
                            newHandInfo.CompareKey = maxKeyValue;
                        }
                        else if (IsTripleWithSingle(sortedDic))
                        {
                            newHandInfo.Type = OneHandType.HT_TRIPLE_WITH_SINGLE;
                            // sortedDic[0] is the triple because it has the larger count, so its
                            // value is the compare key, not the kicker's.
                            newHandInfo.CompareKey = sortedDic[0].Key;
                        }
                        break;
                    }
                case 5:
                    {
                        // Five cards are either a triple with a pair or a straight; the two shapes
                        // never overlap.
                        if (IsTripleWithDouble(sortedDic))
                        {
                            newHandInfo.Type = OneHandType.HT_TRIPLE_WITH_DOUBLE;
                            newHandInfo.CompareKey = sortedDic[0].Key;
                        }
                        else if (IsSingleStraight(sortedDic, out maxKeyValue))
                        {
                            newHandInfo.Type = OneHandType.HT_STRAIGHT;
                            newHandInfo.CompareKey = maxKeyValue;
                        }
                        break;
                    }
                default:
                    {
                        // Covers six or more cards. The four-with-two-pairs test comes first, then
                        // four with two singles, then straights and planes, and a hand matching
                        // none keeps only its CardsCount.
                        if (IsQuarticWithTwoPairs(sortedDic, out maxKeyValue))
                        {
                            newHandInfo.Type = OneHandType.HT_QUARTIC_TWOPAIRS;
                            newHandInfo.CompareKey = maxKeyValue;
                        }
                        else if (IsQuarticWithSingleSingle(sortedDic, out maxKeyValue))
                        {
                            newHandInfo.Type = OneHandType.HT_QUARTIC_SINGLE_SINGLE;
                            newHandInfo.CompareKey = maxKeyValue;
                        }
                        else if (IsSingleStraight(sortedDic, out maxKeyValue))
                        {
                            newHandInfo.Type = OneHandType.HT_STRAIGHT;
                            newHandInfo.CompareKey = maxKeyValue;
                        }
                        else if (IsDoubleStraight(sortedDic, out maxKeyValue))
                        {
                            newHandInfo.Type = OneHandType.HT_DOUBLE_STRAIGHT;
                            newHandInfo.CompareKey = maxKeyValue;
                        }
                        else if (IsTripleStraight(sortedDic, out maxKeyValue))
                        {
                            newHandInfo.Type = OneHandType.HT_TRIPLE_STRAIGHT;
                            newHandInfo.CompareKey = maxKeyValue;
                        }
                        else if (IsPlaneWithWingsSingle(sortedDic, out maxKeyValue))
                        {
                            newHandInfo.Type = OneHandType.HT_PLANE_WINGS_SINGLE;
                            newHandInfo.CompareKey = maxKeyValue;
                        }
                        else if (IsPlaneWithWingsDouble(sortedDic, out maxKeyValue))
                        {
                            newHandInfo.Type = OneHandType.HT_PLANE_WINGS_DOUBLE;
                            newHandInfo.CompareKey = maxKeyValue;
                        }
                        break;
                    }

            }
            return newHandInfo;

        }
        /// <summary>
        /// 提示牌组(重复的牌型:单，对，三张)
        /// </summary>
        /// <param name="lastHandInfo"></param>
        /// <param name="srcCards"></param>
        /// <returns></returns>
        static List<List<Card>> GetHintCards_Repeat(OneHandCardInfo lastHandInfo, List<Card> srcCards)
        {
            OneHandType lastType = lastHandInfo.Type;
            // Reads the OneHandTypeAttribute on the enum member named by lastType. MinUnitCount
            // sets how many cards of one value each hint takes; the member must carry the
            // attribute, since a null attr throws on the next line.
            OneHandTypeAttribute attr = Attribute.GetCustomAttribute(lastType.GetType().GetField(lastType.ToString()), typeof(OneHandTypeAttribute)) as OneHandTypeAttribute;
            int minUnitCount = attr.MinUnitCount;
            List<List<Card>> hintResult = new List<List<Card>>();
            // Groups are taken smallest first, then by lower value, so hints that use a whole
            // small group come before hints that break a larger one. With 3,5,5,8 and a last
            // single of 4, the order is [8] then [5].
            IOrderedEnumerable<IGrouping<int, Card>> orderedGroup = srcCards.GroupBy(card => card.CardValue).OrderBy(group => group.Count()).ThenBy(group => group.Key);
            // True only when the hand holds exactly two cards valued 14 or 15 in total.
            bool localIsTwoBig = srcCards.Where(card => card.CardValue == 14 || card.CardValue == 15).ToList().Count == 2;

            foreach (IGrouping<int, Card> comparePoints in orderedGroup)
            {
                if (comparePoints.Key > lastHandInfo.CompareKey)
                {
                    // Groups of four are never split here, so a bomb's cards are kept for
                    // GetHintCards_Bomb; groups with fewer cards than the unit are skipped.
                    if (comparePoints.ToList().Count >= minUnitCount && comparePoints.ToList().Count < 4)
                    {
                        // While both 14 and 15 are held, a lone 14 or 15 is not offered as a
                        // single, which keeps that pair whole for the bomb hint.
                        if (localIsTwoBig && comparePoints.ToList().Count == 1 && (comparePoints.ElementAt(0).CardValue == 14 || comparePoints.ElementAt(0).CardValue == 15))
                        {
                            continue;
                        }
                        List<Card> singleResult = new List<Card>();
                        // Takes the first MinUnitCount cards of the group; which copies are chosen
                        // follows the order of srcCards.
                        for (int i = 0; i < minUnitCount; i++)
                        {
                            singleResult.Add(comparePoints.ElementAt(i));
                        }
                        hintResult.Add(singleResult);
                    }
                }
            }
            return hintResult;
        }
        /// <summary>
        /// 提示牌组(三带一)
        /// </summary>
        /// <param name="lastHandInfo"></param>
        /// <param name="srcCards"></param>
        /// <returns></returns>
        static List<List<Card>> GetHintCards_TripleWithSingle(OneHandCardInfo lastHandInfo, List<Card> srcCards)
        {
            List<List<Card>> hintResult = new List<List<Card>>();
            // Groups in ascending value, so both the triples and the kickers come out from lowest
            // to highest.
            IOrderedEnumerable<IGrouping<int, Card>> orderedGroup = srcCards.GroupBy(card => card.CardValue).OrderBy(group => group.ElementAt(0).CardValue);
            // Only groups of exactly three are bodies; a four is left to the bomb hints.
            IEnumerable<IGrouping<int, Card>> tripleGroupEnumerable = orderedGroup.Where(keyGroup => keyGroup.ToList().Count == 3);
            // A kicker may come from a single, a pair or another triple, but not from a four.
            IEnumerable<IGrouping<int, Card>> singleGroupEnumerable = orderedGroup.Where(keyGroup => keyGroup.ToList().Count > 0 && keyGroup.ToList().Count < 4);
            bool localIsTwoBig = srcCards.Where(card => card.CardValue == 14 || card.CardValue == 15).ToList().Count == 2;
            foreach (IGrouping<int, Card> tripleGroup in tripleGroupEnumerable)
            {
                // The body must beat the last compare key; the kicker plays no part in the
                // comparison.
                if (tripleGroup.Key > lastHandInfo.CompareKey)
                {
                    List<Card> tripleCards = new List<Card>();

                    //取到了符合条件的cards
                    Enumerable.Range(0, 3).ToList().ForEach(i => tripleCards.Add(tripleGroup.ElementAt(i)));

                    foreach (IGrouping<int, Card> singleCardKey in singleGroupEnumerable)
                    {
                        // The kicker must be another value, since the triple's own group holds no
                        // spare card.
                        if (tripleGroup.Key != singleCardKey.Key)
                        {
                            // With both 14 and 15 held, neither is offered as a lone kicker, which
                            // keeps them for the bomb hint.
                            if (localIsTwoBig && singleCardKey.ToList().Count == 1 && (singleCardKey.ElementAt(0).CardValue == 14 || singleCardKey.ElementAt(0).CardValue == 15))
                            {
                                continue;

                            }
                            List<Card> hintCards = new List<Card>();
                            hintCards.AddRange(tripleCards);
                            // Takes one card from the kicker group. With 9,9,9,3,5,5 and a last
                            // key of 7, the hints are 9,9,9,3 and then 9,9,9,5.
                            hintCards.Add(singleCardKey.ElementAt(0));
                            hintResult.Add(hintCards);
                        }
                    }
                }
            }
            return hintResult;
        }
        /// <summary>
        /// 提示牌组(三带二)
        /// </summary>
        /// <param name="lastHandInfo"></param>
        /// <param name="srcCards"></param>
        /// <returns></returns>
        static List<List<Card>> GetHintCards_TripleWithDouble(OneHandCardInfo lastHandInfo, List<Card> srcCards)
        {
            List<List<Card>> hintResult = new List<List<Card>>();
            IOrderedEnumerable<IGrouping<int, Card>> orderedGroup = srcCards.GroupBy(card => card.CardValue).OrderBy(group => group.ElementAt(0).CardValue);
            IEnumerable<IGrouping<int, Card>> tripleGroupEnumerable = orderedGroup.Where(keyGroup => keyGroup.ToList().Count == 3);
            // Pairs may come from a pair or a triple group, but not from a four.
            IEnumerable<IGrouping<int, Card>> doubleGroupEnumerable = orderedGroup.Where(keyGroup => keyGroup.ToList().Count >= 2 && keyGroup.ToList().Count < 4);

            foreach (IGrouping<int, Card> tripleGroup in tripleGroupEnumerable)
            {
                if (tripleGroup.Key > lastHandInfo.CompareKey)
                {
                    List<Card> tripleCards = new List<Card>();
                    tripleCards.Add(tripleGroup.ElementAt(0));
                    tripleCards.Add(tripleGroup.ElementAt(1));
                    tripleCards.Add(tripleGroup.ElementAt(2));
                    foreach (IGrouping<int, Card> doubleCardKey in doubleGroupEnumerable)
                    {
                        if (tripleGroup.Key != doubleCardKey.Key)
                        {
                            List<Card> hintCards = new List<Card>();
                            hintCards.AddRange(tripleCards);
                            // Two cards from the chosen group form the pair; each triple body gets
                            // one hint per eligible pair value, lowest first.
                            hintCards.Add(doubleCardKey.ElementAt(0));
                            hintCards.Add(doubleCardKey.ElementAt(1));
                            hintResult.Add(hintCards);

                        }
                    }
                }
            }
            return hintResult;
        }


        /// <summary>
        /// 提示牌组(顺子)
        /// </summary>
        /// <param name="lastHandInfo"></param>
        /// <param name="srcCards"></param>
        /// <returns></returns>
        static List<List<Card>> GetHintCards_Straight(OneHandCardInfo lastHandInfo, List<Card> srcCards)
        {
            OneHandType lastType = lastHandInfo.Type;
            // The attribute's MinUnitCount gives the cards per value in the run, used both to
            // split the last hand's length and to test each group.
            OneHandTypeAttribute attr = Attribute.GetCustomAttribute(lastType.GetType().GetField(lastType.ToString()), typeof(OneHandTypeAttribute)) as OneHandTypeAttribute;

            List<List<Card>> hintResult = new List<List<Card>>();
            // Groups ordered by count, then value, both descending; the filter below finds at most
            // one group per value, so this order only affects which group is tried first.
            IOrderedEnumerable<IGrouping<int, Card>> orderedGroup = srcCards.GroupBy(card => card.CardValue).OrderByDescending(group => group.ToList().Count).ThenByDescending(group => group.ElementAt(0).CardValue);

            // The number of higher tops to try. With a last top of 9 the loop tries tops 10, 11
            // and 12; a top of 12 or more gives no hints at all.
            int maxRangeValue = 12 - lastHandInfo.CompareKey;
            // The run length in values. A last double straight of six cards with a MinUnitCount of
            // 2 would ask for three values.
            int totalKeyCount = lastHandInfo.CardsCount / attr.MinUnitCount;
            if (maxRangeValue > 0)
            {
                for (int jumpValue = 1; jumpValue <= maxRangeValue; jumpValue++)
                {
                    List<int> keyList = new List<int>();
                    for (int i = 0; i < totalKeyCount; i++)
                    {
                        // Value i steps below the new top. With a last top of 9, a jump of 2 and
                        // five values, the list is 11,10,9,8,7; values from 1 to 12 pass through
                        // unchanged and a result of 0 becomes 13.
                        int cardVal = (lastHandInfo.CompareKey + jumpValue - i) % 13;
                        if (cardVal == 0)
                        {
                            cardVal = 13;
                        }
                        keyList.Add(cardVal);
                    }
                    List<IGrouping<int, Card>> resultList = new List<IGrouping<int, Card>>();
                    foreach (int cardVal in keyList)
                    {
                        // Finds the group of this value holding at least MinUnitCount cards; a
                        // four may supply the cards here.
                        List<IGrouping<int, Card>> satisfiedGroups = orderedGroup.Where(keyGroup =>
                            {
                                if (keyGroup.Key != cardVal)
                                {
                                    return false;
                                }
                                return !(keyGroup.ToList().Count < attr.MinUnitCount);
                            }).ToList();
                        if (satisfiedGroups.ToList().Count > 0)
                        {
                            resultList.Add(satisfiedGroups[0]);
                        }
                        else
                        {
                            // The first missing value ends this top's attempt, leaving resultList
                            // short so no hint is built for it.
                            break;
                        }
                    }
                    if (resultList.Count == totalKeyCount)
                    {
                        List<Card> singleResult = new List<Card>();
                        // Cards are laid out unit by unit: the first card of every value, then the
                        // second. For pairs of 7,6,5 the hint reads 7,6,5,7,6,5.
                        for (int index = 0; index < attr.MinUnitCount; index++)
                        {
                            resultList.ForEach(group => singleResult.Add(group.ElementAt(index)));
                        }
                        // Each top yields at most one hint, so the hints come out from the lowest
                        // winning top upward.
                        hintResult.Add(singleResult);
                    }
                }

            }
            return hintResult;
        }

        /// <summary>
        /// 提示牌组(飞机带翅膀)
        /// </summary>
        /// <param name="lastHandInfo"></param>
        /// <param name="srcCards"></param>
        /// <returns></returns>
        static List<List<Card>> GetHintCards_PlaneWing_Single(OneHandCardInfo lastHandInfo, List<Card> srcCards)
        {
            OneHandType lastType = lastHandInfo.Type;
            OneHandTypeAttribute attr = Attribute.GetCustomAttribute(lastType.GetType().GetField(lastType.ToString()), typeof(OneHandTypeAttribute)) as OneHandTypeAttribute;

            List<List<Card>> hintResult = new List<List<Card>>();

            // Ascending value order, used to list the wing candidates from lowest to highest.
            IOrderedEnumerable<IGrouping<int, Card>> orderedGroup = srcCards.GroupBy(card => card.CardValue).OrderBy(group => group.ElementAt(0).CardValue);
            // A second order by count and value, both descending, used only to find each body
            // value.
            IOrderedEnumerable<IGrouping<int, Card>> orderedGroup2 = orderedGroup.OrderByDescending(group => group.ToList().Count).ThenByDescending(group => group.ElementAt(0).CardValue);

            int maxRangeValue = 12 - lastHandInfo.CompareKey;
            // The number of triples in the body is the last hand's card count divided by the
            // attribute's MinUnitCount.
            int totalKeyCount = lastHandInfo.CardsCount / attr.MinUnitCount;
            if (maxRangeValue > 0)
            {
                for (int jumpValue = 1; jumpValue <= maxRangeValue; jumpValue++)
                {
                    List<int> keyList = new List<int>();
                    for (int i = 0; i < totalKeyCount; i++)
                    {
                        // Builds the body values down from the new top, as in
                        // GetHintCards_Straight, with a result of 0 turned into 13.
                        int cardVal = (lastHandInfo.CompareKey + jumpValue - i) % 13;
                        if (cardVal == 0)
                        {
                            cardVal = 13;
                        }
                        keyList.Add(cardVal);
                    }
                    List<IGrouping<int, Card>> resultList = new List<IGrouping<int, Card>>();
                    foreach (int cardVal in keyList)
                    {
                        List<IGrouping<int, Card>> satisfiedGroups = orderedGroup2.Where(keyGroup =>
                        {
                            if (keyGroup.Key != cardVal)
                            {
                                return false;
                            }
                            // A body value needs at least three cards, so a four may serve as a
                            // triple and leave one card aside.
                            return !(keyGroup.ToList().Count < 3);
                        }).ToList();
                        if (satisfiedGroups.Count == 0)
                        {
                            break;
                        }
                        resultList.Add(satisfiedGroups[0]);
                    }
                    if (resultList.Count == totalKeyCount)
                    {
                        List<List<Card>> wingResult = new List<List<Card>>();
                        // Every value outside the body is a wing candidate, in ascending order;
                        // the count test is true for every group.
                        List<IGrouping<int, Card>> remainGroup = orderedGroup.Where(cardGroup =>
                        {
                            return !keyList.Contains(cardGroup.Key) && cardGroup.ToList().Count > 0;
                        }).ToList();
                        // There must be at least one wing value per triple, or this body gets no
                        // hints.
                        if (remainGroup.Count >= keyList.Count)
                        {
                            // Each hint takes one wing per triple: a remaining rank i and the
                            // ranks from j on. With two triples and four remaining ranks this
                            // gives 4*3/2 = 6 wing choices for each body.
                            for (int i = 0; i < remainGroup.Count - 1; i++)
                            {
                                // The bound keeps k from j to j + triples - 2 inside the list.
                                // With three triples the wings are rank i plus two adjacent ranks
                                // j and j+1, so only adjacent pairs after i are tried.
                                for (int j = i + 1; j + keyList.Count - 2 < remainGroup.Count; j++)
                                {
                                    List<Card> totalWithAdd = new List<Card>();
                                    // One card per wing value, so the wings are always distinct
                                    // values and never form a pair.
                                    totalWithAdd.Add(remainGroup[i].ElementAt(0));
                                    for (int k = j; k < j + keyList.Count - 1; k++)
                                        totalWithAdd.Add(remainGroup[k].ElementAt(0));
                                    // The 14 and the 15 together are skipped, as IsPlaneWithWingsSingle refuses them.
                                    if (totalWithAdd.Count(card => card.CardValue >= 14) == 2)
                                        continue;
                                    wingResult.Add(totalWithAdd);
                                }
                            }
                        }
                        // Three cards from each body group, in the body order from the top value
                        // down.
                        List<Card> planeCards = new List<Card>();
                        foreach (IGrouping<int, Card> group in resultList)
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                planeCards.Add(group.ElementAt(i));
                            }
                        }
                        // Each wing choice gives one hint with the same body; with no wing choices
                        // this body adds nothing.
                        foreach (List<Card> wings in wingResult)
                        {
                            List<Card> hintCardsResult = new List<Card>();
                            hintCardsResult.AddRange(planeCards);
                            hintCardsResult.AddRange(wings);
                            hintResult.Add(hintCardsResult);
                        }


                    }
                }

            }

            return hintResult;
        }
        /// <summary>
        /// 提示牌组(飞机带翅膀)
        /// </summary>
        /// <param name="lastHandInfo"></param>
        /// <param name="srcCards"></param>
        /// <returns></returns>
        static List<List<Card>> GetHintCards_PlaneWing_Double(OneHandCardInfo lastHandInfo, List<Card> srcCards)
        {
            OneHandType lastType = lastHandInfo.Type;
            OneHandTypeAttribute attr = Attribute.GetCustomAttribute(lastType.GetType().GetField(lastType.ToString()), typeof(OneHandTypeAttribute)) as OneHandTypeAttribute;

            List<List<Card>> hintResult = new List<List<Card>>();

            // Ascending value order, used to list the wing pairs from lowest to highest.
            IOrderedEnumerable<IGrouping<int, Card>> orderedGroup = srcCards.GroupBy(card => card.CardValue).OrderBy(group => group.ElementAt(0).CardValue);
            IOrderedEnumerable<IGrouping<int, Card>> orderedGroup2 = orderedGroup.OrderByDescending(group => group.ToList().Count).ThenByDescending(group => group.ElementAt(0).CardValue);

            int maxRangeValue = 12 - lastHandInfo.CompareKey;
            int totalKeyCount = lastHandInfo.CardsCount / attr.MinUnitCount;
            if (maxRangeValue > 0)
            {
                for (int jumpValue = 1; jumpValue <= maxRangeValue; jumpValue++)
                {
                    List<int> keyList = new List<int>();
                    for (int i = 0; i < totalKeyCount; i++)
                    {
                        // Body values are built as in the single-wing builder, each needing at
                        // least three cards.
                        int cardVal = (lastHandInfo.CompareKey + jumpValue - i) % 13;
                        if (cardVal == 0)
                        {
                            cardVal = 13;
                        }
                        keyList.Add(cardVal);
                    }
                    List<IGrouping<int, Card>> resultList = new List<IGrouping<int, Card>>();
                    foreach (int cardVal in keyList)
                    {
                        List<IGrouping<int, Card>> satisfiedGroups = orderedGroup2.Where(keyGroup =>
                        {
                            if (keyGroup.Key != cardVal)
                            {
                                return false;
                            }
                            return !(keyGroup.ToList().Count < 3);
                        }).ToList();
                        if (satisfiedGroups.ToList().Count == 0)
                            break;
                        resultList.Add(satisfiedGroups[0]);
                    }
                    if (resultList.Count == totalKeyCount)
                    {
                        List<List<Card>> wingResult = new List<List<Card>>();
                        List<IGrouping<int, Card>> remainGroup = orderedGroup.Where(cardGroup =>
                        {
                            // Only values outside the body with two or more cards can give a wing
                            // pair.
                            return !keyList.Contains(cardGroup.Key) && cardGroup.ToList().Count > 1;
                        }).ToList();
                        // At least one pair value per triple is needed, or this body gets no
                        // hints.
                        if (remainGroup.Count >= keyList.Count)
                        {
                            // Each hint adds one pair per triple: a rank i and the ranks from j
                            // on. With two triples and three eligible ranks that is three wing
                            // choices.
                            for (int i = 0; i < remainGroup.Count - 1; i++)
                            {
                                for (int j = i + 1; j + keyList.Count - 2 < remainGroup.Count; j++)
                                {
                                    List<Card> totalWithAdd = new List<Card>();
                                    // Two cards from rank i, then two from each rank k, give one
                                    // pair per triple.
                                    totalWithAdd.Add(remainGroup[i].ElementAt(0));
                                    totalWithAdd.Add(remainGroup[i].ElementAt(1));
                                    for (int k = j; k < j + keyList.Count - 1; k++)
                                    {
                                        totalWithAdd.Add(remainGroup[k].ElementAt(0));
                                        totalWithAdd.Add(remainGroup[k].ElementAt(1));
                                    }
                                    wingResult.Add(totalWithAdd);
                                }
                            }
                        }
                        // The body is three cards per triple value, taken before the wing pairs
                        // are added.
                        List<Card> planeCards = new List<Card>();
                        foreach (IGrouping<int, Card> group in resultList)
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                planeCards.Add(group.ElementAt(i));
                            }
                        }
                        // Each wing choice gives one hint over the same body, so hints for a body
                        // follow the wing order.
                        foreach (List<Card> wings in wingResult)
                        {
                            List<Card> hintCardsResult = new List<Card>();
                            hintCardsResult.AddRange(planeCards);
                            hintCardsResult.AddRange(wings);
                            hintResult.Add(hintCardsResult);
                        }


                    }
                }

            }

            return hintResult;
        }
        /// <summary>
        /// 提示牌组(炸弹)
        /// </summary>
        /// <param name="lastHandInfo"></param>
        /// <param name="srcCards"></param>
        /// <returns></returns>
        static List<List<Card>> GetHintCards_Bomb(OneHandCardInfo lastHandInfo, List<Card> srcCards)
        {

            List<List<Card>> hintResult = new List<List<Card>>();
            IOrderedEnumerable<IGrouping<int, Card>> orderedGroup = srcCards.GroupBy(card => card.CardValue).OrderBy(group => group.ElementAt(0).CardValue);
            // A last hand of type HT_BOMB with key 15 is the 14 and 15 pair from IsBomb, which
            // nothing beats, so no hints are returned.
            if (lastHandInfo.Type == OneHandType.HT_BOMB && lastHandInfo.CompareKey == 15)
            {
                return hintResult;
            }
            int bombVal;
            // Against a non-bomb the threshold is 0, so any four of a value with a key above 0 is
            // offered.
            bombVal = lastHandInfo.Type == OneHandType.HT_BOMB ? lastHandInfo.CompareKey : 0;

            // Only groups of exactly four count, lowest value first.
            foreach (IGrouping<int, Card> cardGroup in orderedGroup.Where(keyGroup => keyGroup.ToList().Count == 4 && keyGroup.Key > bombVal))
            {
                List<Card> bombResult = new List<Card>();
                bombResult.AddRange(cardGroup.ToList());
                hintResult.Add(bombResult);
            }

            //王炸
            List<Card> TwoCards = srcCards.Where(card => card.CardValue == 14 || card.CardValue == 15).ToList();
            if (TwoCards.Count == 2)
            {
                hintResult.Add(TwoCards);

            }
            return hintResult;

        }
        /// <summary>
        /// 提示牌组(4带2对)
        /// </summary>
        /// <param name="lastHandInfo"></param>
        /// <param name="srcCards"></param>
        /// <returns></returns>
        static List<List<Card>> GeHintCards_QuarticWithTwoPairs(OneHandCardInfo lastHandInfo, List<Card> srcCards)
        {
            List<List<Card>> hintResult = new List<List<Card>>();
            IOrderedEnumerable<IGrouping<int, Card>> orderedGroup = srcCards.GroupBy(card => card.CardValue).OrderBy(group => group.ElementAt(0).CardValue);

            // Keeps fours above the last key, ordered by count then value descending, and Reverse
            // turns that into ascending value, so the lowest usable four comes first.
            foreach (IGrouping<int, Card> keyGroup in
                orderedGroup.OrderByDescending(group => group.ToList().Count).ThenByDescending(group => group.ElementAt(0).CardValue).Where(keyGroup => keyGroup.Key > lastHandInfo.CompareKey && keyGroup.ToList().Count == 4).Reverse())
            {

                // Pair sources are every other value with two or more cards, in ascending order;
                // another four can lend two cards.
                List<IGrouping<int, Card>> pairRes = orderedGroup.Where(cardGroup => cardGroup.Key != keyGroup.Key && cardGroup.ToList().Count > 1).ToList();

                if (pairRes.Count > 1)
                {
                    // Every unordered pair of pair sources is tried. With three eligible values
                    // that gives 3*2/2 = 3 hints for each four.
                    for (int i = 0; i < pairRes.Count - 1; i++)
                    {
                        for (int j = i + 1; j < pairRes.Count; j++)
                        {
                            List<Card> totalWithAdd = new List<Card>();
                            totalWithAdd.AddRange(keyGroup.ToList());
                            totalWithAdd.Add(pairRes[i].ElementAt(0));
                            totalWithAdd.Add(pairRes[i].ElementAt(1));
                            totalWithAdd.Add(pairRes[j].ElementAt(0));
                            totalWithAdd.Add(pairRes[j].ElementAt(1));
                            hintResult.Add(totalWithAdd);
                        }
                    }
                }

            }
            return hintResult;


        }
        /// <summary>
        /// 提示牌组(4带2)
        /// </summary>
        /// <param name="lastHandInfo"></param>
        /// <param name="srcCards"></param>
        /// <returns></returns>
        static List<List<Card>> GeHintCards_QuarticWithSingleSingle(OneHandCardInfo lastHandInfo, List<Card> srcCards)
        {
            List<List<Card>> hintResult = new List<List<Card>>();
            IOrderedEnumerable<IGrouping<int, Card>> orderedGroup = srcCards.GroupBy(card => card.CardValue).OrderBy(group => group.ElementAt(0).CardValue);

            foreach (IGrouping<int, Card> keyGroup in
                orderedGroup.OrderByDescending(group => group.ToList().Count).ThenByDescending(group => group.ElementAt(0).CardValue)
                .Where(keyGroup => keyGroup.Key > lastHandInfo.CompareKey && keyGroup.ToList().Count == 4).Reverse())
            {
                // Every other value is a kicker source; the count test is true for every group.
                List<IGrouping<int, Card>> pairRes = orderedGroup.Where(cardGroup => cardGroup.Key != keyGroup.Key && cardGroup.ToList().Count > 0).ToList();
                if (pairRes.Count > 1)
                {
                    for (int i = 0; i < pairRes.Count - 1; i++)
                    {
                        for (int j = i + 1; j < pairRes.Count; j++)
                        {
                            Card tsta = pairRes[i].ElementAt(0);
                            Card tstb = pairRes[j].ElementAt(0);
                            // Only the 14 and 15 together sum to 29 here, so that kicker pair is
                            // skipped. For example 13 with 15 sums to 28 and is kept.
                            if (tsta.CardValue + tstb.CardValue < 29)
                            {
                                List<Card> totalWithAdd = new List<Card>();
                                totalWithAdd.AddRange(keyGroup.ToList());
                                totalWithAdd.Add(pairRes[i].ElementAt(0));
                                totalWithAdd.Add(pairRes[j].ElementAt(0));
                                hintResult.Add(totalWithAdd);
                            }

                        }
                    }
                }

            }
            return hintResult;


        }
        /// <summary>
        /// 提示牌组
        /// </summary>
        /// <param name="lastHandInfo"></param>
        /// <param name="srcCards"></param>
        /// <returns></returns>
        public static List<List<Card>> GetHintCards(OneHandCardInfo lastHandInfo, List<Card> srcCards)
        {
            List<List<Card>> hintResult = new List<List<Card>>();
            // Bombs, and any type not listed here, build no same-type hints and go straight to the
            // bomb hints below.
            switch (lastHandInfo.Type)
            {
                case OneHandType.HT_SINGLE:
                case OneHandType.HT_DOUBLE:
                case OneHandType.HT_TRIPLE:
                    {
                        hintResult = GetHintCards_Repeat(lastHandInfo, srcCards);
                        break;
                    }
                case OneHandType.HT_TRIPLE_WITH_SINGLE://三少劈
                    {
                        hintResult = GetHintCards_TripleWithSingle(lastHandInfo, srcCards);
                        break;
                    }
                case OneHandType.HT_TRIPLE_WITH_DOUBLE:
                    {
                        hintResult = GetHintCards_TripleWithDouble(lastHandInfo, srcCards);
                        break;
                    }
                case OneHandType.HT_QUARTIC_SINGLE_SINGLE:
                    {
                        hintResult = GeHintCards_QuarticWithSingleSingle(lastHandInfo, srcCards);
                        break;
                    }
                case OneHandType.HT_QUARTIC_TWOPAIRS:
                    {
                        hintResult = GeHintCards_QuarticWithTwoPairs(lastHandInfo, srcCards);
                        break;
                    }
                case OneHandType.HT_STRAIGHT:
                case OneHandType.HT_DOUBLE_STRAIGHT:
                case OneHandType.HT_TRIPLE_STRAIGHT:
                    {
                        hintResult = GetHintCards_Straight(lastHandInfo, srcCards);
                        break;
                    }
                case OneHandType.HT_PLANE_WINGS_SINGLE:
                    {
                        hintResult = GetHintCards_PlaneWing_Single(lastHandInfo, srcCards);
                        break;
                    }
                case OneHandType.HT_PLANE_WINGS_DOUBLE:
                    {
                        hintResult = GetHintCards_PlaneWing_Double(lastHandInfo, srcCards);
                        break;
                    }
                case OneHandType.HT_NONE:
                    {
                        // Against HT_NONE the method returns at once, so no bomb hints are added
                        // either.
                        return hintResult;
                    }
            }
            List<List<Card>> bombCards = new List<List<Card>>();
            //添加单独的炸弹处理
            bombCards = GetHintCards_Bomb(lastHandInfo, srcCards);
            if (bombCards.Count > 0)
            {
                hintResult.AddRange(bombCards);
            }

            return hintResult;
        }

        /// <summary>
        /// 得到最大可用牌数
        /// </summary>
        /// <param name="srcCards"></param>
        /// <returns></returns>
        public static List<Card> GetMaxLengthAvailableCards(List<Card> srcCards)
        {
            // A null or empty hand returns null rather than an empty list.
            if (srcCards != null && srcCards.Count > 0)
            {
                // Groups ordered by ascending value; every GetMaxLength_* helper reads this list
                // by index and relies on that order.
                List<IGrouping<int, Card>> orderedGroup = srcCards.GroupBy(card => card.CardValue).OrderBy(group => group.ElementAt(0).CardValue).ToList();

                // Each helper returns null when its shape is absent, and those nulls are filtered
                // out before the length comparison.
                var fuckMaxLengthList = new List<List<Card>>() {
                    GetMaxLength_BOMB(orderedGroup),
                    GetMaxLength_QuarticSingleSingle(orderedGroup),
                    GetMaxLength_QuarticTwoPairs(orderedGroup),
                    GetMaxLength_PlaneWithDouble(orderedGroup),
                    GetMaxLength_PlaneWithSingle(orderedGroup),
                    GetMaxLength_TripleStraight(orderedGroup),
                    GetMaxLength_DoubleStraight(orderedGroup),
                    GetMaxLength_Straight(orderedGroup),
                    GetMaxLength_Triple_With_Double(orderedGroup),
                    GetMaxLength_Triple_With_Single(orderedGroup),
                    GetMaxLength_Triple(orderedGroup),
                    GetMaxLength_Double(orderedGroup),
                    GetMaxLength_Single(orderedGroup),
                }.Where(singleResult => singleResult != null);

                // OrderByDescending is stable, so among equal lengths the earlier entry in the
                // list wins; a four-card bomb is chosen over a four-card triple with one kicker.
                var fuckOrderedResult = fuckMaxLengthList.OrderByDescending(singleResult => singleResult.Count);

                // GetMaxLength_Single does not return null for a non-empty hand, so this test
                // passes whenever the hand has cards.
                if (fuckOrderedResult.Count() > 0)
                {
                    return fuckOrderedResult.ElementAt(0);
                }

            }

            return null;
        }

        /// <summary>
        /// Takes one card of the lowest value; the list must not be empty, or the index throws.
        /// </summary>
        public static List<Card> GetMaxLength_Single(List<IGrouping<int, Card>> orderedGroup)
        {
            return new List<Card> { orderedGroup[0].ElementAt(0) };
        }
        public static List<Card> GetMaxLength_Double(List<IGrouping<int, Card>> orderedGroup)
        {
            // The first group with two or more cards in ascending order, so the lowest pair,
            // possibly taken from a triple or a four.
            foreach (IGrouping<int, Card> group in orderedGroup)
            {
                if (group.Count() > 1)
                {
                    return new List<Card> { group.ElementAt(0), group.ElementAt(1) };
                }

            }
            return null;
        }
        public static List<Card> GetMaxLength_Triple(List<IGrouping<int, Card>> orderedGroup)
        {
            // The lowest value with three or more cards supplies the triple.
            foreach (IGrouping<int, Card> group in orderedGroup)
            {
                if (group.Count() > 2)
                {
                    return new List<Card> { group.ElementAt(0), group.ElementAt(1), group.ElementAt(2) };
                }

            }
            return null;
        }
        public static List<Card> GetMaxLength_Triple_With_Single(List<IGrouping<int, Card>> orderedGroup)
        {
            foreach (IGrouping<int, Card> group in orderedGroup)
            {
                // Tries triples from the lowest value up; the kicker is the first card of the
                // lowest other value.
                if (group.Count() > 2)
                {
                    List<Card> satisfyResult = new List<Card> { group.ElementAt(0), group.ElementAt(1), group.ElementAt(2) };
                    List<Card> addGroup = new List<Card>();
                    foreach (IGrouping<int, Card> group2 in orderedGroup)
                    {
                        if (group2.ElementAt(0).CardValue != group.ElementAt(0).CardValue)
                        {
                            addGroup.Add(group2.ElementAt(0));
                            break;
                        }
                    }
                    // With only one value in the hand, no kicker is found and the loop moves on to
                    // the next triple.
                    if (addGroup.Count != 0)
                    {
                        satisfyResult.AddRange(addGroup);
                        return satisfyResult;
                    }
                }

            }
            return null;
        }
        public static List<Card> GetMaxLength_Triple_With_Double(List<IGrouping<int, Card>> orderedGroup)
        {
            foreach (IGrouping<int, Card> group in orderedGroup)
            {
                if (group.Count() > 2)
                {
                    List<Card> satisfyResult = new List<Card> { group.ElementAt(0), group.ElementAt(1), group.ElementAt(2) };
                    List<Card> addGroup = new List<Card>();
                    foreach (IGrouping<int, Card> group2 in orderedGroup)
                    {
                        if (group2.ElementAt(0).CardValue != group.ElementAt(0).CardValue)
                        {
                            // The pair is the lowest other value with two or more cards; a triple
                            // with no such value is skipped.
                            if (group2.Count() > 1)
                            {
                                addGroup.Add(group2.ElementAt(0));
                                addGroup.Add(group2.ElementAt(1));
                                break;
                            }
                        }
                    }
                    if (addGroup.Count != 0)
                    {
                        satisfyResult.AddRange(addGroup);
                        return satisfyResult;
                    }
                }

            }
            return null;
        }
        public static List<Card> GetMaxLength_Straight(List<IGrouping<int, Card>> orderedGroup)
        {
            // A straight needs at least five distinct values.
            if (orderedGroup.Count >= 5)
            {
                List<List<Card>> cardResults = new List<List<Card>>();
                // Every start index that leaves room for five values is tried.
                for (int i = 0; i <= orderedGroup.Count - 5; i++)
                {
                    List<Card> singleResult = new List<Card>();
                    Card firstCard = orderedGroup[i].ElementAt(0);
                    singleResult.Add(firstCard);
                    for (int j = i + 1; j < orderedGroup.Count; j++)
                    {
                        Card card = orderedGroup[j].ElementAt(0);
                        // Groups are distinct and ascending, so value minus start equal to index
                        // distance means no gap. For 3,4,5,6,7,9 the run from 3 stops at 9, since
                        // 9-3=6 but the index distance is 5; any value above 12 also stops it.
                        if (card.CardValue > 12 || card.CardValue - firstCard.CardValue != j - i)
                        {
                            break;
                        }
                        singleResult.Add(card);
                    }
                    if (singleResult.Count >= 5)
                    {
                        cardResults.Add(singleResult);
                    }
                }
                if (cardResults.Count > 0)
                {
                    // The longest run wins, and ties go to the lowest start because the sort is
                    // stable.
                    return cardResults.OrderByDescending(cards => cards.Count).ElementAt(0);
                }
            }
            return null;
        }
        public static List<Card> GetMaxLength_DoubleStraight(List<IGrouping<int, Card>> orderedGroup)
        {
            // A double straight needs at least three values.
            if (orderedGroup.Count >= 3)
            {
                List<List<Card>> cardResults = new List<List<Card>>();
                for (int i = 0; i <= orderedGroup.Count - 3; i++)
                {
                    List<Card> singleResult = new List<Card>();
                    // The start value needs two cards; the run then grows while each next value
                    // also has two, stays at 12 or below and has no gap.
                    if (orderedGroup[i].Count() > 1)
                    {
                        Card firstCard = orderedGroup[i].ElementAt(0);
                        singleResult.Add(firstCard);
                        singleResult.Add(orderedGroup[i].ElementAt(1));
                        for (int j = i + 1; j < orderedGroup.Count; j++)
                        {
                            Card card = orderedGroup[j].ElementAt(0);
                            if (orderedGroup[j].Count() <= 1 || card.CardValue > 12 || card.CardValue - firstCard.CardValue != j - i)
                            {
                                break;
                            }
                            singleResult.Add(card);
                            singleResult.Add(orderedGroup[j].ElementAt(1));
                        }
                        // At least three pairs in a row, which is six cards.
                        if (singleResult.Count >= 6 && singleResult.Count % 2 == 0)
                        {
                            cardResults.Add(singleResult);
                        }
                    }

                }
                if (cardResults.Count > 0)
                {
                    return cardResults.OrderByDescending(cards => cards.Count).ElementAt(0);
                }
            }
            return null;
        }
        public static List<Card> GetMaxLength_TripleStraight(List<IGrouping<int, Card>> orderedGroup)
        {
            // A triple run needs at least two values.
            if (orderedGroup.Count >= 2)
            {
                List<List<Card>> cardResults = new List<List<Card>>();
                for (int i = 0; i <= orderedGroup.Count - 2; i++)
                {
                    List<Card> singleResult = new List<Card>();
                    if (orderedGroup[i].Count() > 2)
                    {
                        Card firstCard = orderedGroup[i].ElementAt(0);
                        singleResult.Add(firstCard);
                        singleResult.Add(orderedGroup[i].ElementAt(1));
                        singleResult.Add(orderedGroup[i].ElementAt(2));
                        for (int j = i + 1; j < orderedGroup.Count; j++)
                        {
                            Card card = orderedGroup[j].ElementAt(0);
                            // Growth stops at a value with fewer than three cards, above 12, or
                            // after a gap.
                            if (orderedGroup[j].Count() <= 2 || card.CardValue > 12 || card.CardValue - firstCard.CardValue != j - i)
                            {
                                break;
                            }
                            singleResult.Add(card);
                            singleResult.Add(orderedGroup[j].ElementAt(1));
                            singleResult.Add(orderedGroup[j].ElementAt(2));
                        }
                        // Two or more triples in a row, six cards or more.
                        if (singleResult.Count >= 6 && singleResult.Count % 3 == 0)
                        {
                            cardResults.Add(singleResult);
                        }
                    }

                }
                if (cardResults.Count > 0)
                {
                    return cardResults.OrderByDescending(cards => cards.Count).ElementAt(0);
                }
            }
            return null;
        }
        public static List<Card> GetMaxLength_PlaneWithSingle(List<IGrouping<int, Card>> orderedGroup)
        {
            // Two triples plus two wing values need at least four distinct values.
            if (orderedGroup.Count >= 4)
            {
                List<List<Card>> cardResults = new List<List<Card>>();
                // Bodies are found as in GetMaxLength_TripleStraight; the wings are added
                // afterwards.
                for (int i = 0; i <= orderedGroup.Count - 2; i++)
                {
                    List<Card> singleResult = new List<Card>();
                    if (orderedGroup[i].Count() > 2)
                    {
                        Card firstCard = orderedGroup[i].ElementAt(0);
                        singleResult.Add(firstCard);
                        singleResult.Add(orderedGroup[i].ElementAt(1));
                        singleResult.Add(orderedGroup[i].ElementAt(2));
                        for (int j = i + 1; j < orderedGroup.Count; j++)
                        {
                            Card card = orderedGroup[j].ElementAt(0);
                            if (orderedGroup[j].Count() <= 2 || card.CardValue > 12 || card.CardValue - firstCard.CardValue != j - i)
                            {
                                break;
                            }
                            singleResult.Add(card);
                            singleResult.Add(orderedGroup[j].ElementAt(1));
                            singleResult.Add(orderedGroup[j].ElementAt(2));
                        }

                        if (singleResult.Count >= 6 && singleResult.Count % 3 == 0)
                        {
                            cardResults.Add(singleResult);
                        }
                    }

                }
                if (cardResults.Count > 0)
                {
                    List<List<Card>> planeResults = new List<List<Card>>();
                    // Bodies are tried longest first; each one that gets wings is extended in
                    // place.
                    foreach (List<Card> cards in cardResults.OrderByDescending(cards => cards.Count))
                    {
                        // The number of distinct body values is the number of triples, which is
                        // also the number of wings needed.
                        List<int> cardVals = cards.Select(Card => Card.CardValue).Distinct().ToList();
                        List<Card> remainCards = new List<Card>();
                        for (int j = 0; j < orderedGroup.Count; j++)
                        {
                            // One card from each value outside the body, in ascending order, so
                            // the lowest values become the wings.
                            Card cardTmp = orderedGroup[j].ElementAt(0);
                            if (!cardVals.Contains(cardTmp.CardValue))
                            {
                                remainCards.Add(cardTmp);
                            }
                        }
                        // The 14 and the 15 together are refused as wings by IsPlaneWithWingsSingle.
                        if (remainCards.Count >= cardVals.Count && remainCards.Take(cardVals.Count).Count(card => card.CardValue > 13) < 2)
                        {
                            // Appends the lowest wing values. For a body 5,5,5,6,6,6 and remaining
                            // 3 and 9 the result is eight cards.
                            for (int j = 0; j < cardVals.Count; j++)
                            {
                                cards.Add(remainCards[j]);
                            }
                            planeResults.Add(cards);
                        }
                    }
                    if (planeResults.Count > 0)
                    {
                        // The longest completed plane is returned; a body without enough wings
                        // adds nothing.
                        return planeResults.OrderByDescending(cards => cards.Count).ElementAt(0);
                    }
                }
            }
            return null;
        }
        public static List<Card> GetMaxLength_PlaneWithDouble(List<IGrouping<int, Card>> orderedGroup)
        {
            if (orderedGroup.Count >= 4)
            {
                List<List<Card>> cardResults = new List<List<Card>>();
                for (int i = 0; i <= orderedGroup.Count - 2; i++)
                {
                    List<Card> singleResult = new List<Card>();
                    if (orderedGroup[i].Count() > 2)
                    {
                        Card firstCard = orderedGroup[i].ElementAt(0);
                        singleResult.Add(firstCard);
                        singleResult.Add(orderedGroup[i].ElementAt(1));
                        singleResult.Add(orderedGroup[i].ElementAt(2));
                        for (int j = i + 1; j < orderedGroup.Count; j++)
                        {
                            Card card = orderedGroup[j].ElementAt(0);
                            if (orderedGroup[j].Count() <= 2 || card.CardValue > 12 || card.CardValue - firstCard.CardValue != j - i)
                            {
                                break;
                            }
                            singleResult.Add(card);
                            singleResult.Add(orderedGroup[j].ElementAt(1));
                            singleResult.Add(orderedGroup[j].ElementAt(2));
                        }

                        if (singleResult.Count >= 6 && singleResult.Count % 3 == 0)
                        {
                            cardResults.Add(singleResult);
                        }
                    }

                }
                if (cardResults.Count > 0)
                {
                    List<List<Card>> planeResults = new List<List<Card>>();
                    foreach (List<Card> cards in cardResults.OrderByDescending(cards => cards.Count))
                    {
                        List<int> cardVals = cards.Select(Card => Card.CardValue).Distinct().ToList();
                        List<Card> remainCards = new List<Card>();
                        for (int j = 0; j < orderedGroup.Count; j++)
                        {
                            Card cardTmp = orderedGroup[j].ElementAt(0);
                            // Only values outside the body with two or more cards give wing pairs,
                            // two cards each.
                            if (!cardVals.Contains(cardTmp.CardValue) && orderedGroup[j].Count() > 1)
                            {
                                remainCards.Add(cardTmp);
                                remainCards.Add(orderedGroup[j].ElementAt(1));
                            }
                        }
                        // Each triple needs one pair, so the number of pair cards halved must
                        // reach the number of triples.
                        if (remainCards.Count / 2 >= cardVals.Count)
                        {
                            // The lowest pairs are added, two cards per triple.
                            for (int j = 0; j < cardVals.Count * 2; j++)
                            {
                                cards.Add(remainCards[j]);
                            }
                            planeResults.Add(cards);
                        }
                    }
                    if (planeResults.Count > 0)
                    {
                        return planeResults.OrderByDescending(cards => cards.Count).ElementAt(0);
                    }
                }
            }
            return null;
        }
        public static List<Card> GetMaxLength_QuarticSingleSingle(List<IGrouping<int, Card>> orderedGroup)
        {
            // A four with two kickers needs at least two values.
            if (orderedGroup.Count < 2)
            {
                return null;
            }
            // With only two values, the kickers must be two cards from the other value. For
            // 8,8,8,8,3,3 the result is six cards.
            if (orderedGroup.Count == 2)
            {
                foreach (IGrouping<int, Card> group in orderedGroup)
                {
                    if (group.Count() > 3)
                    {
                        //确保炸弹满足
                        List<Card> satisfyResult = new List<Card> { group.ElementAt(0), group.ElementAt(1), group.ElementAt(2), group.ElementAt(3) };
                        List<Card> addGroup = new List<Card>();
                        foreach (IGrouping<int, Card> group2 in orderedGroup)
                        {
                            if (group2.ElementAt(0).CardValue != group.ElementAt(0).CardValue && group2.Count() >= 2)
                            {
                                addGroup.Add(group2.ElementAt(0));
                                addGroup.Add(group2.ElementAt(1));
                            }
                        }
                        // The other value must hold at least two cards; otherwise this branch
                        // returns null.
                        if (addGroup.Count > 1)
                        {
                            satisfyResult.Add(addGroup[0]);
                            satisfyResult.Add(addGroup[1]);
                            return satisfyResult;
                        }
                    }

                }
                return null;
            }
            // With three or more values, the kickers are the first cards of the two lowest other
            // values.
            foreach (IGrouping<int, Card> group in orderedGroup)
            {
                if (group.Count() > 3)
                {
                    //确保炸弹满足
                    List<Card> satisfyResult = new List<Card> { group.ElementAt(0), group.ElementAt(1), group.ElementAt(2), group.ElementAt(3) };
                    List<Card> addGroup = new List<Card>();
                    foreach (IGrouping<int, Card> group2 in orderedGroup)
                    {
                        if (group2.ElementAt(0).CardValue != group.ElementAt(0).CardValue)
                        {
                            addGroup.Add(group2.ElementAt(0));
                        }

                    }
                    // The 14 and the 15 together are refused as kickers, as in IsQuarticWithSingleSingle.
                    if (addGroup.Count > 1 && addGroup[0].CardValue + addGroup[1].CardValue < 29)
                    {
                        // The lowest four is used with the two lowest other values, six cards in
                        // all.
                        satisfyResult.Add(addGroup[0]);
                        satisfyResult.Add(addGroup[1]);
                        return satisfyResult;
                    }


                }

            }
            return null;



        }
        public static List<Card> GetMaxLength_QuarticTwoPairs(List<IGrouping<int, Card>> orderedGroup)
        {
            // A four with two pairs needs three distinct values.
            if (orderedGroup.Count < 3)
            {
                return null;
            }
            foreach (IGrouping<int, Card> group in orderedGroup)
            {
                if (group.Count() > 3)
                {
                    //确保炸弹满足
                    List<Card> satisfyResult = new List<Card> { group.ElementAt(0), group.ElementAt(1), group.ElementAt(2), group.ElementAt(3) };
                    List<Card> addGroup = new List<Card>();
                    foreach (IGrouping<int, Card> group2 in orderedGroup)
                    {
                        // Pair sources are other values with two or more cards, in ascending
                        // order.
                        if (group2.ElementAt(0).CardValue != group.ElementAt(0).CardValue && group2.Count() >= 2)
                        {
                            addGroup.Add(group2.ElementAt(0));
                            addGroup.Add(group2.ElementAt(1));
                        }

                    }
                    // Four cards collected means two pair sources, so the two lowest pairs go with
                    // the lowest four.
                    if (addGroup.Count >= 4)
                    {
                        satisfyResult.Add(addGroup[0]);
                        satisfyResult.Add(addGroup[1]);
                        satisfyResult.Add(addGroup[2]);
                        satisfyResult.Add(addGroup[3]);
                        return satisfyResult;
                    }

                }
            }
            return null;
        }
        public static List<Card> GetMaxLength_BOMB(List<IGrouping<int, Card>> orderedGroup)
        {
            // The lowest four of a value is preferred over the 14 and 15 pair.
            foreach (IGrouping<int, Card> group in orderedGroup)
            {
                if (group.Count() > 3)
                {
                    return new List<Card> { group.ElementAt(0), group.ElementAt(1), group.ElementAt(2), group.ElementAt(3) };
                }

            }
            //王炸的情况
            List<Card> tmp = new List<Card>();
            foreach (IGrouping<int, Card> group in orderedGroup)
            {
                Card cardOne = group.ElementAt(0);
                // The 14 and 15 are collected only when each is held exactly once.
                if (group.Count() == 1)
                {
                    if (cardOne.CardValue == 15 || cardOne.CardValue == 14)
                    {
                        tmp.Add(cardOne);

                    }
                }
            }
            // Both must be present to count as a bomb; a single 14 or 15 gives null.
            if (tmp.Count == 2)
                return tmp;
            return null;
        }


    }
}
