using System;
using Mirage.Client.Net.Connections;
using Mirage.Common.Extensions;
using Mirage.Common.Packages;
using Mirage.Common.Packets;
using GameSiChuanMaJiang.Client;
using static GameSiChuanMaJiang.Client.Response;

// A SiChuan MaJiang client's round, as a caller of the library plays it over a WebSocket
// connection. First the client discards a tile: it packs the request and frames it for the server.
var discard = new Request.MSG_DiscardTile { tileID = 17, timeout = false };
byte[] toServer = Packet.Pack(PackageType.WebSocket, discard);
Console.WriteLine("to server, MSG_DiscardTile(tile 17): " + toServer.ToHexString());

// Then a new tile comes in. The example frames it itself, standing in for the server, and the
// client takes the frame apart and has it dispatched to its own handler.
byte[] fromServer = Packet.Pack(PackageType.WebSocket, new MSG_NewTile { tile = 42 });
Console.WriteLine("from server: " + fromServer.ToHexString());
IPackage pkg = Packet.ExtractPackage(PackageType.WebSocket, fromServer);
bool known = DispatchPackage(new Connection(), pkg, new Handler());
Console.WriteLine("{0} dispatched: {1}", ExtractMsgName(pkg), known);

sealed class Connection : IConnection { }

// The client's handler: it acts on the new tile and leaves the other messages alone.
sealed class Handler : IHandler
{
    public void Invoke(IConnection conn, MSG_NewTile msg) { Console.WriteLine("handler: new tile " + msg.tile); }
    public void Invoke(IConnection conn, MSG_OnGreeting msg) { }
    public void Invoke(IConnection conn, MSG_ChangeTilesTurn msg) { }
    public void Invoke(IConnection conn, MSG_DecideTypeTurn msg) { }
    public void Invoke(IConnection conn, MSG_RainWindScore msg) { }
    public void Invoke(IConnection conn, MSG_ChangeTilesInfo msg) { }
    public void Invoke(IConnection conn, MSG_DecideTypeInfo msg) { }
    public void Invoke(IConnection conn, MSG_UpdateTableStates msg) { }
    public void Invoke(IConnection conn, MSG_RoundStart msg) { }
    public void Invoke(IConnection conn, MSG_TableTilesUpdate msg) { }
    public void Invoke(IConnection conn, MSG_RoundOver msg) { }
    public void Invoke(IConnection conn, MSG_OnePlayerOver msg) { }
    public void Invoke(IConnection conn, MSG_PlayerDead msg) { }
    public void Invoke(IConnection conn, MSG_NewFrozenChoices msg) { }
    public void Invoke(IConnection conn, MSG_UpdateTileInfo msg) { }
    public void Invoke(IConnection conn, MSG_UpdateChangedTileInfo msg) { }
    public void Invoke(IConnection conn, MSG_AutoDiscardTile msg) { }
    public void Invoke(IConnection conn, MSG_NextPlayerTurn msg) { }
    public void Invoke(IConnection conn, MSG_PlayerTilesUpdate msg) { }
    public void Invoke(IConnection conn, MSG_PlayerDiscardTile msg) { }
    public void Invoke(IConnection conn, MSG_PlayerMakeFrozenSuit msg) { }
    public void Invoke(IConnection conn, MSG_RemoveLastDiscardTile msg) { }
    public void Invoke(IConnection conn, MSG_RemoveUpQuadruplet msg) { }
    public void Invoke(IConnection conn, MSG_ShowTiles msg) { }
}
