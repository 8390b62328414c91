/*
 * Serializes the table's visible state: dice, master chair, round, tile start and end, then the
 * chair list. The chairs go last on the wire, delegated to CHAIRVISUALTRAITSLIST_PACKER and
 * appended without a length prefix. Unpack reads the six ints in Pack's order and hands the
 * remaining stream to the chair list reader. Any field change must be made in both methods in the
 * same position.
 */
using MaJiangTypes.Common;

using Mirage.Common;
using Mirage.Common.Streams;
using Mirage.Common.Packages;

namespace GameSiChuanMaJiang.Client
{
    public sealed class TABLEVISUALTRAITS_PACKER
    {
        public static InputStream Pack(PackageType pkgType, TableVisualTraits v)
        {
            // The wire order is set here, not by the member order in TableVisualTraits. There,
            // chairs is declared before round but is written last.
            InputStream stream = new InputStream();

            stream.WriteInt32(v.dice1, pkgType == PackageType.WebSocket);
            stream.WriteInt32(v.dice2, pkgType == PackageType.WebSocket);
            stream.WriteInt32(v.masterChair, pkgType == PackageType.WebSocket);
            stream.WriteInt32(v.round, pkgType == PackageType.WebSocket);
            stream.WriteInt32(v.tileStart, pkgType == PackageType.WebSocket);
            stream.WriteInt32(v.tileEnd, pkgType == PackageType.WebSocket);
            stream.WriteStream(GameSiChuanMaJiang.Client.CHAIRVISUALTRAITSLIST_PACKER.Pack(pkgType, v.chairs), false, false);
            return stream;
        }

        public static TableVisualTraits Unpack(PackageType pkgType, OutputStream stream)
        {
            // Every read is guarded by EOB. A payload that stops after round leaves tileStart and
            // tileEnd at 0 and chairs as the empty list from the constructor.
            TableVisualTraits v = new TableVisualTraits();

            if (!stream.EOB)
            {
                v.dice1 = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.dice2 = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.masterChair = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.round = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.tileStart = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                v.tileEnd = stream.ReadInt32(pkgType == PackageType.WebSocket);
            }
            if (!stream.EOB)
            {
                // As the final field, the chair list reader consumes the rest of the stream.
                // Nothing written after it could be reached unless that reader stops exactly at
                // its end.
                v.chairs = GameSiChuanMaJiang.Client.CHAIRVISUALTRAITSLIST_PACKER.Unpack(pkgType, stream);
            }
            return v;
        }
    }

}
