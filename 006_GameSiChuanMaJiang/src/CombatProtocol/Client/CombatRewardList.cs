/*
 * A typed List of PhaseRewards used as CombatSetting.Rewards and serialized by
 * COMBATREWARDLIST_PACKER; it adds only constructors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;
namespace CombatProtocol.Client {
	/// <summary>
	/// 	CombatRewardList, generated automatically. Please DONOT change anything manually.
	/// 	Generated date/time : 2015/12/02 12:53:30
	/// </summary>
	[Serializable]
	[DataContract]
	public	class CombatRewardList : List<PhaseRewards> {
		public CombatRewardList() : base() {}
		public CombatRewardList(int capacity) : base(capacity) {}
		public CombatRewardList(IEnumerable<PhaseRewards> collection) : base(collection) {}
		/// <summary>
		/// Adds initVal count times, so count 3 gives three entries. For a reference type all
		/// entries share one object, and a negative count throws from base(count).
		/// </summary>
		public CombatRewardList(int count, PhaseRewards initVal) : base(count) {
			for(int i = 0; i < count; i++) {
				Add(initVal);
			}
		}
	}
}
