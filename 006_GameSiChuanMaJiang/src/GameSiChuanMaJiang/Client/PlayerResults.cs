/*
 * List of PlayerResult for data contracts. The (count, initVal) constructor repeats one shared
 * reference count times, and a negative count throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GameSiChuanMaJiang.Client
{
    [Serializable]
    [DataContract]
    public class PlayerResults : List<PlayerResult>
    {
        public PlayerResults() : base() { }
        public PlayerResults(int capacity) : base(capacity) { }
        public PlayerResults(IEnumerable<PlayerResult> collection) : base(collection) { }
        public PlayerResults(int count, PlayerResult initVal) : base(count) { for (int i = 0; i < count; i++) { Add(initVal); } }
    }

}
