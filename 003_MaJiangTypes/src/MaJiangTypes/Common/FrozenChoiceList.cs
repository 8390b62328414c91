/*
 * List of FrozenChoice offering the standard List constructors plus one that fills a given number
 * of slots.
 */
namespace MaJiangTypes.Common { using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


[Serializable]
[DataContract]
public class FrozenChoiceList : List<FrozenChoice> {
	public FrozenChoiceList() : base() { }
	public FrozenChoiceList(int capacity) : base(capacity) { }
	public FrozenChoiceList(IEnumerable<FrozenChoice> collection) : base(collection) { }
	/// <summary>
	/// The same initVal reference is added count times, so every slot points to one shared
	/// FrozenChoice object.
	/// </summary>
	public FrozenChoiceList(int count, FrozenChoice initVal) : base(count) {
		for (int i = 0; i < count; ++i) Add(initVal);
		}
	}
} // end namespace MaJiangTypes.Common
