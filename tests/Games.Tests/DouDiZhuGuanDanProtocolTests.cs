using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Xunit;

namespace Games.Tests
{
    public class DouDiZhuGuanDanProtocolTests
    {
        private static readonly Dictionary<string, (Type Request, Type Response)> Protocols = new Dictionary<string, (Type, Type)>
        {
            ["DouDiZhu3"] = (typeof(GameDouDiZhu3.Client.Request), typeof(GameDouDiZhu3.Client.Response)),
            ["DouDiZhu4"] = (typeof(GameDouDiZhu4.Client.Request), typeof(GameDouDiZhu4.Client.Response)),
            ["GuanDan"] = (typeof(GameGuanDan.Client.Request), typeof(GameGuanDan.Client.Response)),
        };

        public static IEnumerable<object[]> Cases() =>
            from p in Protocols.Keys
            from f in Wire.Framings
            select new object[] { p, f };

        [Theory]
        [MemberData(nameof(Cases))]
        public void RequestsRoundTripAndResponsesReachTheirHandler(string protocol, PackageType pkgType)
        {
            var (request, response) = Protocols[protocol];
            Wire.RequestsRoundTrip(Wire.Messages(request), pkgType);
            Wire.ResponsesDispatch(response, Wire.Messages(response), pkgType);

            // The request side keeps its own table of ids.
            MethodInfo known = request.GetMethod("IsKnownMsg");
            foreach (Type t in Wire.Messages(request))
            {
                Assert.True((bool)known.Invoke(null, new object[] { ((IMessage)Activator.CreateInstance(t)).ID }), t.Name + " not known");
            }
            Assert.False((bool)known.Invoke(null, new object[] { 0x0BADF00Du }));
        }

        // Packers of the folders that no message reaches.
        public static IEnumerable<object[]> LonePackers() =>
            from t in new[] { typeof(GameDouDiZhu3.Client.GAMEOPTIONS_PACKER), typeof(GameDouDiZhu3.Client.GAMEOVERTYPE_PACKER), typeof(GameDouDiZhu4.Client.GAMEOPTIONS_PACKER) }
            from f in Wire.Framings
            select new object[] { t.FullName, f };

        [Theory]
        [MemberData(nameof(LonePackers))]
        public void PackersNoMessageUsesReadBackWhatTheyWrote(string packer, PackageType pkgType)
        {
            Wire.PackerRoundTrip(typeof(GameDouDiZhu3.Client.Request).Assembly.GetType(packer), pkgType);
        }
    }
}
