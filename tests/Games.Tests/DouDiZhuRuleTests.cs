/*
 * xUnit tests for the card rules: C builds a list of Card objects from a space-separated face
 * string, and Show turns any result back into a value-sorted face string, so expectations are
 * plain text. For both DDZ3ClientRule and DDZ4ClientRule, the theories check hand type with count
 * and compare key, IsFormerBigger, hints that beat the last hand, and the longest playable hand.
 * DDZ4 also checks bomb flags, reported bombs and IsStraight. Hint theories re-check each hint
 * with the same rule's IsFormerBigger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CardLib;
using Xunit;

namespace Games.Tests
{
    public class DouDiZhuRuleTests
    {
        // Faces by CardValue 1..15 ("X" small joker, "D" big joker).
        static readonly string[] Faces = { "", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K", "A", "2", "X", "D" };

        // Builds cards by ID as a caller would: value v of suit s is ID (s - 1) * 13 + v; jokers are 53 and 54.
        // Repeated faces take the next suit (and repeat IDs past four, as a second deck does).
        static List<Card> C(string faces)
        {
            // seen holds, per face value, how many earlier copies there were; the first copy
            // stores 0.
            var seen = new Dictionary<int, int>();
            var cards = new List<Card>();
            foreach (string f in faces.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                int v = Array.IndexOf(Faces, f);
                // Example: "5 5 5 5 5" has v = 3 and seen 0 to 4, giving IDs 3, 16, 29, 42, then 3
                // again because 4 % 4 wraps to the first suit.
                seen[v] = seen.TryGetValue(v, out int n) ? n + 1 : 0;
                // Jokers skip the suit step, so "X X D D" becomes IDs 53, 53, 54, 54.
                cards.Add(new Card(v == 14 ? 53 : v == 15 ? 54 : (seen[v] % 4) * 13 + v));
            }
            return cards;
        }

        /// <summary>
        /// Sorting by CardValue makes the row text independent of card order, which is why DDZ4's
        /// "2 3 4 5 6" reads "3 4 5 6 2": 2 has value 13. A null list stays null.
        /// </summary>
        static string Show(IEnumerable<Card> cards) =>
            cards == null ? null : string.Join(" ", cards.OrderBy(c => c.CardValue).Select(c => Faces[c.CardValue]));

        /// <summary>
        /// Worked IDs: 22 = 13 + 9 is the second suit's "J", 47 = 39 + 8 is the fourth suit's "10",
        /// and 55, past both jokers, expects value 0 and CardDesc.NONE.
        /// </summary>
        [Theory]
        [InlineData(1, 1, CardDesc.Diamond, "Diamond_3")]
        [InlineData(13, 13, CardDesc.Diamond, "Diamond_2")]
        [InlineData(22, 9, CardDesc.Clue, "Clue_J")]
        [InlineData(47, 8, CardDesc.Spade, "Spade_10")]
        [InlineData(53, 14, CardDesc.SmallJoker, "SmallJoker")]
        [InlineData(54, 15, CardDesc.BigJoker, "BigJoker")]
        [InlineData(55, 0, CardDesc.NONE, "EmptyCard")]
        public void Card_FromId_GivesValueSuitAndLabel(int id, int value, CardDesc desc, string label)
        {
            var card = new Card(id);
            Assert.Equal((value, desc, label), (card.CardValue, card.Desc, card.ToString()));
            Assert.Equal(id >= 53 && id <= 54, card.IsJoker());
        }

        // ---------- DDZ3ClientRule ----------

        [Theory]
        [InlineData("5", OneHandType.HT_SINGLE, 3)]
        [InlineData("9 9", OneHandType.HT_DOUBLE, 7)]
        [InlineData("K K K", OneHandType.HT_TRIPLE, 11)]
        [InlineData("3 7 7 7", OneHandType.HT_TRIPLE_WITH_SINGLE, 5)]
        [InlineData("3 3 7 7 7", OneHandType.HT_TRIPLE_WITH_DOUBLE, 5)]
        [InlineData("7 3 5 4 6", OneHandType.HT_STRAIGHT, 5)]
        [InlineData("10 J Q K A", OneHandType.HT_STRAIGHT, 12)]
        [InlineData("3 3 4 4 5 5", OneHandType.HT_DOUBLE_STRAIGHT, 3)]
        [InlineData("5 5 5 6 6 6", OneHandType.HT_TRIPLE_STRAIGHT, 4)]
        [InlineData("5 5 5 6 6 6 3 9", OneHandType.HT_PLANE_WINGS_SINGLE, 4)]
        [InlineData("5 5 5 6 6 6 3 3 9 9", OneHandType.HT_PLANE_WINGS_DOUBLE, 4)]
        [InlineData("8 8 8 8 3 4", OneHandType.HT_QUARTIC_SINGLE_SINGLE, 6)]
        [InlineData("8 8 8 8 3 3 4 4", OneHandType.HT_QUARTIC_TWOPAIRS, 6)]
        [InlineData("8 8 8 8", OneHandType.HT_BOMB, 6)]
        [InlineData("X D", OneHandType.HT_BOMB, 15)]
        [InlineData("", OneHandType.HT_NONE, 0)]
        [InlineData("3 4", OneHandType.HT_NONE, 0)]
        [InlineData("3 4 5 6", OneHandType.HT_NONE, 0)]
        [InlineData("J Q K A 2", OneHandType.HT_NONE, 0)]
        [InlineData("3 3 4 4", OneHandType.HT_NONE, 0)]
        [InlineData("8 8 8 8 3 3", OneHandType.HT_NONE, 0)]
        [InlineData("8 8 8 8 X D", OneHandType.HT_NONE, 0)]
        [InlineData("5 5 5 7 7 7 3 9", OneHandType.HT_NONE, 0)]
        [InlineData("5 5 5 6 6 6 X D", OneHandType.HT_NONE, 0)]
        public void DDZ3_GetOneHandCardInfo_RecognisesHandTypes(string hand, OneHandType type, int key)
        {
            // In these rows the key is the top value of the main part: "7 3 5 4 6" keys on 7
            // (value 5), "3 7 7 7" on the triple rather than the kicker, and "3 3 4 4 5 5" on 5
            // (value 3).
            var info = DDZ3ClientRule.GetOneHandCardInfo(C(hand));
            // CardsCount must match the input even for HT_NONE rows such as "J Q K A 2", a run
            // through 2, or "5 5 5 6 6 6 X D", a plane with joker wings.
            Assert.Equal((type, C(hand).Count), (info.Type, info.CardsCount));
            if (type != OneHandType.HT_NONE)
            {
                Assert.Equal(key, info.CompareKey);
            }
        }

        /// <summary>
        /// Rows expect a different type or length to lose ("3 3" against "4"), four of a kind to
        /// beat a pair, the joker pair to beat "2 2 2 2", and any single to beat the empty hand.
        /// </summary>
        [Theory]
        [InlineData("9", "8", true)]
        [InlineData("8", "8", false)]
        [InlineData("4 5 6 7 8", "3 4 5 6 7", true)]
        [InlineData("4 5 6 7 8 9", "3 4 5 6 7", false)]
        [InlineData("3 3", "4", false)]
        [InlineData("3 3 3 3", "2 2", true)]
        [InlineData("2 2", "3 3 3 3", false)]
        [InlineData("X D", "2 2 2 2", true)]
        [InlineData("2 2 2 2", "X D", false)]
        [InlineData("3", "", true)]
        public void DDZ3_IsFormerBigger(string a, string b, bool bigger)
        {
            Assert.Equal(bigger, DDZ3ClientRule.IsFormerBigger(DDZ3ClientRule.GetOneHandCardInfo(C(a)), DDZ3ClientRule.GetOneHandCardInfo(C(b))));
        }

        /// <summary>
        /// Expected hints appear in the rule's order: against "5", "3 6 7 7 X D" offers 6, then 7
        /// once, then the joker pair. Against a single-wing plane, "7 7 7 8 8 8 X D" yields only "X
        /// D". An empty last hand expects none.
        /// </summary>
        [Theory]
        [InlineData("5", "3 6 7 7 X D", "6|7|X D")]
        [InlineData("5 5", "4 4 6 6 6 7 7 8 8 8 8", "7 7|6 6|8 8 8 8")]
        [InlineData("3 3 3", "4 4 4 5 5 5 5", "4 4 4|5 5 5 5")]
        [InlineData("3 3 3 4", "6 6 6 7 X D", "6 6 6 7|X D")]
        [InlineData("3 3 3 4 4", "6 6 6 7 7 9", "6 6 6 7 7")]
        [InlineData("3 4 5 6 7", "4 5 6 7 8 9", "4 5 6 7 8|5 6 7 8 9")]
        [InlineData("3 3 4 4 5 5", "4 4 5 5 6 6 7", "4 4 5 5 6 6")]
        [InlineData("3 3 3 4 4 4", "5 5 5 6 6 6", "5 5 5 6 6 6")]
        [InlineData("3 3 3 4 4 4 5 6", "7 7 7 8 8 8 3 9", "3 7 7 7 8 8 8 9")]
        [InlineData("3 3 3 4 4 4 5 6", "7 7 7 8 8 8 X D", "X D")]
        [InlineData("3 3 3 4 4 4 5 5 6 6", "7 7 7 8 8 8 3 3 9 9", "3 3 7 7 7 8 8 8 9 9")]
        [InlineData("3 3 3 4 4 4 5 5 5 6 7 8", "7 7 7 8 8 8 9 9 9 3 4 J K", "3 4 7 7 7 8 8 8 9 9 9 J|3 7 7 7 8 8 8 9 9 9 J K|4 7 7 7 8 8 8 9 9 9 J K")]
        [InlineData("3 3 3 4 4 4 5 5 5 6 6 7 7 8 8", "7 7 7 8 8 8 9 9 9 3 3 4 4 J J", "3 3 4 4 7 7 7 8 8 8 9 9 9 J J")]
        [InlineData("3 3 3 3 4 5", "6 6 6 6 7 8", "6 6 6 6 7 8|6 6 6 6")]
        [InlineData("3 3 3 3 4 4 5 5", "6 6 6 6 7 7 8 8", "6 6 6 6 7 7 8 8|6 6 6 6")]
        [InlineData("5 5 5 5", "4 4 4 4 6 6 6 6 X D", "6 6 6 6|X D")]
        [InlineData("X D", "2 2 2 2", "")]
        [InlineData("2", "3 4 5", "")]
        [InlineData("", "3", "")]
        public void DDZ3_GetHintCards_OffersHandsThatBeatTheLast(string last, string hand, string hints)
        {
            var lastInfo = DDZ3ClientRule.GetOneHandCardInfo(C(last));
            var result = DDZ3ClientRule.GetHintCards(lastInfo, C(hand));
            Assert.Equal(hints, string.Join("|", result.Select(Show)));
            Assert.All(result, h => Assert.True(DDZ3ClientRule.IsFormerBigger(DDZ3ClientRule.GetOneHandCardInfo(h), lastInfo)));
        }

        /// <summary>
        /// Expected suggestions favour length: the run 3 to 7 over two 9s, all of "8 8 8 8 3 5" as
        /// four with two singles, but "8 8 8 8 5" cut to the bomb; an empty hand expects null.
        /// </summary>
        [Theory]
        [InlineData("5", "5")]
        [InlineData("9 3 4 5 6 7 9", "3 4 5 6 7")]
        [InlineData("3 3 4 4 5 5 9", "3 3 4 4 5 5")]
        [InlineData("6 6 6 7 7", "6 6 6 7 7")]
        [InlineData("8 8 8 8 5", "8 8 8 8")]
        [InlineData("3 3 3 4 4 4 5 9", "3 3 3 4 4 4 5 9")]
        [InlineData("3 3 3 4 4 4 5 5 9 9", "3 3 3 4 4 4 5 5 9 9")]
        [InlineData("8 8 8 8 3 5", "3 5 8 8 8 8")]
        [InlineData("8 8 8 8 3 3 5 5", "3 3 5 5 8 8 8 8")]
        [InlineData("3 3 3 4 4 4 X D", "3 3 3 4 4 4")]
        [InlineData("3 3 3 3 X D", "3 3 3 3")]
        [InlineData("", null)]
        public void DDZ3_GetMaxLengthAvailableCards(string hand, string expected)
        {
            List<Card> suggestion = DDZ3ClientRule.GetMaxLengthAvailableCards(C(hand));
            Assert.Equal(expected, Show(suggestion));
            if (suggestion != null) Assert.NotEqual(OneHandType.HT_NONE, DDZ3ClientRule.GetOneHandCardInfo(suggestion).Type);
        }

        // ---------- DDZ4ClientRule ----------

        [Theory]
        [InlineData("5", OneHandType.HT_SINGLE, 3)]
        [InlineData("9 9", OneHandType.HT_DOUBLE, 7)]
        [InlineData("K K K", OneHandType.HT_TRIPLE, 11)]
        [InlineData("3 3 7 7 7", OneHandType.HT_TRIPLE_WITH_DOUBLE, 5)]
        [InlineData("7 3 5 4 6", OneHandType.HT_STRAIGHT, 5)]
        [InlineData("10 J Q K A", OneHandType.HT_STRAIGHT, 12)]
        [InlineData("2 3 4 5 6", OneHandType.HT_STRAIGHT, 4)]
        [InlineData("A 2 3 4 5", OneHandType.HT_STRAIGHT, 3)]
        [InlineData("3 3 4 4 5 5", OneHandType.HT_DOUBLE_STRAIGHT, 3)]
        [InlineData("5 5 5 6 6 6", OneHandType.HT_TRIPLE_STRAIGHT, 4)]
        [InlineData("A A A 2 2 2", OneHandType.HT_TRIPLE_STRAIGHT, 0)]
        [InlineData("5 5 5 6 6 6 3 3 4 4", OneHandType.HT_PLANE_WINGS_DOUBLE, 4)]
        [InlineData("8 8 8 8", OneHandType.HT_BOMB, 6)]
        [InlineData("8 8 8 8 8", OneHandType.HT_BOMB, 6)]
        [InlineData("8 8 8 8 8 8", OneHandType.HT_BOMB, 6)]
        [InlineData("X X D D", OneHandType.HT_BOMB, 15)]
        [InlineData("X D", OneHandType.HT_NONE, 0)]
        [InlineData("3 7 7 7", OneHandType.HT_NONE, 0)]
        [InlineData("8 8 8 8 3 4", OneHandType.HT_NONE, 0)]
        [InlineData("J Q K A 2", OneHandType.HT_NONE, 0)]
        [InlineData("5 5 5 6 6 6 3 3 9 9", OneHandType.HT_NONE, 0)]
        public void DDZ4_GetOneHandCardInfo_RecognisesHandTypes(string hand, OneHandType type, int key)
        {
            // DDZ4 rows let runs pass through 2 ("2 3 4 5 6" keys 4, "A 2 3 4 5" keys 3), count
            // four, five or six of a face as a bomb keyed by that face, and key "X X D D" as 15.
            var info = DDZ4ClientRule.GetOneHandCardInfo(C(hand));
            // Rows rejected here but accepted by DDZ3 include "X D", "3 7 7 7" and "8 8 8 8 3 4";
            // CardsCount must still match the input.
            Assert.Equal((type, C(hand).Count), (info.Type, info.CardsCount));
            if (type != OneHandType.HT_NONE)
            {
                Assert.Equal(key, info.CompareKey);
            }
        }

        /// <summary>
        /// Rows expect a bomb to beat a single, five 3s to beat four 2s, four 4s to beat four 3s,
        /// and "X X D D" to beat six 3s.
        /// </summary>
        [Theory]
        [InlineData("9", "8", true)]
        [InlineData("8", "8", false)]
        [InlineData("4 5 6 7 8 9", "3 4 5 6 7", false)]
        [InlineData("3 3", "4", false)]
        [InlineData("3 3 3 3", "9", true)]
        [InlineData("4 4 4 4", "3 3 3 3", true)]
        [InlineData("3 3 3 3 3", "2 2 2 2", true)]
        [InlineData("2 2 2 2", "3 3 3 3 3", false)]
        [InlineData("X X D D", "3 3 3 3 3 3", true)]
        [InlineData("3 3 3 3 3 3", "X X D D", false)]
        [InlineData("3", "", true)]
        public void DDZ4_IsFormerBigger(string a, string b, bool bigger)
        {
            Assert.Equal(bigger, DDZ4ClientRule.IsFormerBigger(DDZ4ClientRule.GetOneHandCardInfo(C(a)), DDZ4ClientRule.GetOneHandCardInfo(C(b))));
        }

        // Hints are "|"-separated; a leading "*" marks a hint flagged IsBomb.
        [Theory]
        [InlineData("5", "6 7 7 8 8 8 8", true, "6|7|*8 8 8 8")]
        [InlineData("5", "6 7 7 8 8 8 8", false, "6|7|8")]
        [InlineData("5 5", "6 6 X X D D", true, "6 6|*X X D D")]
        [InlineData("3 3 3 4 4", "6 6 6 7 7 8 8 8 8", true, "6 6 6 7 7|*8 8 8 8")]
        [InlineData("3 3 3 4 4", "6 6 6 7 7 8 8 8 8", false, "6 6 6 7 7|6 6 6 8 8|6 6 8 8 8|7 7 8 8 8")]
        [InlineData("3 4 5 6 7", "4 5 6 7 8 9", true, "4 5 6 7 8|5 6 7 8 9")]
        [InlineData("3 3 4 4 5 5", "4 4 5 5 6 6", true, "4 4 5 5 6 6")]
        [InlineData("3 3 3 4 4 4 5 5 6 6", "7 7 7 8 8 8 9 9 10 10", true, "7 7 7 8 8 8 9 9 10 10")]
        [InlineData("3 3 3 4 4 4 5 5 6 6", "7 7 7 8 8 8 9 9 10 10 J J", true, "7 7 7 8 8 8 10 10 J J|7 7 7 8 8 8 9 9 10 10")]
        [InlineData("5 5 5 5", "4 4 4 4 4 6 6 6 6 X X D D", true, "*6 6 6 6|*4 4 4 4 4|*X X D D")]
        [InlineData("5 5 5 5", "6 6 6 6", false, "")]
        [InlineData("X X D D", "2 2 2 2 2 2 2 2", true, "")]
        [InlineData("2", "3 4", true, "")]
        [InlineData("", "3", true, "")]
        public void DDZ4_GetHintCards_OffersHandsThatBeatTheLast(string last, string hand, bool bombs, string hints)
        {
            // Bombs come in rising strength: against four 5s, "*6 6 6 6|*4 4 4 4 4|*X X D D". With
            // bombs false, four 6s against four 5s expect nothing.
            var lastInfo = DDZ4ClientRule.GetOneHandCardInfo(C(last));
            var result = DDZ4ClientRule.GetHintCards(lastInfo, C(hand), bombs);
            // With bombs false, a four is split: against "5" the 8 comes as a single, and against
            // a triple with pair the 8s fill triples and pairs. With bombs true they appear only
            // whole, starred.
            Assert.Equal(hints, string.Join("|", result.Select(h => (h.IsBomb ? "*" : "") + Show(h.HintCards))));
            Assert.All(result, h => Assert.True(DDZ4ClientRule.IsFormerBigger(DDZ4ClientRule.GetOneHandCardInfo(h.HintCards), lastInfo)));
        }

        /// <summary>
        /// A reported set is offered only when it is a bomb that beats the last hand; "8 8 8" and
        /// an empty last hand expect none.
        /// </summary>
        [Theory]
        [InlineData("9", "8 8 8 8", true)]
        [InlineData("9", "8 8 8", false)]
        [InlineData("", "8 8 8 8", false)]
        [InlineData("5 5 5 5", "6 6 6 6", true)]
        [InlineData("5 5 5 5", "4 4 4 4", false)]
        [InlineData("5 5 5 5", "3 3 3 3 3", true)]
        [InlineData("5 5 5 5 5", "X X D D", true)]
        [InlineData("X X D D", "2 2 2 2 2 2 2 2", false)]
        public void DDZ4_GetHintFromReportCards_OffersABeatingReportedBomb(string last, string report, bool offered)
        {
            var reported = C(report);
            var result = DDZ4ClientRule.GetHintFromReportCards(DDZ4ClientRule.GetOneHandCardInfo(C(last)), reported);
            Assert.Equal(offered ? 1 : 0, result.Count);
            // == on two lists compares references, so the hint must carry the reported list object
            // itself.
            Assert.All(result, h => Assert.True(h.IsBomb && h.HintCards == reported));
        }

        [Fact]
        public void DDZ4_GentAllReportInfos_ListsEachReportWithItsIndexes()
        {
            // Four jokers, eight 5s, seven 9s, three 6s and six 2s; C repeats IDs past four copies
            // of a face.
            var hand = C("X X D D 5 5 5 5 5 5 5 5 9 9 9 9 9 9 9 6 6 6 2 2 2 2 2 2");
            var infos = DDZ4ClientRule.GentAllReportInfos(hand);
            // Each info shows as key x count joined by "+", then its IdxList, then ":single" when
            // IsSingleReport is set.
            var shown = infos.Select(r => string.Join("+", r.ReportCardDic.Select(p => p.Key + "x" + p.Value))
                + ":" + string.Join(",", r.IdxList) + (r.IsSingleReport ? ":single" : ""));
            // Index order: (15,4), (7,7), (3,8), (3,7).
            Assert.Equal(new[] { "15x4:0:single", "7x7:1:single", "3x7:3:single", "15x4+7x7:0,1", "15x4+3x7:0,3",
                "7x7+3x7:1,3", "3x8:2" }, shown);
            Assert.Empty(DDZ4ClientRule.GentAllReportInfos(C("X D 5 5 5 5 5 5")));
        }

        /// <summary>
        /// Expected: runs may wrap from 13 to 1 ("12 13 1 2 3" keys 3), the two keys "12 13" count,
        /// and a doubled 12 over a full cycle keys 12, but "9 10 11 12 13" and anything with 14 are
        /// not runs.
        /// </summary>
        [Theory]
        [InlineData("1 2 3 4 5", true, 5)]
        [InlineData("8 9 10 11 12", true, 12)]
        [InlineData("13 1 2 3 4", true, 4)]
        [InlineData("12 13 1 2 3", true, 3)]
        [InlineData("12 13", true, 13)]
        [InlineData("12:2 13 1 2 3 4 5 6 7 8 9 10 11", true, 12)]
        [InlineData("9 10 11 12 13", false, 0)]
        [InlineData("1 2 3 5 6", false, 0)]
        [InlineData("1:2 2 3", false, 0)]
        [InlineData("14 1 2 3 4", false, 0)]
        [InlineData("5", false, 0)]
        public void DDZ4_IsStraight(string keys, bool straight, int key)
        {
            // "12:2" parses as key 12 with count 2; a bare key has count 1.
            var dic = keys.Split(' ').Select(k => k.Split(':'))
                .Select(p => new KeyValuePair<int, int>(int.Parse(p[0]), p.Length > 1 ? int.Parse(p[1]) : 1)).ToList();
            var result = DDZ4ClientRule.IsStraight(dic);
            Assert.Equal((straight, key), (result.IsStraight, result.KeyValue));
        }

        /// <summary>
        /// Expected longest hands keep "A A A 2 2 2" whole, take the bomb "8 8 8 8 8" without the
        /// 5s, and drop the 3 after "X X D D".
        /// </summary>
        [Theory]
        [InlineData("9 3 4 5 6 7 9", "3 4 5 6 7")]
        [InlineData("2 3 4 5 6", "3 4 5 6 2")]
        [InlineData("6 6 6 7 7", "6 6 6 7 7")]
        [InlineData("8 8 8 8 8 5 5", "8 8 8 8 8")]
        [InlineData("X X D D 3", "X X D D")]
        [InlineData("3 3 4 4 5 5 9", "3 3 4 4 5 5")]
        [InlineData("A A A 2 2 2", "A A A 2 2 2")]
        [InlineData("3 3 3 4 4 4 5 5 6 6", "3 3 3 4 4 4 5 5 6 6")]
        [InlineData("", null)]
        public void DDZ4_GetMaxLengthAvailableCards(string hand, string expected)
        {
            Assert.Equal(expected, Show(DDZ4ClientRule.GetMaxLengthAvailableCards(C(hand))));
        }
    }
}
