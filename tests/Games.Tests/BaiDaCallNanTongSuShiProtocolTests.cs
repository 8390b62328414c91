using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mirage.Client.Net.Connections;
using Mirage.Common.Base;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Packets;
using Xunit;
using CallResponse = GameCallMaJiang.Client.Response;
using SuShiRequest = GameSuShiMaJiang.Client.Request;

namespace Games.Tests
{
    public class BaiDaCallNanTongSuShiProtocolTests
    {
        private static readonly Type[] Protocols =
        {
            typeof(GameBaiDaMaJiang.Client.Response),
            typeof(GameCallMaJiang.Client.Response),
            typeof(GameNanTongCallMaJiang.Client.Response),
            typeof(GameSuShiMaJiang.Client.Response),
        };

        public static IEnumerable<object[]> Cases() =>
            from p in Protocols from f in Wire.Framings select new object[] { p.Namespace, f };

        public static IEnumerable<object[]> Packers() =>
            from t in Protocols[0].Assembly.GetTypes()
            where t.Name.EndsWith("_PACKER") && Protocols.Any(p => p.Namespace == t.Namespace)
            from f in Wire.Framings
            orderby t.FullName
            select new object[] { t.FullName, f };

        private static Type Container(string ns, string name) => Protocols[0].Assembly.GetType(ns + "." + name);

        // A caller packs each request and the server side reads it back (a package of another
        // request is refused); each response is framed, taken apart and dispatched to the handler.
        [Theory]
        [MemberData(nameof(Cases))]
        public void RequestsRoundTripAndResponsesDispatch(string ns, PackageType pkgType)
        {
            Type request = Container(ns, "Request");
            List<Type> requests = Wire.Messages(request).ToList();
            Wire.RequestsRoundTrip(requests, pkgType);
            MethodInfo known = request.GetMethod("IsKnownMsg");
            foreach (Type t in requests)
            {
                IMessage msg = (IMessage)Activator.CreateInstance(t);
                Assert.True((bool)known.Invoke(null, new object[] { msg.ID }), t.Name + " not a known request");
                IMessage other = (IMessage)Activator.CreateInstance(requests.First(o => o != t));
                Assert.False(msg.Unpack(Wire.Frame(pkgType, other)), t.Name + " took another request's package");
            }
            Assert.False((bool)known.Invoke(null, new object[] { 0x0BADF00Du }));

            Type response = Container(ns, "Response");
            Wire.ResponsesDispatch(response, Wire.Messages(response), pkgType);
        }

        // The types the messages do not carry (game options, round start info, ...) too.
        [Theory]
        [MemberData(nameof(Packers))]
        public void EveryPackerReadsBackWhatItWrote(string packer, PackageType pkgType)
        {
            Wire.PackerRoundTrip(Protocols[0].Assembly.GetType(packer), pkgType);
        }

        // WebSocket bodies are big-endian and prefix a nested record with its size; Default ones
        // are little-endian and write it inline.
        [Theory]
        [InlineData(PackageType.Default, new byte[] { 4, 3, 2, 1 }, 29)]
        [InlineData(PackageType.WebSocket, new byte[] { 1, 2, 3, 4 }, 33)]
        public void BodyLayoutFollowsTheFraming(PackageType pkgType, byte[] tile, int infoLength)
        {
            byte[] body = ((IBasePackage)Wire.Frame(pkgType, new SuShiRequest.MSG_PickTile { tileID = 0x01020304 })).Body;
            Assert.Equal(tile, body);

            var info = Wire.Fill<SuShiRequest.MSG_SetGameInfo>();
            body = ((IBasePackage)Wire.Frame(pkgType, info)).Body;
            Assert.Equal(infoLength, body.Length);
            if (pkgType == PackageType.WebSocket) Assert.Equal(new byte[] { 0, 0, 0, 29 }, body.Take(4));
        }

        // A body that ends early is still dispatched; the fields it lacks keep their defaults.
        [Theory]
        [MemberData(nameof(Framings))]
        public void AShortBodyLeavesTheLaterFieldsAtTheirDefaults(PackageType pkgType)
        {
            var sent = Wire.Fill<CallResponse.MSG_RoundOver>();
            byte[] body = ((IBasePackage)Wire.Frame(pkgType, sent)).Body;
            IPackage cut = Wire.Frame(pkgType, new Body(sent.ID, body.Take(body.Length - 5).ToArray())); // no FlyTileID, isEscape

            var handler = Recorder.Create(typeof(CallResponse.IHandler));
            Assert.True(CallResponse.DispatchPackage(new Conn(), cut, (CallResponse.IHandler)handler));
            var got = (CallResponse.MSG_RoundOver)Assert.Single(((Recorder)handler).Calls).Args[1];
            Wire.Same(new CallResponse.MSG_RoundOver { Desc = sent.Desc, results = sent.results, FlyFlowers = sent.FlyFlowers }, got);
        }

        public static IEnumerable<object[]> Framings() => Wire.Framings.Select(f => new object[] { f });

        private sealed class Conn : IConnection { }

        // A message that carries the given bytes as its body.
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
