/*
 * List of int tile values with the standard List constructors plus a fill constructor.
 */
namespace MaJiangTypes.Common { using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


[Serializable]
[DataContract]
public class TileList : List<int> {
	public TileList() : base() { }
	public TileList(int capacity) : base(capacity) { }
	public TileList(IEnumerable<int> collection) : base(collection) { }
	/// <summary>
	/// The value is copied into each slot, so TileList(3, 0) yields [0, 0, 0].
	/// </summary>
	public TileList(int count, int initVal) : base(count) {
		for (int i = 0; i < count; ++i) Add(initVal);
		}
	}
} // end namespace MaJiangTypes.Common
