/*
 * Packs and unpacks side-pot data: a per-player entry of two Int32 values, and a NewSidePotInfo
 * record that pairs a total with a list of those entries. NEWSIDEPOTINFO_PACKER writes totoalChip,
 * then hands patchList to PLAYERSIDEPOTINFOLIST_PACKER, which writes a count and calls
 * PLAYERSIDEPOTINFO_PACKER for each entry. Unpack follows the same chain in the same order over
 * one stream.
 */
using System;
using Mirage;

namespace GameTexasHoldem.Client
{
    /// <summary>
    /// PlayerSidePotInfo的序列化和反序列化类
    /// </summary>
    public sealed class PLAYERSIDEPOTINFO_PACKER
    {
        /// <summary>
        /// Writes iPlayerIndex, then chip; the matching Unpack reads them in that order.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, GameTexasHoldem.Client.PlayerSidePotInfo v)
        {
            Mirage.Common.Streams.InputStream _stream = new Mirage.Common.Streams.InputStream();
            _stream.WriteInt32((Int32)v.iPlayerIndex, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            _stream.WriteInt32((Int32)v.chip, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            return _stream;
        }
        
        /// <summary>
        /// If the stream ends early, any unread field keeps the value the PlayerSidePotInfo
        /// constructor gives it.
        /// </summary>
        public static GameTexasHoldem.Client.PlayerSidePotInfo Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream)
        {
            GameTexasHoldem.Client.PlayerSidePotInfo _ret = new GameTexasHoldem.Client.PlayerSidePotInfo();
            if(!stream.EOB)
            {
                _ret.iPlayerIndex = (Int32)stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            }
            if(!stream.EOB)
            {
                _ret.chip = (Int32)stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            }
            return _ret;
        }
        
    } //PLAYERSIDEPOTINFO_PACKER

    #region NewSidePotInfo

    /// <summary>
    /// Record holding a chip total and the per-player entries in patchList, which starts as an
    /// empty list rather than null.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public class NewSidePotInfo
    {
        [System.Runtime.Serialization.DataMember()]
        public Int32 totoalChip = new Int32();
        [System.Runtime.Serialization.DataMember()]
        public PlayerSidePotInfoList patchList = new PlayerSidePotInfoList();
    }

    /// <summary>
    /// NewSidePotInfo的序列化和反序列化类
    /// </summary>
    public sealed class NEWSIDEPOTINFO_PACKER
    {
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, GameTexasHoldem.Client.NewSidePotInfo v)
        {
            Mirage.Common.Streams.InputStream _stream = new Mirage.Common.Streams.InputStream();
            _stream.WriteInt32((Int32)v.totoalChip, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            // The list stream is appended inline with no size before it, so Unpack reads its count
            // right after totoalChip.
            _stream.WriteStream(PLAYERSIDEPOTINFOLIST_PACKER.Pack(pkgType, v.patchList));
            return _stream;
        }
        
        /// <summary>
        /// Each field is guarded by EOB, so a stream that ends after totoalChip returns an empty
        /// patchList.
        /// </summary>
        public static GameTexasHoldem.Client.NewSidePotInfo Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream)
        {
            GameTexasHoldem.Client.NewSidePotInfo _ret = new GameTexasHoldem.Client.NewSidePotInfo();
            if(!stream.EOB)
            {
                _ret.totoalChip = (Int32)stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            }
            if(!stream.EOB)
            {
                _ret.patchList = PLAYERSIDEPOTINFOLIST_PACKER.Unpack(pkgType, stream);
            }
            return _ret;
        }
        
    } //NEWSIDEPOTINFO_PACKER

    #endregion NewSidePotInfo
}
