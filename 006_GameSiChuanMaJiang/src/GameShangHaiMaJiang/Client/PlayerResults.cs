/*
 * A named list of PlayerResult, serialized as a whole by PLAYERRESULTS_PACKER.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GameShangHaiMaJiang.Client
{
	[Serializable]
	[DataContract]
	public class PlayerResults : List<PlayerResult>
	{
		public PlayerResults()
		{}

		public PlayerResults(int capacity) : base(capacity)
		{}

		public PlayerResults(IEnumerable<PlayerResult> collection) : base(collection)
		{}

		/// <summary>
		/// Every slot holds the same initVal reference, and a negative count throws in the base
		/// constructor.
		/// </summary>
		public PlayerResults(int count, PlayerResult initVal) : base(count)
		{
			for(int i = 0; i < count; i++)
				this.Add(initVal);
		}
	}
}
