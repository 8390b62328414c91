using System;
using Mirage.Common.Extensions;
using Mirage.Common.Messages;
using Mirage.Common.Packages;
using Mirage.Common.Packets;

// A caller's handshake: frame the MagicMessage for a WebSocket connection, then take the frame
// apart again as the receiving side would.
byte[] framed = Packet.Pack(PackageType.WebSocket, new MagicMessage());
Console.WriteLine("framed MagicMessage: " + framed.ToHexString());

IPackage pkg = Packet.ExtractPackage(PackageType.WebSocket, framed);
bool accepted = new MagicMessage().Unpack(pkg);
Console.WriteLine("message ID {0}, handshake {1}", pkg.MessageID, accepted ? "accepted" : "refused");
