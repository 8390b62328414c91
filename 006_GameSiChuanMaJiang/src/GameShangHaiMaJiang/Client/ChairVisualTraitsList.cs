/*
 * A named list of ChairVisualTraits, serialized by CHAIRVISUALTRAITSLIST_PACKER and used as the
 * type of TableVisualTraits.chairs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GameShangHaiMaJiang.Client
{
	[Serializable]
	[DataContract]
	public class ChairVisualTraitsList : List<ChairVisualTraits>
	{
		public ChairVisualTraitsList()
		{}

		public ChairVisualTraitsList(int capacity) : base(capacity)
		{}

		public ChairVisualTraitsList(IEnumerable<ChairVisualTraits> collection) : base(collection)
		{}

		/// <summary>
		/// Adds the same initVal reference count times, so every slot shares one object. A negative
		/// count makes the base constructor throw.
		/// </summary>
		public ChairVisualTraitsList(int count, ChairVisualTraits initVal) : base(count)
		{
			for(int i = 0; i < count; i++)
				this.Add(initVal);
		}
	}
}
