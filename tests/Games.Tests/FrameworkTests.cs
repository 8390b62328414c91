/*
 * Exercises the shared networking, stream, JSON and helper layer with xUnit tests. Messages are
 * packed into wire frames for each package type and read back, and their byte layouts are checked
 * against fixed arrays. Values written with an InputStream are read back through an OutputStream
 * in both byte orders. JSON objects round-trip through text and through files, and the small
 * extension helpers are checked on edge inputs. Each test builds its own data. Only the JSON file
 * test touches disk: it uses a unique temp folder that a finally block removes, plus one bare file
 * in the current directory that it deletes itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Mirage.Common.Extensions;
using Mirage.Common.Interfaces;
using Mirage.Common.Json;
using Mirage.Common.Messages;
using Mirage.Common.Packages;
using Mirage.Common.Packets;
using Mirage.Common.Streams;
using Xunit;

namespace Games.Tests
{
    public class FrameworkTests
    {
        /// <summary>
        /// Builds a repeatable body of n bytes, each being its index times 7 truncated to a byte,
        /// so index 37 gives 259, which is stored as 3. Two calls with the same n give equal
        /// arrays, which the assertions rely on.
        /// </summary>
        private static byte[] Seq(int n) { return Enumerable.Range(0, n).Select(i => (byte)(i * 7)).ToArray(); }

        // ---------- framing ----------

        [Theory]
        [InlineData(PackageType.Simple)]
        [InlineData(PackageType.Default)]
        [InlineData(PackageType.WebSocket)]
        public void Packet_PackThenExtract_KeepsIdBodyAndMagicHandshake(PackageType type)
        {
            // All four bytes of the ID differ, so the layout test below can see the byte order
            // each framing uses. A 300-byte body needs more than one byte of length.
            var msg = new Body(0x01020304, Seq(300));
            byte[] wire = Packet.Pack(type, msg);

            // A receiver reads the four outer bytes first; they name the inner layout.
            var received = new List<IPackage> { Packet.ExtractPackage(type, wire),
                Packet.CreatePackage(wire.Take(PacketHeader.HeaderLength).ToArray(), wire, 4, wire.Length - 4) };
            // The one-call extraction and the two-step path (header bytes, then the rest from
            // offset 4) must yield the same type, ID and body.
            foreach (IPackage pkg in received)
            {
                Assert.Equal(type, pkg.Type);
                Assert.Equal(msg.ID, pkg.MessageID);
                Assert.Equal(Seq(300), pkg.Body);
            }

            // The handshake message must survive every framing: its ID comes back, and Unpack
            // accepts the body that Pack produced.
            IPackage magic = Packet.ExtractPackage(type, Packet.Pack(type, new MagicMessage()));
            Assert.Equal(MagicMessage.MID, magic.MessageID);
            Assert.True(new MagicMessage().Unpack(magic));
        }

        [Fact]
        public void Packet_WireLayout_LengthsAndIdsInDocumentedByteOrder()
        {
            // The expected arrays assume a little-endian host, since "native" order is the order
            // BitConverter uses. On a big-endian host the test stops here.
            Assert.True(BitConverter.IsLittleEndian);
            var msg = new Body(0x01020304, Seq(300));

            // Simple: native two-byte length of the inner envelope (4 + 300 = 0x0130), 0xFF, type; native ID.
            byte[] simple = Packet.Pack(PackageType.Simple, msg);
            // 0x30 0x01 is the length 0x130 with the low byte first, 0xFF is the marker, 0x01 is
            // the type byte for Simple, and 0x04..0x01 is the ID with the low byte first.
            Assert.Equal(new byte[] { 0x30, 0x01, 0xFF, 0x01, 0x04, 0x03, 0x02, 0x01 }, simple.Take(8).ToArray());

            // WebSocket: big-endian two-byte length, 0xFF, type; big-endian ID.
            byte[] ws = Packet.Pack(PackageType.WebSocket, msg);
            // Same length and ID as above, high byte first, with type byte 0x02. Reading the four
            // header bytes back must recover both the type and the length.
            Assert.Equal(new byte[] { 0x01, 0x30, 0xFF, 0x02, 0x01, 0x02, 0x03, 0x04 }, ws.Take(8).ToArray());
            var wsHeader = new PacketHeader();
            wsHeader.Read(ws.Take(4).ToArray(), 0, 4);
            Assert.Equal(PackageType.WebSocket, wsHeader.PackageType);
            Assert.Equal(0x130, wsHeader.BodyLength);

            // Default: big-endian Int32 length of the inner envelope (8 + 300 = 0x0134), then
            // version(2), client ID(2), native ID(4).
            byte[] def = Packet.Pack(PackageType.Default, msg);
            // The Default inner envelope is four bytes longer than Simple's (version and client
            // ID), so the total is 4 outer + 8 inner + 300 body = 312.
            Assert.Equal(4 + 8 + 300, def.Length);
            Assert.Equal(new byte[] { 0x00, 0x00, 0x01, 0x34 }, def.Take(4).ToArray());
            var defHeader = new PacketHeader();
            defHeader.Read(def.Take(4).ToArray(), 0, 4);
            Assert.Equal(PackageType.Default, defHeader.PackageType);
            Assert.Equal(0x134, defHeader.BodyLength);
            // Bytes 4 to 7 are the version and client ID, which this test does not pin down. Only
            // the native-order ID after them is checked.
            Assert.Equal(new byte[] { 0x04, 0x03, 0x02, 0x01 }, def.Skip(8).Take(4).ToArray());

            // Unknown falls back to Default framing.
            byte[] unknown = Packet.Pack(PackageType.Unknown, msg);
            // Only the length prefix is compared here; the extraction that follows shows that the
            // whole frame parses as Default.
            Assert.Equal(def.Take(4), unknown.Take(4));
            Assert.Equal(msg.ID, Packet.ExtractPackage(PackageType.Default, unknown).MessageID);
        }

        [Fact]
        public void Packet_RefusesUnknownTypesAndOversizedBodies()
        {
            var msg = new Body(9, Seq(10));
            byte[] wire = Packet.Pack(PackageType.Simple, msg);

            // A type value of 7 must be rejected with ArgumentException by both Pack and
            // ExtractPackage.
            Assert.Throws<ArgumentException>(() => Packet.Pack((PackageType)7, msg));
            Assert.Throws<ArgumentException>(() => Packet.ExtractPackage((PackageType)7, wire));
            // A header whose type byte is Unknown or 7 must be refused by CreatePackage even
            // though its length bytes are valid. xUnit's Assert.Throws<Exception> demands exactly
            // System.Exception, not a subclass.
            foreach (byte badType in new byte[] { (byte)PackageType.Unknown, 7 })
            {
                byte[] header = { wire[0], wire[1], 0xFF, badType };
                Assert.Throws<Exception>(() => Packet.CreatePackage(header, wire, 4, wire.Length - 4));
            }

            // The outer length (inner header + body) must fit in 65535.
            Assert.Equal(4 + 65535, Packet.Pack(PackageType.Simple, new Body(9, new byte[65535 - 4])).Length);
            // One more body byte makes the outer length 65536, which no longer fits in two bytes.
            Assert.Throws<Exception>(() => Packet.Pack(PackageType.Simple, new Body(9, new byte[65536 - 4])));
            // Default carries a four-byte length field, yet a 70000-byte body must still throw.
            Assert.Throws<Exception>(() => Packet.Pack(PackageType.Default, new Body(9, new byte[70000])));
        }

        [Fact]
        public void MagicMessage_RefusesOtherWordOtherIdOrEmptyBody()
        {
            // Frame packs a Body in Simple framing through Wire.Frame to get an IPackage. Word
            // writes a string through the stream writer in normal order, so the body matches what
            // a sender would produce.
            IPackage Frame(uint id, byte[] body) => Wire.Frame(PackageType.Simple, new Body(id, body));
            byte[] Word(string w) { var s = new InputStream(); s.WriteString(w, false); return s.CloneBuffer(); }

            var magic = new MagicMessage();
            // Only the exact magic word under the exact magic ID is accepted. Another word, an ID
            // one lower, or an empty body each make Unpack return false rather than throw.
            Assert.True(magic.Unpack(Frame(MagicMessage.MID, Word(MagicMessage.MagicWord))));
            Assert.False(magic.Unpack(Frame(MagicMessage.MID, Word("MagicMirage2"))));
            Assert.False(magic.Unpack(Frame(MagicMessage.MID - 1, Word(MagicMessage.MagicWord))));
            Assert.False(magic.Unpack(Frame(MagicMessage.MID, new byte[0])));
        }

        // ---------- wire values ----------

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Streams_EveryValueReadsBackAsWritten(bool reverse)
        {
            // Values are read back in the order they were written, with the same reverse flag. The
            // flag is passed only to some Int32, Int64, two-part and string calls; the others
            // always use a single order.
            var w = new InputStream();
            w.WriteBool(true);
            w.WriteBool(false);
            w.WriteByte(200);
            w.WriteSByte(-5);
            w.WriteInt32(-123456, reverse);
            w.WriteInt64(-9876543210123L, reverse);
            w.WriteInt64(long.MaxValue);
            w.WriteTwoPartsInt64(1234567890123L, reverse);
            w.WriteTwoPartsInt64(-1234567890123L, reverse);
            w.WriteFloat32(-3.25f);
            w.WriteString("héllo 你好", reverse);
            w.WriteString("", reverse);

            byte[] buf = w.CloneBuffer();
            // Two bools, one byte and one sbyte take a byte each, so the Int32 starts at offset 4.
            // With reverse set, its native byte order must appear flipped there.
            byte[] int32Bytes = BitConverter.GetBytes(-123456);
            if (reverse) Array.Reverse(int32Bytes);
            Assert.Equal(int32Bytes, buf.Skip(4).Take(4).ToArray());

            var r = new OutputStream(buf);
            // EOB must be false before the first read and true only after the last string has been
            // consumed.
            Assert.False(r.EOB);
            Assert.True(r.ReadBool());
            Assert.False(r.ReadBool());
            Assert.Equal(200, r.ReadByte());
            Assert.Equal(-5, r.ReadSByte());
            Assert.Equal(-123456, r.ReadInt32(reverse));
            Assert.Equal(-9876543210123L, r.ReadInt64(reverse));
            Assert.Equal(long.MaxValue, r.ReadInt64());
            Assert.Equal(1234567890123L, r.ReadTwoPartsInt64(reverse));
            Assert.Equal(-1234567890123L, r.ReadTwoPartsInt64(reverse));
            Assert.Equal(-3.25f, r.ReadFloat32());
            // Text with two-byte and three-byte UTF-8 characters must round-trip, and so must the
            // empty string.
            Assert.Equal("héllo 你好", r.ReadString(reverse));
            Assert.Equal("", r.ReadString(reverse));
            Assert.True(r.EOB);

            // Two parts: the quotient, then the remainder.
            var two = new InputStream();
            two.WriteTwoPartsInt64(1234567890123L, reverse);
            var tr = new OutputStream(two.CloneBuffer());
            // Worked split: 1234567890123 = 12345 × 100000000 + 67890123, and each part is stored
            // as an Int32 in the chosen order.
            Assert.Equal(12345, tr.ReadInt32(reverse));
            Assert.Equal(67890123, tr.ReadInt32(reverse));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Streams_NestedStreamReadsBackWithAndWithoutSize(bool reverse)
        {
            // The inner stream holds an Int32 and a string, both in the tested order.
            var inner = new InputStream();
            inner.WriteInt32(7, reverse);
            inner.WriteString("in", reverse);

            var outer = new InputStream();
            outer.WriteByte(1);
            // Passing true writes the inner size as an Int32 prefix, in the given order, before
            // the bytes. The plain call that follows copies the bytes with no prefix, so a reader
            // must already know the size.
            outer.WriteStream(inner, true, reverse);
            outer.WriteStream(inner);
            outer.WriteByte(2);

            var r = new OutputStream(outer.CloneBuffer());
            Assert.Equal(1, r.ReadByte());
            int size = r.ReadInt32(reverse);
            Assert.Equal(inner.Size, size);
            // The first copy is sized from its prefix and the second from inner.Size. Each
            // sub-stream must read back alike and end exactly at its own end, leaving the outer
            // position on the trailing byte 2.
            foreach (OutputStream sub in new[] { r.ReadStream(size), r.ReadStream(inner.Size) })
            {
                Assert.Equal(7, sub.ReadInt32(reverse));
                Assert.Equal("in", sub.ReadString(reverse));
                Assert.True(sub.EOB);
            }
            Assert.Equal(2, r.ReadByte());
            Assert.True(r.EOB);
        }

        [Fact]
        public void Streams_RefuseBadStringsAndReadsPastTheEnd()
        {
            // MAX_STRING_SIZE limits how many encoded bytes a string may have. Both the ASCII case
            // and the three-byte case must be refused with InvalidStringException.
            int max = AbstractStream.MAX_STRING_SIZE;
            var w = new InputStream();
            Assert.Throws<InvalidStringException>(() => w.WriteString(new string('a', max + 1)));
            // The limit counts encoded bytes: 1366 three-byte characters are 4098 bytes.
            Assert.Throws<InvalidStringException>(() => w.WriteString(new string('你', max / 3 + 1)));
            // A refused write must leave nothing behind in the stream.
            Assert.Equal(0, w.Size);
            // Exactly max ASCII characters is still allowed and round-trips.
            w.WriteString(new string('a', max));
            Assert.Equal(new string('a', max), new OutputStream(w.CloneBuffer()).ReadString(false));

            // A length prefix above the limit, or a negative one, must throw
            // InvalidStringException. The eight padding bytes show the failure comes from the
            // prefix, not from running out of bytes.
            foreach (int badLength in new[] { max + 1, -1 })
            {
                var prefix = new InputStream();
                prefix.WriteInt32(badLength, false);
                prefix.WriteBytes(new byte[8]);
                Assert.Throws<InvalidStringException>(() => new OutputStream(prefix.CloneBuffer()).ReadString(false));
            }

            // A prefix promising 5 bytes with only 2 behind it is an out-of-bounds read, not a bad
            // string.
            var shortString = new InputStream();
            shortString.WriteInt32(5, false);
            shortString.WriteBytes(new byte[] { 65, 66 });
            Assert.Throws<OutOfBoundException>(() => new OutputStream(shortString.CloneBuffer()).ReadString(false));
            // Reading past the end throws OutOfBoundException for an Int32, for a sub-stream, and
            // even for one bool on an empty buffer.
            Assert.Throws<OutOfBoundException>(() => new OutputStream(new byte[3]).ReadInt32(false));
            Assert.Throws<OutOfBoundException>(() => new OutputStream(new byte[3]).ReadStream(4));
            Assert.Throws<OutOfBoundException>(() => new OutputStream(new byte[0]).ReadBool());
        }

        // ---------- JSON ----------

        [DataContract]
        public class JsonSample : JsonObject<JsonSample>
        {
            /// <summary>
            /// DataContract and DataMember mark the fields the serializer writes. ToJson, FromJson,
            /// ToFile and FromFile, called below, come from the JsonObject&lt;JsonSample&gt; base.
            /// </summary>
            [DataMember] public string Name;
            [DataMember] public int[] Values;
        }

        [Fact]
        public void Json_ObjectToTextAndBack()
        {
            // The name mixes CJK text with embedded quotes to exercise escaping. The Contains
            // check pins down compact output, with no spaces inside the array.
            var sample = new JsonSample { Name = "名字 \"q\"", Values = new[] { 1, -2 } };
            string json = sample.ToJson();
            Assert.Contains("\"Values\":[1,-2]", json);

            JsonSample back = JsonSample.FromJson(json);
            Assert.Equal(sample.Name, back.Name);
            Assert.Equal(sample.Values, back.Values);
            // ToString must equal FormatJson with the flag set, which puts the newline before the
            // text rather than after it.
            Assert.Equal(JsonHelper.FormatJson(json, true), sample.ToString());
        }

        [Fact]
        public void Json_ObjectToFileAndBack_MissingFileGivesNull()
        {
            // A unique folder per run keeps repeated or parallel runs apart, and the finally block
            // deletes it even when an assertion fails.
            string dir = Path.Combine(Path.GetTempPath(), "fw-json-" + Guid.NewGuid().ToString("N"));
            try
            {
                // Missing parent folders are created; a second write overwrites the file.
                string path = Path.Combine(dir, "sub", "sample.json");
                // The first content is longer, so reading back "second" also shows the rewrite
                // truncates the file instead of leaving trailing bytes.
                new JsonSample { Name = "first-and-longer", Values = new[] { 1, 2, 3 } }.ToFile(path);
                new JsonSample { Name = "second", Values = new[] { 4 } }.ToFile(path);

                JsonSample back = JsonSample.FromFile(path);
                Assert.Equal("second", back.Name);
                Assert.Equal(new[] { 4 }, back.Values);

                Assert.Null(JsonSample.FromFile(Path.Combine(dir, "missing.json")));

                // A bare file name is written in the current directory.
                string bare = Path.GetFileName(dir) + ".json";
                // The bare name reuses the unique folder name to avoid clashes. It is deleted here
                // because the finally block removes only the folder.
                new JsonSample { Name = "bare" }.ToFile(bare);
                Assert.Equal("bare", JsonSample.FromFile(bare).Name);
                File.Delete(bare);

                // Another encoding is the file's encoding, and the text stays the JSON.
                var wide = new JsonSample { Name = "名字", Values = new[] { 7 } };
                wide.ToFile(path, Encoding.Unicode);
                // Read as UTF-16, the file must hold exactly ToJson's text. FromFile, which takes
                // no encoding, must still decode the name.
                Assert.Equal(wide.ToJson(), File.ReadAllText(path, Encoding.Unicode));
                Assert.Equal("名字", JsonSample.FromFile(path).Name);
                // JsonHelper.ToJson with an explicit encoding must return the same string as the
                // object's own ToJson.
                Assert.Equal(wide.ToJson(), JsonHelper.ToJson(wide, Encoding.Unicode));
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void JsonHelper_FormatJson_IndentsByNesting()
        {
            string nl = Environment.NewLine;
            string expected = string.Join(nl, "{", "  \"a\":[", "    1,", "    2", "  ]", "}");
            // Each nesting level indents two spaces, and each element goes on its own line with
            // its comma at the end. Without the flag the newline trails the text; with it the
            // newline leads. Null input returns null.
            Assert.Equal(expected + nl, JsonHelper.FormatJson("{\"a\":[1,2]}"));
            Assert.Equal(nl + expected, JsonHelper.FormatJson("{\"a\":[1,2]}", true));
            Assert.Null(JsonHelper.FormatJson(null));
            // Commas, brackets and escaped quotes inside a string value stay as they are.
            string text = "{\"a\":\"x,{y}[\\\"z\\\"]\"}";
            // Only the structure outside the string value is split into lines; the value itself is
            // copied unchanged.
            Assert.Equal(string.Join(nl, "{", "  \"a\":\"x,{y}[\\\"z\\\"]\"", "}") + nl, JsonHelper.FormatJson(text));
        }

        // ---------- extensions ----------

        [Fact]
        public void Extensions_HelperRules()
        {
            // Repeat on a char or a string returns count copies. A zero count gives an empty
            // string, and a negative count throws ArgumentOutOfRangeException.
            Assert.Equal("---", '-'.Repeat(3));
            Assert.Equal("", '-'.Repeat(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => '-'.Repeat(-1));
            Assert.Equal("ababab", "ab".Repeat(3));
            Assert.Equal("xx", "x".Repeat(2));
            Assert.Equal("", "".Repeat(3));
            Assert.Throws<ArgumentOutOfRangeException>(() => "ab".Repeat(-1));

            // Capitalize upper-cases only the first letter and maps both empty and null to an
            // empty string.
            Assert.Equal("Hello world", "hello world".Capitalize());
            Assert.Equal("", "".Capitalize());
            Assert.Equal("", ((string)null).Capitalize());

            // Each byte becomes two upper-case hex digits, joined by single spaces.
            Assert.Equal("0A FF", new byte[] { 0x0A, 0xFF }.ToHexString());
            Assert.Equal("", new byte[0].ToHexString());

            // Seconds are split into days, hours, minutes and seconds, and zero parts are dropped:
            // 90061 = 86400 + 3600 + 60 + 1 gives 1 of each. A minutes-only value uses 分钟 rather
            // than 分. Zero or negative input gives an empty string.
            Assert.Equal("1小时2分5秒", 3725.SecondsToString());
            Assert.Equal("2小时", 7200.SecondsToString());
            Assert.Equal("2分钟", 120.SecondsToString());
            Assert.Equal("59秒", 59.SecondsToString());
            Assert.Equal("1天1小时1分1秒", 90061.SecondsToString());
            Assert.Equal("", 0.SecondsToString());
            Assert.Equal("", (-5).SecondsToString());

            var utc = new DateTime(1970, 1, 1, 0, 0, 10, DateTimeKind.Utc);
            // The count starts at the Unix epoch in UTC, so the same instant expressed in local
            // time must give the same 10.
            Assert.Equal(10, utc.SecondsFromEpoch());
            Assert.Equal(10, utc.ToLocalTime().SecondsFromEpoch());

            // Backspace, tab and the arrow keys map to their own types, and printable ASCII, space
            // included, maps to Char. F1, and a CJK character on an OEM key, map to Other.
            Assert.Equal(InputKeyType.Backspace, new ConsoleKeyInfo('\b', ConsoleKey.Backspace, false, false, false).Filter());
            Assert.Equal(InputKeyType.Tab, new ConsoleKeyInfo('\t', ConsoleKey.Tab, false, false, false).Filter());
            Assert.Equal(InputKeyType.Left, new ConsoleKeyInfo('\0', ConsoleKey.LeftArrow, false, false, false).Filter());
            Assert.Equal(InputKeyType.Char, new ConsoleKeyInfo('a', ConsoleKey.A, false, false, false).Filter());
            Assert.Equal(InputKeyType.Char, new ConsoleKeyInfo(' ', ConsoleKey.Spacebar, false, false, false).Filter());
            Assert.Equal(InputKeyType.Other, new ConsoleKeyInfo('\0', ConsoleKey.F1, false, false, false).Filter());
            Assert.Equal(InputKeyType.Other, new ConsoleKeyInfo('你', ConsoleKey.Oem1, false, false, false).Filter());

            // For strings, whitespace-only counts as empty. Arrays and lists count as empty when
            // null or when they have no items.
            Assert.True(((string)null).IsNullOrEmpty());
            Assert.True("".IsNullOrEmpty());
            Assert.True("  ".IsNullOrEmpty());
            Assert.False(" a ".IsNullOrEmpty());
            Assert.True(((int[])null).IsNullOrEmpty());
            Assert.True(new int[0].IsNullOrEmpty());
            Assert.False(new[] { 1 }.IsNullOrEmpty());
            Assert.True(((List<int>)null).IsNullOrEmpty());
            Assert.True(new List<int>().IsNullOrEmpty());
            Assert.False(new List<int> { 1 }.IsNullOrEmpty());
        }
    }
}
