using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Xunit;

namespace Games.Tests
{
    public class CardGameProtocolTests
    {
        private static readonly Dictionary<string, (Type Request, Type Response)> Protocols = new Dictionary<string, (Type, Type)>
        {
            ["TexasHoldem"] = (typeof(GameTexasHoldem.Client.Request), typeof(GameTexasHoldem.Client.Response)),
            ["NiuNiu"] = (typeof(GameNiuNiu.Client.Request), typeof(GameNiuNiu.Client.Response)),
            ["ChangPai"] = (typeof(GameChangPai.Client.Request), typeof(GameChangPai.Client.Response)),
        };

        public static IEnumerable<object[]> Cases() =>
            from p in Protocols.Keys from f in Wire.Framings select new object[] { p, f };

        // The packers that no message of these protocols reaches; the others are run by the messages.
        public static IEnumerable<object[]> UnreachedPackers() =>
            from t in new[]
            {
                typeof(GameNiuNiu.Client.GAMEOPTIONS_PACKER), typeof(GameNiuNiu.Client.PLAYERINFOLIST_PACKER),
                typeof(GameNiuNiu.Client.TENTILETYPE_PACKER), typeof(GameNiuNiu.Client.BETTYPE_PACKER),
                typeof(GameChangPai.Client.GAMEOPTIONS_PACKER), typeof(GameChangPai.Client.WINTYPE_PACKER),
            }
            from f in Wire.Framings
            select new object[] { t.FullName, f };

        [Theory]
        [MemberData(nameof(UnreachedPackers))]
        public void PackersNoMessageReachesReadBackWhatTheyWrote(string packer, PackageType pkgType)
        {
            Wire.PackerRoundTrip(typeof(GameNiuNiu.Client.Request).Assembly.GetType(packer), pkgType);
        }

        [Theory]
        [MemberData(nameof(Cases))]
        public void RequestsRoundTripAndResponsesReachTheirHandler(string protocol, PackageType pkgType)
        {
            (Type request, Type response) = Protocols[protocol];
            Wire.RequestsRoundTrip(Wire.Messages(request), pkgType);
            MethodInfo known = request.GetMethod("IsKnownMsg");
            foreach (Type t in Wire.Messages(request))
                Assert.True((bool)known.Invoke(null, new object[] { ((IMessage)Activator.CreateInstance(t)).ID }), t.Name + " not known");
            Assert.False((bool)known.Invoke(null, new object[] { 0x0BADF00Du }));
            Wire.ResponsesDispatch(response, Wire.Messages(response), pkgType);
        }
    }
}
