/*
 * A typed List of PhaseData used as CombatSetting.Phases and serialized by PHASEDATALIST_PACKER;
 * it only adds constructors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;
namespace CombatProtocol.Client {
	/// <summary>
	/// 	PhaseDataList, generated automatically. Please DONOT change anything manually.
	/// 	Generated date/time : 2015/12/02 12:53:30
	/// </summary>
	[Serializable]
	[DataContract]
	public	class PhaseDataList : List<PhaseData> {
		public PhaseDataList() : base() {}
		public PhaseDataList(int capacity) : base(capacity) {}
		public PhaseDataList(IEnumerable<PhaseData> collection) : base(collection) {}
		/// <summary>
		/// Adds the same initVal count times, so count 2 gives two entries. For a reference type
		/// both are one object, and a negative count throws.
		/// </summary>
		public PhaseDataList(int count, PhaseData initVal) : base(count) {
			for(int i = 0; i < count; i++) {
				Add(initVal);
			}
		}
	}
}
