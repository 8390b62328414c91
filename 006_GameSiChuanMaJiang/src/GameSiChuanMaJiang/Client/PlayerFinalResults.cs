/*
 * List of PlayerFinalResult for data contracts. The (count, initVal) constructor adds the same
 * object reference count times, so editing one entry changes all of them. A negative count throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GameSiChuanMaJiang.Client
{
    [Serializable]
    [DataContract]
    public class PlayerFinalResults : List<PlayerFinalResult>
    {
        public PlayerFinalResults() : base() { }
        public PlayerFinalResults(int capacity) : base(capacity) { }
        public PlayerFinalResults(IEnumerable<PlayerFinalResult> collection) : base(collection) { }
        public PlayerFinalResults(int count, PlayerFinalResult initVal) : base(count) { for (int i = 0; i < count; i++) { Add(initVal); } }
    }

}
