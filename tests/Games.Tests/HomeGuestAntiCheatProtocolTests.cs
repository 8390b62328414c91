using System;
using System.Collections.Generic;
using System.Linq;
using AntiCheatProtocol.Client;
using HomeProtocol.Client;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Packets;
using Xunit;

namespace Games.Tests
{
    public class HomeGuestAntiCheatProtocolTests
    {
        private static readonly Dictionary<string, (Type Request, Type Response)> Protocols = new Dictionary<string, (Type, Type)>
        {
            ["Home"] = (typeof(HomeProtocol.Client.Request), typeof(HomeProtocol.Client.Response)),
            ["Guest"] = (typeof(GuestProtocol.Client.Request), typeof(GuestProtocol.Client.Response)),
            ["AntiCheat"] = (typeof(AntiCheatProtocol.Client.Request), typeof(AntiCheatProtocol.Client.Response)),
        };

        public static IEnumerable<object[]> Cases() =>
            from p in Protocols.Keys
            from f in Wire.Framings
            select new object[] { p, f };

        public static IEnumerable<object[]> Framings() => Wire.Framings.Select(f => new object[] { f });

        // A message whose body is the given bytes (a package as a server could send it).
        private sealed class Bytes : IMessage
        {
            private readonly byte[] data;
            public Bytes(uint id, byte[] data) { ID = id; this.data = data; }
            public uint ID { get; }
            public string Name => "Bytes";
            public byte[] Pack(PackageType pkgType) => data;
            public bool Unpack(IPackage pkg) => false;
        }

        private static IPackage Cut(PackageType pkgType, IMessage msg, int length) =>
            Wire.Frame(pkgType, new Bytes(msg.ID, msg.Pack(pkgType).Take(length).ToArray()));

        [Theory]
        [MemberData(nameof(Cases))]
        public void RequestsRoundTripAndResponsesReachTheirHandler(string protocol, PackageType pkgType)
        {
            var (request, response) = Protocols[protocol];
            List<Type> requests = Wire.Messages(request).ToList();
            Wire.RequestsRoundTrip(requests, pkgType);
            Wire.ResponsesDispatch(response, Wire.Messages(response), pkgType);

            // Request.IsKnownMsg knows every request, and a request refuses another one's package.
            var known = request.GetMethod("IsKnownMsg");
            Assert.All(requests, t => Assert.True((bool)known.Invoke(null, new object[] { ((IMessage)Activator.CreateInstance(t)).ID }), t.Name));
            Assert.False((bool)known.Invoke(null, new object[] { 0x0BADF00Du }));
            IPackage other = Wire.Frame(pkgType, (IMessage)Activator.CreateInstance(requests[0]));
            Assert.False(((IMessage)Activator.CreateInstance(requests[1])).Unpack(other));
        }

        [Theory]
        [MemberData(nameof(Framings))]
        public void ABodyThatEndsEarlyKeepsTheLaterFieldsAtTheirDefaults(PackageType pkgType)
        {
            // Nothing sent: the failure code stays Undefined, and the handler is still called.
            var failed = Wire.Fill<AntiCheatProtocol.Client.Response.MSG_JoinAssignFailed>();
            var h = Recorder.Create(typeof(AntiCheatProtocol.Client.Response.IHandler));
            Assert.True(AntiCheatProtocol.Client.Response.DispatchPackage(null, Cut(pkgType, failed, 0), (AntiCheatProtocol.Client.Response.IHandler)h));
            Recorder.CheckOneCall(h, failed.GetType(), null, new AntiCheatProtocol.Client.Response.MSG_JoinAssignFailed(), null);

            // Only the number: seat and game keep their defaults.
            var resumed = Wire.Fill<AntiCheatProtocol.Client.Response.MSG_ResumedToGame>();
            var back = new AntiCheatProtocol.Client.Response.MSG_ResumedToGame();
            Assert.True(back.Unpack(Cut(pkgType, resumed, 4)));
            Wire.Same(new AntiCheatProtocol.Client.Response.MSG_ResumedToGame { number = resumed.number }, back);

            // A config list that promises two items but holds one gives the one.
            var configs = Wire.Fill<HomeProtocol.Client.Response.MSG_UpdateRCSessionConfigs>();
            int first = RCSESSIONCONFIG_PACKER.Pack(pkgType, configs.configs[0]).CloneBuffer().Length + (pkgType == PackageType.Default ? 0 : 4);
            var got = new HomeProtocol.Client.Response.MSG_UpdateRCSessionConfigs();
            Assert.True(got.Unpack(Cut(pkgType, configs, 1 + 4 + first)));
            Assert.Equal(configs.game, got.game);
            Wire.Same(new RCSessionConfigList { configs.configs[0] }, got.configs);
        }
    }
}
