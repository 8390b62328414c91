/*
 * Puts each shared packer of the common types library through a write-then-read check, and checks
 * two reading rules, a stream that ends early and a negative list count. Also checks the MD5
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonTypes.Common;
using JallaLio.Client.Util;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Xunit;

namespace Games.Tests
{
    public class SharedTypesTests
    {
        /// <summary>
        /// One case per packer type and framing, ordered by full name so the case list is the same
        /// on every run.
        /// </summary>
        public static IEnumerable<object[]> Packers() =>
            from t in typeof(RESULTENTRY_PACKER).Assembly.GetTypes()
            where t.Name.EndsWith("_PACKER")
            from f in Wire.Framings
            orderby t.FullName
            select new object[] { t.FullName, f };

        // Every packer of the library, the ones no message carries too.
        [Theory]
        [MemberData(nameof(Packers))]
        public void EveryPackerReadsBackWhatItWrote(string packer, PackageType pkgType)
        {
            Wire.PackerRoundTrip(typeof(RESULTENTRY_PACKER).Assembly.GetType(packer), pkgType);
        }

        [Fact]
        public void AStreamThatEndsEarlyLeavesTheLaterFieldsAtTheirDefaults()
        {
            ResultEntry entry = Wire.Fill<ResultEntry>();
            // Packed with Default framing, then cut short below.
            byte[] bytes = RESULTENTRY_PACKER.Pack(PackageType.Default, entry).CloneBuffer();

            // UID (8 bytes) and Seat (4 bytes) only.
            ResultEntry cut = RESULTENTRY_PACKER.Unpack(PackageType.Default, new OutputStream(bytes.Take(12).ToArray()));

            Assert.Equal(entry.UID, cut.UID);
            Assert.Equal(entry.Seat, cut.Seat);
            // Fields after Seat were never read, so they keep the defaults of a new ResultEntry.
            Wire.Same(new ResultEntry { UID = entry.UID, Seat = entry.Seat }, cut);
        }

        [Fact]
        public void ListsRefuseANegativeCount()
        {
            InputStream count = new InputStream();
            count.WriteInt32(-1, false);
            // The stream holds nothing but a count of -1, and reading it throws before any item is
            // read.
            Assert.Throws<ArgumentOutOfRangeException>(() => RCPLAYERRECORDLIST_PACKER.Unpack(PackageType.Default, new OutputStream(count.CloneBuffer())));
        }

        [Fact]
        public void Md5GivesTheDigestAndItsClip()
        {
            // These are the standard MD5 digests in lowercase hex; the clip is the digest with its
            // first three and last six characters removed.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Md5Cryptor.EncryptString("abc"));
            Assert.Equal("150983cd24fb0d6963f7d28", Md5Cryptor.EncryptClip("abc"));
            Assert.Equal("d41d8cd98f00b204e9800998ecf8427e", Md5Cryptor.EncryptString(""));
        }
    }
}
