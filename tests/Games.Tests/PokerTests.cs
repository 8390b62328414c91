/*
 * Exercises the poker card library: card identity and naming, the comparers, the singleton Deck's
 * id layout, pack building and sorting, and preset files loaded through a consumer. Hands are
 * built either from PokerCard instances fetched from Deck.Instance or from lists of card ids. The
 * Names and Ids helpers flatten a hand into a space-separated string, so one assertion checks
 * every card and its order. The preset tests write a PresetData to a fresh temporary file, then
 * read it back through PokerPreset.Load with a recording consumer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PokerTypes.Common;
using Vulture.PokerLib;
using Vulture.PokerLib.Obsolete;
using Vulture.PokerLib.Presets;
using Xunit;

namespace Games.Tests
{
    public class PokerTests
    {
        /// <summary>
        /// Fetches the deck's shared instance rather than building a new card, so results can be
        /// compared by reference; the point defaults to Undefined, which is how jokers are asked
        /// for.
        /// </summary>
        private static PokerCard Card(CardSuit suit, CardPoint point = CardPoint.Undefined)
        {
            return Deck.Instance.GetCard(suit, point);
        }

        /// <summary>
        /// Joins the cards' ToString names with single spaces, so an expected string fixes both the
        /// cards and their order.
        /// </summary>
        private static string Names(IEnumerable<PokerCard> cards)
        {
            return string.Join(" ", cards.Select(c => c.ToString()));
        }

        /// <summary>
        /// Same for card ids, written as plain decimal numbers.
        /// </summary>
        private static string Ids(IEnumerable<byte> ids)
        {
            return string.Join(" ", ids);
        }

        // ---- cards ----

        [Fact]
        public void PokerCard_JokersAndEqualityBySuitAndPoint()
        {
            // Jokers are built with a suit and no point.
            var small = new PokerCard(52, CardSuit.CS_SMALL_JOKER);
            var big = new PokerCard(53, CardSuit.CS_BIG_JOKER);
            var heart3 = new PokerCard(28, CardSuit.CS_HEART, CardPoint.CP_3);
            Assert.True(small.IsJoker() && small.IsSmallJoker() && !small.IsBigJoker());
            Assert.True(big.IsJoker() && big.IsBigJoker() && !big.IsSmallJoker());
            Assert.False(heart3.IsJoker() || heart3.IsSmallJoker() || heart3.IsBigJoker());

            // Equality ignores the ID, so a CardList finds a card from another deck.
            var sameFromOtherDeck = new PokerCard(99, CardSuit.CS_HEART, CardPoint.CP_3);
            Assert.Equal(heart3, sameFromOtherDeck);
            // Equal cards must also hash alike, or hash-based lookups would miss them.
            Assert.Equal(heart3.GetHashCode(), sameFromOtherDeck.GetHashCode());
            // A different suit alone, or a different point alone, breaks equality.
            Assert.NotEqual(heart3, new PokerCard(28, CardSuit.CS_SPADE, CardPoint.CP_3));
            Assert.NotEqual(heart3, new PokerCard(28, CardSuit.CS_HEART, CardPoint.CP_4));
            // Comparing with null or with a non-card, even a string equal to the card's name,
            // gives false rather than an error.
            Assert.False(heart3.Equals(null));
            Assert.False(heart3.Equals("红桃3"));
            // Contains uses that equality, so the copy with id 99 is found though the list holds
            // the card with id 28.
            Assert.Contains(sameFromOtherDeck, new CardList { small, heart3 });
        }

        /// <summary>
        /// ToString writes a suit name followed by the point, using A, J, Q and K for those ranks
        /// and digits otherwise; each joker has a name of its own with no point, and an Undefined
        /// suit has a fixed placeholder name.
        /// </summary>
        [Theory]
        [InlineData(CardSuit.CS_DIAMOND, CardPoint.CP_ACE, "方块A")]
        [InlineData(CardSuit.CS_CLUB, CardPoint.CP_JACK, "梅花J")]
        [InlineData(CardSuit.CS_HEART, CardPoint.CP_QUEEN, "红桃Q")]
        [InlineData(CardSuit.CS_SPADE, CardPoint.CP_KING, "黑桃K")]
        [InlineData(CardSuit.CS_DIAMOND, CardPoint.CP_10, "方块10")]
        [InlineData(CardSuit.CS_CLUB, CardPoint.CP_2, "梅花2")]
        [InlineData(CardSuit.CS_SMALL_JOKER, CardPoint.Undefined, "小王")]
        [InlineData(CardSuit.CS_BIG_JOKER, CardPoint.Undefined, "大王")]
        [InlineData(CardSuit.Undefined, CardPoint.Undefined, "未定义")]
        public void PokerCard_ToStringNamesSuitAndPoint(CardSuit suit, CardPoint point, string expected)
        {
            // The id is 0 in every case, so the name depends on suit and point alone.
            Assert.Equal(expected, new PokerCard(0, suit, point).ToString());
        }

        [Fact]
        public void Comparers_OrderAMixedHandAsNamed()
        {
            // Eight cards out of order, covering both jokers, a 2, an ace, a face card, a ten and
            // two 3s, so each comparer's tie rules show.
            var hand = new CardList
            {
                Card(CardSuit.CS_BIG_JOKER), Card(CardSuit.CS_DIAMOND, CardPoint.CP_2),
                Card(CardSuit.CS_SPADE, CardPoint.CP_3), Card(CardSuit.CS_HEART, CardPoint.CP_ACE),
                Card(CardSuit.CS_CLUB, CardPoint.CP_KING), Card(CardSuit.CS_SMALL_JOKER),
                Card(CardSuit.CS_DIAMOND, CardPoint.CP_3), Card(CardSuit.CS_HEART, CardPoint.CP_10),
            };

            // Weight only: 3 < ... < K < A < 2 < small joker < big joker; the two 3s tie.
            var byWeight = new CardList(hand);
            // The two 3s compare equal and List.Sort is not stable, so their relative order is
            // left unchecked and only the other six names are compared.
            byWeight.Sort(new PokerCard.DefaultComparer());
            Assert.Equal("红桃10 梅花K 红桃A 方块2 小王 大王", Names(byWeight.Skip(2)));
            Assert.All(byWeight.Take(2), c => Assert.Equal(CardPoint.CP_3, c.Point));
            // hand[2] is the spade 3 and hand[6] the diamond 3: same weight, so the comparer
            // returns zero.
            Assert.Equal(0, new PokerCard.DefaultComparer().Compare(hand[2], hand[6]));

            var pointFirst = new CardList(hand);
            // Point comes first and suit breaks ties, so the diamond 3 comes before the spade 3.
            pointFirst.Sort(new PokerCard.DefaultPointFirstComparer());
            Assert.Equal("方块3 黑桃3 红桃10 梅花K 红桃A 方块2 小王 大王", Names(pointFirst));

            var suitFirst = new CardList(hand);
            // Suits run diamond, club, heart, spade, cards within a suit go by weight (diamond 3
            // before diamond 2), and both jokers come last.
            suitFirst.Sort(new PokerCard.DefaultSuitFirstComparer());
            Assert.Equal("方块3 方块2 梅花K 红桃10 红桃A 黑桃3 小王 大王", Names(suitFirst));

            var points = new List<CardPoint> { CardPoint.CP_2, CardPoint.CP_ACE, CardPoint.CP_KING, CardPoint.CP_3 };
            // Bare point values sort by game weight, so the 2 ranks above the ace.
            points.Sort(new PokerCard.DefaultPointComparer());
            Assert.Equal(new[] { CardPoint.CP_3, CardPoint.CP_KING, CardPoint.CP_ACE, CardPoint.CP_2 }, points);

            // Card ids, resolved through the Deck, ordered by suit only.
            var ids = new List<byte> { 53, 39, 23, 12 };
            // 12 is the diamond 2, 23 the club king, 39 the spade 3 and 53 the big joker, so suit
            // order alone yields this sequence.
            ids.Sort(new PokerCard.DefaultSuitComparer());
            Assert.Equal("12 23 39 53", Ids(ids));
        }

        // ---- deck and sorting ----

        [Theory]
        [InlineData(CardSuit.CS_DIAMOND)]
        [InlineData(CardSuit.CS_CLUB)]
        [InlineData(CardSuit.CS_HEART)]
        [InlineData(CardSuit.CS_SPADE)]
        public void Deck_EachSuitTakesThirteenIdsThreeToKThenAceThenTwo(CardSuit suit)
        {
            // Point order within a suit, matching the weights: 3 lowest, then up to K, then ace,
            // then 2.
            var order = new[]
            {
                CardPoint.CP_3, CardPoint.CP_4, CardPoint.CP_5, CardPoint.CP_6, CardPoint.CP_7,
                CardPoint.CP_8, CardPoint.CP_9, CardPoint.CP_10, CardPoint.CP_JACK, CardPoint.CP_QUEEN,
                CardPoint.CP_KING, CardPoint.CP_ACE, CardPoint.CP_2,
            };
            for (int i = 0; i < order.Length; i++)
            {
                // Each suit owns a block of thirteen ids starting at 13 times its enum value; with
                // diamond 0, club 1, heart 2 and spade 3, the heart ace is 13*2+11 = 37.
                byte id = (byte)(13 * (int)suit + i);
                // GetCardId takes the point as an int, not as a CardPoint.
                Assert.Equal(id, Deck.Instance.GetCardId(suit, (int)order[i]));
                PokerCard card = Deck.Instance.GetCard(id);
                Assert.Equal(id, card.ID);
                Assert.Equal(suit, card.Suit);
                Assert.Equal(order[i], card.Point);
                // GetCard by suit and point returns the same object as GetCard by id, so the deck
                // holds one instance per card.
                Assert.Same(card, Deck.Instance.GetCard(suit, order[i]));
            }
        }

        [Fact]
        public void Deck_JokersTakeTheLastIdsAnd54IsNoCard()
        {
            Deck deck = Deck.Instance;
            // Jokers ignore the point argument and sit after the four suit blocks, at 52 and 53.
            Assert.Equal(52, deck.GetCardId(CardSuit.CS_SMALL_JOKER, 0));
            Assert.Equal(53, deck.GetCardId(CardSuit.CS_BIG_JOKER, 0));
            Assert.True(deck.GetCard(52).IsSmallJoker());
            Assert.True(deck.GetCard(53).IsBigJoker());
            Assert.True(deck.IsValidID(0) && deck.IsValidID(53));
            // 54 is one past the last id: it is invalid, and GetCard returns null instead of
            // throwing.
            Assert.False(deck.IsValidID(54));
            Assert.Null(deck.GetCard(54));
            // An out-of-range suit or a negative point yields 54, the same no-card id.
            Assert.Equal(54, deck.GetCardId(CardSuit.CS_MAX, 3));
            Assert.Equal(54, deck.GetCardId(CardSuit.CS_HEART, -1));
        }

        [Fact]
        public void Deck_GameCardsLeaveTheExcludedCardOutOfEveryPack()
        {
            Deck deck = Deck.Instance;
            // Another deck's heart ace (the ID is not compared); this deck's heart ace is id 37.
            var excluded = new CardList { new PokerCard(0, CardSuit.CS_HEART, CardPoint.CP_ACE) };

            // One pack is the 54 ids in id order minus the excluded heart ace, so 53 ids ending
            // with the two jokers.
            CardIdList one = deck.GetGameCards(1, excluded);
            Assert.Equal(53, one.Count);
            Assert.DoesNotContain((byte)37, one);
            Assert.Equal(new byte[] { 52, 53 }, one.Skip(51));

            CardIdList two = deck.GetGameCards(2, excluded);
            // Two packs are the one-pack list repeated, not interleaved; zero packs give an empty
            // list, and a null exclusion list is accepted.
            Assert.Equal(one.Concat(one), two);
            Assert.Empty(deck.GetGameCards(0, null));

            // Without jokers a pack has 52 ids, or 51 once the heart ace is dropped; with no
            // exclusions it is exactly 0 to 51 in order.
            CardIdList noJokers = deck.GetGameCardsNoJokers(1, excluded);
            Assert.Equal(51, noJokers.Count);
            Assert.DoesNotContain((byte)37, noJokers);
            Assert.True(noJokers.All(id => id < 52));
            Assert.Equal(Enumerable.Range(0, 52).Select(i => (byte)i), deck.GetGameCardsNoJokers(1, null));
        }

        // Hand: big joker, 2♦, 3♠, A♥, K♣, small joker, 3♦, 10♥, 3♣, K♦.
        private const string Hand = "53 12 39 37 23 52 0 33 13 10";

        /// <summary>
        /// Expected orders of Hand: ST_BY_SUIT and ST_DEFAULT give plain id order. ST_BY_POINT
        /// groups the 3s, then the 10, kings, ace, 2 and jokers, with suit breaking ties.
        /// ST_BY_SAMECARD puts the single 10, ace and 2 first, then the king pair, the three 3s and
        /// the jokers. Sorting down is the exact reverse of up.
        /// </summary>
        [Theory]
        [InlineData(CardSorter.Type.ST_BY_SUIT, true, "0 10 12 13 23 33 37 39 52 53")]
        [InlineData(CardSorter.Type.ST_BY_SUIT, false, "53 52 39 37 33 23 13 12 10 0")]
        [InlineData(CardSorter.Type.ST_DEFAULT, true, "0 10 12 13 23 33 37 39 52 53")]
        [InlineData(CardSorter.Type.ST_BY_POINT, true, "0 13 39 33 10 23 37 12 52 53")]
        [InlineData(CardSorter.Type.ST_BY_POINT, false, "53 52 12 37 23 10 33 39 13 0")]
        [InlineData(CardSorter.Type.ST_BY_SAMECARD, true, "33 37 12 10 23 0 13 39 52 53")]
        [InlineData(CardSorter.Type.ST_BY_SAMECARD, false, "53 52 39 13 0 23 10 12 37 33")]
        public void Deck_SortByEachSorterUpAndDown(CardSorter.Type type, bool up, string expected)
        {
            // A fresh list is parsed from Hand for each case.
            var cards = new CardIdList(Hand.Split(' ').Select(byte.Parse));
            Assert.Equal(expected, Ids(Deck.Instance.Sort(cards, type, up)));
            // Sort returns a new list, and the input keeps its original order.
            Assert.Equal(Hand, Ids(cards));
            // A null list gives null rather than an exception.
            Assert.Null(Deck.Instance.Sort(null, type, up));
        }

        // ---- presets ----

        private sealed class Consumer : IPresetConsumer
        {
            /// <summary>
            /// Returned from ConsumePresetData, which Load passes back as its own result.
            /// </summary>
            public bool Accept = true;
            public PresetData Data;
            public string ErrorPath;
            public Exception Error;

            /// <summary>
            /// Adds 100 to each id, so the test can tell converted ids from the ones written to the
            /// file.
            /// </summary>
            public byte ConvertCardID(byte id) { return (byte)(id + 100); }
            public bool ConsumePresetData(PresetData data) { Data = data; return Accept; }
            /// <summary>
            /// Records the path and exception reported for a file that could not be read.
            /// </summary>
            public void OnPresetException(string path, Exception ex) { ErrorPath = path; Error = ex; }
        }

        private static string TempFile(string name)
        {
            // Each call makes a new directory named with a fresh GUID, so each test gets its own
            // path; the file itself is not created here.
            string dir = Path.Combine(Path.GetTempPath(), "games-poker-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PokerPreset_LoadHandsConvertedIdsToTheConsumer(bool accept)
        {
            string path = TempFile("preset.json");
            // Two players with their hands set separately, plus reserve cards, a special card and
            // its owner.
            var preset = new PresetData(new PresetSpec { GameName = "DouDiZhu", PlayerCount = 2 })
            {
                Desc = "two hands",
                SpecialCard = 5,
                SpecialCardOwner = 1,
            };
            preset.SetPlayerCards(0, new CardIdList(new byte[] { 1, 2, 3 }));
            preset.SetPlayerCards(1, new CardIdList(new byte[] { 40 }));
            preset.SetReserveCards(new CardIdList(new byte[] { 52, 53 }));
            // Written to disk so that Load reads it back through the file format.
            preset.ToFile(path);

            var consumer = new Consumer { Accept = accept };
            // Load returns whatever ConsumePresetData returned, and the data reaches the consumer
            // in both cases.
            Assert.Equal(accept, PokerPreset.Load(path, consumer));

            PresetData data = consumer.Data;
            Assert.Null(consumer.Error);
            Assert.Equal("DouDiZhu", data.GameName);
            Assert.Equal("two hands", data.Desc);
            // The special card goes through ConvertCardID, so 5 becomes 105; its owner is a seat
            // number and stays 1.
            Assert.Equal(105, data.SpecialCard);
            Assert.Equal(1, data.SpecialCardOwner);
            Assert.Equal(2, data.PlayerCards.Count);
            Assert.Equal(new byte[] { 101, 102, 103 }, data.PlayerCards[0]);
            Assert.Equal(new byte[] { 140 }, data.PlayerCards[1]);
            // Every player card and reserve id is converted the same way, so 52 and 53 become 152
            // and 153.
            Assert.Equal(new byte[] { 152, 153 }, data.ReserveCards);
        }

        [Fact]
        public void PokerPreset_MissingFileIsFalseAndMalformedFileGoesToTheConsumer()
        {
            string path = TempFile("preset.json");
            var consumer = new Consumer();
            // With no file yet, Load returns false without calling the consumer at all.
            Assert.False(PokerPreset.Load(path, consumer));
            Assert.Null(consumer.Error);
            Assert.Null(consumer.Data);

            // A JSON object cut off after its first key.
            File.WriteAllText(path, "{\"GameName\": ");
            Assert.False(PokerPreset.Load(path, consumer));
            // Malformed content is reported to OnPresetException with the file path, and no data
            // is delivered.
            Assert.Equal(path, consumer.ErrorPath);
            Assert.NotNull(consumer.Error);
            Assert.Null(consumer.Data);
        }
    }
}
