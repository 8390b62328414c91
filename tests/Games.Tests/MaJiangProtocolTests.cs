using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Xunit;
using SiChuan = GameSiChuanMaJiang.Client;

namespace Games.Tests
{
    // The SiChuan, ShangHai and ErRen MaJiang protocols: requests, responses and their packers.
    public class MaJiangProtocolTests
    {
        private static readonly Type[] Protocols =
        {
            typeof(GameSiChuanMaJiang.Client.Response),
            typeof(GameShangHaiMaJiang.Client.Response),
            typeof(GameErRenMaJiang.Client.Response),
        };

        private static Assembly Lib => Protocols[0].Assembly;

        public static IEnumerable<object[]> Cases() =>
            from p in Protocols from f in Wire.Framings select new object[] { p.Namespace, f };

        public static IEnumerable<object[]> Packers() =>
            from t in Lib.GetTypes()
            where t.Name.EndsWith("_PACKER") && Protocols.Any(p => p.Namespace == t.Namespace)
            from f in Wire.Framings
            orderby t.FullName
            select new object[] { t.FullName, f };

        // A caller packs each request and the server reads it back (and knows its ID); each
        // response is framed, taken apart and dispatched to the caller's handler.
        [Theory]
        [MemberData(nameof(Cases))]
        public void RequestsRoundTripAndResponsesDispatch(string ns, PackageType pkgType)
        {
            Type request = Lib.GetType(ns + ".Request");
            Wire.RequestsRoundTrip(Wire.Messages(request), pkgType);
            MethodInfo known = request.GetMethod("IsKnownMsg");
            foreach (Type t in Wire.Messages(request))
            {
                Assert.True((bool)known.Invoke(null, new object[] { ((IMessage)Activator.CreateInstance(t)).ID }), t.Name + " not a known request");
            }
            Assert.False((bool)known.Invoke(null, new object[] { 0x0BADF00Du }));

            Type response = Lib.GetType(ns + ".Response");
            Wire.ResponsesDispatch(response, Wire.Messages(response), pkgType);
        }

        // Every packer of the three protocols (some only a caller uses, e.g. ROUNDSTARTINFO,
        // GAMEOPTIONS, JSONGAMERESULT) reads back exactly the bytes it wrote.
        [Theory]
        [MemberData(nameof(Packers))]
        public void EveryPackerReadsBackWhatItWrote(string packer, PackageType pkgType)
        {
            Wire.PackerRoundTrip(Lib.GetType(packer), pkgType);
        }

        [Fact]
        public void UnpackRefusesAnotherIdAndABodyCutShortKeepsTheLaterFieldsAtTheirDefaults()
        {
            SiChuan.Response.MSG_RoundOver sent = Wire.Fill<SiChuan.Response.MSG_RoundOver>();
            IPackage pkg = Wire.Frame(PackageType.Default, sent);

            SiChuan.Response.MSG_OnePlayerOver other = new SiChuan.Response.MSG_OnePlayerOver();
            Assert.False(other.Unpack(pkg));
            Wire.Same(new SiChuan.Response.MSG_OnePlayerOver(), other);

            // isEscape is the last byte; without it the rest still unpacks.
            byte[] body = sent.Pack(PackageType.Default);
            SiChuan.Response.MSG_RoundOver cut = new SiChuan.Response.MSG_RoundOver();
            Assert.True(cut.Unpack(Wire.Frame(PackageType.Default, new Body(sent.ID, body.Take(body.Length - 1).ToArray()))));
            Assert.False(cut.isEscape);
            sent.isEscape = false;
            Wire.Same(sent, cut);
        }

        // Outside Default the table traits travel with their size, so bytes a newer sender adds to
        // them are skipped and do not shift the fields after them.
        [Fact]
        public void SizedTraitsFromANewerSenderDoNotShiftTheLaterFields()
        {
            SiChuan.Response.MSG_UpdateTableStates sent = Wire.Fill<SiChuan.Response.MSG_UpdateTableStates>();
            InputStream traits = SiChuan.TABLEVISUALTRAITS_PACKER.Pack(PackageType.WebSocket, sent.tableTraits);
            traits.WriteInt32(12345, true);
            InputStream s = new InputStream();
            s.WriteStream(traits, true, true);
            // The fields after the traits, as Pack writes them.
            byte[] full = sent.Pack(PackageType.WebSocket);
            int traitsSize = 4 + SiChuan.TABLEVISUALTRAITS_PACKER.Pack(PackageType.WebSocket, sent.tableTraits).Size;
            s.WriteBytes(full.Skip(traitsSize).ToArray(), full.Length - traitsSize);

            SiChuan.Response.MSG_UpdateTableStates back = new SiChuan.Response.MSG_UpdateTableStates();
            Assert.True(back.Unpack(Wire.Frame(PackageType.WebSocket, new Body(sent.ID, s.CloneBuffer()))));
            Wire.Same(sent, back);
        }

        // A message with a given ID and body, to frame bytes that no message class would write.
        private sealed class Body : IMessage
        {
            private readonly byte[] bytes;
            public Body(uint id, byte[] bytes) { ID = id; this.bytes = bytes; }
            public uint ID { get; }
            public string Name => "Body";
            public byte[] Pack(PackageType pkgType) => bytes;
            public bool Unpack(IPackage pkg) => true;
        }
    }
}
