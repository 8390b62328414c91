using System;
using System.Collections.Generic;
using System.Linq;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Packets;
using SpaceProtocol.Client;
using Xunit;

namespace Games.Tests
{
    public class SpaceChallengeProtocolTests
    {
        private static readonly Dictionary<string, (Type Request, Type Response)> Protocols = new Dictionary<string, (Type, Type)>
        {
            ["Space"] = (typeof(Request), typeof(Response)),
            ["Challenge"] = (typeof(ChallengeProtocol.Client.Request), typeof(ChallengeProtocol.Client.Response)),
        };

        public static IEnumerable<object[]> Cases() =>
            from p in Protocols.Keys from f in Wire.Framings select new object[] { p, f };

        // Requests read back what they wrote; responses reach the handler overload of their class;
        // Request.IsKnownMsg knows every request and neither side takes the other's IDs.
        [Theory]
        [MemberData(nameof(Cases))]
        public void RequestsRoundTripAndResponsesReachTheirHandler(string protocol, PackageType pkgType)
        {
            var (request, response) = Protocols[protocol];
            Wire.RequestsRoundTrip(Wire.Messages(request), pkgType);
            Wire.ResponsesDispatch(response, Wire.Messages(response), pkgType);

            Func<uint, bool> requestKnown = id => (bool)request.GetMethod("IsKnownMsg").Invoke(null, new object[] { id });
            Func<uint, bool> responseKnown = id => (bool)response.GetMethod("IsKnownMsg").Invoke(null, new object[] { id });
            foreach (uint id in Wire.Messages(request).Select(t => ((IMessage)Activator.CreateInstance(t)).ID))
            {
                Assert.True(requestKnown(id), protocol + " request " + id + " not known");
                Assert.False(responseKnown(id), protocol + " request " + id + " taken as a response");
            }
            Assert.False(requestKnown(0x0BADF00D));
        }

        // The one packer of the two folders that no message carries (the others go through the
        // messages above).
        [Theory]
        [MemberData(nameof(Framings))]
        public void ChallengeCodePackerReadsBackWhatItWrote(PackageType pkgType)
        {
            Wire.PackerRoundTrip(typeof(ChallengeProtocol.Client.CHALLENGECODE_PACKER), pkgType);
        }

        // A message body as given, under a chosen ID (a body cut short, or another message's ID).
        private sealed class Body : IMessage
        {
            private readonly byte[] bytes;
            public Body(uint id, byte[] bytes) { ID = id; this.bytes = bytes; }
            public uint ID { get; }
            public string Name => "Body";
            public byte[] Pack(PackageType pkgType) => bytes;
            public bool Unpack(IPackage pkg) => true;
        }

        // An older sender that stops before the last field: the fields read keep their values, the
        // missing one its default. A package of another ID is refused and changes nothing.
        [Theory]
        [MemberData(nameof(Framings))]
        public void ShortBodyLeavesTheMissingFieldAtItsDefaultAndAnotherIdIsRefused(PackageType pkgType)
        {
            var sent = Wire.Fill<Response.MSG_SeasonScoreChange>();
            byte[] body = sent.Pack(pkgType);
            IPackage cut = Packet.ExtractPackage(pkgType, Packet.Pack(pkgType, new Body(sent.ID, body.Take(body.Length - 1).ToArray())));

            var got = new Response.MSG_SeasonScoreChange();
            Assert.True(got.Unpack(cut));
            Assert.False(got.protect);
            sent.protect = false;
            Wire.Same(sent, got);

            IPackage other = Packet.ExtractPackage(pkgType, Packet.Pack(pkgType, new Body(Response.MSG_Ping.MID, body)));
            var untouched = new Response.MSG_SeasonScoreChange();
            Assert.False(untouched.Unpack(other));
            Wire.Same(new Response.MSG_SeasonScoreChange(), untouched);
        }

        public static IEnumerable<object[]> Framings() => Wire.Framings.Select(f => new object[] { f });
    }
}
