/*
 * Tests the GuanDan card rules and game flow. Cards are named by short text tokens and turned into
 * deck IDs by Id and Ids. Rule builds a rule object whose wild card is the heart seven, and the
 * rule tests cover sorting, reading hand types, comparing hands, and straight groups completed by
 * wild cards. The GameLogic tests deal from a fixed seed, overwrite each seat's hand with SetHands
 * so play is scripted, and play short games through PlayGame. These check turn order, finishing
 * order, level promotion, return mode at the ace, and the tribute exchange after a double win.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GuanDanLogic;
using PokerTypes.Common;
using Vulture.PokerLib;
using Vulture.PokerLib.Obsolete;
using Xunit;

namespace Games.Tests
{
    public class GuanDanTests
    {
        // Cards as "S9", "CK", "HA", "H10" (spade, club, heart); "sj"/"bj" are the jokers.
        static byte Id(string t)
        {
            // Jokers use CardPoint.Undefined. Any first letter other than S or C falls through to
            // hearts, and numeric ranks are cast directly from the parsed number to CardPoint.
            if (t == "sj") return Deck.Instance.GetCard(CardSuit.CS_SMALL_JOKER, CardPoint.Undefined).ID;
            if (t == "bj") return Deck.Instance.GetCard(CardSuit.CS_BIG_JOKER, CardPoint.Undefined).ID;
            CardSuit suit = t[0] == 'S' ? CardSuit.CS_SPADE : t[0] == 'C' ? CardSuit.CS_CLUB : CardSuit.CS_HEART;
            string r = t.Substring(1);
            CardPoint point = r == "A" ? CardPoint.CP_ACE : r == "J" ? CardPoint.CP_JACK
                : r == "Q" ? CardPoint.CP_QUEEN : r == "K" ? CardPoint.CP_KING : (CardPoint)int.Parse(r);
            return Deck.Instance.GetCard(suit, point).ID;
        }

        /// <summary>
        /// Empty entries are skipped, so "" gives an empty list. A repeated token maps to the same
        /// ID each time, which is valid because the deal uses two copies of every card.
        /// </summary>
        static CardIdList Ids(string s) =>
            new CardIdList(s.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Id));

        // The wild card (baida) is the heart of the level; here the level is 7.
        static GuanDanRule Rule() =>
            new GuanDanRule { BaidaCard = Deck.Instance.GetCard(CardSuit.CS_HEART, CardPoint.CP_7) };

        [Fact]
        public void SortByPoint_JokersThenAceDownToTwo()
        {
            var sorted = new CardIdList();
            // SortByPoint fills the list passed in. The big joker comes first, and two sorts below
            // three.
            Rule().SortByPoint(Ids("S3 bj SA S2 sj SK"), sorted);
            Assert.Equal(Ids("bj sj SA SK S3 S2"), sorted);
        }

        [Theory]
        [InlineData("S9", false, OneHandType.HT_SINGLE, CardPoint.CP_9)]
        [InlineData("S9 C9", false, OneHandType.HT_DOUBLE, CardPoint.CP_9)]
        [InlineData("S9 H7", false, OneHandType.HT_DOUBLE, CardPoint.CP_9)]
        [InlineData("sj sj", false, OneHandType.HT_DOUBLE, CardPoint.Undefined)]
        [InlineData("S9 C9 H7", false, OneHandType.HT_TRIPLE, CardPoint.CP_9)]
        [InlineData("S9 C9 H9 S4 C4", false, OneHandType.HT_TRIPLE_WITH_DOUBLE, CardPoint.CP_9)]
        [InlineData("S4 C4 H7 S9 C9", false, OneHandType.HT_TRIPLE_WITH_DOUBLE, CardPoint.CP_9)]
        [InlineData("S9 C9 H9 sj sj", false, OneHandType.HT_TRIPLE_WITH_DOUBLE, CardPoint.CP_9)]
        [InlineData("S3 C4 H7 S6 C7", false, OneHandType.HT_STRAIGHT, CardPoint.CP_7)]
        [InlineData("SA SK CQ SJ S10", false, OneHandType.HT_STRAIGHT, CardPoint.CP_ACE)]
        [InlineData("SA S2 C3 S4 S5", false, OneHandType.HT_STRAIGHT, CardPoint.CP_5)]
        [InlineData("S3 S4 S5 S6 H7", false, OneHandType.HT_SCSTRAIGHT, CardPoint.CP_7)]
        [InlineData("S3 C3 S4 C4 S5 C5", false, OneHandType.HT_DOUBLE_STRAIGHT, CardPoint.CP_5)]
        [InlineData("S3 H7 S4 C4 S5 C5", false, OneHandType.HT_DOUBLE_STRAIGHT, CardPoint.CP_5)]
        [InlineData("SQ CQ SK CK SA CA", false, OneHandType.HT_DOUBLE_STRAIGHT, CardPoint.CP_ACE)]
        [InlineData("S3 C3 H3 S4 C4 H7", false, OneHandType.HT_TRIPLE_STRAIGHT, CardPoint.CP_4)]
        // Six cards that read both ways: the flag picks pairs or triples.
        [InlineData("S3 C3 S4 C4 H7 H7", true, OneHandType.HT_DOUBLE_STRAIGHT, CardPoint.CP_5)]
        [InlineData("S3 C3 S4 C4 H7 H7", false, OneHandType.HT_TRIPLE_STRAIGHT, CardPoint.CP_4)]
        [InlineData("S9 C9 H9 H7", false, OneHandType.HT_BOMB, CardPoint.CP_9)]
        [InlineData("S9 C9 H9 S9 C9 H9 H7 H7", false, OneHandType.HT_BOMB, CardPoint.CP_9)]
        [InlineData("sj sj bj bj", false, OneHandType.HT_ROCKET, CardPoint.Undefined)]
        // Not a hand (HT_NONE stands for null): mixed points, joker with wild, gap, two jokers.
        [InlineData("S9 C4", false, OneHandType.HT_NONE, CardPoint.Undefined)]
        [InlineData("sj H7", false, OneHandType.HT_NONE, CardPoint.Undefined)]
        [InlineData("S3 C4 S5 S6 S9", false, OneHandType.HT_NONE, CardPoint.Undefined)]
        [InlineData("sj bj", false, OneHandType.HT_NONE, CardPoint.Undefined)]
        public void GetOneHandCard_ReadsHandTypeAndKey(string cards, bool doubleStraight, OneHandType type, CardPoint key)
        {
            // The flag matters only for six cards that fit both a double and a triple straight.
            // The key point is the top of a straight (5 for A-2-3-4-5, ace for 10 to A), the
            // shared point for sets, and Undefined for joker pairs and the rocket. The card count
            // includes any wild cards.
            GuanDanOneHandCard hand = Rule().GetOneHandCard(Ids(cards), doubleStraight);
            if (type == OneHandType.HT_NONE)
            {
                Assert.Null(hand);
                return;
            }
            Assert.Equal(type, hand.GetOneHandType());
            Assert.Equal(key, hand.KeyCard.Point);
            Assert.Equal(cards.Split(' ').Length, hand.CardCount);
        }

        [Theory]
        [InlineData("S9 C9", "S5 C5", 1)]
        [InlineData("S7", "SA", 1)]                               // level card ranks above the ace
        [InlineData("sj", "S7", 1)]
        [InlineData("SA SK CQ SJ S10", "SA S2 C3 S4 S5", 1)]      // high ace over low ace
        [InlineData("S3 C3 H3 S3 C3", "SA CA HA SA", 1)]          // more cards wins
        [InlineData("SA CA HA SA", "S9 C9 H9 S9", 1)]
        [InlineData("S7 C7 S7 C7", "SA CA HA SA", 1)]             // level bomb over aces
        [InlineData("S9 C9 H9 S9", "SA CA", 1)]
        [InlineData("SA CA", "S9 C9 H9 S9", -1)]
        [InlineData("S3 S4 S5 S6 H7", "S3 C3 H3 S3 C3", 1)]       // straight flush over 5-card bomb
        [InlineData("S3 C3 H3 S3 C3", "S3 S4 S5 S6 H7", -1)]
        [InlineData("S3 S4 S5 S6 H7", "S9 C9 H9 S9 C9 H9", -1)]   // loses to 6-card bomb
        [InlineData("S9 C9 H9 S9 C9 H9", "S3 S4 S5 S6 H7", 1)]
        [InlineData("sj sj bj bj", "S9 C9 H9 S9 C9 H9 H7 H7", 1)]
        [InlineData("S9 C9 H9 S9 C9 H9 H7 H7", "sj sj bj bj", -1)]
        public void Compare_OrdersHands(string first, string second, int sign)
        {
            GuanDanRule rule = Rule();
            // Only the sign of Compare matters: positive when the first hand beats the second. For
            // example, a five-card bomb of threes beats four aces, and a six-card bomb beats a
            // straight flush.
            Assert.Equal(sign, Math.Sign(rule.Compare(rule.GetOneHandCard(Ids(first), false),
                                                      rule.GetOneHandCard(Ids(second), false))));
        }

        // Reaches the protected straight-group check as a hand type would, on the cards left
        // after the wild cards (level 7) are taken out.
        class GroupProbe : GuanDanOneHandCard
        {
            public bool Straight(string cards, int iSkip)
            {
                // BaidaCard must be set before RemoveBDCards so the heart seven is recognised as
                // wild. In the data, iSkip is 2 for runs of pairs and 3 for runs of triples; the
                // out value is discarded.
                BaidaCard = Deck.Instance.GetCard(CardSuit.CS_HEART, CardPoint.CP_7);
                RemoveBDCards(Ids(cards));
                return CheckCardGroupStraight(_cardsWithoutBaida, iSkip, out _);
            }
        }

        [Theory]
        [InlineData("S5 C5 S4 C4 S3 H7", 2, true)]   // the wild card completes the last pair
        [InlineData("S5 C5 S4 C4 H4 H7", 3, true)]   // ... or the first triple
        [InlineData("S6 C6 S4 C4 S3 C3", 2, false)]  // a gap with no wild card
        public void CheckCardGroupStraight_WildCardsFillTheGroups(string cards, int iSkip, bool straight)
        {
            // In the last row, the fives are missing between the fours and the sixes, and no wild
            // card is left to stand in for them.
            Assert.Equal(straight, new GroupProbe().Straight(cards, iSkip));
        }

        // ---- GameLogic ----

        // A null preset deals with DealCards(seed); otherwise the mark owner is given the preset cards.
        static GameLogic Dealt(string preset = null)
        {
            // FinishLevel 14 is the ace level that the promotion tests reach. The seed is always
            // 7, so two calls deal identical hands.
            var g = new GameLogic { FinishLevel = 14 };
            if (preset == null)
                g.DealCards(7);
            else
                g.DealCards(7, Ids(preset));
            return g;
        }

        // Hands by seat relative to the current player.
        static int SetHands(GameLogic g, int lead, params string[] hands)
        {
            // Seat (lead + r) % 4 gets hands[r], so hands[0] is the lead's hand and hands[2] its
            // partner's. Returning lead lets callers do their seat arithmetic from it.
            for (int r = 0; r < 4; ++r)
                g.SetPlayerCards((lead + r) % 4, Ids(hands[r]));
            return lead;
        }

        // The leader goes out first; rate 3: partner second; 2: partner third; 1: partner last.
        static int PlayGame(GameLogic g, int rate)
        {
            // Each seat holds one card, so one play empties a hand, and an empty HandOut is a
            // pass. For rate 3, the next seat passes and the partner's S7 beats S3. For rate 2, S4
            // is played, then S7. For rate 1, the partner passes and S6 goes out third.
            int lead = SetHands(g, g.CurrentPlayer, "S3", "S4", "S7", "S6");
            Assert.True(g.HandOut(Ids("S3")));
            Assert.True(g.HandOut(Ids(rate == 3 ? "" : "S4")));
            Assert.True(g.HandOut(Ids(rate == 1 ? "" : "S7")));
            if (rate == 1)
                Assert.True(g.HandOut(Ids("S6")));
            Assert.Equal(EGamePhase.GameOver, g.EGamePhase);
            return lead;
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("bj bj sj SA")]
        public void DealCards_SeededGivesEachPlayer27(string preset)
        {
            var g = Dealt(preset);
            // Two 54-card decks make 108 cards, which is 27 per seat.
            var hands = Enumerable.Range(0, 4).Select(i => g.GetPlayerCardIDs(i).ToList()).ToList();
            Assert.All(hands, h => Assert.Equal(27, h.Count));
            // Every ID from 0 to 53 must appear exactly twice across the four hands.
            Assert.Equal(Enumerable.Range(0, 54).SelectMany(i => new[] { (byte)i, (byte)i }).OrderBy(b => b),
                         hands.SelectMany(h => h).OrderBy(b => b));
            // Dealing again with the same seed must give seat 1 the same hand.
            Assert.Equal(hands[1], Dealt(preset).GetPlayerCardIDs(1).ToList());
            var ownerHand = g.GetPlayerCardIDs(g.MarkCardOwner).ToList();
            // Removing each preset card once proves the owner holds all of them, duplicates
            // included.
            Assert.All(Ids(preset ?? ""), id => Assert.True(ownerHand.Remove(id)));
            Assert.Contains(g.MarkCard, g.GetPlayerCardIDs(g.MarkCardOwner));
            Assert.Equal(g.MarkCardOwner, g.CurrentPlayer);
            Assert.Equal(EGamePhase.Playing, g.EGamePhase);
            // A new match starts at level 2, so the wild card is the heart two.
            Assert.Equal(new PokerCard(0, CardSuit.CS_HEART, CardPoint.CP_2), g.BaidaCard);
            int lead = PlayGame(g, 3);
            // A rate-3 win lifts the winning group from 2 to 5.
            Assert.Equal(5, g.GetGroupLevel(g.GetGroupIndex(lead)));
        }

        [Fact]
        public void HandOut_TakesLegalRefusesIllegalOrSmaller()
        {
            var g = Dealt();
            // Only the first two hands are played from; the last two only need to be unable to
            // beat the pair.
            int lead = SetHands(g, g.CurrentPlayer, "S5 C5 S9", "S4 C4 S6 C6 S8", "S10 CJ", "SQ CK");
            int next = (lead + 1) % 4;
            Assert.True(g.HandOut(Ids("S5 C5")));
            // The lead is left with S9 alone, and the turn moves on.
            Assert.Single(g.GetPlayerCardIDs(lead));
            Assert.Equal(next, g.CurrentPlayer);

            // Refused plays leave both the hand and the turn unchanged.
            Assert.False(g.HandOut(Ids("S4 C4")));   // smaller pair
            Assert.False(g.HandOut(Ids("S6 S8")));   // no hand type
            Assert.False(g.HandOut(Ids("SA")));      // not held
            Assert.Equal(5, g.GetPlayerCardIDs(next).Count);
            Assert.Equal(next, g.CurrentPlayer);

            Assert.True(g.HandOut(Ids("S6 C6")));
            Assert.Equal(Ids("S4 C4 S8").OrderBy(b => b), g.GetPlayerCardIDs(next).OrderBy(b => b));
            for (int i = 0; i < 3; ++i)
                Assert.True(g.HandOut(new CardIdList()));  // three passes give the lead back
            // The turn returns to next, the last seat to play, and the previous hand is cleared.
            Assert.Equal(next, g.CurrentPlayer);
            Assert.Equal(OneHandType.HT_NONE, g.GetLastOneHandType());
            Assert.False(g.HandOut(new CardIdList()));     // the leader may not pass
            Assert.True(g.HandOut(Ids("S8")));             // any type leads
        }

        [Fact]
        public void HandOut_LeadGoesToPartnerWhenLastPlayerIsOut()
        {
            var g = Dealt();
            int lead = SetHands(g, g.CurrentPlayer, "S3", "S4 C4", "S5 C5", "S6 C6");
            // The lead plays its only card and goes out. After three passes, the turn skips to the
            // partner two seats on instead of returning to the lead.
            Assert.True(g.HandOut(Ids("S3")));
            for (int i = 0; i < 3; ++i)
                Assert.True(g.HandOut(new CardIdList()));
            Assert.Equal((lead + 2) % 4, g.CurrentPlayer);
            // Finish indices count from 1 for the first player out.
            Assert.Equal(1, g.GetFinishIndex(lead));
        }

        [Theory]
        [InlineData(3)]
        [InlineData(2)]
        [InlineData(1)]
        public void GameOver_RaisesWinnerLevelByRate(int rate)
        {
            var g = Dealt();
            int lead = PlayGame(g, rate);
            // The rate is the 3, 2 or 1 of PlayGame, and the winner is the first player out. The
            // winning group rises from 2 by the rate, and the other group, 1 minus the index,
            // stays at 2.
            Assert.Equal(rate, g.GetGameRate());
            Assert.Equal(lead, g.Winner);
            Assert.Equal(2 + rate, g.GetGroupLevel(g.GetGroupIndex(lead)));
            Assert.Equal(2, g.GetGroupLevel(1 - g.GetGroupIndex(lead)));
        }

        [Fact]
        public void GameOver_ReachesAceThenWrapsAndFinishes()
        {
            var g = new GameLogic { FinishLevel = 14 };
            int group = -1;
            // Reset keeps group levels between games. For the asserted levels to hold, the same
            // group must win every game at rate 3: 5, 8, 11, then the ace at game 4.
            for (int game = 1; game <= 5; ++game)
            {
                g.Reset();
                g.DealCards(game);
                // The last round's last hand is gone.
                Assert.Equal(OneHandType.HT_NONE, g.GetLastOneHandType());
                Assert.Empty(g.LastOneHandCards);
                group = g.GetGroupIndex(PlayGame(g, 3));
                if (game == 4)
                {
                    Assert.Equal((int)CardPoint.CP_ACE, g.GetGroupLevel(group));  // 11 + 3 stops at the ace
                    // Reaching the ace does not finish the match; winning again from the ace does.
                    Assert.False(g.IsFinish);
                }
            }
            Assert.True(g.IsFinish);
            Assert.Equal(4, g.GetGroupLevel(group));   // 14 + 3 - 14 + 1
        }

        [Fact]
        public void GameOver_ReturnModeWinsAtAceWithRateOneAreFailedTries()
        {
            // In return mode, four rate-3 wins bring the group to the ace. Games 5 and 6 are
            // rate-1 wins at the ace that count as failed tries. After TryAceLimit of them, the
            // level goes back to 2 and the match is not finished.
            var g = new GameLogic { FinishLevel = 14, ReturnMode = true, TryAceLimit = 2 };
            int group = -1;
            for (int game = 1; game <= 6; ++game)
            {
                g.Reset();
                g.DealCards(game);
                group = g.GetGroupIndex(PlayGame(g, game <= 4 ? 3 : 1));
                if (game == 5)
                    Assert.Equal((int)CardPoint.CP_ACE, g.GetGroupLevel(group));   // one failed try stays at A
            }
            Assert.False(g.IsFinish);
            Assert.Equal(2, g.GetGroupLevel(group));   // TryAceLimit failed tries send it back
        }

        // After a double win (leader first, partner second) both losers pay tribute.
        [Theory]
        [InlineData("S2", "SA", 0)]   // a level card beats the ace: it goes to first place
        [InlineData("SK", "SA", 2)]
        [InlineData("SK", "CK", 2)]   // equal: the payer seated after second place pays first
        public void Tribute_JinGongAndTuiGongMoveCheckedCards(string card1, string card3, int receiver1)
        {
            var g = Dealt();
            int w = PlayGame(g, 3);
            // s maps a seat offset from the winner w to an absolute seat. After a rate-3 game,
            // s(0) and s(2) hold first and second place, and s(1) and s(3) are the payers.
            int s(int r) => (w + r) % 4;
            SetHands(g, w, "S3 C6 SQ", card1 + " C5 H2", "S4 C9", card3 + " C4");

            Assert.False(g.CheckJinGongCard(s(1), Id("H2")));   // the wild card is never paid
            Assert.False(g.CheckJinGongCard(s(1), Id("C5")));   // a higher card is held
            Assert.True(g.CheckJinGongCard(s(1), Id(card1)));
            Assert.True(g.CheckJinGongCard(s(3), Id(card3)));

            // receiver1 is the offset of the seat that receives card1. The other card goes to the
            // other winner, 2 - receiver1.
            g.PlayersJinGong(new List<JinGongInfo> {
                new JinGongInfo { fromIndex = s(1), cardID = Id(card1) },
                new JinGongInfo { fromIndex = s(3), cardID = Id(card3) } });
            Assert.Contains(Id(card1), g.GetPlayerCardIDs(s(receiver1)));
            Assert.Contains(Id(card3), g.GetPlayerCardIDs(s(2 - receiver1)));
            // The payer keeps two of its three cards.
            Assert.Equal(2, g.GetPlayerCardIDs(s(1)).Count);

            Assert.False(g.CheckTuiGongCard(s(0), Id("SQ")));   // above ten only if lowest
            Assert.True(g.CheckTuiGongCard(s(0), Id("C6")));
            Assert.False(g.CheckTuiGongCard(s(0), Id("bj")));   // a joker is a high card too
            // Whoever paid first place gets that seat's returned card.
            int payer0 = receiver1 == 0 ? s(1) : s(3);
            var back = new JinGongInfo { fromIndex = s(0), cardID = Id("C6") };
            // PlayersTuiGong fills in toIndex itself. The phase stays GameOver until both winners
            // have returned a card.
            Assert.True(g.PlayersTuiGong(back));
            Assert.Equal(payer0, back.toIndex);
            Assert.Contains(Id("C6"), g.GetPlayerCardIDs(payer0));
            Assert.Equal(EGamePhase.GameOver, g.EGamePhase);

            // Second place returns S4, which ends the exchange, and play resumes.
            Assert.True(g.PlayersTuiGong(new JinGongInfo { fromIndex = s(2), cardID = Id("S4") }));
            Assert.Equal(EGamePhase.Playing, g.EGamePhase);
            Assert.Equal(payer0, g.CurrentPlayer);             // who paid the winner leads
        }
    }
}
