using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HomeProtocol.Client;
using Mirage.Common.Base;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Xunit;
using CallResponse = GameCallMaJiang.Client.Response;
using SiChuan = GameSiChuanMaJiang.Client;
using SuShiRequest = GameSuShiMaJiang.Client.Request;

namespace Games.Tests
{
    // The client protocols of 006, each through its own Request and Response classes.
    public class ProtocolTests
    {
        private static readonly Assembly Lib = typeof(SiChuan.Response).Assembly;

        public static readonly string[] Protocols =
        {
            "GameSiChuanMaJiang", "GameShangHaiMaJiang", "GameErRenMaJiang", "GameBaiDaMaJiang",
            "GameCallMaJiang", "GameNanTongCallMaJiang", "GameSuShiMaJiang", "GameDouDiZhu3",
            "GameDouDiZhu4", "GameGuanDan", "GameTexasHoldem", "GameNiuNiu", "GameChangPai",
            "HomeProtocol", "GuestProtocol", "SpaceProtocol", "ChallengeProtocol", "CombatProtocol",
            "FixedTableProtocol", "FreeGameProtocol", "AntiCheatProtocol",
        };

        public static IEnumerable<object[]> Cases() =>
            from p in Protocols from f in Wire.Framings select new object[] { p, f };

        public static IEnumerable<object[]> Framings() => Wire.Framings.Select(f => new object[] { f });

        // A caller encodes each request and the server side reads it back; each response is framed,
        // taken apart and dispatched to the caller's handler.
        [Theory]
        [MemberData(nameof(Cases))]
        public void RequestsRoundTripAndResponsesReachTheirHandler(string protocol, PackageType pkgType)
        {
            Wire.RequestsRoundTrip(Lib.GetType(protocol + ".Client.Request", true), pkgType);
            Type response = Lib.GetType(protocol + ".Client.Response", true);
            Wire.ResponsesDispatch(response, Wire.Messages(response), pkgType);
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

            body = ((IBasePackage)Wire.Frame(pkgType, Wire.Fill<SuShiRequest.MSG_SetGameInfo>())).Body;
            Assert.Equal(infoLength, body.Length);
            if (pkgType == PackageType.WebSocket) Assert.Equal(new byte[] { 0, 0, 0, 29 }, body.Take(4));
        }

        // A body that ends early is still dispatched, and the fields it lacks keep their defaults;
        // a list that promises more items than it holds gives those it holds. A package of another
        // ID is refused and changes nothing.
        [Theory]
        [MemberData(nameof(Framings))]
        public void ABodyThatEndsEarlyLeavesTheLaterFieldsAtTheirDefaults(PackageType pkgType)
        {
            var sent = Wire.Fill<CallResponse.MSG_RoundOver>();
            byte[] body = sent.Pack(pkgType);
            IPackage cut = Wire.Frame(pkgType, new Body(sent.ID, body.Take(body.Length - 5).ToArray())); // no FlyTileID, isEscape
            var handler = Recorder.Create(typeof(CallResponse.IHandler));
            Assert.True(CallResponse.DispatchPackage(new Wire.Connection(), cut, (CallResponse.IHandler)handler));
            var got = (CallResponse.MSG_RoundOver)Assert.Single(((Recorder)handler).Calls).Args[1];
            Wire.Same(new CallResponse.MSG_RoundOver { Desc = sent.Desc, results = sent.results, FlyFlowers = sent.FlyFlowers }, got);

            var configs = Wire.Fill<Response.MSG_UpdateRCSessionConfigs>();
            int first = RCSESSIONCONFIG_PACKER.Pack(pkgType, configs.configs[0]).Size + (pkgType == PackageType.Default ? 0 : 4);
            var half = new Response.MSG_UpdateRCSessionConfigs();
            Assert.True(half.Unpack(Wire.Frame(pkgType, new Body(configs.ID, configs.Pack(pkgType).Take(1 + 4 + first).ToArray()))));
            Wire.Same(new Response.MSG_UpdateRCSessionConfigs { game = configs.game, configs = new RCSessionConfigList { configs.configs[0] } }, half);

            var other = new SiChuan.Response.MSG_OnePlayerOver();
            Assert.False(other.Unpack(Wire.Frame(pkgType, Wire.Fill<SiChuan.Response.MSG_RoundOver>())));
            Wire.Same(new SiChuan.Response.MSG_OnePlayerOver(), other);
        }

        // Outside Default the table traits travel with their size, so bytes a newer sender adds to
        // them are skipped and do not shift the fields after them.
        [Fact]
        public void SizedTraitsFromANewerSenderDoNotShiftTheLaterFields()
        {
            SiChuan.Response.MSG_UpdateTableStates sent = Wire.Fill<SiChuan.Response.MSG_UpdateTableStates>();
            InputStream traits = SiChuan.TABLEVISUALTRAITS_PACKER.Pack(PackageType.WebSocket, sent.tableTraits);
            int traitsSize = 4 + traits.Size;
            traits.WriteInt32(12345, true);
            InputStream s = new InputStream();
            s.WriteStream(traits, true, true);
            byte[] full = sent.Pack(PackageType.WebSocket);
            s.WriteBytes(full.Skip(traitsSize).ToArray());

            SiChuan.Response.MSG_UpdateTableStates back = new SiChuan.Response.MSG_UpdateTableStates();
            Assert.True(back.Unpack(Wire.Frame(PackageType.WebSocket, new Body(sent.ID, s.CloneBuffer()))));
            Wire.Same(sent, back);
        }

        // The enum copies built are the DataDefine.cs ones, whose Undefined (-127) is the default
        // and travels as the one sbyte 0x81.
        [Theory]
        [MemberData(nameof(Framings))]
        public void AnUndefinedCodeTravelsAsOneSByte(PackageType pkgType)
        {
            var failed = new FreeGameProtocol.Client.Response.MSG_EnterCabinFailed();
            Assert.Equal(new byte[] { 0x81 }, failed.Pack(pkgType));
            var back = new FreeGameProtocol.Client.Response.MSG_EnterCabinFailed { code = FreeGameProtocol.Client.FreeGameCode.Success };
            Assert.True(back.Unpack(Wire.Frame(pkgType, failed)));
            Assert.Equal(FreeGameProtocol.Client.FreeGameCode.Undefined, back.code);
        }
    }
}
