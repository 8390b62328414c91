/*
 * Names a list of seat states so it can be passed to its packer and serialised as a distinct data
 * contract type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameErRenMaJiang.Client
{
	/// <summary>
	/// List对应的CHAIRVISUALTRAITSLIST类型类
	/// </summary>
	[Serializable()]
	[DataContract()]
	public class ChairVisualTraitsList : List<Client.ChairVisualTraits>
	{
		public ChairVisualTraitsList() : base() { }

		public ChairVisualTraitsList(int capacity) : base(capacity) { }
		

		public ChairVisualTraitsList(IEnumerable<Client.ChairVisualTraits> collection) : base(collection) { }

		/// <summary>
		/// Every one of the count slots holds the same initVal reference, so changing one seat
		/// changes them all.
		/// </summary>
		public ChairVisualTraitsList(int count, Client.ChairVisualTraits initVal) : base(count)
		{
			for (int i = 0; i < count; i++)
			{
				this.Add(initVal);
			}
		}
	}
}
