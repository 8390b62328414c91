/*
 * Tests the mahjong preset loader and the stream packers for tile lists and frozen choices. A
 * preset JSON file in a unique temp folder is loaded through a recording consumer, which keeps
 * what it was given and any error reported. Each packer writes into an InputStream and is read
 * back through an OutputStream built from those bytes, using both the Default and WebSocket
 * package types. Fixed byte arrays pin down the big-endian WebSocket layout and its per-choice
 * length prefix, and short streams check that unpacking stops early instead of throwing.
 */
using System;
using System.IO;
using MaJiangTypes.Common;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Vulture.MaJiangLib.Presets;
using Xunit;

namespace Games.Tests
{
    public class MaJiangTypesTests
    {
        // ---- presets ----

        private sealed class Consumer : IPresetConsumer
        {
            /// <summary>
            /// ConsumePresetData returns Accept, so a test can choose the outcome of Load. Data,
            /// ErrorPath and Error record the last values the loader passed in.
            /// </summary>
            public bool Accept = true;
            public PresetData Data;
            public string ErrorPath;
            public Exception Error;

            public bool ConsumePresetData(PresetData data) { Data = data; return Accept; }
            public void OnPresetException(string path, Exception ex) { ErrorPath = path; Error = ex; }
        }

        private static string TempFile(string name)
        {
            // Each call creates its own folder, so tests can reuse the same file name.
            string dir = Path.Combine(Path.GetTempPath(), "games-majiang-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void MajiangPreset_LoadHandsTheFileDataToTheConsumer(bool accept)
        {
            string path = TempFile("preset.json");
            File.WriteAllText(path,
                "{\"GameName\":\"SiChuanMaJiang\",\"MasterPlayer\":1,\"Dice1\":3,\"Dice2\":5," +
                "\"TileListEnd\":[9,8],\"PlayerTiles\":[[11,12,13],[21,22]],\"TileListFront\":[31]}");

            var consumer = new Consumer { Accept = accept };
            // Load returns the consumer's answer, and the data is handed over whether it is
            // accepted or not.
            Assert.Equal(accept, MajiangPreset.Load(path, consumer));

            PresetData data = consumer.Data;
            Assert.Null(consumer.Error);
            Assert.Equal("SiChuanMaJiang", data.GameName);
            Assert.Equal(1, data.MasterPlayer);
            Assert.Equal(3, data.Dice1);
            Assert.Equal(5, data.Dice2);
            Assert.Equal(2, data.PlayerTiles.Count);
            Assert.Equal(new[] { 11, 12, 13 }, data.PlayerTiles[0]);
            Assert.Equal(new[] { 21, 22 }, data.PlayerTiles[1]);
            // End tiles, then each hand in player order, then the front tiles.
            Assert.Equal(8, data.TileCount);
            Assert.Equal(new[] { 9, 8, 11, 12, 13, 21, 22, 31 }, data.GetAllTiles());
        }

        [Fact]
        public void MajiangPreset_MissingFileIsFalseAndMalformedFileGoesToTheConsumer()
        {
            string path = TempFile("preset.json");
            var consumer = new Consumer();
            // A missing file returns false without calling either consumer method.
            Assert.False(MajiangPreset.Load(path, consumer));
            Assert.Null(consumer.Error);
            Assert.Null(consumer.Data);

            File.WriteAllText(path, "{\"PlayerTiles\":[[1,");
            // A truncated file is reported through OnPresetException with its path, and no data
            // reaches the consumer.
            Assert.False(MajiangPreset.Load(path, consumer));
            Assert.Equal(path, consumer.ErrorPath);
            Assert.NotNull(consumer.Error);
            Assert.Null(consumer.Data);
        }

        // ---- packers ----

        private static OutputStream Back(InputStream stream)
        {
            // The reader is built over a copy of exactly the bytes written so far.
            return new OutputStream(stream.CloneBuffer());
        }

        private static void AssertChoice(FrozenChoice expected, FrozenChoice actual)
        {
            Assert.Equal(expected.Type, actual.Type);
            Assert.Equal(expected.Tile1, actual.Tile1);
            Assert.Equal(expected.Tile2, actual.Tile2);
            Assert.Equal(expected.Tile3, actual.Tile3);
            Assert.Equal(expected.Tile4, actual.Tile4);
            Assert.Equal(expected.Special, actual.Special);
        }

        [Theory]
        [InlineData(PackageType.Default)]
        [InlineData(PackageType.WebSocket)]
        public void Packers_WriteAndReadBackFieldForField(PackageType type)
        {
            // The -1 checks that negative tiles survive the round trip.
            var tiles = new TileList { 11, 25, -1, 39 };
            OutputStream s = Back(TILELIST_PACKER.Pack(type, tiles));
            Assert.Equal(tiles, TILELIST_PACKER.Unpack(type, s));
            // EOB after each unpack shows the packer reads exactly what it wrote, no more and no
            // less.
            Assert.True(s.EOB);

            var kong = new FrozenChoice { Type = FrozenType.DarkQuadruplet, Tile1 = 21, Tile2 = 21, Tile3 = 21, Tile4 = 21, Special = 300 };
            s = Back(FROZENCHOICE_PACKER.Pack(type, kong));
            AssertChoice(kong, FROZENCHOICE_PACKER.Unpack(type, s));
            Assert.True(s.EOB);

            var choices = new FrozenChoiceList
            {
                kong,
                new FrozenChoice { Type = FrozenType.Sequence, Tile1 = 1, Tile2 = 2, Tile3 = 3, Special = -5 },
                new FrozenChoice(),
            };
            s = Back(FROZENCHOICELIST_PACKER.Pack(type, choices));
            FrozenChoiceList back = FROZENCHOICELIST_PACKER.Unpack(type, s);
            Assert.True(s.EOB);
            Assert.Equal(choices.Count, back.Count);
            for (int i = 0; i < choices.Count; i++) AssertChoice(choices[i], back[i]);

            // Every FrozenType value must round-trip on its own.
            foreach (FrozenType ft in Enum.GetValues(typeof(FrozenType)))
                Assert.Equal(ft, FROZENTYPE_PACKER.Unpack(type, Back(FROZENTYPE_PACKER.Pack(type, ft))));
        }

        [Fact]
        public void Packers_WebSocketIsBigEndianAndPrefixesEachChoiceWithItsLength()
        {
            // The count comes first, then each tile as an Int32: low byte first for Default and
            // high byte first for WebSocket.
            Assert.Equal(new byte[] { 1, 0, 0, 0, 7, 0, 0, 0 }, TILELIST_PACKER.Pack(PackageType.Default, new TileList { 7 }).CloneBuffer());
            Assert.Equal(new byte[] { 0, 0, 0, 1, 0, 0, 0, 7 }, TILELIST_PACKER.Pack(PackageType.WebSocket, new TileList { 7 }).CloneBuffer());

            // One choice is the type byte then five Int32s: 21 bytes.
            var one = new FrozenChoiceList { new FrozenChoice { Type = FrozenType.Triplet, Tile1 = 4 } };
            byte[] inline = FROZENCHOICELIST_PACKER.Pack(PackageType.Default, one).CloneBuffer();
            Assert.Equal(4 + 21, inline.Length);
            // Count 1, type byte 1 for Triplet, then Tile1 = 4 with the low byte first.
            Assert.Equal(new byte[] { 1, 0, 0, 0, 1, 4, 0, 0, 0 }, inline[..9]);

            byte[] framed = FROZENCHOICELIST_PACKER.Pack(PackageType.WebSocket, one).CloneBuffer();
            Assert.Equal(4 + 4 + 21, framed.Length);
            // WebSocket writes each choice's byte length, 21, before the choice, with everything
            // big-endian: count 1, length 21, type 1, then Tile1 = 4.
            Assert.Equal(new byte[] { 0, 0, 0, 1, 0, 0, 0, 21, 1, 0, 0, 0, 4 }, framed[..13]);
        }

        [Fact]
        public void Packers_ShortStreamsStopEarlyInsteadOfThrowing()
        {
            // A count of 3 with only one tile behind it.
            var tiles = new InputStream();
            tiles.WriteInt32(3, false);
            tiles.WriteInt32(42, false);
            // The count says 3, but the list holds only the single tile read before the stream ran
            // out.
            Assert.Equal(new[] { 42 }, TILELIST_PACKER.Unpack(PackageType.Default, Back(tiles)));

            // A choice cut after Tile1 keeps the other tiles at 0; an empty one stays Undefined.
            var cut = new InputStream();
            cut.WriteSByte((sbyte)FrozenType.Win);
            cut.WriteInt32(17, false);
            AssertChoice(new FrozenChoice { Type = FrozenType.Win, Tile1 = 17 }, FROZENCHOICE_PACKER.Unpack(PackageType.Default, Back(cut)));
            // An empty stream yields a choice whose type is Undefined.
            Assert.Equal(FrozenType.Undefined, FROZENCHOICE_PACKER.Unpack(PackageType.Default, new OutputStream(new byte[0])).Type);
        }
    }
}
