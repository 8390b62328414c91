/*
 * Holds a list of ChairVisualTraits and its wire format: Pack writes the element count, then each
 * item packed by CHAIRVISUALTRAITS_PACKER, and Unpack reads them back in that same order. Pack and
 * Unpack must be given the same PackageType, since the type decides whether the integer reads pass
 * the WebSocket flag and whether each item carries its own length prefix.
 */
using System;
using System.Collections.Generic;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using System.Runtime.Serialization;
using PokerTypes;

namespace GameSiChuanMaJiang.Client
{
    [Serializable, DataContract]
    public class ChairVisualTraitsList : List<ChairVisualTraits>
    {
        public ChairVisualTraitsList() : base() { }
        public ChairVisualTraitsList(int capacity) : base(capacity) { }
        public ChairVisualTraitsList(IEnumerable<ChairVisualTraits> collection) : base(collection) { }
        /// <summary>
        /// Reserves capacity for count and then adds initVal count times, so with count 3 the list
        /// holds three entries that are all initVal; a negative count makes the base List
        /// constructor throw before any item is added.
        /// </summary>
        public ChairVisualTraitsList(int count, ChairVisualTraits initVal) : base(count)
        {
            for (int i = 0; i < count; i++)
            {
                Add(initVal);
            }
        }
    }

    public sealed class CHAIRVISUALTRAITSLIST_PACKER
    {
        public static InputStream Pack(PackageType pkgType, ChairVisualTraitsList v)
        {
            InputStream oIputstream = new InputStream();
            if (v.Count >= 0)
            {
                oIputstream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
                foreach (ChairVisualTraits item in v)
                {
                    // Outside Default each item goes out with a length prefix, which Unpack
                    // reads back before slicing that item's bytes.
                    oIputstream.WriteStream(CHAIRVISUALTRAITS_PACKER.Pack(pkgType, item), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
                }
            }
            return oIputstream;
        }

        public static ChairVisualTraitsList Unpack(PackageType pkgType, OutputStream stream)
        {
            // A count of zero or less skips the loop and returns an empty list.
            int count = stream.ReadInt32(pkgType == PackageType.WebSocket);
            ChairVisualTraitsList v = new ChairVisualTraitsList();
            for (int i = 0; i < count; i++)
            {
                if (pkgType != PackageType.Default)
                {
                    // The prefix gives the exact byte length of one item, and ReadStream slices
                    // that many bytes, so a faulty item reader cannot shift where the next item
                    // begins.
                    int streamLen = stream.ReadInt32(pkgType == PackageType.WebSocket);
                    v.Add(CHAIRVISUALTRAITS_PACKER.Unpack(pkgType, stream.ReadStream(streamLen)));
                }
                else
                {
                    // In Default there is no prefix, so the item reader consumes straight from
                    // the shared stream and must stop exactly at its own end.
                    v.Add(CHAIRVISUALTRAITS_PACKER.Unpack(pkgType, stream));
                }
            }
            return v;
        }
    }
}
