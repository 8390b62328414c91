using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Xunit;

namespace Games.Tests
{
    public class CombatFixedTableFreeGameProtocolTests
    {
        private static readonly Dictionary<string, (Type Request, Type Response)> Protocols = new Dictionary<string, (Type, Type)>
        {
            ["Combat"] = (typeof(CombatProtocol.Client.Request), typeof(CombatProtocol.Client.Response)),
            ["FixedTable"] = (typeof(FixedTableProtocol.Client.Request), typeof(FixedTableProtocol.Client.Response)),
            ["FreeGame"] = (typeof(FreeGameProtocol.Client.Request), typeof(FreeGameProtocol.Client.Response)),
        };

        public static IEnumerable<object[]> Cases() =>
            from p in Protocols.Keys from f in Wire.Framings select new object[] { p, f };

        [Theory]
        [MemberData(nameof(Cases))]
        public void RequestsEncodeAndResponsesDispatch(string protocol, PackageType pkgType)
        {
            var (request, response) = Protocols[protocol];
            List<Type> requests = Wire.Messages(request).ToList();
            Wire.RequestsRoundTrip(requests, pkgType);

            MethodInfo known = request.GetMethod("IsKnownMsg");
            foreach (Type t in requests)
            {
                Assert.True((bool)known.Invoke(null, new object[] { ((IMessage)Activator.CreateInstance(t)).ID }), t.Name + " not known");
            }
            Assert.False((bool)known.Invoke(null, new object[] { 0x0BADF00Du }));

            Wire.ResponsesDispatch(response, Wire.Messages(response), pkgType);
        }

        // The enum copies built are the DataDefine.cs ones, whose Undefined (-127) is the default
        // and travels as the one sbyte 0x81.
        [Theory]
        [MemberData(nameof(FramingCases))]
        public void AnUndefinedCodeTravelsAsOneSByte(PackageType pkgType)
        {
            var failed = new FreeGameProtocol.Client.Response.MSG_EnterCabinFailed();
            Assert.Equal(new byte[] { 0x81 }, failed.Pack(pkgType));
            var back = new FreeGameProtocol.Client.Response.MSG_EnterCabinFailed { code = FreeGameProtocol.Client.FreeGameCode.Success };
            Assert.True(back.Unpack(Wire.Frame(pkgType, failed)));
            Assert.Equal(FreeGameProtocol.Client.FreeGameCode.Undefined, back.code);

            var canceled = new CombatProtocol.Client.Response.MSG_CombatCanceled();
            Assert.Equal(new byte[] { 0x81 }, canceled.Pack(pkgType));
        }

        public static IEnumerable<object[]> FramingCases() => Wire.Framings.Select(f => new object[] { f });
    }
}
