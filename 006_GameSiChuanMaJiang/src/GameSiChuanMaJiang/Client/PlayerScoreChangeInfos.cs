/*
 * List of PlayerScoreChangeInfo for data contracts. The (count, initVal) constructor fills count
 * slots with the same initVal reference, so every slot is one object. A negative count throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GameSiChuanMaJiang.Client
{
    [Serializable]
    [DataContract]
    public class PlayerScoreChangeInfos : List<PlayerScoreChangeInfo>
    {
        public PlayerScoreChangeInfos() : base() { }
        public PlayerScoreChangeInfos(int capacity) : base(capacity) { }
        public PlayerScoreChangeInfos(IEnumerable<PlayerScoreChangeInfo> collection) : base(collection) { }
        public PlayerScoreChangeInfos(int count, PlayerScoreChangeInfo initVal) : base(count) { for (int i = 0; i < count; i++) { Add(initVal); } }
    }

}
