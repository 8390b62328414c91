/*
 * List of long values usable as a data contract. The (count, initVal) constructor reserves count
 * slots and adds initVal count times, so (3, 7) gives [7, 7, 7].
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GameSiChuanMaJiang.Client
{
    [Serializable]
    [DataContract]
    public class LongList : List<long>
    {
        public LongList() : base() { }
        public LongList(int capacity) : base(capacity) { }
        public LongList(IEnumerable<long> collection) : base(collection) { }
        public LongList(int count, long initVal) : base(count) { for (int i = 0; i < count; i++) { Add(initVal); } }
    }

}
